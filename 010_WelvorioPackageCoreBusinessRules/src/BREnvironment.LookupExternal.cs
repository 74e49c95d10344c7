/*
 * Business rules on the environment class cover four areas: currency and tax conversion, tax
 * amounts and the tax rates derived back from them, navigation views, and lookup externals. A
 * navigation view is either loaded from a stored record and run as a query, or built from a
 * semicolon-delimited definition. Lookup-external reads go through the cache helpers
 * (GetLookupExternalCache, FilterLookupExternalCache), and the name search can create an entry and
 * map its name onto an internal enumeration code. Every write goes through Dbe inside a
 * transaction and then calls InvalidateLookupExternalCache, so later cached reads see the change.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Welvorio.Package;
using Welvorio.Package.Core.DataObjects;
using GarveRo.Core.BusinessRules;
using GarveRo.Core.DataObjects;
using System.Drawing;
using System.Reflection;

namespace Welvorio.Package.Core.BusinessRules
{
	public partial class BREnvironment : BRBase
	{
        #region Currency Methods

        /// <summary>
        /// Returns the converted amounts of any currency with or without tax.
        /// </summary>
        /// <param name="sourceCurrency"></param>
        /// <param name="sourceTaxStatusEnum"></param>
        /// <param name="sourceAmount"></param>
        /// <param name="sourceTaxAmount"></param>
        /// <param name="targetCurrency"></param>
        /// <param name="targetTaxStatusEnum"></param>
        /// <param name="targetAmount"></param>
        /// <param name="targetTaxAmount"></param>
        public void CalculateCurrencyTax(
            DOCurrency sourceCurrency, 
            TaxStatusEnum sourceTaxStatusEnum,
            decimal sourceAmount,
            decimal sourceTaxAmount,
            DOCurrency targetCurrency,
            TaxStatusEnum targetTaxStatusEnum,
            out decimal targetAmount,
            out decimal targetTaxAmount)
        {
            // The working values start as the inputs, so when both currency ids and both tax
            // statuses match, the outputs equal the inputs unchanged.
            decimal convertedAmount = sourceAmount;
            decimal convertedTaxAmount = sourceTaxAmount;

            //--convert the currency
            if (sourceCurrency.Id != targetCurrency.Id)
            {
                // The rate is the source rate over the target rate, and both amounts are divided
                // by it. Example: source ExchangeRate 2 and target 1 give rate 2, so amount 100
                // becomes 50 and tax 10 becomes 5.
                decimal rate = sourceCurrency.ExchangeRate / targetCurrency.ExchangeRate;
                // A rate that is zero or negative gives zero amounts instead of a division.
                convertedAmount = rate > 0 ? convertedAmount / rate : 0;
                convertedTaxAmount = rate > 0 ? convertedTaxAmount / rate : 0;
            }

            //--convert the tax status 
            if (sourceTaxStatusEnum != targetTaxStatusEnum)
            {
                // Tax is first removed for source statuses IncludingTax, IncludingTaxIn and
                // TaxExempt, then added back for target statuses in the same group. TaxExempt is
                // handled the same way as the including statuses in both switches. The tax amount
                // itself is never changed here, only the main amount. Example: IncludingTax 110
                // with tax 10 going to ExcludingTax gives 110 - 10 = 100, and the second switch
                // has no case for ExcludingTax, so the result stays 100.
                switch (sourceTaxStatusEnum)
                {
                    case TaxStatusEnum.IncludingTax:
                    case TaxStatusEnum.IncludingTaxIn:
                        convertedAmount = convertedAmount - convertedTaxAmount;
                        break;

                    case TaxStatusEnum.TaxExempt:
                        convertedAmount = convertedAmount - convertedTaxAmount;
                        break;
                }
                // Example: ExcludingTax 100 with tax 10 going to IncludingTax gives 100 + 10 =
                // 110. Any status not named here leaves the amount as the first switch left it.
                switch (targetTaxStatusEnum)
                {
                    case TaxStatusEnum.IncludingTax:
                    case TaxStatusEnum.IncludingTaxIn:
                        convertedAmount = convertedAmount + convertedTaxAmount;
                        break;

                    case TaxStatusEnum.TaxExempt:
                        convertedAmount = convertedAmount + convertedTaxAmount;
                        break;
                }
            }

            // Both out values are assigned on every path, after both conversions.
            targetAmount = convertedAmount;
            targetTaxAmount = convertedTaxAmount;
        }

        #endregion

		#region Tax Methods

		/// <summary>
		/// Calculates the actual tax value based on the tax status required and returns a rounded value
		/// </summary>
        /// <param name="taxStatusEnum"></param>
        /// <param name="amount"></param>
		/// <param name="taxRate"></param>
		/// <param name="taxOverrideAmount"></param>
		public decimal CalculateTax(TaxStatusEnum taxStatusEnum, decimal amount, decimal taxRate, decimal taxOverrideAmount)
		{
			//--default to two decimal places
			return CalculateTax(taxStatusEnum,amount,taxRate,taxOverrideAmount,2);
		}

		/// <summary>
		/// Calculates the actual tax value based on the tax status required and returns a rounded value
		/// </summary>
        /// <param name="taxStatusEnum"></param>
        /// <param name="amount"></param>
		/// <param name="taxRate"></param>
		/// <param name="taxOverrideAmount"></param>
		/// <param name="roundingDecimalPlaces"></param>
		public decimal CalculateTax(TaxStatusEnum taxStatusEnum, decimal amount, decimal taxRate, decimal taxOverrideAmount, int roundingDecimalPlaces)
		{
			// Any status not handled below leaves tax at zero before rounding.
			decimal tax = 0;
			
			if(taxStatusEnum == TaxStatusEnum.IncludingTax)
			{
				// The rate arrives as a percentage, so 15 becomes 0.15.
				decimal taxRateWorking = taxRate /100;
				if(taxRateWorking == 0)
				{
					tax = 0;
				}
				else
				{
					// This extracts the tax contained in a gross amount: amount / (1 + 1/r) equals
					// amount * r / (1 + r). Example: 115 at 15% gives 115 / (1 + 6.6667) = 15.00.
					// The zero check above avoids dividing by a zero rate.
					tax = amount / (1m + (1m / taxRateWorking));
				}
			}
			else if(taxStatusEnum == TaxStatusEnum.ExcludingTax)
			{
				decimal taxRateWorking = taxRate /100;
				// Net amount times rate: 100 at 15% gives 15.00.
				tax = amount * taxRateWorking;
			}
			else if(taxStatusEnum == TaxStatusEnum.TaxExempt)
			{
				// For TaxExempt the whole amount is returned as the tax value.
				tax = amount;
			}
			else if(taxStatusEnum == TaxStatusEnum.IncludingTaxIn)
			{
				// The "In" statuses ignore amount and rate and take the override amount as given.
				tax = taxOverrideAmount;
			}
			else if(taxStatusEnum == TaxStatusEnum.ExcludingTaxIn)
			{
				tax = taxOverrideAmount;
			}
			else
			{
				tax = 0;
			}

			// Decimal.Round without a MidpointRounding argument uses round-half-to-even, so 2.345
			// becomes 2.34 and 2.355 becomes 2.36 at two places.
			return Decimal.Round(tax,roundingDecimalPlaces);
		}

		/// <summary>
		/// Calculates the actual tax rate based on the amount and tax amount
		/// </summary>
        /// <param name="taxStatusEnum"></param>
        /// <param name="amount"></param>
		/// <param name="taxAmount"></param>
		public decimal CalculateTaxRate(TaxStatusEnum taxStatusEnum, decimal amount, decimal taxAmount)
		{
			// Statuses other than IncludingTax and ExcludingTax keep a rate of zero, but still go
			// through the configured-rate comparison below.
			decimal taxRate = 0;
			
			if(taxStatusEnum == TaxStatusEnum.IncludingTax)
			{
				// Gross minus tax gives the net amount. Example: 115 with tax 15 gives net 100, so
				// the rate is 15 / 100 * 100 = 15. A zero net returns 0 instead of dividing.
				decimal subtotal = amount - taxAmount;
				if(subtotal == 0)
				{
					taxRate = 0;
				}
				else
				{
					taxRate = (taxAmount / subtotal)*100;
				}
			}
			else if(taxStatusEnum == TaxStatusEnum.ExcludingTax)
			{
				if(amount == 0)
				{
					taxRate = 0;
				}
				else
				{
					// Here the amount is already net. Example: 100 with tax 15 gives 15.
					taxRate = (taxAmount / amount)*100;
				}
			}

			// A computed rate that rounds to the whole-number base or previous configured rate is
			// snapped to the configured value exactly. Example: tax rounded to cents might give
			// 14.98, which rounds to 15 and returns a BaseTaxRate of 15. The base rate is compared
			// first.
			DOConfigGeneral configGeneral = this.SelectConfigGeneral();
			if(Decimal.Round(taxRate)==configGeneral.BaseTaxRate)
			{
				return configGeneral.BaseTaxRate;
			}
			else if(Decimal.Round(taxRate)==configGeneral.PrevTaxRate)
			{
				return configGeneral.PrevTaxRate;
			}
			else
			{
				// Rates that match neither configured value are returned to two places.
				return Decimal.Round(taxRate,2);
			}
		}
		#endregion

		#region Navigation View Methods

		/// <summary>
		/// Selects a navigation view by id
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public DONavigationView SelectNavigationView(Guid id)
		{
			// The stored record is fetched by id and cast to a navigation view.
			DONavigationView navigationView = (DONavigationView)this.Dbe.SelectById(typeof(DONavigationView),id);

			return navigationView;
		}

		/// <summary>
		/// Selects all navigation views 
		/// </summary>
		/// <returns></returns>
		public DOBaseCollection SelectNavigationViews()
		{
			// The filter is passed as literal condition text, so rows whose ClassCode is 'CT' are
			// left out.
			return this.Dbe.SelectWhere(typeof(DONavigationView),"ClassCode != 'CT'");
		}

		/// <summary>
		/// Creates a collection of records dependant on the navigation view query and parameters
		/// </summary>
		/// <param name="id"></param>
		/// <param name="parameters"></param>
		/// <returns></returns>
		public DataSet BuildNavigationView(Guid id, string parameters)
		{
			//--get the view definition
			DONavigationView navigationView = (DONavigationView)this.Dbe.SelectById(typeof(DONavigationView),id);
			
			// An unknown id returns null rather than an empty DataSet, so callers must check the
			// result.
			if(navigationView == null)
			{
				return null;
			}
			
			if(parameters != null && parameters.Length > 0)
			{
				// The parameters are split on commas and fill the {0}, {1}... placeholders of the
				// stored query in order. Example: "A,B" puts A in {0} and B in {1}. The query must
				// not reference more placeholders than values supplied, or String.Format throws
				// FormatException. The substituted text is written back onto the loaded object's
				// Query. With null or empty parameters, the stored query runs unchanged.
				navigationView.Query = String.Format(navigationView.Query,parameters.Split(','));
			}
			// The final query text is executed as it stands.
			DataSet data = this.Dbe.ExecuteDataSet(navigationView.Query);

			return data;
		}
		
		/// <summary>
		/// Builds a view definition based on the source and target
		/// </summary>
		/// <param name="viewDefinitionSource"></param>
		/// <param name="target"></param>
		/// <param name="parameters"></param>
		/// <returns></returns>
		public DONavigationView BuildNavigationDefinition(ViewDefinitionSource viewDefinitionSource, string target, string parameters)
		{
			// The Database and Constant sources match neither branch below, so they return null.
			DONavigationView navigationView = null;
			if(viewDefinitionSource == ViewDefinitionSource.NavigationViewRecord)
			{
				//--navigation view definition, based on code and stored record
				Guid viewDefinitionId = new Guid(target);
				// Here target must be GUID text; new Guid throws FormatException otherwise. Key is
				// set to the target text only when a record was found.
				navigationView = this.SelectNavigationView(viewDefinitionId);
				if(navigationView != null)
				{
					navigationView.Key = target;
				}
			}
			else if(viewDefinitionSource != ViewDefinitionSource.Database && viewDefinitionSource != ViewDefinitionSource.Constant)
			{
				// The other sources name layouts that program code defines: the class-code form itself,
				// or a layout that ViewDefinitions holds under the name (a list whose name is hidden, under its source).
				if(target == null || target.IndexOf(';') < 0)
				{
					// Text without ';' is treated as a name. It is looked up first under itself,
					// then under the source enum's name. When both lookups find nothing, the
					// method returns null rather than parsing.
					target = Welvorio.Utilities.Common.Constants.ViewDefinitions.Find(target) ?? Welvorio.Utilities.Common.Constants.ViewDefinitions.Find(viewDefinitionSource.ToString());
					if(target == null)
					{
						return null;
					}
				}
				//--class methods on target ';' delimited
				String[] classCode = target.Split(';');
				
				// Segment layout: 0 is the target object enum name, 1 the id, 2 the sequence, 3
				// the active field, 4 the context enum name, 5 the column names, 6 the column
				// captions, and the optional 7 and 8 are the editable and grouped editable
				// columns. Fewer than seven segments throws IndexOutOfRangeException. An unknown
				// name in segment 0 or 4 makes Enum.Parse throw ArgumentException.
				navigationView = new DONavigationView();
				// When a name was looked up, Key holds the resolved definition text, not the name
				// that was passed in.
				navigationView.Key = target;
				navigationView.TargetObject = (NavigationContainerTargetObject)Enum.Parse(typeof(NavigationContainerTargetObject),classCode[0]);
				navigationView.TargetObjectId = classCode[1];
				navigationView.TargetObjectSequence = classCode[2];
				navigationView.TargetObjectActive = classCode[3];				
				navigationView.TargetObjectContext = (NavigationContainerTargetObjectContext)Enum.Parse(typeof(NavigationContainerTargetObjectContext),classCode[4]);
				navigationView.ColumnNames = classCode[5];
				// Names and captions are split without removing empty entries, so position i of
				// one pairs with position i of the other. An empty segment gives a one-element
				// array holding an empty string.
				navigationView.ColumnNamesArray = classCode[5].Split(new char[] {','});
				navigationView.ColumnCaptions = classCode[6];
				navigationView.ColumnCaptionsArray = classCode[6].Split(new char[] {','});
				if(classCode.Length > 7)
				{
					// The editable lists drop empty entries, so an empty segment or a trailing
					// comma adds no blank column name.
					navigationView.ColumnNamesArrayEditable = classCode[7].Split(new char[]{','}, System.StringSplitOptions.RemoveEmptyEntries);
				}
				if(classCode.Length > 8)
				{
					navigationView.ColumnNamesArrayEditableGrouped = classCode[8].Split(new char[]{','}, System.StringSplitOptions.RemoveEmptyEntries);
				}
			}
			return navigationView;
		}		

		#endregion
	
		#region Lookup External Methods

		/// <summary>
		/// Creates an instance of a lookup external
		/// </summary>
		/// <param name="vehicleClass"></param>
		/// <param name="collection"></param>
		public DOLookupExternal CreateLookupExternal(VehicleClass vehicleClass, LookupExternalCollection collection)
		{
			// Only an in-memory object is built; nothing is stored until SaveLookupExternal or
			// SaveLookupExternalCollection is called.
			DOLookupExternal lookupExternal = new DOLookupExternal();
			lookupExternal.VehicleClass = vehicleClass;
			lookupExternal.Collection = collection;
			return lookupExternal;
		}
		
		/// <summary>
		/// Evaluates current user rights to determine if this collection can be viewed
		/// </summary>
		/// <param name="collection"></param>
		public bool HasExternalLookupRights(LookupExternalCollection collection)
		{
			// Each collection maps to the security right needed to edit it. The cases are grouped
			// so that every collection in a group shares one check.
			switch(collection)
			{
				case LookupExternalCollection.Branding:
				case LookupExternalCollection.BrandingAttribute:
				case LookupExternalCollection.BrandingPrice:
				{
					// The branding collections need the sale classification write right.
					return this.Company.HasSecurityRight(SecurityRight.MarketMakeInventorySaleClassificationWrite);	
				}
				case LookupExternalCollection.ColourMatt:
				case LookupExternalCollection.ColourMetallic:
				case LookupExternalCollection.ColourTrimandTexureMaterial:
				case LookupExternalCollection.ColourTrimandTexure:
				case LookupExternalCollection.ClassificationMakeGroup:
				case LookupExternalCollection.ClassificationMake:
				case LookupExternalCollection.ClassificationModel:
				case LookupExternalCollection.ClassificationSeriesGroup:
				case LookupExternalCollection.ClassificationSeriesGroupType:
				case LookupExternalCollection.ClassificationSeries:
				case LookupExternalCollection.ClassificationSeriesType:
				case LookupExternalCollection.ClassificationSeriesTrim:
				case LookupExternalCollection.ClassificationSeriesTrimType:
				case LookupExternalCollection.ClassificationSeriesVariant:
				case LookupExternalCollection.ClassificationSeriesVariantType:
				case LookupExternalCollection.ClassificationBuildConfiguration:
				case LookupExternalCollection.ClassificationBuildSpecification:
				case LookupExternalCollection.ClassificationBuildOption:
				case LookupExternalCollection.ClassificationSeriesTransmission:
				case LookupExternalCollection.ClassificationSeriesTransmissionType:
					{
							// The colour and classification detail collections need the
							// classification equipment write right.
							return this.Company.HasSecurityRight(SecurityRight.MarketMakeInventorySaleClassificationEquipmentWrite);	
					}
				case LookupExternalCollection.AccountGroup:
				case LookupExternalCollection.AccountAll:
				case LookupExternalCollection.ContactPersonGroup:
				case LookupExternalCollection.ContactPersonAll:
				case LookupExternalCollection.ContactBusinessGroup:
				case LookupExternalCollection.ContactBusinessAll:
				case LookupExternalCollection.InventoryGroup:
				case LookupExternalCollection.InventoryAll:
				case LookupExternalCollection.Location:
				case LookupExternalCollection.Salesperson:
				case LookupExternalCollection.OrganisationCategory:
				case LookupExternalCollection.OrganisationIndustry:
				case LookupExternalCollection.OrganisationCompliance:
				{
					// The account, contact, inventory, location, salesperson and organisation
					// collections need the lookup write right.
					return this.Company.HasSecurityRight(SecurityRight.EnvironmentLookupWrite);
				}
				case LookupExternalCollection.EnvironmentDesktopIcon:
				case LookupExternalCollection.PlatformAccountReportFooter:
				case LookupExternalCollection.EnvironmentSubject:
				case LookupExternalCollection.EnvironmentContactTopic:
                case LookupExternalCollection.ConnectivityCountry:
                case LookupExternalCollection.InventorySaleMake:
                case LookupExternalCollection.InventorySaleModel:
                case LookupExternalCollection.VideoImageCategory:
				case LookupExternalCollection.EnvironmentTheme:
				{
					// These collections are allowed whatever the user's rights.
					return true;
				}
				case LookupExternalCollection.Classification:
				{
					// The Classification collection is allowed only for an internal support login.
					return this.Company.IsInternalSupportLogin();
				}
                case LookupExternalCollection.EnvironmentCountry:
				case LookupExternalCollection.EnvironmentState:
				case LookupExternalCollection.VehicleTransmission:
				case LookupExternalCollection.EnvironmentPostage:
				case LookupExternalCollection.EnvironmentTaxGroup:
				case LookupExternalCollection.EnvironmentBankAccount:
				case LookupExternalCollection.EnvironmentCountryExtend:
				case LookupExternalCollection.ContactPersonEquipment:
				case LookupExternalCollection.EnvironmentExportDetailCompany:
				case LookupExternalCollection.EnvironmentExportDetailAcceptance:
				case LookupExternalCollection.EnvironmentExportDetailDeclaration:
				case LookupExternalCollection.EnvironmentExportDetailOther:
				case LookupExternalCollection.EnvironmentPageOrientation:
				default:
				{
					// The collections listed here are denied just as the default denies any
					// collection not named above.
					return false;
				}
			}
		}

		/// <summary>
		/// Creates an instance of a lookup external
		/// </summary>
		/// <param name="vehicleClass"></param>
		/// <param name="collection"></param>
		/// <param name="parent"></param>
		public DOLookupExternal CreateLookupExternal(VehicleClass vehicleClass, LookupExternalCollection collection, DOLookupExternal parent)
		{
			// parent.Id is read directly, so a null parent throws NullReferenceException. The
			// child records the parent's id and keeps the parent itself in Tree.
			DOLookupExternal lookupExternal = this.CreateLookupExternal(vehicleClass,collection);
			lookupExternal.ParentId = parent.Id;
			lookupExternal.Tree = parent;
			
			return lookupExternal;
		}
		
		/// <summary>
		/// Selects a lookup external admin
		/// </summary>
		/// <param name="vehicleClass"></param>
		/// <param name="collection"></param>
		public DOBaseCollection SelectLookupExternalCollectionAdmin(VehicleClass vehicleClass, LookupExternalCollection collection)
		{
			// The admin view passes includeAll as true, which skips the GetActiveItems step, so
			// the id array it passes has no effect. It passes includeNone as false, which removes
			// the Guid.Empty item.
			return this.SelectLookupExternalCollection(vehicleClass,collection,new Guid[]{Guid.Empty},true,false);
		}

		/// <summary>
		/// Selects a lookup external
		/// </summary>
		/// <param name="vehicleClass"></param>
		/// <param name="collection"></param>
		/// <param name="includeId"></param>
		/// <param name="includeNone"></param>
		public DOBaseCollection SelectLookupExternalCollection(VehicleClass vehicleClass, LookupExternalCollection collection, Guid includeId, bool includeNone)
		{
			// A single id is wrapped in a one-element array for the shared private overload.
			return this.SelectLookupExternalCollection(vehicleClass,collection,new Guid[]{includeId},false,includeNone);
		}

		/// <summary>
		/// Selects a lookup external
		/// </summary>
		/// <param name="vehicleClass"></param>
		/// <param name="collection"></param>
		/// <param name="includeIds"></param>
		/// <param name="includeNone"></param>
		public DOBaseCollection SelectLookupExternalCollection(VehicleClass vehicleClass, LookupExternalCollection collection, Guid[] includeIds, bool includeNone)
		{
			return this.SelectLookupExternalCollection(vehicleClass,collection,includeIds,false,includeNone);
		}

		/// <summary>
		/// Selects the generic lookup external
		/// </summary>
		/// <param name="vehicleClass"></param>
		/// <param name="collection"></param>
		/// <param name="includeIds"></param>
		/// <param name="includeAll"></param>
		/// <param name="includeNone"></param>
		private DOBaseCollection SelectLookupExternalCollection(VehicleClass vehicleClass, LookupExternalCollection collection, Guid[] includeIds, bool includeAll, bool includeNone)
		{
			// A collection whose numeric value equals any member of
			// LookupExternalCollectionClassGeneric is selected with VehicleClass.None, whatever
			// vehicle class the caller passed. The cast means the match is by value, not by name.
			foreach(LookupExternalCollectionClassGeneric genericCollection in Enum.GetValues(typeof(LookupExternalCollectionClassGeneric)))
			{
				if(collection == (LookupExternalCollection)genericCollection)
				{
					vehicleClass = VehicleClass.None;
				}
			}					

			// Items come from the cache filtered by vehicle class and collection. The lines below
			// then optionally remove the Guid.Empty item and apply GetActiveItems.
			DOBaseCollection lookupExternalCollection = this.FilterLookupExternalCache(vehicleClass,collection);
			if(!includeNone)
			{
				//--remove this no selection item
				lookupExternalCollection.Remove(Guid.Empty);
			}
			if(!includeAll)
			{
				// When includeAll is false, the result is whatever GetActiveItems returns for the
				// given ids. The admin overload is the only caller shown that skips this step.
				lookupExternalCollection = lookupExternalCollection.GetActiveItems(includeIds);
			}

			return lookupExternalCollection;
		}

		/// <summary>
		/// Selects a lookup external by id
		/// </summary>
		/// <param name="id"></param>
		public DOLookupExternal SelectLookupExternal(Guid id)
		{
			// Single lookups read the cache through GetLookupExternalCache(false). The result can
			// be null, as SelectLookupExternalCaption checks.
			return (DOLookupExternal)this.GetLookupExternalCache(false).Get(id);
		}

		/// <summary>
		/// Selects lookup externals by id array
		/// </summary>
		/// <param name="ids"></param>
		public DOBaseCollection SelectLookupExternal(Guid[] ids)
		{
			DOBaseCollection lookupExternals = new DOBaseCollection();
			foreach(Guid id in ids)
			{
				// Get is called once per id in array order, so an empty array gives an empty
				// collection.
				lookupExternals.Add(this.GetLookupExternalCache(false).Get(id));
			}

			return lookupExternals;
		}
		
		/// <summary>
		/// Selects the lookup internal name for the internal value stored in the lookup external code column
		/// </summary>
		/// <param name="id"></param>
		public string SelectLookupExternalCaption(Guid id)
		{
			// An id that is not found gives an empty string instead of null.
			DOLookupExternal lookupExternal = SelectLookupExternal(id);
			if(lookupExternal == null)
			{
				return String.Empty;
			}
			else
			{
				return lookupExternal.Caption;
			}
		}

		/// <summary>
		/// Selects the lookup internal name for the internal value stored in the lookup external code column
		/// </summary>
		/// <param name="id"></param>
		public int SelectLookupExternalEnum(Guid id)
		{
			DOLookupExternal lookupExternal = SelectLookupExternal(id);
			int enumValue = 0;
			if(lookupExternal != null)
			{
				// The Code text is parsed as an integer. Int32.TryParse leaves 0 when parsing
				// fails, so "12" gives 12 and "abc" gives 0, just as a missing lookup does.
				Int32.TryParse(lookupExternal.Code, out enumValue);
			}
			return enumValue;
		}

		
		/// <summary>
		/// Selects the lookup internal name for the internal value stored in the lookup external code column
		/// </summary>
		/// <param name="id"></param>
		/// <param name="lookupInternalCollection"></param>
		public string SelectLookupExternalInternalCaption(Guid id, LookupInternalCollection lookupInternalCollection)
		{
			// The chain runs from id to Code, then to an integer, then to an internal lookup, then
			// to its Name. It returns an empty string when the internal lookup is not found.
			int enumInt = this.SelectLookupExternalEnum(id);
			DOLookupInternal lookupInternal = this.SelectLookupInternal(lookupInternalCollection,enumInt);
			string enumCaption = String.Empty;
			if(lookupInternal != null)
			{
				enumCaption = lookupInternal.Name;
			}

			return enumCaption;
		}

		/// <summary>
		/// Selects a formatted lookup external
		/// </summary>
		/// <param name="vehicleClass"></param>
		/// <param name="collection"></param>
		/// <param name="value"></param>
		public DOLookupExternal SelectLookupExternal(VehicleClass vehicleClass, LookupExternalCollection collection, String value)
		{
			// This overload only searches: nothing is created or saved, there is no parent, and it
			// returns null when nothing matches.
			return this.SelectLookupExternal(vehicleClass,collection,value,false,false,null);
		}

		
		/// <summary>
		/// Selects a formatted lookup external
		/// </summary>
		/// <param name="vehicleClass"></param>
		/// <param name="collection"></param>
		/// <param name="value"></param>
		/// <param name="create"></param>
		/// <param name="save"></param>
		/// <param name="parent"></param>
		public DOLookupExternal SelectLookupExternal(VehicleClass vehicleClass, LookupExternalCollection collection, String value, bool create, bool save, DOLookupExternal parent = null)
		{
			//--formatted lookup external
			DOBaseCollection lookupExternalCollection = this.SelectLookupExternalCollection(vehicleClass,collection,Guid.Empty,true);
			
			// Only ClassificationBuildConfiguration also matches a value against the internal
			// lookup names behind the numeric codes.
			LookupInternalCollection lookupInternalCollection = LookupInternalCollection.None;
			if(collection == LookupExternalCollection.ClassificationBuildConfiguration)
			{
				lookupInternalCollection = LookupInternalCollection.ClassificationSeriesBuildConfiguration;
			}

			// Candidates must have a ParentId equal to the parent's id, or equal to Guid.Empty
			// when no parent is given, so the same name under a different parent does not match.
			Guid parentId = (parent != null ? parent.Id : Guid.Empty);

			// The candidates come from the four-argument selection with includeNone true, so they
			// have passed through the GetActiveItems step.
			foreach(DOLookupExternal lookupExternal in lookupExternalCollection)
			{
				if(lookupExternal.ParentId == parentId)
				{
					// CRLF pairs become spaces and both sides are trimmed before a
					// case-insensitive invariant comparison, so "Sport\r\nPack " matches "sport
					// pack". A null value throws NullReferenceException.
					if(lookupExternal.Name.Replace("\r\n"," ").Trim().Equals(value.Replace("\r\n"," ").Trim(),StringComparison.InvariantCultureIgnoreCase))
					{
						return lookupExternal;
					}
					else if(lookupInternalCollection != LookupInternalCollection.None && lookupExternal.Code.Length > 0)
					{
						int enumInt = 0;
						Int32.TryParse(lookupExternal.Code, out enumInt);
						// Only positive codes are compared against internal names, so a code of
						// "0" or non-numeric text never matches this way.
						if(enumInt > 0)
						{
							DOLookupInternal lookupInternal = this.SelectLookupInternal(lookupInternalCollection, enumInt);
							if(lookupInternal != null && lookupInternal.Name.Replace("\r\n"," ").Trim().Equals(value.Replace("\r\n"," ").Trim(),StringComparison.InvariantCultureIgnoreCase))
							{
								return lookupExternal;
							}
						}
					}
				}
			}
			// With create false, a search that finds nothing returns null.
			if(create == true)
			{
				DOLookupExternal lookupExternal = this.CreateLookupExternal(vehicleClass,collection);
				lookupExternal.ParentId = parentId;

				// Name, Reference and Code all start as the trimmed value, with CRLF left in
				// place. Code is replaced below only when an internal lookup is found for the
				// collections handled there.
				lookupExternal.Name = value.Trim();
				lookupExternal.Reference = lookupExternal.Name;
				lookupExternal.Code = lookupExternal.Name;
                if (collection == LookupExternalCollection.ClassificationBuildConfiguration)
                {
                    //--compare code to external enum values
                    DOBaseCollection lookupInternals = this.SelectLookupInternalCollection(LookupInternalCollection.ClassificationSeriesBuildConfiguration, Guid.Empty, false);
                    // The name is first compared, case-sensitively, with each internal Member's
                    // text. Only when none equals it are the keywords below scanned in order. The
                    // first keyword found wins, so a name containing both the HP and KW tokens
                    // maps to horsepower.
                    DOLookupInternal lookupInternal = lookupInternals.GetFirstItem<DOLookupInternal>(delegate (DOLookupInternal item) { return lookupExternal.Name.ToString() == item.Member.ToString(); });
                    if (lookupInternal == null)
                    {
                        // The HP and HorsePower tokens are matched anywhere in the name, ignoring
                        // case.
                        if (lookupExternal.Name.IndexOf(ItemTypeC.HP, StringComparison.InvariantCultureIgnoreCase) >= 0 || lookupExternal.Name.IndexOf(ItemTypeC.HorsePower, StringComparison.InvariantCultureIgnoreCase) >= 0)
                        {
                            lookupInternal = this.SelectLookupInternal(LookupInternalCollection.ClassificationSeriesBuildConfiguration, (int)SeriesBuildConfiguration.HorseePower);
                        }
                        else if (lookupExternal.Name.IndexOf(ItemTypeC.KW, StringComparison.InvariantCultureIgnoreCase) >= 0)
                        {
                            lookupInternal = this.SelectLookupInternal(LookupInternalCollection.ClassificationSeriesBuildConfiguration, (int)SeriesBuildConfiguration.KiloWatt);
                        }
                        else if (lookupExternal.Name.IndexOf(ItemTypeC.PS, StringComparison.InvariantCultureIgnoreCase) >= 0)
                        {
                            lookupInternal = this.SelectLookupInternal(LookupInternalCollection.ClassificationSeriesBuildConfiguration, (int)SeriesBuildConfiguration.PicturdeMoteur);
                        }
                        else if (lookupExternal.Name.IndexOf(ItemTypeC.CC, StringComparison.InvariantCultureIgnoreCase) >= 0)
                        {
                            lookupInternal = this.SelectLookupInternal(LookupInternalCollection.ClassificationSeriesBuildConfiguration, (int)SeriesBuildConfiguration.CC);
                        }
                        else if (lookupExternal.Name.IndexOf(ItemTypeC.CID, StringComparison.InvariantCultureIgnoreCase) >= 0 || lookupExternal.Name.IndexOf(ItemTypeC.CI, StringComparison.InvariantCultureIgnoreCase) >= 0)
                        {
                            lookupInternal = this.SelectLookupInternal(LookupInternalCollection.ClassificationSeriesBuildConfiguration, (int)SeriesBuildConfiguration.CI);
                        }
                    }
                    if (lookupInternal != null)
                    {
                        // Code becomes the internal Member text. When nothing matched, Code stays
                        // equal to the name.
                        lookupExternal.Code = lookupInternal.Member.ToString();
                    }
                }
                else if (collection == LookupExternalCollection.ClassificationSeriesTransmission)
                {
                    //--compare code to external enum values
                    DOBaseCollection lookupInternals = this.SelectLookupInternalCollection(LookupInternalCollection.ClassificationSeriesTransmission, Guid.Empty, false);
                    DOLookupInternal lookupInternal = lookupInternals.GetFirstItem<DOLookupInternal>(delegate (DOLookupInternal item) { return lookupExternal.Name.ToString() == item.Member.ToString(); });
                    if (lookupInternal == null)
                    {
                        // Transmission names are matched by prefix, not substring, so a token in
                        // the middle of a name is ignored.
                        if (lookupExternal.Name.StartsWith(ItemTypeC.Automatic, StringComparison.InvariantCultureIgnoreCase))
                        {
                            lookupInternal = this.SelectLookupInternal(LookupInternalCollection.ClassificationSeriesTransmission, (int)SeriesTransmissionType.Automatic);
                        }
                        else if (lookupExternal.Name.StartsWith(ItemTypeC.Manual, StringComparison.InvariantCultureIgnoreCase))
                        {
                            lookupInternal = this.SelectLookupInternal(LookupInternalCollection.ClassificationSeriesTransmission, (int)SeriesTransmissionType.Manual);
                        }
                        else if (lookupExternal.Name.StartsWith(ItemTypeC.Triptronic, StringComparison.InvariantCultureIgnoreCase))
                        {
                            lookupInternal = this.SelectLookupInternal(LookupInternalCollection.ClassificationSeriesTransmission, (int)SeriesTransmissionType.Triptronic);
                        }
                        else if (lookupExternal.Name.StartsWith(ItemTypeC.TiptronicS, StringComparison.InvariantCultureIgnoreCase))
                        {
                            // TiptronicS is tested before Tiptronic, so a name that starts with
                            // both takes the TiptronicS value.
                            lookupInternal = this.SelectLookupInternal(LookupInternalCollection.ClassificationSeriesTransmission, (int)SeriesTransmissionType.TiptronicS);
                        }
                        else if (lookupExternal.Name.StartsWith(ItemTypeC.Tiptronic, StringComparison.InvariantCultureIgnoreCase))
                        {
                            // A plain Tiptronic prefix is given the Automatic value.
                            lookupInternal = this.SelectLookupInternal(LookupInternalCollection.ClassificationSeriesTransmission, (int)SeriesTransmissionType.Automatic);
                        }
                    }

                    if (lookupInternal != null)
                    {
                        lookupExternal.Code = lookupInternal.Member.ToString();
                    }
                }
                else if (collection == LookupExternalCollection.ColourTrimandTexureMaterial)
                {
                    //--compare code to external enum values
                    DOBaseCollection lookupInternals = this.SelectLookupInternalCollection(LookupInternalCollection.ColourTrimandTexureMaterial, Guid.Empty, false);
                    DOLookupInternal lookupInternal = lookupInternals.GetFirstItem<DOLookupInternal>(delegate (DOLookupInternal item) { return lookupExternal.Name.ToString() == item.Member.ToString(); });
                    if (lookupInternal == null)
                    {
                        // Material keywords are tested as substrings in the order Cloth, Leather,
                        // Vinyl, and the first found wins.
                        if (lookupExternal.Name.IndexOf(ItemTypeC.Cloth, StringComparison.InvariantCultureIgnoreCase) >= 0)
                        {
                            lookupInternal = this.SelectLookupInternal(LookupInternalCollection.ColourTrimandTexureMaterial, (int)LookupInternalColourTrimandTexureMaterial.Cloth);
                        }
                        else if (lookupExternal.Name.IndexOf(ItemTypeC.Leather, StringComparison.InvariantCultureIgnoreCase) >= 0)
                        {
                            lookupInternal = this.SelectLookupInternal(LookupInternalCollection.ColourTrimandTexureMaterial, (int)LookupInternalColourTrimandTexureMaterial.Leather);
                        }
                        else if (lookupExternal.Name.IndexOf(ItemTypeC.Vinyl, StringComparison.InvariantCultureIgnoreCase) >= 0)
                        {
                            lookupInternal = this.SelectLookupInternal(LookupInternalCollection.ColourTrimandTexureMaterial, (int)LookupInternalColourTrimandTexureMaterial.Vinyl);
                        }
                    }

                    if (lookupInternal != null)
                    {
                        lookupExternal.Code = lookupInternal.Member.ToString();
                    }
                }
                else if(collection == LookupExternalCollection.ColourMetallic || collection == LookupExternalCollection.ColourMatt)
				{
					// For the metallic and matt colour collections, the raw value (untrimmed) is
					// compared, ignoring case, with the names of Color-typed properties on
					// System.Drawing.Color. A match stores the colour's hex code in CustomField1.
					System.Reflection.PropertyInfo[] propertyInfos = typeof(System.Drawing.Color).GetProperties();
					foreach(System.Reflection.PropertyInfo propertyInfo in propertyInfos)
					{
						if(propertyInfo.PropertyType.Name == "Color" && propertyInfo.Name.Equals(value,StringComparison.InvariantCultureIgnoreCase))
						{
							System.Drawing.Color color = System.Drawing.Color.FromName(value);
							
							string red = color.R.ToString("X").ToUpper();
							// Byte.ToString("X") gives one or two hex digits, so single digits are
							// padded with a leading 0. Example: "Red" has R 255, G 0 and B 0,
							// which gives "FF", "00" and "00" and stores "#FF0000".
							red = red.Length<2?"0"+red:red;
                            string green = color.G.ToString("X").ToUpper();
							green = green.Length<2?"0"+green:green;
                            string blue = color.B.ToString("X").ToUpper();
							blue = blue.Length<2?"0"+blue:blue;

							lookupExternal.CustomField1 = String.Format("#{0}{1}{2}",red,green,blue);
						}
					}
				}
				
				// With save, SaveLookupExternal is called with no old object, which also trims,
				// validates and invalidates the cache. Without save, the object lives only in
				// memory, so a repeated call with create builds another one.
				if(save)
				{
					this.SaveLookupExternal(null,lookupExternal);
				}

				return lookupExternal;
			}
			else
			{
				return null;
			}
		}
		
		/// <summary>
		/// Filters the collection to the items in the Id array
		/// </summary>
		/// <param name="lookupExternalCollection"></param>
		/// <param name="lookupExternalIds"></param>
		public DOBaseCollection FilterLookupExternalCollection(DOBaseCollection lookupExternalCollection, Guid[] lookupExternalIds)
		{
			// Only active items whose Id appears in the array are kept, so listed but inactive
			// items are dropped and an empty array gives an empty result.
			return lookupExternalCollection.GetItems(delegate(DOLookupExternal item){return item.Active && Array.IndexOf(lookupExternalIds,item.Id) > -1;});
		}

		/// <summary>
		/// Sets the the lookup external active status without affecting the revision status
		/// </summary>
		/// <param name="lookupExternal"></param>
		/// <param name="active"></param>
		public void SetActiveLookupExternal(DOLookupExternal lookupExternal, bool active)
		{
			// The cache is invalidated after the change so the next cached read reflects the new
			// active status.
			this.Dbe.SetActive(lookupExternal, active, false);
			
			this.InvalidateLookupExternalCache();
		}

		/// <summary>
		/// Saves or deletes the current collection, and inserts or updates the new collection
		/// </summary>
		/// <param name="oldCollection"></param>
		/// <param name="newCollection"></param>
		public void SaveLookupExternalCollection(DOBaseCollection oldCollection, DOBaseCollection newCollection)
		{
			// Every new object is validated before any transaction begins, so a validation
			// exception leaves the database untouched.
			foreach(DOLookupExternal newObject in newCollection)
			{
				this.ValidateLookupExternal(newObject);
			}
			
			// The flag returned by BeginTransaction is passed unchanged to both CommitTransaction
			// and RollbackTransaction.
			bool isTransaction = this.Dbe.BeginTransaction();
			try
			{
				this.Dbe.Save(oldCollection, newCollection);
				this.Dbe.CommitTransaction(isTransaction);
				
				// The cache is invalidated only after a successful commit. If Save or the commit
				// throws, the cache is left alone.
				this.InvalidateLookupExternalCache();
			}
			catch
			{
				this.Dbe.RollbackTransaction(isTransaction);
				// The bare throw rethrows the original exception with its stack after the
				// rollback.
				throw;
			}
		}

		/// <summary>
		/// Saves the current object, and inserts or updates the new object
		/// </summary>
		/// <param name="oldObject"></param>
		/// <param name="newObject"></param>
		public void SaveLookupExternal(DOLookupExternal oldObject,DOLookupExternal newObject)
		{
			// The name is trimmed before validation, so validation and storage both see the
			// trimmed name. A null newObject skips trimming and goes straight to validation.
			if(newObject != null && newObject.Name != null)
			{
				newObject.Name = newObject.Name.Trim();	
			}			
			this.ValidateLookupExternal(newObject);

			// This follows the same validate, transaction, commit, invalidate and
			// rollback-and-rethrow sequence as the collection save.
			bool isTransaction = this.Dbe.BeginTransaction();
			try
			{
				this.Dbe.Save(oldObject, newObject);
				this.Dbe.CommitTransaction(isTransaction);
				
				this.InvalidateLookupExternalCache();
			}
			catch
			{
				this.Dbe.RollbackTransaction(isTransaction);
				throw;
			}
		}

		#endregion
    }
}
