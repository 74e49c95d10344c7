/*
 * Business rules for vehicle records: building new vehicles, copying data from a master vehicle,
 * and loading vehicles with their related records. A new vehicle comes either from the last
 * matching default template, copied through the private CreateVehicle(master, ...), or from
 * hard-coded defaults plus configuration. Each public lookup reads one or more vehicles through
 * DAVehicle and then runs the private SelectVehicle(vehicle, recursive), which fills in related
 * data. Helper rule objects and the data accessor are built lazily on first use and reused for the
 * life of this instance. Each helper shares the session and connection adapter and copies this
 * object's cache and operating modes.
 */
using System;

using Welvorio.Utilities.Common;

using GarveRo.Core.BusinessRules;
using GarveRo.Core.Common.Exceptions;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataAccess;
using GarveRo.Core.DataObjects;

using Welvorio.Package.Core.DataAccess;
using Welvorio.Package.Core.DataObjects;

using ICSharpCode.SharpZipLib.Zip;

namespace Welvorio.Package.Core.BusinessRules
{
	public partial class BRVehicle: BRBase
	{
		#region Fields (RO)
		/// <summary>
		/// Backing fields for the lazy properties below; each stays null until its property is
		/// first read and is then reused.
		/// </summary>
		private DAVehicle       _daVehicle;
		private BREnvironment   _brEnvironment;
		private BRLicensing     _brLicensing;
		private BRCompany       _brCompany;
		private BRTrade         _brTrade;
		private BRInterface     _brInterface;
		private BRWorkflow      _brWorkflow;
		private BRAccounting    _brAccounting;
		private BRAzure         _brAzure;
		private BRScriptContext _brScriptContext;
		private BRPart          _brPart;
		private BRAdvertising   _brAdvertising;
		private BRIntelligence  _brIntelligence;
		private BRStats         _brStats;
		private BRDealerzone    _brDealerzone;
		private BRDealbuilder   _brDealbuilder;

        public const string ExportSpecUploadPathPrefix = "export-";
		#endregion

		#region Constructors
		/// <summary>
		/// Chains to the overload below with a null connection adapter, so BRBase decides how a
		/// missing adapter is handled.
		/// </summary>
		public BRVehicle(UserSessionContextBase userSession)
			: this(userSession, null)
		{
		}

		public BRVehicle(UserSessionContextBase userSession, IConnectionAdapter connectionAdapter)
			: base(userSession, connectionAdapter)
		{
		}
		#endregion

		#region Properties (RO)
		/// <summary>
		/// First use also builds BREnvironment, because the accessor needs the base time zone from
		/// the general config. That time zone is read only once, when the accessor is created.
		/// </summary>
		private DAVehicle       DAVehicle
                                                            {get {return _daVehicle ?? (_daVehicle = new DAVehicle(CurrentUserSession,
                                                                                                                            CurrentConnectionAdapter,
                                                                                                                            BREnvironment.SelectConfigGeneral().BaseTimeZoneInfo) );}}

		/// <summary>
		/// CacheMode and OperatingMode are copied only at creation, so changing them on this object
		/// afterwards does not reach a helper that already exists. Every helper property below
		/// follows the same pattern.
		/// </summary>
		private BREnvironment   BREnvironment
		{
			get
			{
				if (_brEnvironment == null)
				{
					_brEnvironment                  = new BREnvironment(CurrentUserSession, CurrentConnectionAdapter);
					_brEnvironment.CacheMode        = CacheMode;
					_brEnvironment.OperatingMode    = OperatingMode;
				}
				return (_brEnvironment);
			}
		}

		private BRLicensing     BRLicensing
		{
			get
			{
				if (_brLicensing == null)
				{
					_brLicensing                    = new BRLicensing(CurrentUserSession, CurrentConnectionAdapter);
					_brLicensing.CacheMode          = CacheMode;
					_brLicensing.OperatingMode      = OperatingMode;
				}
				return (_brLicensing);
			}
		}

		private BRCompany       BRCompany
		{
			get
			{
				if (_brCompany == null)
				{
					_brCompany                      = new BRCompany(CurrentUserSession, CurrentConnectionAdapter);
					_brCompany.CacheMode            = CacheMode;
					_brCompany.OperatingMode        = OperatingMode;
				}
				return (_brCompany);
			}
		}

		private BRTrade         BRTrade
		{
			get
			{
				if (_brTrade == null)
				{
					_brTrade                        = new BRTrade(CurrentUserSession, CurrentConnectionAdapter);
					_brTrade.CacheMode              = CacheMode;
					_brTrade.OperatingMode          = OperatingMode;
				}
				return (_brTrade);
			}
		}

