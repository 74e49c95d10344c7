/*
 * Exposes environment settings, reference lookups, currency and tax handling, messaging, licensing
 * and upgrade operations through three facade classes, each derived from BFBase and built from a
 * user session. Each facade keeps one private business-rule object. That object is created from
 * CurrentUserSession the first time it is needed and then reused. Nearly every public method
 * passes its arguments straight to a same-named method on that object and returns the result
 * unchanged. Nothing here validates, caches, converts or catches, so results and exceptions
 * surface exactly as the rule classes produce them. The SMS counting methods are the exception:
 * each builds a fresh BRDealerzone for a single call.
 */
namespace Welvorio.Package.Core.BusinessFacade
{
	#region Environment
	/// <summary>
	/// Summary description for BFEnvironment.
	/// </summary>
	public class BFEnvironment : GarveRo.Core.BusinessFacade.BFBase
	{
		#region Constructors/Destructors

		/// <summary>
		/// The base constructor receives the session. No rule object is built here; BREnvironment
		/// is created only when a member first reads it, so its construction is deferred until real
		/// work is requested.
		/// </summary>
		public BFEnvironment(GarveRo.Core.Common.Session.UserSessionContextBase userSession)
			: base(userSession)
		{
		}
		#endregion

		#region Methods
		#region General
		/// <summary>
		/// Backing field for the lazily created rule object. It stays null until the BREnvironment
		/// property is first read. After that, every call on this facade shares the same instance.
		/// </summary>
		private Welvorio.Package.Core.BusinessRules.BREnvironment _brEnvironment;

		/// <summary>
		/// Builds the rule object on first access, passing the session reference returned by
		/// CurrentUserSession at that moment, and hands back the stored instance on every later
		/// access. All public methods go through this property rather than the field, so none of
		/// them can see a null rule object.
		/// </summary>
		private Welvorio.Package.Core.BusinessRules.BREnvironment BREnvironment
		{
			get
			{
				// A null field means no member of this facade has needed the rule object yet.
				if (_brEnvironment == null)
				{
					_brEnvironment = new Welvorio.Package.Core.BusinessRules.BREnvironment(this.CurrentUserSession);
				}
				return _brEnvironment;
			}
		}

		/// <summary>
		/// The three methods in this region are the cache controls for environment data. The facade
		/// holds no cache of its own, so each call acts only on whatever BREnvironment keeps.
		/// </summary>
		public void InvalidateCache()
		{
			this.BREnvironment.InvalidateCache();
		}

		/// <summary>
		/// The progress handler is passed through untouched, so any progress reporting during the
		/// rebuild is raised by the rule class, not by this facade.
		/// </summary>
		public void RebuildInitialCache(Welvorio.Utilities.Common.Events.ProgressEventHandler progressEventHandler)
		{
			this.BREnvironment.RebuildInitialCache(progressEventHandler);
		}

		/// <summary>
		/// The minutes value is not range-checked here; zero or negative values reach the rule
		/// class exactly as given.
		/// </summary>
		public void EnforceCacheExpiry(int minutes)
		{
			this.BREnvironment.EnforceCacheExpiry(minutes);
		}
		#endregion



        #region Config
        /// <summary>
        /// The parameterless overload calls BREnvironment's parameterless version instead of the
        /// bool overload below. The default for recursion is therefore decided in the rule class,
        /// not in this facade.
        /// </summary>
        public Welvorio.Package.Core.DataObjects.DOConfigContainer SelectConfigContainer()
		{
			return this.BREnvironment.SelectConfigContainer();
		}

		public Welvorio.Package.Core.DataObjects.DOConfigContainer SelectConfigContainer(bool recursive)
		{
			return this.BREnvironment.SelectConfigContainer(recursive);
		}

		/// <summary>
		/// The previous and edited containers reach the rule class together and in that order, and
		/// swapping them would hand it reversed states. How applyBaseTaxRateChange affects the save
		/// is handled entirely by BREnvironment.
		/// </summary>
		public void SaveConfigContainer(Welvorio.Package.Core.DataObjects.DOConfigContainer oldObject, Welvorio.Package.Core.DataObjects.DOConfigContainer newObject, bool applyBaseTaxRateChange)
		{
			this.BREnvironment.SaveConfigContainer(oldObject, newObject, applyBaseTaxRateChange);
		}

        /// <summary>
        /// Reload runs on the same cached rule object as the select methods above, so they share
        /// whatever state BREnvironment keeps between calls.
        /// </summary>
        public void ReloadConfigContainer()
		{
			this.BREnvironment.ReloadConfigContainer();
		}

		public Welvorio.Package.Core.DataObjects.DOConfigGeneral SelectConfigGeneral()
		{
			return this.BREnvironment.SelectConfigGeneral();
		}

		public Welvorio.Package.Core.DataObjects.DOConfigVersion SelectConfigVersion()
		{
			return this.BREnvironment.SelectConfigVersion();
		}

		/// <summary>
		/// As with the config container pair, the parameterless version above calls BREnvironment's
		/// own parameterless overload rather than supplying a useCache value here.
		/// </summary>
		public Welvorio.Package.Core.DataObjects.DOConfigVersion SelectConfigVersion(bool useCache)
		{
			return this.BREnvironment.SelectConfigVersion(useCache);
		}

		public Welvorio.Package.Core.DataObjects.DOConfigImage SelectConfigImage()
		{
			return this.BREnvironment.SelectConfigImage();
		}
		#endregion



		#region Countries
		/// <summary>
		/// Country methods form the same kind of set as the lookup and image regions below: create,
		/// an admin select, a filtered select, single select, activation, save and delete. Each is
		/// one call to the shared rule object.
		/// </summary>
		public Welvorio.Package.Core.DataObjects.DOCountry CreateCountry()
		{
			return this.BREnvironment.CreateCountry();
		}

