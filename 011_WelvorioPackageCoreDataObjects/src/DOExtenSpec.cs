/*
 * Maps one row of the ExtenSpec table to an object whose columns carry DatabaseField attributes.
 * Every column setter asks StopPersistence before it assigns, then marks the object dirty. Besides
 * fixed columns the row holds twelve untyped text slots, Param1Val to Param12Val. The typed
 * properties further down read these slots according to ExtenKey, so the same slot can be a user
 * name, a GUID, an enum number or a "True"/"False" flag depending on the key. A typed getter
 * returns an empty or default value when ExtenKey is not one of its keys, and a typed setter then
 * silently drops the value, so ExtenKey has to be set before the typed setters are used.
 */
#region Using Directives

using System;

using GarveRo.Core.DataObjects;

#endregion // Using Directives

namespace Welvorio.Package.Core.DataObjects
{
	#region DOExtenSpec

    /// <summary>
    /// The table name given to DatabaseTable is repeated as a literal in FilterLastModified's
    /// subquery, so renaming the table means changing both places.
    /// </summary>
    [Serializable()]
    [DatabaseTable("ExtenSpec")]
	public sealed class DOExtenSpec : DOBaseCustom
	{
		#region Constructors
        
		/// <summary>
		/// Chains to the bool constructor with true, so a plain new DOExtenSpec() takes the
		/// initialising path of both the base constructor and Initialize.
		/// </summary>
		public DOExtenSpec()
			: this(true)
		{
		}
		
		public DOExtenSpec(bool init)
			: base(init)
		{
			// Runs after base(init) has finished, as C# constructor chaining requires, so
			// Initialize sees whatever state the base constructor set up for the same init flag.
			Initialize(init);
		}
		
		#endregion // Constructors
		#region Public Constants and Statics

		/// <summary>
		/// SQL condition text: rows whose Deleted column is 0, ordered by Name. The ORDER BY is
		/// inside the constant, so any condition appended after it would land after the ordering
		/// clause rather than in the WHERE part.
		/// </summary>
		public const string FilterAll = @"Deleted = 0 Order By Name";
        /// <summary>
        /// Matches every row whose ModifiedDate equals the greatest ModifiedDate in the table, so
        /// two rows saved with the same timestamp both come back, and an empty table yields no row.
        /// </summary>
        public const string FilterLastModified = @"ModifiedDate = (select max(ModifiedDate) from ExtenSpec)";
        /// <summary>
        /// Prefix of an old Universal Analytics id ("UA-..."), which the GA4 reports cannot use as a
        /// profile id.
        /// </summary>
        public const string InValidGoogleProfileID = "UA-";
		
		#endregion // Public Constants and Statics

		#region Properties

		/// <summary>
		/// The base-class identity stores nothing of its own and forwards to ExtenSpecId, so
		/// setting Id goes through the same StopPersistence check and dirty marking as the column
		/// itself.
		/// </summary>
		public override Guid Id
		{
			get
			{
				return ExtenSpecId;
			}
			set
			{
				ExtenSpecId = value;
			}
		}
		
		private Guid extenSpecId;
		/// <summary>
		/// Every column property below repeats this setter pattern: ask StopPersistence with the
		/// old and new value, return early when it answers true, otherwise assign the field and
		/// then call SetPersistenceStatusDirty.
		/// </summary>
		[DatabaseField("ExtenSpecId", IsGuid = true)]
		public Guid ExtenSpecId
		{
			get
			{
				return extenSpecId;
			}
			set
			{
				// When StopPersistence answers true the setter returns before touching either the
				// field or the persistence status, so the write leaves no trace at all.
				if (StopPersistence(extenSpecId, value))
				{
					return;
				}
				
				extenSpecId = value;
				
				// Reached only after the new value has been stored, so the dirty status always
				// follows an actual assignment made by this setter.
				SetPersistenceStatusDirty();
			}
		}

		private string shortDesc;
		[DatabaseField("ShortDesc")]
		public string ShortDesc
		{
			get
			{
				return shortDesc;
			}
			set
			{
				if (StopPersistence(shortDesc, value))
				{
					return;
				}
				
				shortDesc = value;
				
				SetPersistenceStatusDirty();
			}
		}

		private Guid extenTypeId;
		/// <summary>
		/// This column is separate from the ExtenType object further down; setting ExtenTypeId does
		/// not replace or reload ExtenType, and ExtenPanel reads the object, not this id.
		/// </summary>
		[DatabaseField("ExtenTypeId")]
		public Guid ExtenTypeId
		{
			get
			{
				return extenTypeId;
			}
			set
			{
				if (StopPersistence(extenTypeId, value))
				{
					return;
				}
				
				extenTypeId = value;
				
				SetPersistenceStatusDirty();
			}
		}
		
		private ExtenSpecKey extenKey;
		/// <summary>
		/// ExtenKey decides which typed properties are live. Changing it neither clears nor
		/// converts any ParamNVal, so text written under the old key stays in the slots and is read
		/// back under the new key's meaning.
		/// </summary>
		[DatabaseField("ExtenKey")]
		public ExtenSpecKey ExtenKey
		{
			get
			{
				return extenKey;
			}
			set
			{
				if (StopPersistence(extenKey, value))
				{
					return;
				}
				
				extenKey = value;
				
				SetPersistenceStatusDirty();
			}
		}
		
		private string extenData;
		[DatabaseField("ExtenData")]
		public string ExtenData
		{
			get
			{
				return extenData;
			}
			set
			{
				if (StopPersistence(extenData, value))
				{
					return;
				}
				
				extenData = value;
				
				SetPersistenceStatusDirty();
			}
		}

		private string imageKey;
		/// <summary>
		/// Only ImageKey feeds ImageKeySmall; ImageData is stored beside it and no member here
		/// derives one from the other.
		/// </summary>
		[DatabaseField("ImageKey")]
		public string ImageKey
		{
			get
			{
				return imageKey;
			}
			set
			{
				if (StopPersistence(imageKey, value))
				{
					return;
				}
				
				imageKey = value;
				
				SetPersistenceStatusDirty();
			}
		}
		
		private byte[] imageData;
		[DatabaseField("ImageData")]
		public byte[] ImageData
		{
			get
			{
				return imageData;
			}
			set
			{
				if (StopPersistence(imageData, value))
				{
					return;
				}
				
				imageData = value;
				
				SetPersistenceStatusDirty();
			}
		}

		private Guid supplierId;
		[DatabaseField("SupplierId")]
		public Guid SupplierId
		{
			get
			{
				return supplierId;
			}
			set
			{
				if (StopPersistence(supplierId, value))
				{
					return;
				}
				
				supplierId = value;
				
				SetPersistenceStatusDirty();
			}
		}

		private string website;
		[DatabaseField("Website")]
		public string Website
		{
			get
			{
				return website;
			}
			set
			{
				if (StopPersistence(website, value))
				{
					return;
				}
				
				website = value;
				
				SetPersistenceStatusDirty();
			}
		}

		private string param1Val;
		/// <summary>
		/// Slot 1 is the most shared slot: supplier user names, the MYOB and Xero output folder,
		/// the Xero API certificate, refresh tokens, the website analytics profile id, the Autobase
		/// token, the Dealerzone account GUID, the SAM tax status GUID and the TelvaRex flag.
		/// </summary>
		[DatabaseField("Param1Val")]
		public string Param1Val
		{
			get
			{
				return param1Val;
			}
			set
			{
				if (StopPersistence(param1Val, value))
				{
					return;
				}
				
				param1Val = value;
				
				SetPersistenceStatusDirty();
			}
		}

		private string param2Val;
		/// <summary>
		/// Slot 2 holds, by key, a supplier password, the standard receivable tax code, an Elbelio
		/// flag, the PribeLia token secret, the Dealerzone flag, a city name, the SAM client name,
		/// the DorsaFen API url, the TelvaRex script or the AI provider password.
		/// </summary>
		[DatabaseField("Param2Val")]
		public string Param2Val
		{
			get
			{
				return param2Val;
			}
			set
			{
				if (StopPersistence(param2Val, value))
				{
					return;
				}
				
				param2Val = value;
				
				SetPersistenceStatusDirty();
			}
		}