		private BRInterface     BRInterface
		{
			get
			{
				if (_brInterface == null)
				{
					_brInterface                    = new BRInterface(CurrentUserSession, CurrentConnectionAdapter);
					_brInterface.CacheMode          = CacheMode;
					_brInterface.OperatingMode      = OperatingMode;
				}
				return (_brInterface);
			}
		}

		private BRWorkflow      BRWorkflow
		{
			get
			{
				if (_brWorkflow == null)
				{
					_brWorkflow                     = new BRWorkflow(CurrentUserSession, CurrentConnectionAdapter);
					_brWorkflow.CacheMode           = CacheMode;
					_brWorkflow.OperatingMode       = OperatingMode;
				}
				return (_brWorkflow);
			}
		}

		private BRAccounting    BRAccounting
		{
			get
			{
				if (_brAccounting == null)
				{
					_brAccounting                   = new BRAccounting(CurrentUserSession, CurrentConnectionAdapter);
					_brAccounting.CacheMode         = CacheMode;
					_brAccounting.OperatingMode     = OperatingMode;
				}
				return (_brAccounting);
			}
		}

		private BRAzure         BRAzure
		{
			get
			{
				if (_brAzure == null)
				{
					_brAzure                        = new BRAzure(CurrentUserSession, CurrentConnectionAdapter);
					_brAzure.CacheMode              = CacheMode;
					_brAzure.OperatingMode          = OperatingMode;
				}
				return (_brAzure);
			}
		}

		private BRScriptContext BRScriptContext
		{
			get
			{
				if (_brScriptContext == null)
				{
					_brScriptContext                = new BRScriptContext(CurrentUserSession, CurrentConnectionAdapter);
					_brScriptContext.CacheMode      = CacheMode;
					_brScriptContext.OperatingMode  = OperatingMode;
				}
				return (_brScriptContext);
			}
		}

		private BRPart          BRPart
		{
			get
			{
				if (_brPart == null)
				{
					_brPart                         = new BRPart(CurrentUserSession, CurrentConnectionAdapter);
					_brPart.CacheMode               = CacheMode;
					_brPart.OperatingMode           = OperatingMode;
				}
				return (_brPart);
			}
		}

		private BRAdvertising   BRAdvertising
		{
			get
			{
				if (_brAdvertising == null)
				{
					_brAdvertising                  = new BRAdvertising(CurrentUserSession, CurrentConnectionAdapter);
					_brAdvertising.CacheMode        = CacheMode;
					_brAdvertising.OperatingMode    = OperatingMode;
				}
				return (_brAdvertising);
			}
		}

		private BRIntelligence  BRIntelligence
		{
			get
			{
				if (_brIntelligence == null)
				{
					_brIntelligence                 = new BRIntelligence(CurrentUserSession, CurrentConnectionAdapter);
					_brIntelligence.CacheMode       = CacheMode;
					_brIntelligence.OperatingMode   = OperatingMode;
				}
				return (_brIntelligence);
			}
		}

		private BRStats         BRStats
		{
			get
			{
				if (_brStats == null)
				{
					_brStats                        = new BRStats(CurrentUserSession, CurrentConnectionAdapter);
					_brStats.CacheMode              = CacheMode;
					_brStats.OperatingMode          = OperatingMode;
				}
				return (_brStats);
			}
		}

		private BRDealerzone    BRDealerzone
		{
			get
			{
				if (_brDealerzone == null)
				{
					_brDealerzone                   = new BRDealerzone(CurrentUserSession, CurrentConnectionAdapter);
					_brDealerzone.CacheMode         = CacheMode;
					_brDealerzone.OperatingMode     = OperatingMode;
				}
				return (_brDealerzone);
			}
		}

		private BRDealbuilder   BRDealbuilder
		{
			get
			{
				if (_brDealbuilder == null)
				{
					_brDealbuilder                  = new BRDealbuilder(CurrentUserSession, CurrentConnectionAdapter);
					_brDealbuilder.CacheMode        = CacheMode;
					_brDealbuilder.OperatingMode    = OperatingMode;
				}
				return (_brDealbuilder);
			}
		}
		#endregion

		#region Methods (Create)
		/// <summary>
		/// Defaults to a normal record type, so a matching default template is looked for before
		/// the hard-coded defaults are used.
		/// </summary>
		public DOVehicle CreateVehicle(VehicleClass vehicleClass, VehiclePurchaseType purchaseType, Guid dealershipId)
		{
			return (this.CreateVehicle(VehicleRecordType.VehicleNormal, vehicleClass, purchaseType, dealershipId));
		}