		/// <summary>
		/// The admin select takes no filter arguments, while SelectCountries takes an id and a
		/// flag. Both return the general DOBaseCollection type rather than a typed list of
		/// countries.
		/// </summary>
		public GarveRo.Core.DataObjects.DOBaseCollection SelectCountriesAdmin()
		{
			return this.BREnvironment.SelectCountriesAdmin();
		}

		public GarveRo.Core.DataObjects.DOBaseCollection SelectCountries(System.Guid includeId, bool includeNone)
		{
			return this.BREnvironment.SelectCountries(includeId, includeNone);
		}

		public Welvorio.Package.Core.DataObjects.DOCountry SelectCountry(System.Guid id)
		{
			return this.BREnvironment.SelectCountry(id);
		}

		public void SetActiveCountry(Welvorio.Package.Core.DataObjects.DOCountry country, bool active)
		{
			this.BREnvironment.SetActiveCountry(country, active);
		}

		/// <summary>
		/// Save takes the previous and the edited object, in that order, like every other Save
		/// method in this class.
		/// </summary>
		public void SaveCountry(Welvorio.Package.Core.DataObjects.DOCountry oldObject, Welvorio.Package.Core.DataObjects.DOCountry newObject)
		{
			this.BREnvironment.SaveCountry(oldObject, newObject);
		}

		public void DeleteCountry(Welvorio.Package.Core.DataObjects.DOCountry country)
		{
			this.BREnvironment.DeleteCountry(country);
		}
		#endregion

		#region Currencies
        #region ExchangeRates
        /// <summary>
        /// Retrieves the exchange rates.
        /// </summary>
        public GarveRo.Core.DataObjects.DOBaseCollection RetrieveExchangeRates()
        {
            // Takes no arguments, so any choice of source or date for the rates is made inside
            // BREnvironment. The collection comes back as-is.
            return this.BREnvironment.RetrieveExchangeRates();
        }
        #endregion

        public GarveRo.Core.DataObjects.DOBaseCollection SelectCurrenciesAdmin()
		{
			return this.BREnvironment.SelectCurrenciesAdmin();
		}

		public GarveRo.Core.DataObjects.DOBaseCollection SelectCurrencies(System.Guid includeId, bool includeNone)
		{
			return this.BREnvironment.SelectCurrencies(includeId, includeNone);
		}

		/// <summary>
		/// Currencies can be fetched by Guid here or by string code in the next overload. The
		/// compiler picks between them by argument type.
		/// </summary>
		public Welvorio.Package.Core.DataObjects.DOCurrency SelectCurrency(System.Guid id)
		{
			return this.BREnvironment.SelectCurrency(id);
		}

		public Welvorio.Package.Core.DataObjects.DOCurrency SelectCurrency(string code)
		{
			return this.BREnvironment.SelectCurrency(code);
		}

		public void SetActiveCurrency(Welvorio.Package.Core.DataObjects.DOCurrency currency, bool active)
		{
			this.BREnvironment.SetActiveCurrency(currency, active);
		}

		public void SaveCurrency(Welvorio.Package.Core.DataObjects.DOCurrency oldObject, Welvorio.Package.Core.DataObjects.DOCurrency newObject)
		{
			this.BREnvironment.SaveCurrency(oldObject, newObject);
		}

		/// <summary>
		/// SelectTaxStatus has four overloads split by argument types. The enum-plus-bool and
		/// Guid-plus-bool forms return a collection, while the single string or single enum forms
		/// return one DOTaxStatus. Dropping the bool changes the return type.
		/// </summary>
		public GarveRo.Core.DataObjects.DOBaseCollection SelectTaxStatus(Welvorio.Package.Core.DataObjects.TaxStatusEnum includeEnum, bool includeNone)
		{
			return this.BREnvironment.SelectTaxStatus(includeEnum, includeNone);
		}

		public GarveRo.Core.DataObjects.DOBaseCollection SelectTaxStatus(System.Guid includeId, bool includeNone)
		{
			return this.BREnvironment.SelectTaxStatus(includeId, includeNone);
		}

		public Welvorio.Package.Core.DataObjects.DOTaxStatus SelectTaxStatus(string code)
		{
			return this.BREnvironment.SelectTaxStatus(code);
		}

		public Welvorio.Package.Core.DataObjects.DOTaxStatus SelectTaxStatus(Welvorio.Package.Core.DataObjects.TaxStatusEnum taxStatusEnum)
		{
			return this.BREnvironment.SelectTaxStatus(taxStatusEnum);
		}

		/// <summary>
		/// Because of params, callers may list any number of tax statuses. If they list none, an
		/// empty array, not null, is forwarded to the rule class.
		/// </summary>
		public GarveRo.Core.DataObjects.DOBaseCollection SelectTaxStatusCollection(System.Guid includeId, params Welvorio.Package.Core.DataObjects.TaxStatusEnum[] taxStatusEnums)
		{
			return this.BREnvironment.SelectTaxStatusCollection(includeId, taxStatusEnums);
		}

		/// <summary>
		/// The three display overloads differ only in their last argument: none, a decimal
		/// precision, or a CurrencyTaxDisplayOptions value. Each maps to the matching BREnvironment
		/// overload, so all formatting rules live there.
		/// </summary>
		public string GetCurrencyTaxDisplay(Welvorio.Package.Core.DataObjects.DOCurrency currency, Welvorio.Package.Core.DataObjects.TaxStatusEnum taxStatusEnum, decimal amount)
		{
			return this.BREnvironment.GetCurrencyTaxDisplay(currency, taxStatusEnum, amount);
		}