		private string param3Val;
		/// <summary>
		/// Slot 3 holds, by key, the vehicle template GUID, the zero-rated receivable tax code, an
		/// Elbelio flag, the persist type GUID, the analytics service account, the SAM sale sync
		/// number, the default financier, the VX appraisal notes flag or the AI provider URI.
		/// </summary>
		[DatabaseField("Param3Val")]
		public string Param3Val
		{
			get
			{
				return param3Val;
			}
			set
			{
				if (StopPersistence(param3Val, value))
				{
					return;
				}
				
				param3Val = value;
				
				SetPersistenceStatusDirty();
			}
		}

		private string param4Val;
		/// <summary>
		/// Slot 4 holds, by key, the import processing mode number, the duty receivable tax code,
		/// an Elbelio flag, the PribeLia listing duration GUID, the SAM lockdown number or the
		/// DorsaFen referral fee written as decimal text.
		/// </summary>
		[DatabaseField("Param4Val")]
		public string Param4Val
		{
			get
			{
				return param4Val;
			}
			set
			{
				if (StopPersistence(param4Val, value))
				{
					return;
				}
				
				param4Val = value;
				
				SetPersistenceStatusDirty();
			}
		}

		private string param5Val;
		/// <summary>
		/// Slot 5 holds the auction website, the standard payable tax code, the PribeLia insert
		/// position GUID or the DorsaFen base url, depending on ExtenKey.
		/// </summary>
		[DatabaseField("Param5Val")]
		public string Param5Val
		{
			get
			{
				return param5Val;
			}
			set
			{
				if (StopPersistence(param5Val, value))
				{
					return;
				}
				
				param5Val = value;
				
				SetPersistenceStatusDirty();
			}
		}

		private string param6Val;
		/// <summary>
		/// Slot 6 holds the supplier image count text, the zero-rated payable tax code, the
		/// PribeLia home phone number or the DorsaFen FSL url, depending on ExtenKey.
		/// </summary>
		[DatabaseField("Param6Val")]
		public string Param6Val
		{
			get
			{
				return param6Val;
			}
			set
			{
				if (StopPersistence(param6Val, value))
				{
					return;
				}
				
				param6Val = value;
				
				SetPersistenceStatusDirty();
			}
		}

		private string param7Val;
		/// <summary>
		/// Slot 7 holds the Autohub image processing mode number, the duty payable tax code or the
		/// PribeLia mobile phone number, depending on ExtenKey.
		/// </summary>
		[DatabaseField("Param7Val")]
		public string Param7Val
		{
			get
			{
				return param7Val;
			}
			set
			{
				if (StopPersistence(param7Val, value))
				{
					return;
				}
				
				param7Val = value;
				
				SetPersistenceStatusDirty();
			}
		}

		private string param8Val;
		/// <summary>
		/// Slot 8 holds the accounting export segmentation number for the four accounting keys or
		/// the PribeLia best contact time GUID.
		/// </summary>
		[DatabaseField("Param8Val")]
		public string Param8Val
		{
			get
			{
				return param8Val;
			}
			set
			{
				if (StopPersistence(param8Val, value))
				{
					return;
				}
				
				param8Val = value;
				
				SetPersistenceStatusDirty();
			}
		}

		private string param9Val;
		/// <summary>
		/// Slot 9 is the consumer key under AccPackXeroAPI and the item code template under
		/// AccPackXero.
		/// </summary>
		[DatabaseField("Param9Val")]
		public string Param9Val
		{
			get
			{
				return param9Val;
			}
			set
			{
				if (StopPersistence(param9Val, value))
				{
					return;
				}
				
				param9Val = value;
				
				SetPersistenceStatusDirty();
			}
		}

		private string param10Val;
		/// <summary>
		/// Slot 10 has three meanings: consumer secret under AccPackXeroAPI, unit amount under
		/// AccPackXero and access token under AccPackXeroAPI2.
		/// </summary>
		[DatabaseField("Param10Val")]
		public string Param10Val
		{
			get
			{
				return param10Val;
			}
			set
			{
				if (StopPersistence(param10Val, value))
				{
					return;
				}
				
				param10Val = value;
				
				SetPersistenceStatusDirty();
			}
		}
		
		private string param11Val;
		/// <summary>
		/// Slot 11 is the tracking name under AccPackXero and the tenant GUID text under
		/// AccPackXeroAPI2.
		/// </summary>
		[DatabaseField("Param11Val")]
		public string Param11Val
		{
			get
			{
				return param11Val;
			}
			set
			{
				if (StopPersistence(param11Val, value))
				{
					return;
				}
				
				param11Val = value;
				
				SetPersistenceStatusDirty();
			}
		}

        private string param12Val;
		/// <summary>
		/// Slot 12 is the second tracking option under AccPackXero and the tenant name under
		/// AccPackXeroAPI2.
		/// </summary>
		[DatabaseField("Param12Val")]
		public string Param12Val
		{
			get
			{
				return param12Val;
			}
			set
			{
				if (StopPersistence(param12Val, value))
				{
					return;
				}
				
				param12Val = value;
				
				SetPersistenceStatusDirty();
			}
		}

		#endregion // Properties
        #region Public Impresarios

        /// <summary>
        /// A plain field with no DatabaseField attribute and no dirty marking; nothing in this
        /// class fills it from ExtenTypeId, so it stays null until some caller assigns it.
        /// </summary>
        DOLookupInternal extenType;
		// [ Indirect object: {ExtenType} ]

		/// <summary>
		/// Indirect object: <see cref="DOLookupInternal"/>
		/// </summary>
		/// <value>Indirect Child Object</value>
		public DOLookupInternal ExtenType
		{
			get
			{
				return extenType;
			}
			set
			{
				// Assigning the lookup changes neither ExtenTypeId nor the persistence status.
				extenType = value;
			}
		}

		#endregion // Public Impresarios
		#region Public Properties

		public ExtenSpecType ExtenPanel
		{
			get
			{
                // Casts the lookup's Member to ExtenSpecType and reads ExtenType directly, so
                // ExtenType must have been assigned before this getter is used.
                ExtenSpecType panel = (ExtenSpecType)ExtenType.Member;
                if (panel == ExtenSpecType.VehicleWorkshop)
                {
                    // VehicleWorkshop is folded into Other, so workshop entries get the Other
                    // panel; every other type passes through unchanged.
                    panel = ExtenSpecType.Other;
                }

				return panel;
			}
		}

		DOBaseCollection dataItems;
		public DOBaseCollection DataItems
		{
			get
			{
				// Created on first read and then reused, so every later read returns the same
				// collection instance. The property has no DatabaseField attribute, so the
				// collection is not mapped to a column.
				if (dataItems == null)
				{
					dataItems = new DOBaseCollection();
				}
				return dataItems;
			}
		}

        #region Google & AutobaseStats

        public bool IsGoogleAnalyticsStatsEnabled
        {
            get
            {
                // True only when the base Active flag is set and a profile id is present. Because
                // VehListParamGoogleAnalyticsProfileID returns empty unless ExtenKey is
                // VehListMyWebsite, rows with any other key are always false. The
                // InValidGoogleProfileID prefix is not looked at here.
                if ((Active == true) &&
                    (string.IsNullOrEmpty(VehListParamGoogleAnalyticsProfileID) == false))
                {
                    return true;
                }

                return false;
            }
        }

        public bool IsAutobaseStatsEnabled
        {
            get
            {
                // Same shape as the analytics check: the token getter returns empty unless
                // ExtenKey is VehListAutobase, so only active Autobase rows with a token give
                // true.
                if ((Active == true) &&
                    (string.IsNullOrEmpty(VehListParamAutobaseApiToken) == false))
                {
                    return true;
                }

                return false;
            }
        }

        #endregion // Google & AutobaseStats