		/// <summary>
		/// Tries a default template first and falls back to building the vehicle field by field.
		/// Either way, the result is assigned to the owning dealership and passed to the
		/// vehicle-created event script.
		/// </summary>
		public DOVehicle CreateVehicle(VehicleRecordType recordType, VehicleClass vehicleClass, VehiclePurchaseType purchaseType, Guid dealershipId)
		{
			DOConfigContainer  configContainer  = BREnvironment.SelectConfigContainer();

			//get target dealership for vehicle
			var ownerCompanyId                  = Guid.Empty;
			// An empty dealershipId means the vehicle belongs to the session's owner company.
			if (dealershipId != Guid.Empty)
				ownerCompanyId                  = dealershipId;
			else
				ownerCompanyId                  = this.CurrentUserSession.OwnerCompanyId;

			DOVehicle vehicle                   = null;

			// Only normal records use templates; template records and other types go straight to
			// the field-by-field defaults.
			if (recordType == VehicleRecordType.VehicleNormal)
			{
				DOBaseCollection vehicleTemplates               = this.SelectVehicleTemplates(Guid.Empty, false, false);
				DOVehicleTemplate matchedTemplate               = null;

				// The loop does not stop at a match, so when several default templates fit, the
				// last one in collection order wins. Only that one goes through the full
				// template create, stock number and event script included.
				foreach (DOVehicleTemplate vehicleTemplate in vehicleTemplates)
				{
					// A template is a candidate only if its vehicle has the requested class and
					// the template is flagged as default.
					if (vehicleTemplate.Vehicle.VehicleClass == vehicleClass && vehicleTemplate.IsDefault)
					{
						// Consignment-in requests match only consignment-in templates, and any
						// other request matches any template that is not consignment-in. For
						// example, a request of some other type can match a template whose vehicle
						// has a third purchase type. The requested type is not written to the
						// vehicle on the template path.
						if ((purchaseType == VehiclePurchaseType.ConsignmentIn && vehicleTemplate.Vehicle.PurchaseType.Member == (int)VehiclePurchaseType.ConsignmentIn) ||
							(purchaseType != VehiclePurchaseType.ConsignmentIn && vehicleTemplate.Vehicle.PurchaseType.Member != (int)VehiclePurchaseType.ConsignmentIn))
						{
							// A template with an empty DealershipId fits every dealership;
							// otherwise it must belong to the owner company.
							if (vehicleTemplate.DealershipId == Guid.Empty || vehicleTemplate.DealershipId == ownerCompanyId)
								matchedTemplate         = vehicleTemplate;
						} //if
					} //if
				} //foreach

				// Creating from the template copies the template's vehicle and assigns a fresh
				// stock number.
				if (matchedTemplate != null)
					vehicle                             = this.CreateVehicle(matchedTemplate, ownerCompanyId);
			} //if

			// Reached when the record is not normal or no template matched, since the template
			// create either returns a vehicle or throws.
			if (vehicle == null)
			{
				vehicle                                 = new DOVehicle();
				DateTime currentDate                    = this.DAVehicle.CurrentDateTime;

				//standard fields
				vehicle.StockNo                         = BREnvironment.GetCounterNextVehicleStockNo();
				vehicle.RecordType                      = recordType;
				vehicle.VehicleClass                    = vehicleClass;
				// New vehicles start in Development status; the matching Id is copied from the
				// lookup so the object and its foreign key agree.
				vehicle.VehicleStatus                   = BREnvironment.SelectLookupInternal(LookupInternalCollection.VehicleStatus, (int)VehicleStatus.Development);
				vehicle.VehicleStatusId                 = vehicle.VehicleStatus.LookupInternalId;
				vehicle.PurchaseDate                    = currentDate;
				vehicle.PurchaseType                    = BREnvironment.SelectLookupInternal(LookupInternalCollection.VehiclePurchaseType, (int)purchaseType);
				vehicle.PurchaseTypeId                  = vehicle.PurchaseType.LookupInternalId;
				// Trader acquisition applies only to vehicles that are not imported. Completed
				// starts false in both branches.
				if (IsImportedVehicle((VehiclePurchaseType)vehicle.PurchaseType.Member))
				{
					vehicle.PurchaseFlagsTraderAcquisitionApplies   = false;
					vehicle.PurchaseFlagsTraderAcquisitionCompleted = false;
				}
				else
				{
					vehicle.PurchaseFlagsTraderAcquisitionApplies   = true;
					vehicle.PurchaseFlagsTraderAcquisitionCompleted = false;
				}
				// Count and size fields start at -1 instead of the default 0.
				vehicle.PrevOwnerNo                     = -1;
				vehicle.SeatNo                          = -1;
				vehicle.AirbagNo                        = -1;
				vehicle.DoorNo                          = -1;
				vehicle.WheelSize                       = -1;
				vehicle.EngineSize                      = -1;
				// Only trailers get an explicit NotSpecified engine size unit; other classes keep
				// whatever DOVehicle starts with.
				if (vehicleClass == VehicleClass.Trailer)
				{
					vehicle.EngineSizeUnit              = BREnvironment.SelectLookupInternal(LookupInternalCollection.VehicleEngineSizeUnit, (int)VehicleEngineSizeUnit.NotSpecified);
					vehicle.EngineSizeUnitId            = vehicle.EngineSizeUnit.LookupInternalId;
				}
				vehicle.CylinderNo                      = -1;
				vehicle.BerthNo                         = -1;
				vehicle.EngineYear                      = -1;
				vehicle.EngineHours                     = -1;
				// Every price and appraisal tax status and rate comes from the base tax settings
				// in the general config.
				vehicle.RetailPriceTaxStatusEnum        = configContainer.ConfigGeneral.BaseTaxStatus.TaxStatusEnum;
				vehicle.WholesalePriceTaxStatusEnum     = configContainer.ConfigGeneral.BaseTaxStatus.TaxStatusEnum;
				vehicle.Other1PriceTaxStatusEnum        = configContainer.ConfigGeneral.BaseTaxStatus.TaxStatusEnum;
				vehicle.Other2PriceTaxStatusEnum        = configContainer.ConfigGeneral.BaseTaxStatus.TaxStatusEnum;
				vehicle.PriceTaxRate                    = configContainer.ConfigGeneral.BaseTaxRate;
				vehicle.AppraisalTaxStatusEnum          = configContainer.ConfigGeneral.BaseTaxStatus.TaxStatusEnum;
				vehicle.AppraisalTaxRate                = configContainer.ConfigGeneral.BaseTaxRate;
				// Import-tax auto calculation and the export flag take the container's vehicle
				// defaults.
				vehicle.PurchaseFlagsAutoCalcImportTax  = configContainer.VehicleDefaultAutoCalcImportTax;
				vehicle.AdminFlagsIncludeExport         = configContainer.VehicleDefaultIncludeExport;

				// Runs after all defaults are set; the retrieve path makes the same call after
				// loading expenses.
				this.PopulateVehicleExpenses(vehicle, false);
			}

			// Set for both paths. On the template path, the copy already carries the same owner
			// id.
			vehicle.CompanyId               = ownerCompanyId;

			// Runs after CompanyId is set, so the script sees the owning dealership. It is skipped
			// when the configured script is blank or only whitespace.
			if (configContainer.EventScriptOnVehicleCreated.Trim().Length > 0)
				BRScriptContext.ExecuteEventScriptOnVehicle(configContainer.EventScriptOnVehicleCreated, vehicle);

			return (vehicle);
		}

