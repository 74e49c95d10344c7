/*
 * Base for extension classes that run services for a user session and an extension specification.
 * Derived classes reach business-rule objects through properties that build each object on first
 * read and share one connection adapter made from the session. Progress goes out through the
 * handler given to the constructor, via SendMessage. Protected helpers read typed values from XML
 * child nodes with fallbacks, pick call arguments by type, and look up country, currency and tax
 * rate values.
 */
using System;
using System.Xml;
using GarveRo.Core.Common.Exceptions;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataAccess;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.Common.Events;

namespace Welvorio.Package.Core.BusinessRules.Extensions
{
	public abstract class ExtensionBase
	{
		protected UserSessionContextBase CurrentUserSession { get; private set; }
		protected DOExtenSpec ExtenSpec { get; private set; }

		public ProgressEventHandler ProgressEventHandler { get; set; }

		private IConnectionAdapter _connectionAdapter;

		/// <summary>
		/// Built from CurrentUserSession on first read, so the constructor must have set the
		/// session before any business-rule property is used; every BR object below is given this
		/// same adapter instance.
		/// </summary>
		private IConnectionAdapter CurrentConnectionAdapter
		{
			get
			{
				if (_connectionAdapter == null)
				{
					_connectionAdapter = ConnectionFactory.CreateConnectionAdapter(CurrentUserSession);
				}

				return _connectionAdapter;
			}
			set
			{
				_connectionAdapter = value;
			}
		}

		/// <summary>
		/// Does nothing when no handler is attached; otherwise the extension itself is passed as
		/// sender.
		/// </summary>
		protected void SendMessage(int progress, string message)
		{
			if (ProgressEventHandler != null)
			{
				ProgressEventHandler(this, new ProgressEventArgs(progress, message));
			}
		}

		#region Local Business Rules

		private BREnvironment _currentBREnvironment;

		/// <summary>
		/// Every business-rule property in this region works the same way: the first read creates
		/// the object from the session and shared adapter, and later reads return that cached
		/// object for the life of this extension.
		/// </summary>
		protected BREnvironment CurrentBREnvironment
		{
			get
			{
				if (_currentBREnvironment == null)
				{
					_currentBREnvironment = new BREnvironment(CurrentUserSession, CurrentConnectionAdapter);
				}
				return _currentBREnvironment;
			}
		}

		private BRCompany _currentBRCompany;

		protected BRCompany CurrentBRCompany
		{
			get
			{
				if (_currentBRCompany == null)
				{
					_currentBRCompany = new BRCompany(CurrentUserSession, CurrentConnectionAdapter);
				}
				return _currentBRCompany;
			}
		}

		private BRVehicle _currentBRVehicle;

		protected BRVehicle CurrentBRVehicle
		{
			get
			{
				if (_currentBRVehicle == null)
				{
					_currentBRVehicle = new BRVehicle(CurrentUserSession, CurrentConnectionAdapter);
				}
				return _currentBRVehicle;
			}
		}

		private BRTrade _currentBRTrade;

		protected BRTrade CurrentBRTrade
		{
			get
			{
				if (_currentBRTrade == null)
				{
					_currentBRTrade = new BRTrade(CurrentUserSession, CurrentConnectionAdapter);
				}
				return _currentBRTrade;
			}
		}

		private BRWorkflow _currentBRWorkflow;

		protected BRWorkflow CurrentBRWorkflow
		{
			get
			{
				if (_currentBRWorkflow == null)
				{
					_currentBRWorkflow = new BRWorkflow(CurrentUserSession, CurrentConnectionAdapter);
				}
				return _currentBRWorkflow;
			}
		}

		private BRAccounting _currentBRAccounting;

		protected BRAccounting CurrentBRAccounting
		{
			get
			{
				if (_currentBRAccounting == null)
				{
					_currentBRAccounting = new BRAccounting(CurrentUserSession, CurrentConnectionAdapter);
				}
				return _currentBRAccounting;
			}
		}

		private BRInterface _currentBRInterface;

		protected BRInterface CurrentBRInterface
		{
			get
			{
				if (_currentBRInterface == null)
				{
					_currentBRInterface = new BRInterface(CurrentUserSession, CurrentConnectionAdapter);
				}
				return _currentBRInterface;
			}
		}