        public string VehSupParamUsername
        {
            get
            {
                // Sixteen supplier keys share slot 1 as the user name. VehSupGeneric and VehSupHVS
                // are not in this list although both are in the template id and processing mode
                // lists, so for them this reads empty.
                if ((ExtenKey == ExtenSpecKey.VehSupNichiboJapan)
                    || (ExtenKey == ExtenSpecKey.VehSupAutoterminal)
                    || (ExtenKey == ExtenSpecKey.VehSupIBCJapan)
                    || (ExtenKey == ExtenSpecKey.VehSupHeiwaAuto)
                    || (ExtenKey == ExtenSpecKey.VehSupObriRio)
                    || (ExtenKey == ExtenSpecKey.VehSupEnhanceAuto)
                    || (ExtenKey == ExtenSpecKey.VehSupAutoPortal)
                    || (ExtenKey == ExtenSpecKey.VehSupNihonCars)
                    || (ExtenKey == ExtenSpecKey.VehSupNikkyoCars)
                    || (ExtenKey == ExtenSpecKey.VehSupAutohub)
                    || (ExtenKey == ExtenSpecKey.VehSupAutoSupply)
                    || (ExtenKey == ExtenSpecKey.VehSupDaveyJapan)
                    || (ExtenKey == ExtenSpecKey.VehSupWorldNavi)
                    || (ExtenKey == ExtenSpecKey.VehSupDolphinShipping)
                    || (ExtenKey == ExtenSpecKey.VehSupAutoFleetCapital)
                    || (ExtenKey == ExtenSpecKey.VehSupATNZ2000)
                    )
                {
                    return Param1Val;
                }
                // Any other key reads as empty rather than null, even when slot 1 holds text
                // written under a different key.
                return string.Empty;
            }
            set
            {
                // Keep this list identical to the getter's; a key present on only one side would
                // store a value it can never read back, or read one it can never set.
                if ((ExtenKey == ExtenSpecKey.VehSupNichiboJapan)
                    || (ExtenKey == ExtenSpecKey.VehSupAutoterminal)
                    || (ExtenKey == ExtenSpecKey.VehSupIBCJapan)
                    || (ExtenKey == ExtenSpecKey.VehSupHeiwaAuto)
                    || (ExtenKey == ExtenSpecKey.VehSupObriRio)
                    || (ExtenKey == ExtenSpecKey.VehSupEnhanceAuto)
                    || (ExtenKey == ExtenSpecKey.VehSupAutoPortal)
                    || (ExtenKey == ExtenSpecKey.VehSupNihonCars)
                    || (ExtenKey == ExtenSpecKey.VehSupNikkyoCars)
                    || (ExtenKey == ExtenSpecKey.VehSupAutohub)
                    || (ExtenKey == ExtenSpecKey.VehSupAutoSupply)
                    || (ExtenKey == ExtenSpecKey.VehSupDaveyJapan)
                    || (ExtenKey == ExtenSpecKey.VehSupWorldNavi)
                    || (ExtenKey == ExtenSpecKey.VehSupDolphinShipping)
                    || (ExtenKey == ExtenSpecKey.VehSupAutoFleetCapital)
                    || (ExtenKey == ExtenSpecKey.VehSupATNZ2000)
                    )
                {
                    // Writes through Param1Val, so the StopPersistence check and dirty marking of
                    // the column setter apply here too.
                    Param1Val = value;
                }
            }
        }

        public string VehSupParamPassword
        {
            get
            {
                // Only NichiboJapan and HVS keep a password in slot 2; for the other suppliers
                // slot 2 is not read by any supplier property.
                if ((ExtenKey == ExtenSpecKey.VehSupNichiboJapan)
                    || (ExtenKey == ExtenSpecKey.VehSupHVS)
                    )
                {
                    return Param2Val;
                }
                return string.Empty;
            }
            set
            {
                if ((ExtenKey == ExtenSpecKey.VehSupNichiboJapan)
                    || (ExtenKey == ExtenSpecKey.VehSupHVS)
                    )
                {
                    Param2Val = value;
                }
            }
        }

        /// <summary>
        /// Slot 3, stored as GUID text. The getter and setter accept the same supplier keys.
        /// </summary>
        public Guid VehSupParamVehicleTemplateId
        {
            // Eighteen keys: the sixteen of VehSupParamUsername plus VehSupGeneric and VehSupHVS.
            // The setter repeats the same list.
            get
            {
                if ((ExtenKey == ExtenSpecKey.VehSupNichiboJapan)
                    || (ExtenKey == ExtenSpecKey.VehSupAutoterminal)
                    || (ExtenKey == ExtenSpecKey.VehSupIBCJapan)
                    || (ExtenKey == ExtenSpecKey.VehSupHeiwaAuto)
                    || (ExtenKey == ExtenSpecKey.VehSupObriRio)
                    || (ExtenKey == ExtenSpecKey.VehSupEnhanceAuto)
                    || (ExtenKey == ExtenSpecKey.VehSupAutoPortal)
                    || (ExtenKey == ExtenSpecKey.VehSupNihonCars)
                    || (ExtenKey == ExtenSpecKey.VehSupNikkyoCars)
                    || (ExtenKey == ExtenSpecKey.VehSupAutohub)
                    || (ExtenKey == ExtenSpecKey.VehSupAutoSupply)
                    || (ExtenKey == ExtenSpecKey.VehSupDaveyJapan)
                    || (ExtenKey == ExtenSpecKey.VehSupGeneric)
                    || (ExtenKey == ExtenSpecKey.VehSupWorldNavi)
                    || (ExtenKey == ExtenSpecKey.VehSupDolphinShipping)
                    || (ExtenKey == ExtenSpecKey.VehSupAutoFleetCapital)
                    || (ExtenKey == ExtenSpecKey.VehSupATNZ2000)
                    || (ExtenKey == ExtenSpecKey.VehSupHVS)
                    )
                {
                    // GuidOrDefault returns Guid.Empty for empty text, text of the wrong length or
                    // text that fails to parse, so a damaged slot reads as an empty id instead of
                    // throwing.
                    return GuidOrDefault(Param3Val, Guid.Empty);
                }
                return Guid.Empty;
            }
            set
            {
                if ((ExtenKey == ExtenSpecKey.VehSupNichiboJapan)
                    || (ExtenKey == ExtenSpecKey.VehSupAutoterminal)
                    || (ExtenKey == ExtenSpecKey.VehSupIBCJapan)
                    || (ExtenKey == ExtenSpecKey.VehSupHeiwaAuto)
                    || (ExtenKey == ExtenSpecKey.VehSupObriRio)
                    || (ExtenKey == ExtenSpecKey.VehSupEnhanceAuto)
                    || (ExtenKey == ExtenSpecKey.VehSupAutoPortal)
                    || (ExtenKey == ExtenSpecKey.VehSupNihonCars)
                    || (ExtenKey == ExtenSpecKey.VehSupNikkyoCars)
                    || (ExtenKey == ExtenSpecKey.VehSupAutohub)
                    || (ExtenKey == ExtenSpecKey.VehSupAutoSupply)
                    || (ExtenKey == ExtenSpecKey.VehSupDaveyJapan)
                    || (ExtenKey == ExtenSpecKey.VehSupGeneric)
                    || (ExtenKey == ExtenSpecKey.VehSupWorldNavi)
                    || (ExtenKey == ExtenSpecKey.VehSupDolphinShipping)
                    || (ExtenKey == ExtenSpecKey.VehSupAutoFleetCapital)
                    || (ExtenKey == ExtenSpecKey.VehSupATNZ2000)
                    || (ExtenKey == ExtenSpecKey.VehSupHVS)
                    )
                {
                    // Guid.ToString() writes the 36-character hyphenated form, which is exactly
                    // the length GuidOrDefault accepts, so a written id reads back unchanged.
                    Param3Val = value.ToString();
                }
            }
        }
        