		public string GetCurrencyTaxDisplay(Welvorio.Package.Core.DataObjects.DOCurrency currency, Welvorio.Package.Core.DataObjects.TaxStatusEnum taxStatusEnum, decimal amount, decimal precision)
		{
			return this.BREnvironment.GetCurrencyTaxDisplay(currency, taxStatusEnum, amount, precision);
		}

		public string GetCurrencyTaxDisplay(Welvorio.Package.Core.DataObjects.DOCurrency currency, Welvorio.Package.Core.DataObjects.TaxStatusEnum taxStatusEnum, decimal amount, Welvorio.Package.Core.DataObjects.CurrencyTaxDisplayOptions options)
		{
			return this.BREnvironment.GetCurrencyTaxDisplay(currency, taxStatusEnum, amount, options);
		}

		/// <summary>
		/// Edit formatting offers only the precision form, whereas display also has the default and
		/// options forms.
		/// </summary>
		public string GetCurrencyTaxEdit(Welvorio.Package.Core.DataObjects.DOCurrency currency, Welvorio.Package.Core.DataObjects.TaxStatusEnum taxStatusEnum, decimal amount, decimal precision)
		{
			return this.BREnvironment.GetCurrencyTaxEdit(currency, taxStatusEnum, amount, precision);
		}

		/// <summary>
		/// All three out values are assigned by the rule call before this method returns. The
		/// language requires that, so a caller always receives values unless the call throws.
		/// </summary>
		public void ParseCurrencyTax(string input, bool enableNonNumericAmount, Welvorio.Package.Core.DataObjects.DOCurrency defaultCurrency, Welvorio.Package.Core.DataObjects.TaxStatusEnum defaultTaxStatusEnum, out Welvorio.Package.Core.DataObjects.DOCurrency currency, out Welvorio.Package.Core.DataObjects.TaxStatusEnum taxStatusEnum, out decimal amount)
		{
			this.BREnvironment.ParseCurrencyTax(input, enableNonNumericAmount, defaultCurrency, defaultTaxStatusEnum, 
                                                out currency, out taxStatusEnum, out amount);
		}

		/// <summary>
		/// This overload names no target currency or tax status. The targets it uses are chosen
		/// inside BREnvironment; the next overload passes them explicitly.
		/// </summary>
		public void CalculateCurrencyTax(Welvorio.Package.Core.DataObjects.DOCurrency sourceCurrency, Welvorio.Package.Core.DataObjects.TaxStatusEnum sourceTaxStatusEnum, decimal sourceAmount, decimal sourceTaxAmount, out decimal targetAmount, out decimal targetTaxAmount)
		{
			this.BREnvironment.CalculateCurrencyTax(sourceCurrency, sourceTaxStatusEnum, sourceAmount, sourceTaxAmount, out targetAmount, out targetTaxAmount);
		}

		public void CalculateCurrencyTax(Welvorio.Package.Core.DataObjects.DOCurrency sourceCurrency, Welvorio.Package.Core.DataObjects.TaxStatusEnum sourceTaxStatusEnum, decimal sourceAmount, decimal sourceTaxAmount, Welvorio.Package.Core.DataObjects.DOCurrency targetCurrency, Welvorio.Package.Core.DataObjects.TaxStatusEnum targetTaxStatusEnum, out decimal targetAmount, out decimal targetTaxAmount)
		{
            this.BREnvironment.CalculateCurrencyTax(sourceCurrency, sourceTaxStatusEnum, sourceAmount, sourceTaxAmount, targetCurrency, targetTaxStatusEnum, out targetAmount,
                                                    out targetTaxAmount);
		}

		/// <summary>
		/// taxRate and taxOverrideAmount are both passed on. How an override interacts with the
		/// rate is not decided in this facade.
		/// </summary>
		public decimal CalculateTax(Welvorio.Package.Core.DataObjects.TaxStatusEnum taxStatusEnum, decimal amount, decimal taxRate, decimal taxOverrideAmount)
		{
			return this.BREnvironment.CalculateTax(taxStatusEnum, amount, taxRate, taxOverrideAmount);
		}


        #endregion

        #region Navigation Bar
        /// <summary>
        /// Returns a raw DataSet rather than a data object, and takes its parameters as one
        /// unparsed string. The shape of the tables is defined by the rule class.
        /// </summary>
        public System.Data.DataSet BuildNavigationView(System.Guid id, string parameters)
		{
			return this.BREnvironment.BuildNavigationView(id, parameters);
		}

		public Welvorio.Package.Core.DataObjects.DONavigationView BuildNavigationDefinition(Welvorio.Package.Core.DataObjects.ViewDefinitionSource viewDefinitionSource, string target, string parameters)
		{
			return this.BREnvironment.BuildNavigationDefinition(viewDefinitionSource, target, parameters);
		}
		#endregion

		#region Lookups -- External
		/// <summary>
		/// This two-argument form calls BREnvironment's two-argument overload rather than passing a
		/// null parent to the three-argument one below.
		/// </summary>
		public Welvorio.Package.Core.DataObjects.DOLookupExternal CreateLookupExternal(Welvorio.Package.Core.DataObjects.VehicleClass vehicleClass, Welvorio.Package.Core.DataObjects.LookupExternalCollection collection)
		{
			return this.BREnvironment.CreateLookupExternal(vehicleClass, collection);
		}