		/// <summary>
		/// A template without a vehicle is rejected with a ValidationException before any copying
		/// starts.
		/// </summary>
		public DOVehicle CreateVehicle(DOVehicleTemplate vehicleTemplate, Guid dealershipId)
		{
			if (vehicleTemplate.Vehicle == null)
				throw new ValidationException(StringTable.ValidationVehicleTemplateMustContainVehicle);

			return (this.CreateVehicle(vehicleTemplate.Vehicle, dealershipId));
		}

		/// <summary>
		/// Builds a new normal vehicle as a copy of master, with a new stock number, owner,
		/// purchase date, images and expenses. Master is loaded further first, because its image
		/// list and full attachments are filled in before the copy.
		/// </summary>
		private DOVehicle CreateVehicle(DOVehicle master, Guid dealershipId)
		{
			// The config is read before the null check, so a null master still costs this lookup.
			DOConfigContainer  configContainer  = BREnvironment.SelectConfigContainer();

			if (master == null)
				throw new ValidationException(StringTable.ValidationVehicleTemplateMustContainVehicle);

			//get target dealership for vehicle
			var ownerCompanyId                  = Guid.Empty;
			if (dealershipId != Guid.Empty)
				ownerCompanyId                  = dealershipId;
			else
				ownerCompanyId                  = this.CurrentUserSession.OwnerCompanyId;

			// The images must be loaded and their full attachments fetched before Copy(true), so
			// the copy carries the image data.
			PopulateVehicleImages(master);

			foreach (DOVehicleAttachment vehicleAttach in master.VehicleImages)
				vehicleAttach.FullAttachment    = this.SelectVehicleImage(master, vehicleAttach);

			DOVehicle vehicle                   = (DOVehicle)master.Copy(true);
			DateTime currentDate                = this.DAVehicle.CurrentDateTime;

			//standard fields
			vehicle.StockNo                     = BREnvironment.GetCounterNextVehicleStockNo();
			// Forced to normal, so copying a template record does not produce another template.
			vehicle.RecordType                  = VehicleRecordType.VehicleNormal;
			vehicle.CompanyId                   = ownerCompanyId;
			// The Company object is reloaded for the new owner, because the master may belong to a
			// different dealership.
			vehicle.Company                     = this.BRCompany.SelectDealership(vehicle.CompanyId);
			vehicle.PurchaseDate                = currentDate;
			// Needs each image's FullAttachment already set, which the loop above ensures.
			PrepareVehicle(vehicle);

			//expenses
			foreach (DOVehicleExp vehicleExpense in vehicle.VehicleExpenses)
			{
				vehicleExpense.VehicleId        = vehicle.VehicleId;
				vehicleExpense.ExpenseDate      = currentDate.Date;
				vehicleExpense.DealershipId     = ownerCompanyId;
				vehicleExpense.Vehicle          = vehicle;

				foreach (DOVehicleExpPayment vehicleExpPayment in vehicleExpense.VehicleExpensePayments)
				{
					vehicleExpPayment.VehicleExpId          = vehicleExpense.VehicleExpId;
					vehicleExpPayment.PaymentDate           = currentDate;
				}
			}

			// Import tax is recalculated after the expenses are re-bound, so the calculation works
			// on the new vehicle's expense list.
			if (vehicle.PurchaseFlagsAutoCalcImportTax)
				this.CalculateImportTax(vehicle);

			if (configContainer.EventScriptOnVehicleCreated.Trim().Length > 0)
				BRScriptContext.ExecuteEventScriptOnVehicle(configContainer.EventScriptOnVehicleCreated, vehicle);

			return (vehicle);
		}