        public ImportVehicleProcessingMode VehSupParamImportVehicleProcessingMode
        {
            get
            {
                // Same eighteen keys as the template id; the setter's list has to stay identical.
                if ((ExtenKey == ExtenSpecKey.VehSupNichiboJapan) ||
                    (ExtenKey == ExtenSpecKey.VehSupAutoterminal) ||
                    (ExtenKey == ExtenSpecKey.VehSupIBCJapan) ||
                    (ExtenKey == ExtenSpecKey.VehSupHeiwaAuto) ||
                    (ExtenKey == ExtenSpecKey.VehSupObriRio) ||
                    (ExtenKey == ExtenSpecKey.VehSupEnhanceAuto) ||
                    (ExtenKey == ExtenSpecKey.VehSupAutoPortal) ||
                    (ExtenKey == ExtenSpecKey.VehSupNihonCars) ||
                    (ExtenKey == ExtenSpecKey.VehSupNikkyoCars) ||
                    (ExtenKey == ExtenSpecKey.VehSupAutohub) ||
                    (ExtenKey == ExtenSpecKey.VehSupAutoSupply) ||
                    (ExtenKey == ExtenSpecKey.VehSupDaveyJapan) ||
                    (ExtenKey == ExtenSpecKey.VehSupGeneric) ||
                    (ExtenKey == ExtenSpecKey.VehSupWorldNavi) ||
                    (ExtenKey == ExtenSpecKey.VehSupDolphinShipping) ||
                    (ExtenKey == ExtenSpecKey.VehSupAutoFleetCapital) ||
                    (ExtenKey == ExtenSpecKey.VehSupATNZ2000) ||
                    (ExtenKey == ExtenSpecKey.VehSupHVS)
                    )
                {
                    // All is the fallback for a missing, non-numeric or undefined slot. Example:
                    // "abc" fails TryParse and "99" parses but fails Enum.IsDefined unless the
                    // enum has a member 99, and both return All.
                    ImportVehicleProcessingMode mode = ImportVehicleProcessingMode.All;
                    int modeint = 0;
                    if ((int.TryParse(Param4Val, out modeint) == true) &&
                        (Enum.IsDefined(typeof(ImportVehicleProcessingMode), modeint) == true))
                    {
                        // Only reached for a number that names a defined member, so the cast never
                        // produces an unnamed enum value.
                        mode = (ImportVehicleProcessingMode)modeint;
                    }

                    return mode;
                }
                // Keys outside the supplier list always read All, whatever slot 4 holds.
                return ImportVehicleProcessingMode.All;
            }
            set
            {
                if ((ExtenKey == ExtenSpecKey.VehSupNichiboJapan) ||
                    (ExtenKey == ExtenSpecKey.VehSupAutoterminal) ||
                    (ExtenKey == ExtenSpecKey.VehSupIBCJapan) ||
                    (ExtenKey == ExtenSpecKey.VehSupHeiwaAuto) ||
                    (ExtenKey == ExtenSpecKey.VehSupObriRio) ||
                    (ExtenKey == ExtenSpecKey.VehSupEnhanceAuto) ||
                    (ExtenKey == ExtenSpecKey.VehSupAutoPortal) ||
                    (ExtenKey == ExtenSpecKey.VehSupNihonCars) ||
                    (ExtenKey == ExtenSpecKey.VehSupNikkyoCars) ||
                    (ExtenKey == ExtenSpecKey.VehSupAutohub) ||
                    (ExtenKey == ExtenSpecKey.VehSupAutoSupply) ||
                    (ExtenKey == ExtenSpecKey.VehSupDaveyJapan) ||
                    (ExtenKey == ExtenSpecKey.VehSupGeneric) ||
                    (ExtenKey == ExtenSpecKey.VehSupWorldNavi) ||
                    (ExtenKey == ExtenSpecKey.VehSupDolphinShipping) ||
                    (ExtenKey == ExtenSpecKey.VehSupAutoFleetCapital) ||
                    (ExtenKey == ExtenSpecKey.VehSupATNZ2000) ||
                    (ExtenKey == ExtenSpecKey.VehSupHVS)
                    )
                {
                    // Stores the member's numeric value as text; a member whose value is 2 is
                    // stored as "2", which TryParse turns back into the same member.
                    Param4Val = ((int)value).ToString();
                }
            }
        }

        public string VehSupParamAuctionWebsite
        {
            get
            {
                // Only NihonCars and the generic supplier keep an auction website, in slot 5.
                if ((ExtenKey == ExtenSpecKey.VehSupNihonCars)
                    || (ExtenKey == ExtenSpecKey.VehSupGeneric)
                    )
                {
                    return Param5Val;
                }
                return string.Empty;
            }
            set
            {
                if ((ExtenKey == ExtenSpecKey.VehSupNihonCars)
                    || (ExtenKey == ExtenSpecKey.VehSupGeneric)
                    )
                {
                    Param5Val = value;
                }
            }
        }
        
        public string VehSupParamImageCount
        {
            get
            {
                // Raw text for four supplier keys; nothing checks on write that it is a number,
                // which is why VehSupParamImageCountEffective parses it.
                if ((ExtenKey == ExtenSpecKey.VehSupAutoterminal)
                    || (ExtenKey == ExtenSpecKey.VehSupIBCJapan)
                    || (ExtenKey == ExtenSpecKey.VehSupAutoFleetCapital)
                    || (ExtenKey == ExtenSpecKey.VehSupATNZ2000)
                    )
                {
                    return Param6Val;
                }
                return string.Empty;
            }
            set
            {
                if ((ExtenKey == ExtenSpecKey.VehSupAutoterminal)
                    || (ExtenKey == ExtenSpecKey.VehSupIBCJapan)
                    || (ExtenKey == ExtenSpecKey.VehSupAutoFleetCapital)
                    || (ExtenKey == ExtenSpecKey.VehSupATNZ2000)
                    )
                {
                    Param6Val = value;
                }
            }
        }

        public int VehSupParamImageCountEffective
        {
            get
            {
                // The separate imageCount variable keeps int.MaxValue on failure, because TryParse
                // sets specConfigImageCount to 0 when it fails. Examples: "12" gives 12, empty or
                // "ten" gives int.MaxValue, and any key outside the four image-count keys reads
                // empty and so also gives int.MaxValue.
                int imageCount = int.MaxValue;
                int specConfigImageCount = int.MaxValue;
                if (int.TryParse(VehSupParamImageCount, out specConfigImageCount) == true)
                {
                    imageCount = specConfigImageCount;
                }

                return imageCount;
            }
        }

        public ImportVehicleImageProcessingMode VehSupParamImportVehicleImageProcessingMode
        {
            get
            {
                // Only Autohub uses slot 7 for the image processing mode; every other key reads
                // Always.
                if (ExtenKey == ExtenSpecKey.VehSupAutohub)
                {
                    // Always is what is returned when slot 7 is empty or not a number.
                    ImportVehicleImageProcessingMode mode = ImportVehicleImageProcessingMode.Always;
                    int modeint = 0;
                    if ((int.TryParse(Param7Val, out modeint) == true) &&
                        (Enum.IsDefined(typeof(ImportVehicleProcessingMode), modeint) == true))
                    {
                        mode = (ImportVehicleImageProcessingMode)modeint;
                    }

                    return mode;
                }
                return ImportVehicleImageProcessingMode.Always;
            }
            set
            {
                if (ExtenKey == ExtenSpecKey.VehSupAutohub)
                {
                    // Stores the numeric value of the member as text, the same encoding the getter
                    // parses.
                    Param7Val = ((int)value).ToString();
                }
            }
        }
        
        /// <summary>
        /// Elbelio reuses slots 2 to 4 as booleans. The same slots hold different data under
        /// other keys, so changing ExtenKey changes what these properties read.
        /// </summary>
        public bool VehInsSupParamUpdateRetailPrice
        {
            get
            {
                // Compares with bool.TrueString, an exact "True"; "true" or "TRUE" read as false.
                // The setter writes "True" or "False" through bool.ToString, so values written
                // here read back correctly.
                if (ExtenKey == ExtenSpecKey.InsSupElbelio)
                {
                    return (Param2Val == bool.TrueString);
                }
                return false;
            }
            set
            {
                if (ExtenKey == ExtenSpecKey.InsSupElbelio)
                {
                    Param2Val = value.ToString();
                }
            }
        }