		private BRReportContext _currentBRReportContext;

		protected BRReportContext CurrentBRReportContext
		{
			get
			{
				if (_currentBRReportContext == null)
				{
					_currentBRReportContext = new BRReportContext(CurrentUserSession, CurrentConnectionAdapter);
				}
				return _currentBRReportContext;
			}
		}

		private BRScriptContext _currentBRScriptContext;

		protected BRScriptContext CurrentBRScriptContext
		{
			get
			{
				if(_currentBRScriptContext == null)
				{
					_currentBRScriptContext = new BRScriptContext(CurrentUserSession, CurrentConnectionAdapter);
				}
				return _currentBRScriptContext;
			}
		}

		private BRDealerzone _currentBRDealerzone;

		protected BRDealerzone CurrentBRDealerzone
		{
			get
			{
				if (_currentBRDealerzone == null)
				{
					_currentBRDealerzone = new BRDealerzone(CurrentUserSession, CurrentConnectionAdapter);
				}
				return _currentBRDealerzone;
			}
		}

		private BRAzure _currentBRAzure;

		protected BRAzure CurrentBRAzure
		{
			get
			{
				if (_currentBRAzure == null)
				{
					_currentBRAzure = new BRAzure(CurrentUserSession, CurrentConnectionAdapter);
				}
				return _currentBRAzure;
			}
		}

		private BRIntelligence _currentBRIntelligence;

		protected BRIntelligence CurrentBRIntelligence
		{
			get
			{
				if (_currentBRIntelligence == null)
				{
					_currentBRIntelligence = new BRIntelligence(CurrentUserSession, CurrentConnectionAdapter);
				}

				return _currentBRIntelligence;
			}
		}

		#endregion

		#region Constructors

		/// <summary>
		/// ProgressEventHandler starts null, so combining onto it leaves exactly the passed
		/// handler; a null handler leaves progress reporting off.
		/// </summary>
		protected ExtensionBase(UserSessionContextBase userSession, DOExtenSpec extenSpec, ProgressEventHandler progressEventHandler)
		{
			CurrentUserSession = userSession;
			ExtenSpec = extenSpec;

			if (progressEventHandler != null)
			{
				ProgressEventHandler += progressEventHandler;
			}
		}

		#endregion

		#region Extension Service

		/// <summary>
		/// The default body does nothing, so an extension that does not override it ignores every
		/// service type; overrides get the output collection in result and extra arguments in
		/// extenParams.
		/// </summary>
		public virtual void RunService(ExtenServiceType extenServiceType, DOBaseCollection result, params object[] extenParams)
		{
		}

		#endregion

		#region Support Methods

		protected string GetChildNodeText(XmlNode parent, string childNodeName)
		{
			return GetChildNodeText(parent, childNodeName, string.Empty);
		}

		/// <summary>
		/// childNodeName is used as an XPath expression relative to parent; a null parent or no
		/// match returns defaultValue. When the matched node has more than one child node, only the
		/// first one's text is returned: text "100" followed by an element holding "x" gives "100"
		/// rather than "100x".
		/// </summary>
		protected string GetChildNodeText(XmlNode parent, string childNodeName, string defaultValue)
		{
			var childNode = parent?.SelectSingleNode(childNodeName);

			if (childNode != null)
			{
				if (childNode.ChildNodes.Count > 1)
				{
					return childNode.FirstChild.InnerText;
				}

				return childNode.InnerText;
			}

			return defaultValue;
		}

		/// <summary>
		/// Commas are stripped before parsing, so "1,250" becomes 1250; empty text from a missing
		/// node, or a value outside int range, fails to parse and returns defaultValue.
		/// </summary>
		protected int GetChildNodeInt(XmlNode parent, string childNodeName, int defaultValue)
		{
			string childNodeText = GetChildNodeText(parent, childNodeName);

			if (childNodeText != null)
			{
				childNodeText = childNodeText.Replace(",", string.Empty);
			}

			int result = 0;

			if (int.TryParse(childNodeText, out result))
			{
				return result;
			}

			return defaultValue;
		}