		/// <summary>
		/// Points every image and its full attachment at vehicle.VehicleId and parents each full
		/// attachment to its image record. Both URLs are cleared, so the copy does not reuse URLs
		/// from its source. It expects each FullAttachment to be loaded already.
		/// </summary>
		private static void PrepareVehicle(DOVehicle vehicle)
		{
			//initialize images in vehicle to belong to the vehicle
			foreach (DOVehicleAttachment vehicleImage in vehicle.VehicleImages)
			{
				vehicleImage.VehicleId                              = vehicle.VehicleId;
				vehicleImage.FullAttachment.VehicleId               = vehicle.VehicleId;
				vehicleImage.FullAttachment.ParentId                = vehicleImage.VehicleAttachmentId;
				vehicleImage.AttachmentUrl                          = String.Empty;
				vehicleImage.FullAttachment.AttachmentUrl           = String.Empty;
			}
		}

		/// <summary>
		/// Expects vehicle.CompanyId to be set already, because the dealership is looked up in the
		/// admin dealership list by that id.
		/// </summary>
		public void InitializeVehicle(DOVehicle vehicle)
		{
			var dealership = (DOCompany)this.BRCompany.SelectDealershipsAdmin().Get(vehicle.CompanyId);

			// A loading-fee expense is added only when the dealership defines one.
			if (dealership.LoadingFeeExists)
			{
				DOVehicleExp loadingFee                 = this.CreateVehicleExpense(vehicle, VehicleExpenseType.Loading);

				loadingFee.Reference                    = StringTable.VehicleExpenseReferenceLoadingFee;
				loadingFee.ExpenseDate                  = this.DAVehicle.CurrentDateTime;
				loadingFee.DealershipId                 = vehicle.CompanyId;

				DOConfigGeneral configGeneral           = BREnvironment.SelectConfigGeneral();

				// The fee is recorded in the base currency, so the base amounts are the
				// dealership's loading amounts unchanged.
				loadingFee.ExpenseCurrencyId            = configGeneral.BaseCurrencyId;
				loadingFee.ExpenseTaxStatusEnum         = dealership.LoadingTaxStatusEnum;
				loadingFee.ExpenseAmount                = dealership.LoadingAmount;
				loadingFee.ExpenseTaxAmount             = dealership.LoadingTaxAmount;

				loadingFee.BaseAmount                   = dealership.LoadingAmount;
				loadingFee.BaseTaxAmount                = dealership.LoadingTaxAmount;

				// Called before the fee is added to the vehicle, so the expense is fully set up
				// when it joins the list.
				this.PopulateVehicleExpense(loadingFee);

				vehicle.VehicleExpenses.Add(loadingFee);
			} //if

			// Re-owns every expense, not just the new fee, so expenses carried over from elsewhere
			// follow the vehicle's dealership.
			foreach (DOVehicleExp exp in vehicle.VehicleExpenses)
			{
				exp.DealershipId                        = vehicle.CompanyId;
			} //foreach

			// Loaded last, after the expense changes.
			vehicle.VehicleAdvertContainer  = this.SelectVehicleAdvertContainer(vehicle, true);
		}