        public bool VehInsSupParamDoNotFilterProducts
        {
            get
            {
                // Slot 3 under Elbelio; the same "True" rule applies, and any text written into
                // slot 3 under a supplier key reads as false here.
                if (ExtenKey == ExtenSpecKey.InsSupElbelio)
                {
                    return (Param3Val == bool.TrueString);
                }
                return false;
            }
            set
            {
                if (ExtenKey == ExtenSpecKey.InsSupElbelio)
                {
                    Param3Val = value.ToString();
                }
            }
        }

        public bool VehInsSupParamDoNotActivateProducts
        {
            get
            {
                // Slot 4 under Elbelio, read and written the same way as the two flags above.
                if (ExtenKey == ExtenSpecKey.InsSupElbelio)
                {
                    return (Param4Val == bool.TrueString);
                }
                return false;
            }
            set
            {
                if (ExtenKey == ExtenSpecKey.InsSupElbelio)
                {
                    Param4Val = value.ToString();
                }
            }
        }

        public string AccPacParamOutputFolder
        {
            get
            {
                // MYOB and the Xero file export keep the output folder in slot 1; XeroAPI uses
                // slot 1 for its certificate and XeroAPI2 for its refresh token.
                if ((ExtenKey == ExtenSpecKey.AccPackMYOB)
                    || (ExtenKey == ExtenSpecKey.AccPackXero)
                    )
                {
                    return Param1Val;
                }
                return string.Empty;
            }
            set
            {
                if ((ExtenKey == ExtenSpecKey.AccPackMYOB)
                    || (ExtenKey == ExtenSpecKey.AccPackXero)
                    )
                {
                    Param1Val = value;
                }
            }
        }
        
        public string AccPacParamXeroAPICertificate
        {
            get
            {
                if (ExtenKey == ExtenSpecKey.AccPackXeroAPI)
                {
                    return Param1Val;
                }
                return string.Empty;
            }
            set
            {
                if (ExtenKey == ExtenSpecKey.AccPackXeroAPI)
                {
                    Param1Val = value;
                }
            }
        }
        
        public string AccPacParamTaxCodeReceivableStandard
        {
            get
            {
                // The three receivable tax codes use slots 2 to 4 for all four accounting keys,
                // MYOB included.
                if ((ExtenKey == ExtenSpecKey.AccPackMYOB)
                    || (ExtenKey == ExtenSpecKey.AccPackXero)
                    || (ExtenKey == ExtenSpecKey.AccPackXeroAPI)
                    || (ExtenKey == ExtenSpecKey.AccPackXeroAPI2)
                    )
                {
                    return Param2Val;
                }
                return string.Empty;
            }
            set
            {
                if ((ExtenKey == ExtenSpecKey.AccPackMYOB)
                    || (ExtenKey == ExtenSpecKey.AccPackXero)
                    || (ExtenKey == ExtenSpecKey.AccPackXeroAPI)
                    || (ExtenKey == ExtenSpecKey.AccPackXeroAPI2)
                    )
                {
                    Param2Val = value;
                }
            }
        }
        
        public string AccPacParamTaxCodeReceivableZero
        {
            get
            {
                // Slot 3 under the same four accounting keys as the standard receivable code.
                if ((ExtenKey == ExtenSpecKey.AccPackMYOB)
                    || (ExtenKey == ExtenSpecKey.AccPackXero)
                    || (ExtenKey == ExtenSpecKey.AccPackXeroAPI)
                    || (ExtenKey == ExtenSpecKey.AccPackXeroAPI2)
                    )
                {
                    return Param3Val;
                }
                return string.Empty;
            }
            set
            {
                if ((ExtenKey == ExtenSpecKey.AccPackMYOB)
                    || (ExtenKey == ExtenSpecKey.AccPackXero)
                    || (ExtenKey == ExtenSpecKey.AccPackXeroAPI)
                    || (ExtenKey == ExtenSpecKey.AccPackXeroAPI2)
                    )
                {
                    Param3Val = value;
                }
            }
        }
        
        public string AccPacParamTaxCodeReceivableDuty
        {
            get
            {
                // Slot 4 under the same four accounting keys.
                if ((ExtenKey == ExtenSpecKey.AccPackMYOB)
                    || (ExtenKey == ExtenSpecKey.AccPackXero)
                    || (ExtenKey == ExtenSpecKey.AccPackXeroAPI)
                    || (ExtenKey == ExtenSpecKey.AccPackXeroAPI2)
                    )
                {
                    return Param4Val;
                }
                return string.Empty;
            }
            set
            {
                if ((ExtenKey == ExtenSpecKey.AccPackMYOB)
                    || (ExtenKey == ExtenSpecKey.AccPackXero)
                    || (ExtenKey == ExtenSpecKey.AccPackXeroAPI)
                    || (ExtenKey == ExtenSpecKey.AccPackXeroAPI2)
                    )
                {
                    Param4Val = value;
                }
            }
        }
        
        public string AccPacParamTaxCodePayableStandard
        {
            get
            {
                // The payable codes in slots 5 to 7 leave out MYOB; for MYOB they read empty and
                // writes are dropped.
                if ((ExtenKey == ExtenSpecKey.AccPackXero)
                    || (ExtenKey == ExtenSpecKey.AccPackXeroAPI)
                    || (ExtenKey == ExtenSpecKey.AccPackXeroAPI2)
                    )
                {
                    return Param5Val;
                }
                return string.Empty;
            }
            set
            {
                if ((ExtenKey == ExtenSpecKey.AccPackXero)
                    || (ExtenKey == ExtenSpecKey.AccPackXeroAPI)
                    || (ExtenKey == ExtenSpecKey.AccPackXeroAPI2)
                    )
                {
                    Param5Val = value;
                }
            }
        }
        
        public string AccPacParamTaxCodePayableZero
        {
            get
            {
                // Slot 6 under the three Xero keys only.
                if ((ExtenKey == ExtenSpecKey.AccPackXero)
                    || (ExtenKey == ExtenSpecKey.AccPackXeroAPI)
                    || (ExtenKey == ExtenSpecKey.AccPackXeroAPI2)
                    )
                {
                    return Param6Val;
                }
                return string.Empty;
            }
            set
            {
                if ((ExtenKey == ExtenSpecKey.AccPackXero)
                    || (ExtenKey == ExtenSpecKey.AccPackXeroAPI)
                    || (ExtenKey == ExtenSpecKey.AccPackXeroAPI2)
                    )
                {
                    Param6Val = value;
                }
            }
        }
        
        public string AccPacParamTaxCodePayableDuty
        {
            get
            {
                // Slot 7 under the three Xero keys only.
                if ((ExtenKey == ExtenSpecKey.AccPackXero)
                    || (ExtenKey == ExtenSpecKey.AccPackXeroAPI)
                    || (ExtenKey == ExtenSpecKey.AccPackXeroAPI2)
                    )
                {
                    return Param7Val;
                }
                return string.Empty;
            }
            set
            {
                if ((ExtenKey == ExtenSpecKey.AccPackXero)
                    || (ExtenKey == ExtenSpecKey.AccPackXeroAPI)
                    || (ExtenKey == ExtenSpecKey.AccPackXeroAPI2)
                    )
                {
                    Param7Val = value;
                }
            }
        }

        public AccountingExportSegmentation AccPacParamAccountingExportSegmentation
        {
            get
            {
                if ((ExtenKey == ExtenSpecKey.AccPackMYOB)
                    || (ExtenKey == ExtenSpecKey.AccPackXero)
                    || (ExtenKey == ExtenSpecKey.AccPackXeroAPI)
                    || (ExtenKey == ExtenSpecKey.AccPackXeroAPI2)
                    )
                {
                    // None is the fallback. Example: slot 8 holding "3" yields the member with
                    // value 3 only if that value is defined; otherwise, as for empty text, the
                    // result is None.
                    AccountingExportSegmentation segmentation = AccountingExportSegmentation.None;
                    int segmentationint = 0;
                    if ((int.TryParse(Param8Val, out segmentationint) == true) &&
                        (Enum.IsDefined(typeof(AccountingExportSegmentation), segmentationint) == true))
                    {
                        segmentation = (AccountingExportSegmentation)segmentationint;
                    }

                    return segmentation;
                }
                return AccountingExportSegmentation.None;
            }
            set
            {
                if ((ExtenKey == ExtenSpecKey.AccPackMYOB)
                    || (ExtenKey == ExtenSpecKey.AccPackXero)
                    || (ExtenKey == ExtenSpecKey.AccPackXeroAPI)
                    || (ExtenKey == ExtenSpecKey.AccPackXeroAPI2)
                    )
                {
                    // Writes the numeric value as text, matching the getter's parse.
                    Param8Val = ((int)value).ToString();
                }
            }
        }
        