		public Welvorio.Package.Core.DataObjects.DOLookupExternal CreateLookupExternal(Welvorio.Package.Core.DataObjects.VehicleClass vehicleClass, Welvorio.Package.Core.DataObjects.LookupExternalCollection collection, Welvorio.Package.Core.DataObjects.DOLookupExternal parent)
		{
			return this.BREnvironment.CreateLookupExternal(vehicleClass, collection, parent);
		}

		/// <summary>
		/// The rights check runs on the rule object built from this facade's session, so the answer
		/// reflects that session.
		/// </summary>
		public bool HasExternalLookupRights(Welvorio.Package.Core.DataObjects.LookupExternalCollection collection)
		{
			return this.BREnvironment.HasExternalLookupRights(collection);
		}

		public GarveRo.Core.DataObjects.DOBaseCollection SelectLookupExternalCollectionAdmin(Welvorio.Package.Core.DataObjects.VehicleClass vehicleClass, Welvorio.Package.Core.DataObjects.LookupExternalCollection collection)
		{
			return this.BREnvironment.SelectLookupExternalCollectionAdmin(vehicleClass, collection);
		}

		public GarveRo.Core.DataObjects.DOBaseCollection SelectLookupExternalCollection(Welvorio.Package.Core.DataObjects.VehicleClass vehicleClass, Welvorio.Package.Core.DataObjects.LookupExternalCollection collection, System.Guid includeId, bool includeNone)
		{
			return this.BREnvironment.SelectLookupExternalCollection(vehicleClass, collection, includeId, includeNone);
		}

		/// <summary>
		/// Takes an array of ids where the previous overload takes a single one; the includeNone
		/// flag is the same in both.
		/// </summary>
		public GarveRo.Core.DataObjects.DOBaseCollection SelectLookupExternalCollection(Welvorio.Package.Core.DataObjects.VehicleClass vehicleClass, Welvorio.Package.Core.DataObjects.LookupExternalCollection collection, System.Guid[] includeIds, bool includeNone)
		{
			return this.BREnvironment.SelectLookupExternalCollection(vehicleClass, collection, includeIds, includeNone);
		}

		/// <summary>
		/// Works on a collection the caller already holds instead of reading a new one, so it can
		/// be applied to the output of either select overload.
		/// </summary>
		public GarveRo.Core.DataObjects.DOBaseCollection FilterLookupExternalCollection(GarveRo.Core.DataObjects.DOBaseCollection lookupExternalCollection, System.Guid[] lookupExternalIds)
		{
			return this.BREnvironment.FilterLookupExternalCollection(lookupExternalCollection, lookupExternalIds);
		}

		public Welvorio.Package.Core.DataObjects.DOLookupExternal SelectLookupExternal(System.Guid id)
		{
			return this.BREnvironment.SelectLookupExternal(id);
		}

		/// <summary>
		/// Carries create and save flags plus an optional parent. What happens for each combination
		/// of flags is decided in BREnvironment, not here.
		/// </summary>
		public Welvorio.Package.Core.DataObjects.DOLookupExternal SelectLookupExternal(Welvorio.Package.Core.DataObjects.VehicleClass vehicleClass, Welvorio.Package.Core.DataObjects.LookupExternalCollection collection, string value, bool create, bool save, Welvorio.Package.Core.DataObjects.DOLookupExternal parent)
		{
			return this.BREnvironment.SelectLookupExternal(vehicleClass, collection, value, create, save, parent);
		}

		public void SetActiveLookupExternal(Welvorio.Package.Core.DataObjects.DOLookupExternal lookupExternal, bool active)
		{
			this.BREnvironment.SetActiveLookupExternal(lookupExternal, active);
		}

		public void SaveLookupExternal(Welvorio.Package.Core.DataObjects.DOLookupExternal oldObject, Welvorio.Package.Core.DataObjects.DOLookupExternal newObject)
		{
			this.BREnvironment.SaveLookupExternal(oldObject, newObject);
		}

		public void DeleteLookupExternal(Welvorio.Package.Core.DataObjects.DOLookupExternal lookupExternal)
		{
			this.BREnvironment.DeleteLookupExternal(lookupExternal);
		}
		#endregion

		#region Lookups - Internal
		public Welvorio.Package.Core.DataObjects.DOLookupInternal SelectLookupInternal(System.Guid id)
		{
			return this.BREnvironment.SelectLookupInternal(id);
		}

        /// <summary>
        /// Internal lookups are addressed by a collection and an int member, unlike external
        /// lookups, which use a vehicle class and a string value.
        /// </summary>
        public Welvorio.Package.Core.DataObjects.DOLookupInternal SelectLookupInternal(Welvorio.Package.Core.DataObjects.LookupInternalCollection collection, int member)
		{
			return this.BREnvironment.SelectLookupInternal(collection, member);
		}

		public GarveRo.Core.DataObjects.DOBaseCollection SelectLookupInternalCollectionAdmin(Welvorio.Package.Core.DataObjects.LookupInternalCollection collection)
		{
			return this.BREnvironment.SelectLookupInternalCollectionAdmin(collection);
		}

		public GarveRo.Core.DataObjects.DOBaseCollection SelectLookupInternalCollection(Welvorio.Package.Core.DataObjects.LookupInternalCollection collection, System.Guid includeId, bool includeNone)
		{
			return this.BREnvironment.SelectLookupInternalCollection(collection, includeId, includeNone);
		}

        /// <summary>
        /// Filters by int members, matching the int-keyed select above, rather than by Guid ids as
        /// the external filter does.
        /// </summary>
        public GarveRo.Core.DataObjects.DOBaseCollection FilterLookupInternalCollection(GarveRo.Core.DataObjects.DOBaseCollection lookupInternalCollection, int[] members)
		{
            return this.BREnvironment.FilterLookupInternalCollection(lookupInternalCollection, members);
		}