		/// <summary>
		/// Copies descriptive data from master onto an existing vehicle: make and model,
		/// registration and identifiers, colours and features, mechanical and chassis specs, and
		/// custom fields. Stock number, prices, purchase details, status and owner are not copied.
		/// Images are then copied and re-bound, and the advert container is reloaded before
		/// PopulateVehicle runs.
		/// </summary>
		public void InitializeVehicle(DOVehicle vehicle, DOVehicle master)
		{
			#region Properties on DOVehicle

			vehicle.ManuId                      = master.ManuId;
			vehicle.ModelId                     = master.ModelId;
			vehicle.VariantId                   = master.VariantId;
			vehicle.ManuYear                    = master.ManuYear;
			vehicle.BodyStyleId                 = master.BodyStyleId;
			vehicle.ConstructTypeId             = master.ConstructTypeId;

			vehicle.AdminFlagsRegisteredLocal   = master.AdminFlagsRegisteredLocal;
			vehicle.RegNo                       = master.RegNo;
			vehicle.RegYearLocal                = master.RegYearLocal;
			vehicle.AdminFlagsReRegisteredLocal = master.AdminFlagsReRegisteredLocal;

			vehicle.VIN                         = master.VIN;
			vehicle.ChassisNo                   = master.ChassisNo;
			vehicle.EngineNo                    = master.EngineNo;
			vehicle.PrevCountryId               = master.PrevCountryId;
			vehicle.RegYear                     = master.RegYear;
			vehicle.PurchaseFlagsImportedAsDamaged       = master.PurchaseFlagsImportedAsDamaged;
			vehicle.PrevOwnerTypeId             = master.PrevOwnerTypeId;

			vehicle.ExtColor1Id                 = master.ExtColor1Id;
			vehicle.ExtColor2Id                 = master.ExtColor2Id;
			vehicle.DoorNo                      = master.DoorNo;
			vehicle.SunroofId                   = master.SunroofId;
			vehicle.WheelSize                   = master.WheelSize;
			vehicle.WheelCompId                 = master.WheelCompId;
			vehicle.ExteriorFeatureIds          = master.ExteriorFeatureIds;

			vehicle.IntColor1Id                 = master.IntColor1Id;
			vehicle.IntTrimId                   = master.IntTrimId;
			vehicle.SeatNo                      = master.SeatNo;
			vehicle.SeatMaterialId              = master.SeatMaterialId;
			vehicle.AudioFlagsBandExpander      = master.AudioFlagsBandExpander;
			vehicle.AirbagNo                    = master.AirbagNo;
			vehicle.InteriorFeatureIds          = master.InteriorFeatureIds;

			vehicle.EngineSize                  = master.EngineSize;
			vehicle.EngineSizeUnitId            = master.EngineSizeUnitId;
			vehicle.EngineType1Id               = master.EngineType1Id;
			vehicle.FuelType1Id                 = master.FuelType1Id;
			vehicle.FuelType2Id                 = master.FuelType2Id;
			vehicle.CylinderNo                  = master.CylinderNo;
			vehicle.TransmissionId              = master.TransmissionId;
			vehicle.TurboId                     = master.TurboId;
			vehicle.DriveSystemId               = master.DriveSystemId;
			vehicle.MechanicalFlagsABSBraking   = master.MechanicalFlagsABSBraking;
			vehicle.MechanicalFlagsTractionControl              = master.MechanicalFlagsTractionControl;
			vehicle.MechanicalFeatures          = master.MechanicalFeatures;
			vehicle.AdminFlagsRoadUserChargesApply              = master.AdminFlagsRoadUserChargesApply;

			vehicle.ChassisType                 = master.ChassisType;
			vehicle.ChassisExtras               = master.ChassisExtras;
			vehicle.Wheelbase                   = master.Wheelbase;
			vehicle.DeckLength                  = master.DeckLength;
			vehicle.DeckWidth                   = master.DeckWidth;
			vehicle.DeckHeight                  = master.DeckHeight;
			vehicle.Tare                        = master.Tare;
			vehicle.GVM                         = master.GVM;
			vehicle.GLW                         = master.GLW;
			vehicle.GCW                         = master.GCW;
			vehicle.WheelConfig                 = master.WheelConfig;
			vehicle.TyreConfig                  = master.TyreConfig;
			vehicle.EngineManuId                = master.EngineManuId;
			vehicle.EngineModel                 = master.EngineModel;
			vehicle.EngineHP                    = master.EngineHP;
			vehicle.EngineTorque                = master.EngineTorque;
			vehicle.TransManuId                 = master.TransManuId;
			vehicle.TransModel                  = master.TransModel;

			vehicle.BerthNo                     = master.BerthNo;
			vehicle.EngineYear                  = master.EngineYear;
			vehicle.EngineHours                 = master.EngineHours;

			vehicle.CustomField1                = master.CustomField1;
			vehicle.CustomField2                = master.CustomField2;
			vehicle.CustomField3                = master.CustomField3;
			vehicle.CustomField4                = master.CustomField4;
			vehicle.CustomField5                = master.CustomField5;
			vehicle.CustomField6                = master.CustomField6;
			vehicle.CustomField7                = master.CustomField7;
			vehicle.CustomField8                = master.CustomField8;
			vehicle.CustomField9                = master.CustomField9;
			vehicle.CustomField10               = master.CustomField10;
			vehicle.CustomField11               = master.CustomField11;
			vehicle.CustomField12               = master.CustomField12;
			#endregion

			#region Images

			// The master's images must be loaded before their full attachments can be fetched and
			// copied.
			PopulateVehicleImages(master);

			foreach (DOVehicleAttachment vehicleAttach in master.VehicleImages)
				vehicleAttach.FullAttachment    = this.SelectVehicleImage(vehicle, vehicleAttach);

			// The copied list replaces whatever images the vehicle had.
			vehicle.VehicleImages               = master.VehicleImages.Copy(true);
			// Marked loaded because the list was assigned directly rather than read from storage
			// for this vehicle.
			vehicle.VehicleImagesLoaded         = true;

			// prepare vehicle
			PrepareVehicle(vehicle);

			#endregion

			#region VehicleAdverts
			// The advert container is fetched after the images are re-bound, and PopulateVehicle
			// runs last on the finished object.
			vehicle.VehicleAdvertContainer      = this.SelectVehicleAdvertContainer(vehicle, true);
			PopulateVehicle(vehicle);
			#endregion
		}
		#endregion