        public string AccPacParamXeroAPIConsumerKey
        {
            get
            {
                // Slot 9 belongs to AccPackXeroAPI here and to AccPackXero as the item template;
                // the two never clash because a row has one ExtenKey.
                if (ExtenKey == ExtenSpecKey.AccPackXeroAPI)
                {
                    return Param9Val;
                }
                return string.Empty;
            }
            set
            {
                if (ExtenKey == ExtenSpecKey.AccPackXeroAPI)
                {
                    Param9Val = value;
                }
            }
        }
        
        public string AccPacParamXeroAPIConsumerSecret
        {
            get
            {
                if (ExtenKey == ExtenSpecKey.AccPackXeroAPI)
                {
                    // Slot 10 under AccPackXeroAPI; AccPackXero and AccPackXeroAPI2 give the same
                    // slot other meanings.
                    return Param10Val;
                }
                return string.Empty;
            }
            set
            {
                if (ExtenKey == ExtenSpecKey.AccPackXeroAPI)
                {
                    Param10Val = value;
                }
            }
        }
        
        /// <summary>
        /// Slots 9 to 12 are for the Xero CSV export: the invoice item code template, the unit
        /// amount column, the tracking name and the second tracking option.
        /// </summary>
        public string AccPacParamItemTemplateXero
        {
            get
            {
                // Slots 9 to 12 are read only under AccPackXero; the API keys read these
                // properties as empty.
                if (ExtenKey == ExtenSpecKey.AccPackXero)
                {
                    return Param9Val;
                }
                return string.Empty;
            }
            set
            {
                if (ExtenKey == ExtenSpecKey.AccPackXero)
                {
                    Param9Val = value;
                }
            }
        }
        
        public string AccPacParamUnitAmountXero
        {
            get
            {
                if (ExtenKey == ExtenSpecKey.AccPackXero)
                {
                    // Slot 10 under AccPackXero only.
                    return Param10Val;
                }
                return string.Empty;
            }
            set
            {
                if (ExtenKey == ExtenSpecKey.AccPackXero)
                {
                    Param10Val = value;
                }
            }
        }
        
        public string AccPacParamTrackingNameXero
        {
            get
            {
                if (ExtenKey == ExtenSpecKey.AccPackXero)
                {
                    // Slot 11 under AccPackXero only.
                    return Param11Val;
                }
                return string.Empty;
            }
            set
            {
                if (ExtenKey == ExtenSpecKey.AccPackXero)
                {
                    Param11Val = value;
                }
            }
        }
        
        public string AccPacParamTrackingOption2Xero
        {
            get
            {
                if (ExtenKey == ExtenSpecKey.AccPackXero)
                {
                    // Slot 12 under AccPackXero only.
                    return Param12Val;
                }
                return string.Empty;
            }
            set
            {
                if (ExtenKey == ExtenSpecKey.AccPackXero)
                {
                    Param12Val = value;
                }
            }
        }
        
        public string AccPacParamXeroAPI2RefreshToken
        {
            get
            {
                if (ExtenKey == ExtenSpecKey.AccPackXeroAPI2)
                {
                    // XeroAPI2 keeps its refresh token in slot 1 and its access token in slot 10,
                    // leaving slots 2 to 8 for the shared tax codes and segmentation.
                    return Param1Val;
                }
                return string.Empty;
            }
            set
            {
                if (ExtenKey == ExtenSpecKey.AccPackXeroAPI2)
                {
                    Param1Val = value;
                }
            }
        }
        
        public string AccPacParamXeroAPI2AccessToken
        {
            get
            {
                if (ExtenKey == ExtenSpecKey.AccPackXeroAPI2)
                {
                    // Slot 10 under AccPackXeroAPI2 only.
                    return Param10Val;
                }
                return string.Empty;
            }
            set
            {
                if (ExtenKey == ExtenSpecKey.AccPackXeroAPI2)
                {
                    Param10Val = value;
                }
            }
        }
        
        public Guid AccPacParamXeroTenantId
        {
            get
            {
                if (ExtenKey == ExtenSpecKey.AccPackXeroAPI2)
                {
                    Guid guid;
                    // Guid.TryParse accepts more layouts than GuidOrDefault's 36-character check,
                    // such as 32 digits without hyphens or a braced form, so text typed in by hand
                    // in those forms still reads as a GUID here.
                    if (Guid.TryParse(Param11Val, out guid) == true)
                    {
                        return guid;
                    }

                    return Guid.Empty;
                }
                return Guid.Empty;
            }
            set
            {
                if (ExtenKey == ExtenSpecKey.AccPackXeroAPI2)
                {
                    // Writes the 36-character hyphenated form, which TryParse reads back.
                    Param11Val = value.ToString();
                }
            }
        }
        
        public string AccPacParamXeroTenantName
        {
            get
            {
                if (ExtenKey == ExtenSpecKey.AccPackXeroAPI2)
                {
                    // Slot 12 under AccPackXeroAPI2 only.
                    return Param12Val;
                }
                return string.Empty;
            }
            set
            {
                if (ExtenKey == ExtenSpecKey.AccPackXeroAPI2)
                {
                    Param12Val = value;
                }
            }
        }
        
        /// <summary>
        /// PribeLia uses slots 1 to 8. Slot 3 is shared with Dealerbase as the persist type id.
        /// </summary>
        public string VehListParamAccessToken
        {
            get
            {
                // Slots 1 and 2 hold the PribeLia token pair as plain text.
                if (ExtenKey == ExtenSpecKey.VehListPribeLia)
                {
                    return Param1Val;
                }
                return string.Empty;
            }
            set
            {
                if (ExtenKey == ExtenSpecKey.VehListPribeLia)
                {
                    Param1Val = value;
                }
            }
        }

        public string VehListParamAccessTokenSecret
        {
            get
            {
                if (ExtenKey == ExtenSpecKey.VehListPribeLia)
                {
                    // Slot 2 under VehListPribeLia only.
                    return Param2Val;
                }
                return string.Empty;
            }
            set
            {
                if (ExtenKey == ExtenSpecKey.VehListPribeLia)
                {
                    Param2Val = value;
                }
            }
        }

        public Guid VehListParamPersistTypeId
        {
            get
            {
                // Three listing keys share slot 3 as the persist type id, and the setter repeats
                // the same three keys.
                if ((ExtenKey == ExtenSpecKey.VehListPribeLia)
                    || (ExtenKey == ExtenSpecKey.VehListDealerbase)
                    || (ExtenKey == ExtenSpecKey.ListingAgent_Dealerbase)
                    )
                {
                    // Uses GuidOrDefault, so text of the wrong length reads as Guid.Empty.
                    return GuidOrDefault(Param3Val, Guid.Empty);
                }
                return Guid.Empty;
            }
            set
            {
                if ((ExtenKey == ExtenSpecKey.VehListPribeLia)
                    || (ExtenKey == ExtenSpecKey.VehListDealerbase)
                    || (ExtenKey == ExtenSpecKey.ListingAgent_Dealerbase)
                    )
                {
                    Param3Val = value.ToString();
                }
            }
        }

        public Guid VehListParamListingDurationId
        {
            get
            {
                if (ExtenKey == ExtenSpecKey.VehListPribeLia)
                {
                    // Slots 4, 5 and 8 hold PribeLia lookup ids as GUID text, parsed the same way
                    // as the persist type id.
                    return GuidOrDefault(Param4Val, Guid.Empty);
                }
                return Guid.Empty;
            }
            set
            {
                if (ExtenKey == ExtenSpecKey.VehListPribeLia)
                {
                    Param4Val = value.ToString();
                }
            }
        }

