using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using GarveRo.Core.DataObjects;
using Welvorio.Utilities.Common.Text;
using Newtonsoft.Json;

namespace Welvorio.Package.Core.DataObjects
{
	[Serializable]
	[DatabaseTable( "ContactExtUser" )]
	public sealed class DOContactExtUser : DOBaseCustom
	{
		public const string FilterContact = "ContactId = {0}";
		public const string FilterContacts = "ContactId in ({0})";
		public const string FilterDevices = "DeviceCSV like {0}";
		public const string FilterMfaUsers = "MfaSecret IS NOT NULL and MfaSecret <> ''";

		private Guid contactExtUserId;
		private Guid contactId;
		private int com0From;
		private int com0To;
		private decimal com0Amount;
		private int com1From;
		private int com1To;
		private decimal com1Amount;
		private int com2From;
		private int com2To;
		private decimal com2Amount;
		private int com3From;
		private int com3To;
		private decimal com3Amount;
		private int com4From;
		private int com4To;
		private decimal com4Amount;
		private int com5From;
		private int com5To;
		private decimal com5Amount;
		private int com6From;
		private int com6To;
		private decimal com6Amount;
		private int com7From;
		private int com7To;
		private decimal com7Amount;
		private string exclNotifications;
		private string deviceCSV;
		private byte[] signatureImage;
		private string mfaSecret;

		public DOContactExtUser() : this( true ) {}

		public DOContactExtUser( bool init ) : base( init )
		{
			Initialize( init );
		}

		public override Guid Id
		{
			get{return this.ContactExtUserId;}
			set{this.ContactExtUserId = value;}
		}

		public override string Caption
		{
			get{return Languages.LanguageManager.GetText( "TextSearchContact" );}
		}

		#region Properties

		/// <summary>
		/// Gets or sets the ContactExtUserId for this DOContactExtUser object.
		/// </summary>