		#region Methods (Retrieve)
		/// <summary>
		/// Returns null when no vehicle has this id; related data is filled in only for a found
		/// vehicle.
		/// </summary>
		public DOVehicle SelectVehicle(Guid id, bool recursive)
		{

			DOVehicle vehicle = (DOVehicle)this.DAVehicle.SelectById(typeof(DOVehicle), id);

			if (vehicle != null)
				this.SelectVehicle(vehicle, recursive);

			return (vehicle);
		}
		/// <summary>
		/// A numeric id is tried as a stock number first, and the human-readable id is the
		/// fallback. For example, "1234" looks up stock number 1234 and, if there is none, searches
		/// for "1234" as a human-readable id; "A12" goes straight to the second lookup.
		/// </summary>
		public DOVehicle SelectVehicle(string humanReadableId, bool recursive)
		{
			bool isStockNo   = false;
			int stockNo      = 0;

			// int.TryParse also accepts surrounding whitespace and a leading sign, so " 42 " is
			// treated as stock number 42.
			if (int.TryParse(humanReadableId, out stockNo))
				isStockNo    = true;

			DOVehicle vehicle = null;

			if (isStockNo)
				vehicle = (DOVehicle)this.DAVehicle.SelectWhereSingleObject(typeof(DOVehicle), DAVehicle.SelectVehicleSclByStockNo, stockNo);

			if (vehicle == null)
				vehicle = (DOVehicle)this.DAVehicle.SelectWhereSingleObject(typeof(DOVehicle), DAVehicle.SelectVehicleSclByHumanReadableId, humanReadableId);

			if (vehicle != null)
				this.SelectVehicle(vehicle, recursive);

			return (vehicle);
		}

		/// <summary>
		/// Returns the single vehicle the query finds for these three identifiers, or null.
		/// </summary>
		public DOVehicle SelectVehicle(string regNo, string vin, string chassisNo, bool recursive)
		{
			DOVehicle vehicle    = (DOVehicle)this.DAVehicle.SelectWhereSingleObject(typeof(DOVehicle), DAVehicle.SelectVehicleScl, regNo, vin, chassisNo);

			if (vehicle != null)
				this.SelectVehicle(vehicle, recursive);

			return (vehicle);
		}

		public DOVehicle SelectVehicle(int stockNo, bool recursive)
		{
			DOVehicle vehicle    = (DOVehicle)this.DAVehicle.SelectWhereSingleObject(typeof(DOVehicle), DAVehicle.SelectVehicleSclByStockNo, stockNo);

			if (vehicle != null)
				this.SelectVehicle(vehicle, recursive);

			return (vehicle);
		}