        public Guid VehListParamInsertPositionId
        {
            get
            {
                if (ExtenKey == ExtenSpecKey.VehListPribeLia)
                {
                    // Slot 5 under VehListPribeLia only.
                    return GuidOrDefault(Param5Val, Guid.Empty);
                }
                return Guid.Empty;
            }
            set
            {
                if (ExtenKey == ExtenSpecKey.VehListPribeLia)
                {
                    Param5Val = value.ToString();
                }
            }
        }

        public string VehListParamListingHomePhoneNumber
        {
            get
            {
                if (ExtenKey == ExtenSpecKey.VehListPribeLia)
                {
                    // Slots 6 and 7 hold phone numbers as plain text, with no format check.
                    return Param6Val;
                }
                return string.Empty;
            }
            set
            {
                if (ExtenKey == ExtenSpecKey.VehListPribeLia)
                {
                    Param6Val = value;
                }
            }
        }

        public string VehListParamListingMobilePhoneNumber
        {
            get
            {
                if (ExtenKey == ExtenSpecKey.VehListPribeLia)
                {
                    // Slot 7 under VehListPribeLia only.
                    return Param7Val;
                }
                return string.Empty;
            }
            set
            {
                if (ExtenKey == ExtenSpecKey.VehListPribeLia)
                {
                    Param7Val = value;
                }
            }
        }

        public Guid VehListParamBestContactTimeId
        {
            get
            {
                if (ExtenKey == ExtenSpecKey.VehListPribeLia)
                {
                    // Slot 8 under VehListPribeLia only.
                    return GuidOrDefault(Param8Val, Guid.Empty);
                }
                return Guid.Empty;
            }
            set
            {
                if (ExtenKey == ExtenSpecKey.VehListPribeLia)
                {
                    Param8Val = value.ToString();
                }
            }
        }

        public Guid VehListParamAccountKey
        {
            get
            {
                // Dealerzone reads slot 1 as a GUID and slot 2 as a "True"/"False" flag.
                if (ExtenKey == ExtenSpecKey.VehListDealerzone)
                {
                    return GuidOrDefault(Param1Val, Guid.Empty);
                }
                return Guid.Empty;
            }
            set
            {
                if (ExtenKey == ExtenSpecKey.VehListDealerzone)
                {
                    Param1Val = value.ToString();
                }
            }
        }

        public bool VehListParamHideDealerzoneExport
        {
            get
            {
                if (ExtenKey == ExtenSpecKey.VehListDealerzone)
                {
                    // Exact comparison with "True", as for the other flags.
                    return (Param2Val == bool.TrueString);
                }
                return false;
            }
            set
            {
                if (ExtenKey == ExtenSpecKey.VehListDealerzone)
                {
                    Param2Val = value.ToString();
                }
            }
        }

        public string VehListParamGoogleAnalyticsProfileID
        {
            get
            {
                // Only VehListMyWebsite rows expose these three slots, which is also why
                // IsGoogleAnalyticsStatsEnabled can only be true for them.
                if (ExtenKey == ExtenSpecKey.VehListMyWebsite)
                {
                    return Param1Val;
                }
                return string.Empty;
            }
            set
            {
                if (ExtenKey == ExtenSpecKey.VehListMyWebsite)
                {
                    Param1Val = value;
                }
            }
        }

        public string VehListParamGoogleAnalyticsLocalCityName
        {
            get
            {
                // Slot 2 under VehListMyWebsite only.
                if (ExtenKey == ExtenSpecKey.VehListMyWebsite)
                {
                    return Param2Val;
                }
                return string.Empty;
            }
            set
            {
                if (ExtenKey == ExtenSpecKey.VehListMyWebsite)
                {
                    Param2Val = value;
                }
            }
        }

        public string VehListParamGoogleAnalyticsServiceAccount
        {
            get
            {
                // Slot 3 under VehListMyWebsite only; read as plain text.
                if (ExtenKey == ExtenSpecKey.VehListMyWebsite)
                {
                    return Param3Val;
                }
                return string.Empty;
            }
            set
            {
                if (ExtenKey == ExtenSpecKey.VehListMyWebsite)
                {
                    Param3Val = value;
                }
            }
        }

        public string VehListParamAutobaseApiToken
        {
            get
            {
                // Slot 1 under VehListAutobase; IsAutobaseStatsEnabled depends on this getter
                // returning text.
                if (ExtenKey == ExtenSpecKey.VehListAutobase)
                {
                    return Param1Val;
                }
                return string.Empty;
            }
            set
            {
                if (ExtenKey == ExtenSpecKey.VehListAutobase)
                {
                    Param1Val = value;
                }
            }
        }

        public string VehServicePlanParamUsername
        {
            get
            {
                // Slot 1 under VehServicePlanAutoServicePlan only.
                if (ExtenKey == ExtenSpecKey.VehServicePlanAutoServicePlan)
                {
                    return Param1Val;
                }
                return string.Empty;
            }
            set
            {
                if (ExtenKey == ExtenSpecKey.VehServicePlanAutoServicePlan)
                {
                    Param1Val = value;
                }
            }
        }

        public string VehTotal360RefreshToken
        {
            get
            {
                // Slot 1 under VehTotal360 only.
                if (ExtenKey == ExtenSpecKey.VehTotal360)
                {
                    return Param1Val;
                }
                return string.Empty;
            }
            set
            {
                if (ExtenKey == ExtenSpecKey.VehTotal360)
                {
                    Param1Val = value;
                }
            }
        }

        public Guid VehWorkshipTaxStatus
        {
            get
            {
                // SAM reads slot 1 as a GUID, slot 2 as text and slots 3 and 4 as enum numbers.
                if (ExtenKey == ExtenSpecKey.VehWorkshopSAM)
                {
                    return GuidOrDefault(Param1Val, Guid.Empty);
                }
                return Guid.Empty;
            }
            set
            {
                if (ExtenKey == ExtenSpecKey.VehWorkshopSAM)
                {
                    Param1Val = value.ToString();
                }
            }
        }

        public string VehWorkshipClientName
        {
            get
            {
                if (ExtenKey == ExtenSpecKey.VehWorkshopSAM)
                {
                    // Slot 2 under VehWorkshopSAM only.
                    return Param2Val;
                }
                return string.Empty;
            }
            set
            {
                if (ExtenKey == ExtenSpecKey.VehWorkshopSAM)
                {
                    Param2Val = value;
                }
            }
        }

        public SaleSyncStatusType VehWorkshipSaleStatusSync
        {
            get
            {
                if (ExtenKey == ExtenSpecKey.VehWorkshopSAM)
                {
                    // Uses the one-argument typeInt32, so empty or non-numeric text becomes -1
                    // before the cast, and no Enum.IsDefined check is made.
                    return (SaleSyncStatusType)typeInt32(Param3Val);
                }
                // Keys other than VehWorkshopSAM always read All.
                return SaleSyncStatusType.All;
            }
            set
            {
                if (ExtenKey == ExtenSpecKey.VehWorkshopSAM)
                {
                    Param3Val = ((int)value).ToString();
                }
            }
        }

        public SaleLockdownCondition VehWorkshipSaleStatusIncomingLockdown
        {
            get
            {
                if (ExtenKey == ExtenSpecKey.VehWorkshopSAM)
                {
                    // Here the fallback passed to typeInt32 is 0, so unparsable text becomes the
                    // member with value 0.
                    return (SaleLockdownCondition)typeInt32(Param4Val, 0);
                }
                // Keys other than VehWorkshopSAM always read Never.
                return SaleLockdownCondition.Never;
            }
            set
            {
                if (ExtenKey == ExtenSpecKey.VehWorkshopSAM)
                {
                    Param4Val = ((int)value).ToString();
                }
            }
        }

        private Guid GuidOrDefault(string val)
        {
            return GuidOrDefault(val, Guid.Empty);
        }