        /// <summary>
        /// Returns the rights collection with no arguments, so any narrowing to the current user
        /// happens in the rule class.
        /// </summary>
        public GarveRo.Core.DataObjects.DOBaseCollection SelectSecurityRights()
        {
            return this.BREnvironment.SelectSecurityRights();
        }


        /// <summary>
        /// NOTE: This method should never be used by any user-interface or outside business rule as its functionality is subject to change at any time.
        ///	It is provided for internal business rule support only.
        /// </summary>
        public Welvorio.Package.Core.DataObjects.DOLookupInternal GetLookupInternalCache(System.Guid id)
		{
			return this.BREnvironment.GetLookupInternalCache(id);
		}
		#endregion

		#region User Variables
		/// <summary>
		/// Each user-variable operation comes in two forms: one keyed by category and subcategory,
		/// and one that also takes a name. The shorter forms call BREnvironment's matching shorter
		/// overloads rather than passing a default name.
		/// </summary>
		public Welvorio.Package.Core.DataObjects.DOUserVariable SelectUserVariable(Welvorio.Package.Core.DataObjects.UserVariableCategory category, Welvorio.Package.Core.DataObjects.UserVariableSubCategory subCategory)
		{
			return this.BREnvironment.SelectUserVariable(category, subCategory);
		}

		public Welvorio.Package.Core.DataObjects.DOUserVariable SelectUserVariable(Welvorio.Package.Core.DataObjects.UserVariableCategory category, Welvorio.Package.Core.DataObjects.UserVariableSubCategory subCategory, System.String name)
		{
			return this.BREnvironment.SelectUserVariable(category, subCategory, name);
		}

		/// <summary>
		/// In this form the single string is the value to store. In the four-argument overload
		/// below, the first string is the name and the second the value.
		/// </summary>
		public void SaveUserVariable(Welvorio.Package.Core.DataObjects.UserVariableCategory category, Welvorio.Package.Core.DataObjects.UserVariableSubCategory subCategory, System.String variable)
		{
			this.BREnvironment.SaveUserVariable(category, subCategory, variable);
		}

		public void SaveUserVariable(Welvorio.Package.Core.DataObjects.UserVariableCategory category, Welvorio.Package.Core.DataObjects.UserVariableSubCategory subCategory, System.String name, System.String variable)
		{
			this.BREnvironment.SaveUserVariable(category, subCategory, name, variable);
		}

		public void DeleteUserVariables(Welvorio.Package.Core.DataObjects.UserVariableCategory category, Welvorio.Package.Core.DataObjects.UserVariableSubCategory subCategory)
		{
			this.BREnvironment.DeleteUserVariables(category, subCategory);
		}

		public void DeleteUserVariables(Welvorio.Package.Core.DataObjects.UserVariableCategory category, Welvorio.Package.Core.DataObjects.UserVariableSubCategory subCategory, System.String name)
		{
			this.BREnvironment.DeleteUserVariables(category, subCategory, name);
		}
		#endregion

		#region System Events (Logging)
		/// <summary>
		/// Writes one event record; the type, category, reference, name and description are
		/// forwarded unchanged.
		/// </summary>
		public void SaveSystemEvent(Welvorio.Package.Core.DataObjects.SystemEventType eventType, Welvorio.Package.Core.DataObjects.SystemEventCategory eventCategory, System.String eventReference, System.String eventName, System.String eventDescription)
		{
			this.BREnvironment.SaveSystemEvent(eventType, eventCategory, eventReference, eventName, eventDescription);
		}

		/// <summary>
		/// startDate and endDate are forwarded without an order check, so a reversed range reaches
		/// BREnvironment as given.
		/// </summary>
		public GarveRo.Core.DataObjects.DOBaseCollection SearchSystemEvents(Welvorio.Package.Core.DataObjects.SystemEventType eventType, Welvorio.Package.Core.DataObjects.SystemEventCategory eventCategory, System.String query, System.DateTime startDate, System.DateTime endDate)
		{
			return this.BREnvironment.SearchSystemEvents(eventType, eventCategory, query, startDate, endDate);
		}
		#endregion

		#region Reports
		public Welvorio.Package.Core.DataObjects.DOReportSpec CreateReport(Welvorio.Package.Core.DataObjects.ReportSpecType reportSpecType)
		{
			return this.BREnvironment.CreateReport(reportSpecType);
		}

		public Welvorio.Package.Core.DataObjects.DOReportSpec SelectReportSpec(System.Guid id)
		{
			return this.BREnvironment.SelectReportSpec(id);
		}

		/// <summary>
		/// Report selects use includeInactive where other selects in this class use includeNone.
		/// The next overload adds a ReportSpecType ahead of the same two arguments.
		/// </summary>
		public GarveRo.Core.DataObjects.DOBaseCollection SelectReportSpecs(System.Guid includeId, bool includeInactive)
		{
			return this.BREnvironment.SelectReportSpecs(includeId, includeInactive);
		}

        public GarveRo.Core.DataObjects.DOBaseCollection SelectReportSpecs(Welvorio.Package.Core.DataObjects.ReportSpecType reportSpecType, System.Guid includeId, bool includeInactive)
		{
			return this.BREnvironment.SelectReportSpecs(reportSpecType, includeId, includeInactive);
		}

		public void SaveReportSpec(Welvorio.Package.Core.DataObjects.DOReportSpec oldObject, Welvorio.Package.Core.DataObjects.DOReportSpec newObject)
		{
			this.BREnvironment.SaveReportSpec(oldObject, newObject);
		}

