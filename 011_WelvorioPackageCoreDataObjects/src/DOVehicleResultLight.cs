using System;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>Do vehicle result light.</summary>
    [Serializable]
    [DatabaseTable("")]
    public class DOVehicleResultLight : DOVehicleBase
    {
        private int _RowCnt;
        private Guid _VehicleThumbnailId;
        private DateTime _VehicleThumbnailModified;
        private string _VehicleThumbnailUrl;
        private string _CompanyCode;
        private string _ManuCaption;
        private string _ModelCaption;
        private string _VariantCaption;
        private int _OpportunityCount;
        private string _EffectivePriceTaxStatusDisplay;

        /// <summary>Initializes a new instance of the <see cref="DOVehicleResultLight"/> class.</summary>
        public DOVehicleResultLight()
            : this(true)
        {
        }

        /// <summary>Initializes a new instance of the <see cref="DOVehicleResultLight"/> class.</summary>
        /// 
        /// <param name="init">true to initialise the default value.</param>
        public DOVehicleResultLight(bool init)
            : base(init)
        {
            // Initialize runs after the base constructor so this class's defaults apply last.
            this.Initialize(init);
        }

        /// <summary>Gets or sets the number of rows.</summary>
        /// 
        /// <value>The number of rows.</value>
        [DatabaseField("RowCnt")]
        public Int32 RowCnt
        {
            get
            {
                return _RowCnt;
            }
            set
            {
                if (this.StopPersistence(_RowCnt, value))
                    return;

                _RowCnt = value;

                this.SetPersistenceStatusDirty();
            }
        }

        /// <summary>Gets or sets the identifier of the vehicle thumbnail.</summary>
        ///
        /// <value>The identifier of the vehicle thumbnail.</value>
        [DatabaseField("VehicleThumbnailId")]
        public Guid VehicleThumbnailId
        {
            get
            {
                return _VehicleThumbnailId;
            }
            set
            {
                if (this.StopPersistence(_VehicleThumbnailId, value))
                    return;

                _VehicleThumbnailId = value;

                this.SetPersistenceStatusDirty();
            }
        }

        /// <summary>Gets or sets the modified when displaying the vehicle thumbnail.</summary>
        ///
        /// <value>The vehicle thumbnail modified.</value>
        [DatabaseField("VehicleThumbnailModified")]
        public DateTime VehicleThumbnailModified
        {
            get
            {
                return _VehicleThumbnailModified;
            }
            set
            {
                if (this.StopPersistence(_VehicleThumbnailModified, value))
                    return;

                _VehicleThumbnailModified = value;

                this.SetPersistenceStatusDirty();
            }
        }

        /// <summary>Gets or sets the URL used to display the vehicle thumbnail.</summary>
        ///
        /// <value>The vehicle thumbnail URL.</value>
        [DatabaseField("VehicleThumbnailUrl")]
        public string VehicleThumbnailUrl
        {
            get
            {
                return _VehicleThumbnailUrl;
            }
            set
            {
                if (this.StopPersistence(_VehicleThumbnailUrl, value))
                    return;

                _VehicleThumbnailUrl = value;

                this.SetPersistenceStatusDirty();
            }
        }

        /// <summary>Gets or sets the company code.</summary>
        ///
        /// <value>The company code.</value>
        [DatabaseField("CompanyCode")]
        public string CompanyCode
        {
            get
            {
                return _CompanyCode;
            }
            set
            {
                if (this.StopPersistence(_CompanyCode, value))
                    return;

                _CompanyCode = value;

                this.SetPersistenceStatusDirty();
            }
        }

        /// <summary>Gets the manu year display.</summary>
        /// 
        /// <value>The manu year caption.</value>
        public string ManuYearCaption
        {
            get
            {
                // A ManuYear of zero or less shows as empty, whereas YearManuModelCaption prints
                // the raw number.
                if (this.ManuYear <= 0)
                    return string.Empty;

                return this.ManuYear.ToString();
            }
        }

        /// <summary>Gets the manu caption.</summary>
        ///
        /// <value>The manu caption.</value>
        [DatabaseField("ManuCaption")]
        public string ManuCaption
        {
            get
            {
                return _ManuCaption;
            }
            set
            {
                if (this.StopPersistence(_ManuCaption, value))
                    return;

                _ManuCaption = value;

                this.SetPersistenceStatusDirty();
            }
        }

        /// <summary>Gets the model caption.</summary>
        ///
        /// <value>The model caption.</value>
        [DatabaseField("ModelCaption")]
        public string ModelCaption
        {
            get
            {
                return _ModelCaption;
            }
            set
            {
                if (this.StopPersistence(_ModelCaption, value))
                    return;

                _ModelCaption = value;

                this.SetPersistenceStatusDirty();
            }
        }

        /// <summary>Gets the variant caption.</summary>
        ///
        /// <value>The variant caption.</value>
        [DatabaseField("VariantCaption")]
        public string VariantCaption
        {
            get
            {
                return _VariantCaption;
            }
            set
            {
                if (this.StopPersistence(_VariantCaption, value))
                    return;

                _VariantCaption = value;

                this.SetPersistenceStatusDirty();
            }
        }
        

        /// <summary>Gets or sets the number of opportunities.</summary>
        ///
        /// <value>The number of opportunities.</value>
        [DatabaseField("OpportunityCount")]
        public Int32 OpportunityCount
        {
            get
            {
                return _OpportunityCount;
            }
            set
            {
                if (this.StopPersistence(_OpportunityCount, value))
                    return;

                _OpportunityCount = value;

                this.SetPersistenceStatusDirty();
            }
        }

        /// <summary>Gets the manufac model caption.</summary>
        /// 
        /// <value>The manufac model caption.</value>
        public string ManuModelCaption
        {
            get
            {
                // Parts are joined with single spaces and empty parts are skipped: "Toyota", ""
                // and "GX" gives "Toyota GX". ManuCaption is appended whenever it is non-null,
                // even if empty.
                string manuModelCaption = string.Empty;
                if (this.ManuCaption != null)
                {
                    manuModelCaption += this.ManuCaption;
                }

                if (this.ModelCaption != null && !string.IsNullOrEmpty(this.ModelCaption))
                {
                    if (manuModelCaption.Length > 0)
                    {
                        manuModelCaption += Chars.Space;
                    }
                    manuModelCaption += this.ModelCaption;
                }

                if (this.VariantCaption != null && !string.IsNullOrEmpty(this.VariantCaption))
                {
                    if (manuModelCaption.Length > 0)
                    {
                        manuModelCaption += Chars.Space;
                    }
                    manuModelCaption += this.VariantCaption;
                }

                return manuModelCaption;
            }
        }

        /// <summary>Gets year manu of the model caption.</summary>
        /// 
        /// <value>The year manu model caption.</value>
        public string YearManuModelCaption
        {
            get
            {
                // The year is not checked here, so a ManuYear of 0 gives "0 Toyota Corolla"; and
                // when ManuModelCaption is empty the result ends in a space.
                return ManuYear.ToString() + Chars.Space + ManuModelCaption;
            }
        }

        /// <summary>Gets highlights that the is special.</summary>
        /// 
        /// <value>true if this highlights is a special, false if not.</value>
        public bool IsSpecial
        {
            get
            {
                // Any positive Other1PriceAmount marks the vehicle as a special; zero or a
                // negative amount does not.
                return this.Other1PriceAmount > 0;
            }
        }

        /// <summary>Gets or sets the effective price tax status display.</summary>
        /// 
        /// <value>The effective price tax status display.</value>
        public string EffectivePriceTaxStatusDisplay
        {
            // This has no DatabaseField attribute, so it is not loaded from the row, yet setting
            // it still marks the record dirty.
            get { return _EffectivePriceTaxStatusDisplay; }
            set
            {
                if (StopPersistence(_EffectivePriceTaxStatusDisplay, value))
                    return;
                _EffectivePriceTaxStatusDisplay = value;
                SetPersistenceStatusDirty();
            }
        }
    }
}