		/// <summary>
		/// Same comma stripping as the int reader, so "12,345.67" parses as 12345.67 under a
		/// culture with a dot decimal separator.
		/// </summary>
		protected decimal GetChildNodeDecimal(XmlNode parent, string childNodeName, decimal defaultValue)
		{
			string childNodeText = GetChildNodeText(parent, childNodeName);

			if (childNodeText != null)
			{
				childNodeText = childNodeText.Replace(",", string.Empty);
			}

			decimal result = new decimal();

			if (decimal.TryParse(childNodeText, out result))
			{
				return result;
			}

			return defaultValue;
		}

		/// <summary>
		/// Parses with the thread's current culture, so the same text can give different results on
		/// different machines; the EnUS variant fixes month-first en-US parsing instead.
		/// </summary>
		protected DateTime GetChildNodeDateTime(XmlNode parent, string childNodeName, DateTime defaultValue)
		{
			var cultureInfo = System.Globalization.CultureInfo.CurrentCulture;

			return GetChildNodeDateTime(parent, childNodeName, cultureInfo, defaultValue);
		}

		protected DateTime GetChildNodeDateTimeEnUS(XmlNode parent, string childNodeName, DateTime defaultValue)
		{
			var cultureInfo = new System.Globalization.CultureInfo("en-US");

			return GetChildNodeDateTime(parent, childNodeName, cultureInfo, defaultValue);
		}

		private DateTime GetChildNodeDateTime(XmlNode parent, string childNodeName, System.Globalization.CultureInfo cultureInfo, DateTime defaultValue)
		{
			string dateString = GetChildNodeText(parent, childNodeName);

			var result = DateTime.MinValue;

			if (DateTime.TryParse(dateString, cultureInfo, System.Globalization.DateTimeStyles.None, out result))
			{
				return result;
			}

			return defaultValue;
		}


		/// <summary>
		/// Takes no default: a missing node and any text other than true or false
		/// (case-insensitive, after trimming) give false, because TryParse leaves the out value
		/// false when it fails.
		/// </summary>
		protected bool GetChildNodeBool(XmlNode parent, string childNodeName)
		{
			var boolString = GetChildNodeText(parent, childNodeName);

			bool boolResult;
			bool.TryParse(boolString.Trim(), out boolResult);

			return boolResult;
		}

		/// <summary>
		/// Returns the first argument whose runtime type is exactly type, so derived types do not
		/// match; returns null when nothing matches or the array is empty.
		/// </summary>
		protected object GetParameter(object[] extenParams, Type type)
		{
			foreach(var extenParam in extenParams)
			{
				if(extenParam.GetType().Equals(type))
				{
					return extenParam;
				}
			}

			return null;
		}

        #region Local Defaults

        private DOCountry _localCountry = null;
        /// <summary>
        /// The lookup runs once and its result is cached; a null result is not cached, so the next
        /// call searches again.
        /// </summary>
        protected DOCountry SelectLocalCountry()
        {
            if (_localCountry == null)
            {
                _localCountry = SelectCountry(DOMessageFactory.Time_ZoneCountryDefault);
            }
            return _localCountry;
        }

        private DOCurrency _localCurrency = null;
        /// <summary>
        /// Cached the same way as the country, and again a null result is not kept.
        /// </summary>
        protected DOCurrency SelectLocalCurrency()
        {
			if (_localCurrency == null)
			{
				_localCurrency = CurrentBREnvironment.SelectCurrency(DOMessageFactory.Time_ZoneCurrencyDefault);
			}
            return _localCurrency;
        }

		#endregion

        #region Localisations

        /// <summary>
        /// Returns 12.5 for any value strictly before the cutoff built below and 15 from the
        /// cutoff's midnight onward.
        /// </summary>
        protected decimal GetTaxRate(DateTime date)
        {
            var d = new DateTime(2010, 10, 1);

            if (date < d)
            {
                return 12.5M;
            }
            else
            {
                return 15;
            }
        }

        /// <summary>
        /// Loads all countries through SelectCountriesAdmin on every call and scans them in order,
        /// returning the first whose Name matches ignoring case under the invariant culture, or
        /// null if none matches.
        /// </summary>
        protected DOCountry SelectCountry(string name)
        {
            var countries = CurrentBREnvironment.SelectCountriesAdmin();

            foreach (DOCountry country in countries)
            {
                if (country.Name.Equals(name, StringComparison.InvariantCultureIgnoreCase))
                {
                    return country;
                }
            }

            return null;
        }

        #endregion

        #endregion
    }
}