		public void DeleteReportSpec(Welvorio.Package.Core.DataObjects.DOReportSpec reportSpec)
		{
			this.BREnvironment.DeleteReportSpec(reportSpec);
		}
		#endregion

		#region External Lookup Image

		/// <summary>
		/// The lookup image region repeats the external lookup pattern, keyed by a
		/// LookupExtImageCollection value instead of a vehicle class and collection.
		/// </summary>
		public Welvorio.Package.Core.DataObjects.DOLookupExtImage CreateLookupExtImage(Welvorio.Package.Core.DataObjects.LookupExtImageCollection collection)
		{
			return this.BREnvironment.CreateLookupExtImage(collection);
		}

		public GarveRo.Core.DataObjects.DOBaseCollection SelectLookupExtImageCollectionAdmin(Welvorio.Package.Core.DataObjects.LookupExtImageCollection collection)
		{
			return this.BREnvironment.SelectLookupExtImageCollectionAdmin(collection);
		}

		public GarveRo.Core.DataObjects.DOBaseCollection SelectLookupExtImageCollection(Welvorio.Package.Core.DataObjects.LookupExtImageCollection collection, System.Guid includeId, bool includeNone)
		{
			return this.BREnvironment.SelectLookupExtImageCollection(collection, includeId, includeNone);
		}

		public Welvorio.Package.Core.DataObjects.DOLookupExtImage SelectLookupExtImage(System.Guid id)
		{
			return this.BREnvironment.SelectLookupExtImage(id);
		}

		public void SetActiveLookupExtImage(Welvorio.Package.Core.DataObjects.DOLookupExtImage lookupExtImage, bool active)
		{
			this.BREnvironment.SetActiveLookupExtImage(lookupExtImage, active);
		}

		public void SaveLookupExtImage(Welvorio.Package.Core.DataObjects.DOLookupExtImage oldObject, Welvorio.Package.Core.DataObjects.DOLookupExtImage newObject)
		{
			this.BREnvironment.SaveLookupExtImage(oldObject, newObject);
		}

		public void DeleteLookupExtImage(Welvorio.Package.Core.DataObjects.DOLookupExtImage lookupExtImage)
		{
			this.BREnvironment.DeleteLookupExtImage(lookupExtImage);
		}
		#endregion

		#region Client Images
		/// <summary>
		/// Looks up an image using the reference provided.
		/// </summary>
		/// <param name="reference">The identifier associated with the client image.</param>
		public byte[] GetCommonClientImage(string reference)
		{
			// Returns the raw bytes from the rule object with no conversion, so an absent image
			// shows up however BREnvironment represents it.
			return this.BREnvironment.GetCommonClientImage(reference);
		}
		#endregion

		#region Environment
		public System.DateTime GetCurrentDateTime()
		{
			// Time comes from the rule object rather than the local clock, so callers get whatever
			// time source BREnvironment uses.
			return this.BREnvironment.GetCurrentDateTime();
		}

        public decimal ConvertTimePeriodAmount(decimal amount, Welvorio.Package.Core.DataObjects.TimePeriod fromTimePeriod, Welvorio.Package.Core.DataObjects.TimePeriod toTimePeriod)
        {
            // Both time periods and the amount are forwarded as given; the conversion ratio is
            // applied inside BREnvironment.
            return this.BREnvironment.ConvertTimePeriodAmount(amount, fromTimePeriod, toTimePeriod);
        }

        public decimal ConvertMetersToFeet(decimal meters)
        {
            return this.BREnvironment.ConvertMetersToFeet(meters);
        }

        public decimal ConvertFeetToMeters(decimal feet)
        {
            return this.BREnvironment.ConvertFeetToMeters(feet);
        }

        public string ValidateEmail(string email)
		{
			// Returns a string rather than a bool; its meaning is defined by BREnvironment.
			return this.BREnvironment.ValidateEmail(email);
		}
      
        /// <summary>
        /// There are seven SendEmail overloads that build on each other. They add a SortedList
        /// dictionary, then one attachment or a list of them, then a DOConfigGeneral, then
        /// internalEmail with fromFriendlyName, then replaceNewLines. Each maps to the
        /// BREnvironment overload of the same shape, so defaults for omitted arguments are chosen
        /// there.
        /// </summary>
        public void SendEmail(string replyTo, string to, string cc, string bcc, string subject, string body)
        {
            this.BREnvironment.SendEmail(replyTo, to, cc, bcc, subject, body);
        }
      
        public void SendEmail(string replyTo, string to, string cc, string bcc, string subject, string body, System.Collections.SortedList dictionary)
        {
            this.BREnvironment.SendEmail(replyTo, to, cc, bcc, subject, body, dictionary);
        }
      
        public void SendEmail(string replyTo, string to, string cc, string bcc, string subject, string body, System.Collections.SortedList dictionary, System.Net.Mail.Attachment attachment)
        {
            this.BREnvironment.SendEmail(replyTo, to, cc, bcc, subject, body, dictionary, attachment);
        }
      
        public void SendEmail(string replyTo, string to, string cc, string bcc, string subject, string body, System.Collections.SortedList dictionary, System.Collections.Generic.List<System.Net.Mail.Attachment> attachments)
        {
            this.BREnvironment.SendEmail(replyTo, to, cc, bcc, subject, body, dictionary, attachments);
        }
       
        public void SendEmail(Welvorio.Package.Core.DataObjects.DOConfigGeneral configGeneral, string replyTo, string to, string cc, string bcc, string subject, string body, System.Collections.SortedList dictionary, System.Collections.Generic.List<System.Net.Mail.Attachment> attachments)
        {
            this.BREnvironment.SendEmail(configGeneral, replyTo, to, cc, bcc, subject, body, dictionary, attachments);
        }
        