		/// <summary>
		/// The alternate stock number is matched as a string, unlike the numeric stock number
		/// overload above.
		/// </summary>
		public DOVehicle SelectVehicleAlternateStockNo(string alternateStockNo, bool recursive)
		{
			DOVehicle vehicle    = (DOVehicle)this.DAVehicle.SelectWhereSingleObject(typeof(DOVehicle), DAVehicle.SelectVehicleSclByAlternateStockNo, alternateStockNo);

			if (vehicle != null)
				this.SelectVehicle(vehicle, recursive);

			return (vehicle);
		}

		/// <summary>
		/// Loads every requested vehicle in one query. Each vehicle then gets the per-vehicle fill,
		/// so with recursive set the extra lookups run once per vehicle.
		/// </summary>
		public DOBaseCollection SelectVehicles(Guid[] ids, bool recursive)
		{
			DOBaseCollection vehicles = this.DAVehicle.SelectWhere(typeof(DOVehicle), DAVehicle.SelectVehicleByBulkVehicles, ids);

			foreach (var v in vehicles)
			{
				DOVehicle vehicle = (DOVehicle)v;
				this.SelectVehicle(vehicle, recursive);
			}

			return (vehicles);
		}

		/// <summary>
		/// PopulateVehicle runs for every lookup. With recursive set, expenses, dealership and
		/// odometer history, and consignment purchase and sale links are loaded as well. Those
		/// links are read only where the conditions below allow.
		/// </summary>
		private void SelectVehicle(DOVehicle vehicle, bool recursive)
		{
			this.PopulateVehicle(vehicle); //every set gets this

			if (recursive)
			{
				// Expenses are loaded only for saved vehicles; an unsaved vehicle with an empty id
				// has nothing stored.
				if (vehicle.VehicleId != Guid.Empty)
				{
					vehicle.VehicleExpenses.Add(this.SelectVehicleExpenses(vehicle, true));
					this.PopulateVehicleExpenses(vehicle, false);

					// For a template with auto import tax, an import-tax expense whose base amount
					// is still 0 is recalculated. For example, a template saved before any tax was
					// worked out shows a computed amount when it is loaded.
					if (vehicle.RecordType == VehicleRecordType.VehicleTemplate)
					{
						if (vehicle.PurchaseFlagsAutoCalcImportTax)
						{
							DOVehicleExp taxDuty = vehicle.GetVehicleExpense(VehicleExpenseType.ImportTax);
							if (taxDuty != null)
							{
								if (taxDuty.BaseAmount == 0.0m)
									this.CalculateImportTax(vehicle);
							} //if
						} //if
					} //if
				} //if

				// Dealership and odometer history exist only for saved normal vehicles, not
				// templates.
				if (vehicle.VehicleId != Guid.Empty && vehicle.RecordType == VehicleRecordType.VehicleNormal)
				{
					vehicle.VehicleCompanies.Add(this.SelectVehicleCompany(vehicle));

					vehicle.VehicleOdometers.Add(this.SelectVehicleOdometer(vehicle));
				} //if

				// The consignment-in purchase sale is loaded whenever the purchase type says so,
				// without checking the record type or whether the vehicle is saved.
				if (vehicle.PurchaseType != null && vehicle.PurchaseType.Member == (int)VehiclePurchaseType.ConsignmentIn)
				{
					vehicle.SaleVehiclePurchase = this.BRTrade.SelectSaleVehicle(vehicle, SaleVehicleType.Purchase);

					if (vehicle.SaleVehiclePurchase != null)
					{
						// The sale header is loaded without its own related data (recursive
						// false), and the primary customer comes from a separate lookup.
						vehicle.SaleVehiclePurchase.Sale            = this.BRTrade.SelectSale(vehicle.SaleVehiclePurchase.SaleId, false);
						vehicle.SaleCustomerPurchasePrimary         = this.BRTrade.SelectSaleCustomerPrimary(vehicle.SaleVehiclePurchase.SaleId);
					} //if
				} //if

				// The outgoing sale link is looked up only for saved normal vehicles; its sale
				// header is loaded without its related data.
				if (vehicle.VehicleId != Guid.Empty && vehicle.RecordType == VehicleRecordType.VehicleNormal)
				{
					vehicle.SaleVehicleSale = this.BRTrade.SelectSaleVehicle(vehicle, SaleVehicleType.Sale);

					if (vehicle.SaleVehicleSale != null)
					{
						vehicle.SaleVehicleSale.Sale                = this.BRTrade.SelectSale(vehicle.SaleVehicleSale.SaleId, false);
					} //if
				} //if
			} //if
		}
		#endregion
	}
}