		[DatabaseField( "ContactExtUserId", IsGuid = true )]
		public Guid ContactExtUserId
		{
			get{return this.contactExtUserId;}
			set
			{
				// Returning early when the value is unchanged keeps an unmodified record from
				// being flagged dirty and written back. The same guard is used by every persisted
				// setter in this class.
				if ( StopPersistence( this.contactExtUserId, value ) ) return;
				this.contactExtUserId = value;
				SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the ContactId for this DOContactExtUser object.
		/// </summary>

		[DatabaseField( "ContactId" )]
		public Guid ContactId
		{
			get{return this.contactId;}
			set
			{
				if ( StopPersistence( this.contactId, value ) ) return;
				this.contactId = value;
				SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the Com0From for this DOContactExtUser object.
		/// </summary>

		[DatabaseField( "Com0From" )]
		public int Com0From
		{
			get{return this.com0From;}
			set
			{
				if ( StopPersistence( this.com0From, value ) ) return;
				this.com0From = value;
				SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the Com0To for this DOContactExtUser object.
		/// </summary>

		[DatabaseField( "Com0To" )]
		public int Com0To
		{
			get{return this.com0To;}
			set
			{
				if ( StopPersistence( this.com0To, value ) ) return;
				this.com0To = value;
				SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the Com0Amount for this DOContactExtUser object.
		/// </summary>

		[DatabaseField( "Com0Amount" )]
		public decimal Com0Amount
		{
			get{return this.com0Amount;}
			set
			{
				if ( StopPersistence( this.com0Amount, value ) ) return;
				this.com0Amount = value;
				SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the Com1From for this DOContactExtUser object.
		/// </summary>

		[DatabaseField( "Com1From" )]
		public int Com1From
		{
			get{return this.com1From;}
			set
			{
				if ( StopPersistence( this.com1From, value ) ) return;
				this.com1From = value;
				SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the Com1To for this DOContactExtUser object.
		/// </summary>

		[DatabaseField( "Com1To" )]
		public int Com1To
		{
			get{return this.com1To;}
			set
			{
				if ( StopPersistence( this.com1To, value ) ) return;
				this.com1To = value;
				SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the Com1Amount for this DOContactExtUser object.
		/// </summary>

		[DatabaseField( "Com1Amount" )]
		public decimal Com1Amount
		{
			get{return this.com1Amount;}
			set
			{
				if ( StopPersistence( this.com1Amount, value ) ) return;
				this.com1Amount = value;
				SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the Com2From for this DOContactExtUser object.
		/// </summary>

		[DatabaseField( "Com2From" )]
		public int Com2From
		{
			get{return this.com2From;}
			set
			{
				if ( StopPersistence( this.com2From, value ) ) return;
				this.com2From = value;
				SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the Com2To for this DOContactExtUser object.
		/// </summary>

		[DatabaseField( "Com2To" )]
		public int Com2To
		{
			get{return this.com2To;}
			set
			{
				if ( StopPersistence( this.com2To, value ) ) return;
				this.com2To = value;
				SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the Com2Amount for this DOContactExtUser object.
		/// </summary>

		[DatabaseField( "Com2Amount" )]
		public decimal Com2Amount
		{
			get{return this.com2Amount;}
			set
			{
				if ( StopPersistence( this.com2Amount, value ) ) return;
				this.com2Amount = value;
				SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the Com3From for this DOContactExtUser object.
		/// </summary>

		[DatabaseField( "Com3From" )]
		public int Com3From
		{
			get{return this.com3From;}
			set
			{
				if ( StopPersistence( this.com3From, value ) ) return;
				this.com3From = value;
				SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the Com3To for this DOContactExtUser object.
		/// </summary>

		[DatabaseField( "Com3To" )]
		public int Com3To
		{
			get{return this.com3To;}
			set
			{
				if ( StopPersistence( this.com3To, value ) ) return;
				this.com3To = value;
				SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the Com3Amount for this DOContactExtUser object.
		/// </summary>

		[DatabaseField( "Com3Amount" )]
		public decimal Com3Amount
		{
			get{return this.com3Amount;}
			set
			{
				if ( StopPersistence( this.com3Amount, value ) ) return;
				this.com3Amount = value;
				SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the Com4From for this DOContactExtUser object.
		/// </summary>

		[DatabaseField( "Com4From" )]
		public int Com4From
		{
			get{return this.com4From;}
			set
			{
				if ( StopPersistence( this.com4From, value ) ) return;
				this.com4From = value;
				SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the Com4To for this DOContactExtUser object.
		/// </summary>

		[DatabaseField( "Com4To" )]
		public int Com4To
		{
			get{return this.com4To;}
			set
			{
				if ( StopPersistence( this.com4To, value ) ) return;
				this.com4To = value;
				SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the Com4Amount for this DOContactExtUser object.
		/// </summary>

		[DatabaseField( "Com4Amount" )]
		public decimal Com4Amount
		{
			get{return this.com4Amount;}
			set
			{
				if ( StopPersistence( this.com4Amount, value ) ) return;
				this.com4Amount = value;
				SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the Com5From for this DOContactExtUser object.
		/// </summary>

		[DatabaseField( "Com5From" )]
		public int Com5From
		{
			get{return this.com5From;}
			set
			{
				if ( StopPersistence( this.com5From, value ) ) return;
				this.com5From = value;
				SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the Com5To for this DOContactExtUser object.
		/// </summary>

		[DatabaseField( "Com5To" )]
		public int Com5To
		{
			get{return this.com5To;}
			set
			{
				if ( StopPersistence( this.com5To, value ) ) return;
				this.com5To = value;
				SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the Com5Amount for this DOContactExtUser object.
		/// </summary>

		[DatabaseField( "Com5Amount" )]
		public decimal Com5Amount
		{
			get{return this.com5Amount;}
			set
			{
				if ( StopPersistence( this.com5Amount, value ) ) return;
				this.com5Amount = value;
				SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the Com6From for this DOContactExtUser object.
		/// </summary>

		[DatabaseField( "Com6From" )]
		public int Com6From
		{
			get{return this.com6From;}
			set
			{
				if ( StopPersistence( this.com6From, value ) ) return;
				this.com6From = value;
				SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the Com6To for this DOContactExtUser object.
		/// </summary>

		[DatabaseField( "Com6To" )]
		public int Com6To
		{
			get{return this.com6To;}
			set
			{
				if ( StopPersistence( this.com6To, value ) ) return;
				this.com6To = value;
				SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the Com6Amount for this DOContactExtUser object.
		/// </summary>

		[DatabaseField( "Com6Amount" )]
		public decimal Com6Amount
		{
			get{return this.com6Amount;}
			set
			{
				if ( StopPersistence( this.com6Amount, value ) ) return;
				this.com6Amount = value;
				SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the Com7From for this DOContactExtUser object.
		/// </summary>

		[DatabaseField( "Com7From" )]
		public int Com7From
		{
			get{return this.com7From;}
			set
			{
				if ( StopPersistence( this.com7From, value ) ) return;
				this.com7From = value;
				SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the Com7To for this DOContactExtUser object.
		/// </summary>

		[DatabaseField( "Com7To" )]
		public int Com7To
		{
			get{return this.com7To;}
			set
			{
				if ( StopPersistence( this.com7To, value ) ) return;
				this.com7To = value;
				SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the Com7Amount for this DOContactExtUser object.
		/// </summary>

		[DatabaseField( "Com7Amount" )]
		public decimal Com7Amount
		{
			get{return this.com7Amount;}
			set
			{
				if ( StopPersistence( this.com7Amount, value ) ) return;
				this.com7Amount = value;
				SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the ExclNotifications for this DOContactExtUser object.
		/// </summary>

		[DatabaseField( "ExclNotifications" )]
		public string ExclNotifications
		{
			get{return this.exclNotifications;}
			set
			{
				if ( StopPersistence( this.exclNotifications, value ) ) return;
				this.exclNotifications = value;
				SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the DeviceCSV for this DOContactExtUser object.
		/// </summary>

		[DatabaseField( "DeviceCSV" )]
		public string DeviceCSV
		{
			get{return this.deviceCSV;}
			set
			{
				if ( StopPersistence( this.deviceCSV, value ) ) return;
				this.deviceCSV = value;
				SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the SignatureImage for this DOContactExtUser object.
		/// </summary>

		[DatabaseField( "SignatureImage" )]
		public byte[] SignatureImage
		{
			get{return this.signatureImage;}
			set
			{
				if ( StopPersistence( this.signatureImage, value ) ) return;
				this.signatureImage = value;
				SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Gets or sets the MfaSecret for this DOContactExtUser object.
		/// </summary>

		[DatabaseField( "MfaSecret" )]
		public string MfaSecret
		{
			get{return this.mfaSecret;}
			set
			{
				if ( StopPersistence( this.mfaSecret, value ) ) return;
				this.mfaSecret = value;
				SetPersistenceStatusDirty();
			}
		}
		#endregion

		#region Other Properties

		/// <summary>
		/// Builds the eight tier slots in fixed order 0 to 7, so callers see the first matching
		/// slot win. Each call builds fresh objects, so editing the returned entries does not
		/// change the stored fields.
		/// </summary>
		private ContactExtUserCommission[] GetCommissions()
		{
			return new ContactExtUserCommission[] {
				new ContactExtUserCommission( this.Com0From, this.Com0To, this.Com0Amount ),
				new ContactExtUserCommission( this.Com1From, this.Com1To, this.Com1Amount ),
				new ContactExtUserCommission( this.Com2From, this.Com2To, this.Com2Amount ),
				new ContactExtUserCommission( this.Com3From, this.Com3To, this.Com3Amount ),
				new ContactExtUserCommission( this.Com4From, this.Com4To, this.Com4Amount ),
				new ContactExtUserCommission( this.Com5From, this.Com5To, this.Com5Amount ),
				new ContactExtUserCommission( this.Com6From, this.Com6To, this.Com6Amount ),
				new ContactExtUserCommission( this.Com7From, this.Com7To, this.Com7Amount )
			};
		}

		public string CommissionSummary
		{
			get
			{
				string summary = string.Empty;
				ContactExtUserCommission[] commissions = this.GetCommissions();
				for( int i=0; i < commissions.Length; i++ )
				{
					// A slot with both bounds zero or negative is treated as unused and left out
					// of the summary. A slot with one bound set is still listed.
					if ( commissions[i].ComFrom > 0 || commissions[i].ComTo > 0 )
					{
						if ( summary.Length > 0 )
							summary += Languages.LanguageManager.GetText( "SymbolComma" ) + " ";

						// A bound of zero or less prints as the localized "immediate" text rather
						// than a number. For example, From 0 and To 6 renders as immediate to 6.
						summary += string.Format( Languages.LanguageManager.GetText( "TextFromMonthsToMonths" ),
							commissions[i].ComFrom > 0 ? commissions[i].ComFrom.ToString() : Languages.LanguageManager.GetText( "TextImmediate" ),
							commissions[i].ComTo > 0 ? commissions[i].ComTo.ToString() : Languages.LanguageManager.GetText( "TextImmediate" ) );
					}
				}

				// When every slot is unused, the summary falls back to the localized "none" text,
				// never an empty string.
				if ( summary.Length == 0 )
					summary = Languages.LanguageManager.GetText( "TextNone" );

				return summary;
			}
		}
		
		/// <summary>
		/// Returns the amount of the first slot, in order 0 to 7, whose range covers the index and
		/// whose amount is above zero. Overlapping ranges are therefore resolved by slot order. A
		/// matching slot with a zero or negative amount is skipped, and later slots are tried.
		/// </summary>
		public decimal GetCommissionAmount( int index )
		{
			foreach( ContactExtUserCommission commission in this.GetCommissions() )
			{
				decimal amount = GetCommissionAmount( commission.ComFrom, commission.ComTo, commission.ComAmount, index );
				if ( amount > 0 ) 
					return amount;
			}

			// Returns 0 when no slot matches, which callers cannot tell apart from a matching slot
			// with a zero amount.
			return 0;
		}

		/// <summary>
		/// Bounds are inclusive, and a bound of zero or less means that side is open. From 0 and To
		/// 3 covers indexes 0 to 3. From 4 and To 0 covers 4 and above. From 2 and To 5 covers 2
		/// through 5.
		/// </summary>
		private decimal GetCommissionAmount( int comFrom, int comTo, decimal comAmount, int index )
		{
			// A negative index never matches any slot, whatever the bounds.
			if ( index < 0 ) return 0;
			// Both bounds unset marks an unused slot, so it contributes nothing even if an amount
			// is stored.
			if ( comFrom <= 0 && comTo <= 0 ) return 0;
			if ( comFrom <= 0 && comTo > 0 && index <= comTo ) return comAmount;
			if ( comFrom > 0 && comTo <= 0 && index >= comFrom ) return comAmount;
			// If From is greater than To, no index satisfies both bounds, so the slot never pays.
			if ( comFrom > 0 && comTo > 0 && index >= comFrom && index <= comTo ) return comAmount;

			return 0;
		}

		public Guid[] ExclNotificationIds
		{
			get
			{
				// Parsing and joining of the stored text are done by ArrayHelper, so the storage
				// format is set there.
				return new ArrayHelper().SplitGuidList( this.ExclNotifications );
			}
			set
			{
				ArrayHelper arrayHelper = new ArrayHelper();
				this.ExclNotifications = arrayHelper.MergeList( value );
			}
		}

		public void AddExclNotificationId( Guid id )
		{
			Guid[] updates = this.ExclNotificationIds;
			// The id is only appended when it is not already present, so repeated calls do not
			// create duplicates. Assigning the whole array back goes through the ExclNotifications
			// setter, which marks the record dirty.
			if ( Array.IndexOf( updates, id ) < 0 )
			{
				Array.Resize<Guid>( ref updates, updates.Length + 1 );
				updates[updates.Length - 1] = id;
				this.ExclNotificationIds = updates;
			}
		}

		public string[] DeviceTokens
		{
			get
			{
				// A null or empty DeviceCSV yields an empty array, so the add and remove methods
				// can work without a null check.
				if ( string.IsNullOrEmpty( this.DeviceCSV ) )
				{
					return new string[0];
				}
				// The getter splits on a literal comma and the setter joins with the same literal
				// comma, so token boundaries survive a round trip.
				return this.DeviceCSV.Split( new[] { ',' } );
			}
			set
			{
				this.DeviceCSV = string.Join( ",", value );
			}
		}

		public bool HasDeviceToken( string deviceToken )
		{
			// Matching is exact and case-sensitive on the whole token.
			return Array.IndexOf( this.DeviceTokens, deviceToken ) >= 0;
		}

		public void AddDeviceToken( string deviceToken )
		{
			string[] deviceTokens = this.DeviceTokens;
			// Duplicates are skipped. Adding a token already present leaves DeviceCSV untouched,
			// so the record is not marked dirty.
			if ( !this.HasDeviceToken( deviceToken ) )
			{
				Array.Resize<string>( ref deviceTokens, deviceTokens.Length + 1 );
				deviceTokens[deviceTokens.Length - 1] = deviceToken;
				this.DeviceTokens = deviceTokens;
			}
		}

		public void RemoveDeviceToken( string deviceToken )
		{
			string[] deviceTokens = this.DeviceTokens;
			// Only the first matching occurrence is removed.
			int index = Array.IndexOf( deviceTokens, deviceToken );
			if ( index >= 0 )
			{
				List<string> updated = new List<string>( deviceTokens );
				updated.RemoveAt( index );
				this.DeviceTokens = updated.ToArray();
			}
		}

		public Bitmap SignatureImageBitmap
		{
			get
			{
				// Returns null for a missing or zero-length image instead of throwing.
				if ( this.SignatureImage != null && this.SignatureImage.Length > 0 )
				{
					// The stream is left open because GDI+ needs the source stream to stay alive
					// for the life of the Image built from it. The cast to Bitmap relies on the
					// stored bytes decoding as a bitmap image.
					MemoryStream memStream = new MemoryStream();
					memStream.Write( this.SignatureImage, 0, this.SignatureImage.Length );
					memStream.Position = 0;
					return (Bitmap)Image.FromStream( memStream );
				}
				else
				{
					return null;
				}
			}
		}

		public Image SignatureImageImage
		{
			get
			{
				if ( this.SignatureImage != null && this.SignatureImage.Length > 0 )
				{
					// Same null rule as SignatureImageBitmap, but no cast, so any decodable image
					// type is returned.
					return Image.FromStream( new MemoryStream( this.SignatureImage ) );
				}
				else
				{
					return null;
				}
			}
		}
		#endregion
	}

	/// <summary>
	/// One commission tier, holding an inclusive month range and an amount. A bound of zero or less
	/// means that side of the range is open.
	/// </summary>
	public class ContactExtUserCommission
	{
		public ContactExtUserCommission( int comFrom, int comTo, decimal comAmount )
		{
			this.ComFrom = comFrom;
			this.ComTo = comTo;
			this.ComAmount = comAmount;
		}
		public int ComFrom { get; set; }
		public int ComTo { get; set; }
		public decimal ComAmount { get; set; }
	}
}