        public void SendEmail(Welvorio.Package.Core.DataObjects.DOConfigGeneral configGeneral, string replyTo, string to, string cc, string bcc, string subject, string body, System.Collections.SortedList dictionary, System.Collections.Generic.List<System.Net.Mail.Attachment> attachments, bool internalEmail, string fromFriendlyName)
        {
            this.BREnvironment.SendEmail(configGeneral, replyTo, to, cc, bcc, subject, body, dictionary, attachments, internalEmail, fromFriendlyName);
        }
        public void SendEmail(Welvorio.Package.Core.DataObjects.DOConfigGeneral configGeneral, string replyTo, string to, string cc, string bcc, string subject, string body, System.Collections.SortedList dictionary, System.Collections.Generic.List<System.Net.Mail.Attachment> attachments, bool internalEmail, string fromFriendlyName, bool replaceNewLines)
        {
            this.BREnvironment.SendEmail(configGeneral, replyTo, to, cc, bcc, subject, body, dictionary, attachments, internalEmail, fromFriendlyName, replaceNewLines);
        }

       
        /// <summary>
        /// Takes only a subject and body; recipients and sender are resolved by the rule class.
        /// </summary>
        public void SendErrorEmail(string subject, string body)
        {
            this.BREnvironment.SendErrorEmail(subject, body);
        }


        /// <summary>
        /// Without a container, the choice of configuration to check is left to BREnvironment. The
        /// next overload checks the container it is given, and throwException is forwarded as given
        /// in both.
        /// </summary>
        public bool ValidateEmailSetup(bool throwException)
        {
            return this.BREnvironment.ValidateEmailSetup(throwException);
        }

        public bool ValidateEmailSetup(Welvorio.Package.Core.DataObjects.DOConfigContainer configContainer, bool throwException)
        {
            return this.BREnvironment.ValidateEmailSetup(configContainer, throwException);
        }
        

        /// <summary>
        /// params accepts zero or more contacts; when none are given, an empty array is forwarded.
        /// </summary>
        public string BuildAddressField(params Welvorio.Package.Core.DataObjects.DOContactBase[] contacts)
		{
			return this.BREnvironment.BuildAddressField(contacts);
		}

		public string ResolveFromField(Welvorio.Package.Core.DataObjects.DOConfigGeneral configGeneral, string from)
		{
			// Calls ResolveReplyToField, passing from as its second argument, so the result
			// follows that method's rules rather than a separate from-field rule.
			return this.BREnvironment.ResolveReplyToField(configGeneral, from);
		}

		public GarveRo.Core.DataObjects.DOBaseCollection GetAvailableReplyToAddresses(Welvorio.Package.Core.DataObjects.DOConfigGeneral configGeneral)
		{
			return this.BREnvironment.GetAvailableReplyToAddresses(configGeneral);
		}

		public string GetPhoneRegularExpression()
		{
			// The pattern string comes from the rule class, so any caller validating phone input
			// should use this value rather than its own copy.
			return this.BREnvironment.GetPhoneRegularExpression();
		}

        public void SendSMS(string fromEmail, System.Guid toContactId, string toMobile, string body)
        {
            // The contact id and the mobile number reach the rule class together; which one the
            // send relies on is decided there.
            this.BREnvironment.SendSMS(fromEmail, toContactId, toMobile, body);
        }

        public string PreviewSms(string body, GarveRo.Core.DataObjects.DOBaseCollection sourceEntities)
		{
            // The body is rendered against the given source entities by the rule class; this layer
            // only passes them along.
            return this.BREnvironment.PreviewSms(body, sourceEntities);
		}

		public string GetSMSSignature(string previewSmsBody)
		{
			return this.BREnvironment.GetSMSSignature(previewSmsBody);
		}

		public int GetSMSCharLimit()
		{
			// Unlike the methods above, the SMS counting calls build a new BRDealerzone from the
			// current session on every call instead of using the cached BREnvironment. No
			// rule-object state carries from one of these calls to the next.
			return new Welvorio.Package.Core.BusinessRules.BRDealerzone(this.CurrentUserSession).GetSMSCharLimit();
		}

		public int GetSMSCharLimit(string smsMessage)
        {
            // The message-text, maximum-total and effective-count variants each create their own
            // BRDealerzone, so calling several in a row creates several rule objects.
            return new Welvorio.Package.Core.BusinessRules.BRDealerzone(this.CurrentUserSession).GetSMSCharLimit(smsMessage);
        }

        public int GetSMSCharLimit(int maxSmsTotal)
		{
            return new Welvorio.Package.Core.BusinessRules.BRDealerzone(this.CurrentUserSession).GetSMSCharLimit(maxSmsTotal);
		}

		public int GetSMSEffectiveCharCount(string smsMessage)
		{
			return new Welvorio.Package.Core.BusinessRules.BRDealerzone(this.CurrentUserSession).GetSMSEffectiveCharCount(smsMessage);
		}

		public int GetTotalSMSMessagesUsed(string smsMessage)
		{
			return new Welvorio.Package.Core.BusinessRules.BRDealerzone(this.CurrentUserSession).GetTotalSMSMessagesUsed(smsMessage);
		}

		public string QualifyFileLocation(string fileLocation)
		{
			// The location string goes to the rule class unchanged; how it is made fully qualified
			// is decided there.
			return this.BREnvironment.QualifyFileLocation(fileLocation);
		}

		public Welvorio.Package.Core.DataObjects.DOLookupExternal CreateCert()
		{
			// CreateCert returns a DOLookupExternal rather than a certificate type. This
			// parameterless form lets BREnvironment choose every certificate setting.
			return this.BREnvironment.CreateCert();
		}

