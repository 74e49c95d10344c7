/*
 * Holds the deal builder configuration for one dealership. It covers five extra categories (audio,
 * camera, paint, tint, towbar), each with a Csv column of Guids and a favourite Guid, plus
 * supplier Guids for three insurance kinds. The Csv and Guid columns persist through the usual
 * StopPersistence check and dirty mark. Each Ids property is a Guid array view that reads by
 * splitting its Csv column and writes by merging back into it. The FavProduct, Products and
 * Supplier members carry no column attribute, never mark the object dirty, and nothing here keeps
 * them in step with the Guid columns.
 */
using System;

using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects
{
	[Serializable]
	[DatabaseTable("ConfigDealbuilder")]
	public sealed class DOConfigDealbuilder : DOBaseCustom
	{
		/// <summary>
		/// The only filter in this class; {0} takes the dealership Guid.
		/// </summary>
		public const string FilterDealership = "DealershipId = {0}";

		Guid _configDealbuilderId;
		Guid _dealershipId;
		string _extraAudioCsv;
		Guid _extraAudioFavId;
		string _extraCameraCsv;
		Guid _extraCameraFavId;
		string _extraPaintCsv;
		Guid _extraPaintFavId;
		string _extraTintCsv;
		Guid _extraTintFavId;
		string _extraTowbarCsv;
		Guid _extraTowbarFavId;
		Guid _insBreakdownSupId;
		Guid _insEquitySupId;
		Guid _insPaymentSupId;
		/// <summary>
		/// These object fields have no DatabaseField attribute; they hold loaded products and
		/// suppliers beside the persisted Guids, and the collections among them are created on
		/// first read when still null.
		/// </summary>
		DOProduct _extraAudioFavProduct;
		DOBaseCollection _extraAudioProducts;
		DOProduct _extraCameraFavProduct;
		DOBaseCollection _extraCameraProducts;
		DOProduct _extraPaintFavProduct;
		DOBaseCollection _extraPaintProducts;
		DOProduct _extraTintFavProduct;
		DOBaseCollection _extraTintProducts;
		DOProduct _extraTowbarFavProduct;
		DOBaseCollection _extraTowbarProducts;
		DOContactBase _insBreakdownSupplier;
		DOContactBase _insPaymentSupplier;
		DOContactBase _insEquitySupplier;

		public DOConfigDealbuilder() : this(true)
		{
		}

		public DOConfigDealbuilder(bool init) : base(init)
		{
			Initialize(init);
		}

		public override System.Guid Id
		{
			get { return ConfigDealbuilderId; }
			set { ConfigDealbuilderId = value; }
		}

		[DatabaseField("ConfigDealbuilderId", IsGuid = true)]
		public Guid ConfigDealbuilderId
		{
			get { return _configDealbuilderId; }
			set
			{
				if(this.StopPersistence(_configDealbuilderId, value)) { return; }
				_configDealbuilderId = value;
				this.SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("DealershipId")]
		public Guid DealershipId
		{
			get { return _dealershipId; }
			set
			{
				if(this.StopPersistence(_dealershipId, value)) { return; }
				_dealershipId = value;
				this.SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("ExtraAudioCsv")]
		public string ExtraAudioCsv
		{
			get { return _extraAudioCsv; }
			set
			{
				if(this.StopPersistence(_extraAudioCsv, value)) { return; }
				_extraAudioCsv = value;
				this.SetPersistenceStatusDirty();
			}
		}
		/// <summary>
		/// Has no backing field: each read calls SplitGuidArray on the current ExtraAudioCsv, so
		/// edits to the returned array are lost unless the array is assigned back. Assigning merges
		/// it with MergeGuidArray and stores the result through the ExtraAudioCsv setter, which
		/// applies the persistence check and dirty mark.
		/// </summary>
		public Guid[] ExtraAudioIds
		{
			get { return this.SplitGuidArray(this.ExtraAudioCsv); }
			set { this.ExtraAudioCsv = this.MergeGuidArray(value); }
		}

		[DatabaseField("ExtraAudioFavId")]
		public Guid ExtraAudioFavId
		{
			get { return _extraAudioFavId; }
			set
			{
				if(this.StopPersistence(_extraAudioFavId, value)) { return; }
				_extraAudioFavId = value;
				this.SetPersistenceStatusDirty();
			}
		}
		/// <summary>
		/// Not tied to ExtraAudioFavId: setting one does not change the other, so the two can
		/// disagree until the caller updates both.
		/// </summary>
		public DOProduct ExtraAudioFavProduct
		{
			get { return _extraAudioFavProduct; }
			set { _extraAudioFavProduct = value; }
		}
		/// <summary>
		/// Created on first read when null and has no setter, so it is never null to callers, who
		/// add products to the returned collection in place.
		/// </summary>
		public DOBaseCollection ExtraAudioProducts
		{
			get
			{
				if(_extraAudioProducts == null) { _extraAudioProducts = new DOBaseCollection(); }
				return _extraAudioProducts;
			}
		}

		[DatabaseField("ExtraCameraCsv")]
		public string ExtraCameraCsv
		{
			get { return _extraCameraCsv; }
			set
			{
				if(this.StopPersistence(_extraCameraCsv, value)) { return; }
				_extraCameraCsv = value;
				this.SetPersistenceStatusDirty();
			}
		}
		/// <summary>
		/// Same split and merge pairing as ExtraAudioIds, over ExtraCameraCsv.
		/// </summary>
		public Guid[] ExtraCameraIds
		{
			get { return this.SplitGuidArray(this.ExtraCameraCsv); }
			set { this.ExtraCameraCsv = this.MergeGuidArray(value); }
		}

		[DatabaseField("ExtraCameraFavId")]
		public Guid ExtraCameraFavId
		{
			get { return _extraCameraFavId; }
			set
			{
				if(this.StopPersistence(_extraCameraFavId, value)) { return; }
				_extraCameraFavId = value;
				this.SetPersistenceStatusDirty();
			}
		}
		public DOProduct ExtraCameraFavProduct
		{
			get { return _extraCameraFavProduct; }
			set { _extraCameraFavProduct = value; }
		}
		/// <summary>
		/// Created lazily on first read, like ExtraAudioProducts.
		/// </summary>
		public DOBaseCollection ExtraCameraProducts
		{
			get
			{
				if(_extraCameraProducts == null) { _extraCameraProducts = new DOBaseCollection(); }
				return _extraCameraProducts;
			}
		}

		[DatabaseField("ExtraPaintCsv")]
		public string ExtraPaintCsv
		{
			get { return _extraPaintCsv; }
			set
			{
				if(this.StopPersistence(_extraPaintCsv, value)) { return; }
				_extraPaintCsv = value;
				this.SetPersistenceStatusDirty();
			}
		}
		/// <summary>
		/// Same split and merge pairing as ExtraAudioIds, over ExtraPaintCsv.
		/// </summary>
		public Guid[] ExtraPaintIds
		{
			get { return this.SplitGuidArray(this.ExtraPaintCsv); }
			set { this.ExtraPaintCsv = this.MergeGuidArray(value); }
		}

		[DatabaseField("ExtraPaintFavId")]
		public Guid ExtraPaintFavId
		{
			get { return _extraPaintFavId; }
			set
			{
				if(this.StopPersistence(_extraPaintFavId, value)) { return; }
				_extraPaintFavId = value;
				this.SetPersistenceStatusDirty();
			}
		}
		public DOProduct ExtraPaintFavProduct
		{
			get { return _extraPaintFavProduct; }
			set { _extraPaintFavProduct = value; }
		}
		public DOBaseCollection ExtraPaintProducts
		{
			get
			{
				if(_extraPaintProducts == null) { _extraPaintProducts = new DOBaseCollection(); }
				return _extraPaintProducts;
			}
		}

		[DatabaseField("ExtraTintCsv")]
		public string ExtraTintCsv
		{
			get { return _extraTintCsv; }
			set
			{
				if(this.StopPersistence(_extraTintCsv, value)) { return; }
				_extraTintCsv = value;
				this.SetPersistenceStatusDirty();
			}
		}
		/// <summary>
		/// Same split and merge pairing as ExtraAudioIds, over ExtraTintCsv.
		/// </summary>
		public Guid[] ExtraTintIds
		{
			get { return this.SplitGuidArray(this.ExtraTintCsv); }
			set { this.ExtraTintCsv = this.MergeGuidArray(value); }
		}

		[DatabaseField("ExtraTintFavId")]
		public Guid ExtraTintFavId
		{
			get { return _extraTintFavId; }
			set
			{
				if(this.StopPersistence(_extraTintFavId, value)) { return; }
				_extraTintFavId = value;
				this.SetPersistenceStatusDirty();
			}
		}
		public DOProduct ExtraTintFavProduct
		{
			get { return _extraTintFavProduct; }
			set { _extraTintFavProduct = value; }
		}
		public DOBaseCollection ExtraTintProducts
		{
			get
			{
				if(_extraTintProducts == null) { _extraTintProducts = new DOBaseCollection(); }
				return _extraTintProducts;
			}
		}

		[DatabaseField("ExtraTowbarCsv")]
		public string ExtraTowbarCsv
		{
			get { return _extraTowbarCsv; }
			set
			{
				if(this.StopPersistence(_extraTowbarCsv, value)) { return; }
				_extraTowbarCsv = value;
				this.SetPersistenceStatusDirty();
			}
		}
		/// <summary>
		/// Same split and merge pairing as ExtraAudioIds, over ExtraTowbarCsv.
		/// </summary>
		public Guid[] ExtraTowbarIds
		{
			get { return this.SplitGuidArray(this.ExtraTowbarCsv); }
			set { this.ExtraTowbarCsv = this.MergeGuidArray(value); }
		}

		[DatabaseField("ExtraTowbarFavId")]
		public Guid ExtraTowbarFavId
		{
			get { return _extraTowbarFavId; }
			set
			{
				if(this.StopPersistence(_extraTowbarFavId, value)) { return; }
				_extraTowbarFavId = value;
				this.SetPersistenceStatusDirty();
			}
		}
		public DOProduct ExtraTowbarFavProduct
		{
			get { return _extraTowbarFavProduct; }
			set { _extraTowbarFavProduct = value; }
		}
		public DOBaseCollection ExtraTowbarProducts
		{
			get
			{
				if(_extraTowbarProducts == null) { _extraTowbarProducts = new DOBaseCollection(); }
				return _extraTowbarProducts;
			}
		}

		/// <summary>
		/// The supplier Guids are persisted, while each matching DOContactBase property is an
		/// in-memory reference with no dirty tracking.
		/// </summary>
		[DatabaseField("InsBreakdownSupId")]
		public Guid InsBreakdownSupId
		{
			get { return _insBreakdownSupId; }
			set
			{
				if(this.StopPersistence(_insBreakdownSupId, value)) { return; }
				_insBreakdownSupId = value;
				this.SetPersistenceStatusDirty();
			}
		}
		public DOContactBase InsBreakdownSupplier
		{
			get { return _insBreakdownSupplier; }
			set { _insBreakdownSupplier = value; }
		}

		[DatabaseField("InsPaymentSupId")]
		public Guid InsPaymentSupId
		{
			get { return _insPaymentSupId; }
			set
			{
				if(this.StopPersistence(_insPaymentSupId, value)) { return; }
				_insPaymentSupId = value;
				this.SetPersistenceStatusDirty();
			}
		}
		public DOContactBase InsPaymentSupplier
		{
			get { return _insPaymentSupplier; }
			set { _insPaymentSupplier = value; }
		}
		
		[DatabaseField("InsEquitySupId")]
		public Guid InsEquitySupId
		{
			get { return _insEquitySupId; }
			set
			{
				if(this.StopPersistence(_insEquitySupId, value)) { return; }
				_insEquitySupId = value;
				this.SetPersistenceStatusDirty();
			}
		}
		/// <summary>
		/// As with the other suppliers, setting this object leaves InsEquitySupId untouched.
		/// </summary>
		public DOContactBase InsEquitySupplier
		{
			get { return _insEquitySupplier; }
			set { _insEquitySupplier = value; }
		}
	}
}