        private Guid GuidOrDefault(string val, Guid defaultVal)
        {
            Guid g = defaultVal;
            // Only text exactly as long as the hyphenated 36-character form reaches the
            // constructor. Example: "not-a-guid" is 10 characters and returns defaultVal without
            // parsing, and a 32-digit form without hyphens is rejected the same way.
            if ((string.IsNullOrEmpty(val) == false) && (val.Length == Guid.Empty.ToString().Length))
            {
                try
                {
                    // A 36-character string can still fail, for example when it contains letters
                    // outside 0 to 9 and a to f; the constructor then throws.
                    g = new Guid(val);
                }
                catch
                {
                    // Any exception from the constructor is swallowed and the default returned, so
                    // a damaged slot never throws from a getter.
                    g = defaultVal;
                }
            }
            return g;
        }

        private int typeInt32(string val)
        {
            // -1 is the fallback when no default is given.
            return typeInt32(val, -1);
        }

        private int typeInt32(string val, int defaultVal)
        {
            int int32;
            // int.TryParse fails on null, empty, non-numeric or out-of-range text such as
            // "3000000000", and the default replaces the 0 it writes on failure.
            if (int.TryParse(val, out int32) == false)
            {
                int32 = defaultVal;
            }
            return int32;
        }

        private decimal typeDecimal(string val)
        {
            return typeDecimal(val, decimal.MinusOne);
        }

        private decimal typeDecimal(string val, decimal defaultVal)
        {
            decimal valDec;
            // decimal.TryParse uses the current culture, as does the decimal ToString in
            // FinSupFinCentralDefaultReferralFee, so text written under one culture may read
            // differently under another.
            if (decimal.TryParse(val, out valDec) == false)
            {
                valDec = defaultVal;
            }
            return valDec;
        }

        #region Extension Specific Images

        public string ImageKeySmall
        {
            get
            {
                // String concatenation treats a null ImageKey as empty, so a row without an image
                // key yields just the suffix.
                return (this.ImageKey + Names.ImageKeySmallSuffix);
            }
        }

        public string ImageKeyDefault
        {
            get
            {
                // Fixed names from Names, the same for every row and independent of ImageKey.
                return Names.ImageKeyDefaultSpec;
            }
        }

        public string ImageKeyDefaultSmall
        {
            get
            {
                return Names.ImageKeyDefaultSmallSpec;
            }
        }

        #endregion // Extension Specific Images

        /// <summary>
        /// DorsaFen uses slots 1 to 5. Slot 4 holds a decimal fee.
        /// </summary>
        public string FinSupFinCentralRefreshToken
        {
            get
            {
                // DorsaFen rows keep text in slots 1, 2, 3, 5 and 6 and a decimal in slot 4.
                if (ExtenKey == ExtenSpecKey.FinSupDorsaFen)
                {
                    return Param1Val;
                }
                return string.Empty;
            }
            set
            {
                if (ExtenKey == ExtenSpecKey.FinSupDorsaFen)
                {
                    Param1Val = value;
                }
            }
        }

        public string FinSupFinCentralApiUrl
        {
            get
            {
                if (ExtenKey == ExtenSpecKey.FinSupDorsaFen)
                {
                    // Slot 2 under FinSupDorsaFen only.
                    return Param2Val;
                }
                return string.Empty;
            }
            set
            {
                if (ExtenKey == ExtenSpecKey.FinSupDorsaFen)
                {
                    Param2Val = value;
                }
            }
        }

        public string FinSupFinCentralDefaultFinancier
        {
            get
            {
                if (ExtenKey == ExtenSpecKey.FinSupDorsaFen)
                {
                    // Slot 3 under FinSupDorsaFen only; stored as plain text.
                    return Param3Val;
                }
                return string.Empty;
            }
            set
            {
                if (ExtenKey == ExtenSpecKey.FinSupDorsaFen)
                {
                    Param3Val = value;
                }
            }
        }

        public decimal FinSupFinCentralDefaultReferralFee
        {
            get
            {
                if (ExtenKey == ExtenSpecKey.FinSupDorsaFen)
                {
                    // Falls back to zero for empty or unparsable text. Example: "abc" reads as 0,
                    // while the one-argument typeDecimal would give -1.
                    return typeDecimal(Param4Val, decimal.Zero);
                }
                return decimal.Zero;
            }
            set
            {
                if (ExtenKey == ExtenSpecKey.FinSupDorsaFen)
                {
                    // Written with decimal.ToString in the current culture, which the getter's
                    // TryParse reads back under that same culture.
                    Param4Val = value.ToString();
                }
            }
        }

        public string FinSupFinCentralBaseUrl
        {
            get
            {
                if (ExtenKey == ExtenSpecKey.FinSupDorsaFen)
                {
                    // Slot 5 under FinSupDorsaFen only.
                    return Param5Val;
                }
                return string.Empty;
            }
            set
            {
                if (ExtenKey == ExtenSpecKey.FinSupDorsaFen)
                {
                    Param5Val = value;
                }
            }
        }

        /// <summary>
        /// TelvaRex uses slot 1 as a boolean and slot 2 as text.
        /// </summary>
        public bool VehTelvaRexExcludeNewVehicles
        {
            get
            {
                if (ExtenKey == ExtenSpecKey.VehTelvaRex)
                {
                    // TelvaRex keeps a "True"/"False" flag in slot 1, so text in slot 1 written
                    // under another key reads as false.
                    return (Param1Val == bool.TrueString);
                }
                return false;
            }
            set
            {
                if (ExtenKey == ExtenSpecKey.VehTelvaRex)
                {
                    Param1Val = value.ToString();
                }
            }
        }

        public string VehTelvaRexCustomScript
        {
            get
            {
                if (ExtenKey == ExtenSpecKey.VehTelvaRex)
                {
                    // Slot 2 holds script text for VehTelvaRex with no parsing.
                    return Param2Val;
                }
                return string.Empty;
            }
            set
            {
                if (ExtenKey == ExtenSpecKey.VehTelvaRex)
                {
                    Param2Val = value;
                }
            }
        }

        public bool VXExportAppraisalNotes
        {
            get
            {
                if (ExtenKey == ExtenSpecKey.VehListVX)
                {
                    // VehListVX uses only slot 3 here, as a "True"/"False" flag.
                    return (Param3Val == bool.TrueString);
                }
                return false;
            }
            set
            {
                if (ExtenKey == ExtenSpecKey.VehListVX)
                {
                    Param3Val = value.ToString();
                }
            }
        }

        public string AiProviderParamUsername
        {
            get
            {
                // VehDriveText keeps user name, password and API URI in slots 1 to 3 as plain
                // text.
                if (ExtenKey == ExtenSpecKey.VehDriveText)
                {
                    return Param1Val;
                }
                return string.Empty;
            }
            set
            {
                if (ExtenKey == ExtenSpecKey.VehDriveText)
                {
                    Param1Val = value;
                }
            }
        }

        public string AiProviderParamPassword
        {
            get
            {
                if (ExtenKey == ExtenSpecKey.VehDriveText)
                {
                    // Slot 2 under VehDriveText only.
                    return Param2Val;
                }
                return string.Empty;
            }
            set
            {
                if (ExtenKey == ExtenSpecKey.VehDriveText)
                {
                    Param2Val = value;
                }
            }
        }

        public string AiProviderApiUri
        {
            get
            {
                if (ExtenKey == ExtenSpecKey.VehDriveText)
                {
                    // Slot 3 under VehDriveText only; the text is not checked to be a valid URI.
                    return Param3Val;
                }
                return string.Empty;
            }
            set
            {
                if (ExtenKey == ExtenSpecKey.VehDriveText)
                {
                    Param3Val = value;
                }
            }
        }


		/// <summary>
		/// The finance web view's Route (FSL) portal address: DorsaFen's next slot after its five.
		/// </summary>
		public string FinSupFslFinCentralUrl
		{
			get
			{
				if (ExtenKey == ExtenSpecKey.FinSupDorsaFen)
				{
					// Slot 6 under FinSupDorsaFen; slots 1 to 5 carry the other DorsaFen settings
					// above.
					return Param6Val;
				}
				return string.Empty;
			}
			set
			{
				if (ExtenKey == ExtenSpecKey.FinSupDorsaFen)
				{
					Param6Val = value;
				}
			}
		}
		#endregion // Public Properties
	}
	
	#endregion // DOExtenSpec
}