		public Welvorio.Package.Core.DataObjects.DOLookupExternal CreateCert(string distinguishedName, System.DateTime validFrom, System.DateTime validTo, int keyBitLength)
		{
			// The distinguished name, validity window and key length are passed as given. Nothing
			// here checks keyBitLength or that validFrom precedes validTo.
			return this.BREnvironment.CreateCert(distinguishedName, validFrom, validTo, keyBitLength);
		}

		public string GetUserWebviewPath()
		{
			return this.BREnvironment.GetUserWebviewPath();
		}

       

        public string GetDeviceIdForDesktop()
        {
            // The device id is obtained from the rule object on each call; the facade stores
            // nothing.
            return this.BREnvironment.GetDeviceIdForDesktop();
        }

        public bool IsMfaRequiredGlobally()
        {
            // Both global security flags are read through the shared rule object on every call, so
            // a change made below is seen on the next call.
            return this.BREnvironment.IsMfaRequiredGlobally();
        }

        public bool IsRememberDeviceAllowedGlobally()
        {
            return this.BREnvironment.IsRememberDeviceAllowedGlobally();
        }
        #endregion
        #endregion
    }
	#endregion

	#region Licensing
	/// <summary>
	/// Provides licence data through the same pattern as BFEnvironment: one BRLicensing, created
	/// from the session on first use and reused for later calls.
	/// </summary>
	public class BFLicensing : GarveRo.Core.BusinessFacade.BFBase
	{
		#region Constructors
		public BFLicensing(GarveRo.Core.Common.Session.UserSessionContextBase userSession)
			: base(userSession)
		{
		}
		#endregion

		#region Methods
		#region General
		/// <summary>
		/// Null until the BRLicensing property is first read, then shared by every method of this
		/// facade.
		/// </summary>
		private Welvorio.Package.Core.BusinessRules.BRLicensing _brLicensing;

		/// <summary>
		/// Creates BRLicensing on first access from the current session and returns the stored
		/// instance afterwards.
		/// </summary>
		private Welvorio.Package.Core.BusinessRules.BRLicensing BRLicensing
		{
			get
			{
				if (_brLicensing == null)
				{
					_brLicensing = new Welvorio.Package.Core.BusinessRules.BRLicensing(this.CurrentUserSession);
				}
				return _brLicensing;
			}
		}

		public System.DateTime GetLicenceExpiryDate()
		{
			// The expiry date comes straight from BRLicensing, with no adjustment for the current
			// time here.
			return this.BRLicensing.GetLicenceExpiryDate();
		}
		#endregion

		#region Licenses
		public Welvorio.Package.Core.DataObjects.DOLicense SelectLicence()
		{
			return this.BRLicensing.SelectLicence();
		}

		/// <summary>
		/// The warning text here and the wait seconds below take the same vehicle collection. Each
		/// is computed separately by BRLicensing, and this facade does not tie the two together.
		/// </summary>
		public string GetVehicleWarning(GarveRo.Core.DataObjects.DOBaseCollection vehicles)
		{
			return this.BRLicensing.GetVehicleWarning(vehicles);
		}

		public int GetVehicleWaitSeconds(GarveRo.Core.DataObjects.DOBaseCollection vehicles)
		{
			return this.BRLicensing.GetVehicleWaitSeconds(vehicles);
		}
		#endregion
		#endregion
	}
	#endregion

	#region Upgrade
	/// <summary>
	/// Provides upgrade checks and execution through the same pattern: one BRUpgrade, created from
	/// the session on first use and reused for later calls.
	/// </summary>
	public class BFUpgrade : GarveRo.Core.BusinessFacade.BFBase
	{
		#region Constructors
		public BFUpgrade(GarveRo.Core.Common.Session.UserSessionContextBase userSession)
			: base(userSession)
		{
		}
		#endregion

		#region Methods
		#region General
		private Welvorio.Package.Core.BusinessRules.BRUpgrade _brUpgrade;

		/// <summary>
		/// Creates BRUpgrade on first access from the current session and returns the stored
		/// instance afterwards.
		/// </summary>
		private Welvorio.Package.Core.BusinessRules.BRUpgrade BRUpgrade
		{
			get
			{
				if (_brUpgrade == null)
				{
                    _brUpgrade = new Welvorio.Package.Core.BusinessRules.BRUpgrade(this.CurrentUserSession);
				}
				return _brUpgrade;
			}
		}
		#endregion

		/// <summary>
		/// Supplies useCache as true by calling the overload below. This differs from the
		/// parameterless config methods in BFEnvironment, which leave the default to the rule
		/// class.
		/// </summary>
		public bool IsUpgradeRequired()
		{
			return this.IsUpgradeRequired(true);
		}

		public bool IsUpgradeRequired(bool useCache)
		{
			// useCache is forwarded as given; what the cache holds is decided in BRUpgrade.
			return this.BRUpgrade.IsUpgradeRequired(useCache);
		}

        public void DoUpgrade(Welvorio.Package.Core.DataObjects.DOProgressMetaData progressMetaData, Welvorio.Utilities.Common.Events.ProgressEventHandler progressEventHandler)
        {
            // The progress metadata and handler are passed through untouched, so all progress
            // reporting during the upgrade comes from BRUpgrade.
            this.BRUpgrade.DoUpgrade(progressMetaData, progressEventHandler);
        }

        public void UpdateProcedures()
        {
            // Takes no arguments and returns nothing, so any failure surfaces only as an exception
            // from BRUpgrade.
            this.BRUpgrade.UpdateProcedures();
        }
		#endregion
	}
	#endregion
}
