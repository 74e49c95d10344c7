using System;
using System.Xml;
using GarveRo.Core.BusinessRules;
using GarveRo.Core.Common;
using GarveRo.Core.Common.Exceptions;
using GarveRo.Core.DataAccess;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessRules.DealerzoneService;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.Common;
using Welvorio.Utilities.Common.Exceptions;
using DA = Welvorio.Package.Core.DataAccess;
using BR = Welvorio.Package.Core.BusinessRules;
using DlrServices = Welvorio.Package.Core.BusinessRules.DealerzoneService;
using System.Data;
using DOVehicle = Welvorio.Package.Core.DataObjects.DOVehicle;
using DOLookupExternal = Welvorio.Package.Core.DataObjects.DOLookupExternal;
using UserInterfaceException = Welvorio.Utilities.Common.Exceptions.UserInterfaceException;

namespace Welvorio.Package.Core.BusinessRules
{
    public partial class BRDealerzone : BRBase
    {
	    #region Business Rule Methods

	    /// <summary>
		/// Get Trader Acquisition MR13C Transactions
		/// </summary>
		/// <returns>A collection of DOLookupexternal objects.</returns>
		public DOBaseCollection GetMR13CTransactions(DateTime transactionDate, DOBaseCollection dealerships)
		{
			// Each dealership's result collection is added as one entry, so the outer collection
			// holds one item per dealership, in input order. An empty input gives an empty
			// collection.
			DOBaseCollection collection = new DOBaseCollection();

			// Each element is iterated as DOCompany, so an item of another type fails the cast.
			foreach (DOCompany dealership in dealerships)
				collection.Add(GetMR13CTransactions(transactionDate, dealership));

			return collection;
		}

        /// <summary>
        /// Generates a vehicle check report from Dealerzone
        /// </summary>
        /// <param name="vehicleCheckFullMeta">Lookup whose reference holds the vehicle check type</param>
        /// <param name="vehicle">Vehicle object to generate the check for</param>
        /// <returns>Database reference of the RDF generated report, the DOBase Name field will hold the Description field of Website of the DOLookupExternal</returns>
        /// <exception cref="ValidationException">thrown if the item queries do not match the required type</exception>
        public DOLookupExternal GenerateVehicleCheckReport(DOLookupExternal vehicleCheckFullMeta, DOVehicle vehicle)
        {
			// The lookup reference must hold the numeric ServiceType value. int.Parse throws on a
			// null or non-numeric reference before any service call is made.
			var vehicleCheckBasicOrFull = (ServiceType)int.Parse(vehicleCheckFullMeta.Reference);

			string plate = LodgeVehicleBackgroundCheckValue(vehicle);
			
            return GenerateVehicleCheckReport(plate, vehicleCheckBasicOrFull, vehicle.CompanyCode);
		}

        /// <summary>
        /// Generates a vehicle check report from Dealerzone
        /// </summary>
        /// <param name="vehicleCheckFullMeta">Lookup whose reference holds the vehicle check type</param>
        /// <param name="plateOrVin">Plate or VIN to generate the check for</param>
        /// <returns>Database reference of the RDF generated report, the DOBase Name field will hold the Description field of Website of the DOLookupExternal</returns>
        /// <exception cref="ValidationException">thrown if the item queries do not match the required type</exception>
        public DOLookupExternal GenerateVehicleCheckReport(DOLookupExternal vehicleCheckFullMeta, string plateOrVin)
        {
			var vehicleCheckBasicOrFull = (ServiceType)int.Parse(vehicleCheckFullMeta.Reference);
			
            // No company code is passed, so the private overload uses the current session's owner
            // company.
            return GenerateVehicleCheckReport(plateOrVin, vehicleCheckBasicOrFull, string.Empty);
        }

		public DOVehicle GenerateMarketingVehicleCheck(string plateOrVin)
		{
			try
			{
				// The marketing check asks for XML rather than RDF, so its report data can be
				// loaded and mapped onto a new vehicle.
				var report = this.Service.GenerateMarketingVehicleCheck(plateOrVin, ServiceResultFormat.Xml);

				if (report == null)
					throw new ValidationException(Strings.ExceptionDealerzoneCallFailed);

				XmlDocument reportXml = new XmlDocument();
				// ReportData is read as UTF-8 text; LoadXml throws if the text is not well-formed XML.
				reportXml.LoadXml(System.Text.Encoding.UTF8.GetString(report.ReportData));

                var collection = new DOBaseCollection();
                var vehicle = new DOVehicle();
				// The collection filled here is discarded; only the populated vehicle is returned.
				this.UpdateVehicle(collection, vehicle, reportXml);

				return vehicle;
			}
			catch (Exception exc)
			{
				// Same error mapping as the other service calls: only "registration not found" is
				// reworded for the user.
				if (exc.Message.Contains(Strings.ExceptionRegistrationNotFound)) 
					throw new UserInterfaceException(Strings.ExceptionInvalidPlateOrVinShort, exc);
				throw;
			}
		}

		/// <summary>
		/// Generates a vehicle check report from Dealerzone
		/// </summary>
		/// <param name="plate">Plate or VIN to generate the check for</param>
		/// <param name="serviceType">Must be either a 'Basic', 'Full' or 'MR13C' vehicle check type</param>
		/// <param name="companyCode">Company code to run the check under</param>
		/// <returns>Database reference of the RDF generated report, the DOBase Name field will hold the Description field of Website of the DOLookupExternal</returns>
		/// <exception cref="ValidationException">thrown if the item queries do not match the required type</exception>
		private DOLookupExternal GenerateVehicleCheckReport(string plate, ServiceType serviceType, string companyCode)
		{
			// Every report request runs under this one lock, so calls from one instance reach the
			// check service one at a time, including the company lookup below.
			lock (cou)
			{
				if (String.IsNullOrEmpty(plate)) 
					throw new ValidationException(Strings.ExceptionPlateIsRequired);

				try
				{
					// An empty company code falls back to the reference of the current session's
					// owner company. If that company is not found, the empty code is still sent to
					// the service.
					if (String.IsNullOrEmpty(companyCode))
					{
						var company = BRCObject.SelectCompany(this.CurrentUserSession.OwnerCompanyId, false);
						if (company != null)
							companyCode = company.Reference;
					}

					DlrServices.DTOReport report = this.Service.GenerateVehicleCheckReport3(plate, this._carCheckServiceProvider, serviceType, ServiceResultFormat.Rdf, companyCode);

					if (report == null)
						throw new ValidationException(Strings.ExceptionDealerzoneCallFailed);

					// Basic and Full checks return the raw RDF report data, named as plate/VIN, a
					// space and the service name. MR13C returns only the status message. Any other
					// service type is rejected below.
					if (serviceType == ServiceType.Basic || serviceType == ServiceType.Full)
					{
						DOLookupExternal documentReference = new DOLookupExternal();
						documentReference.TemporaryFieldObject1 = report.ReportData;
						documentReference.Name = report.PlateVin + Strings.Space + report.ServiceName;
						return documentReference;
					}
					else if (serviceType == ServiceType.MR13C)
					{
						// Unregistered and pending registration are surfaced as user interface
						// exceptions so the caller can show the status message. For Unregistered,
						// the registration link is also carried in CustomField2.
						if (report.Status == Mr13cResultType.Unregistered)
						{
							var unregisteredException = new UserInterfaceException(Strings.ExceptionMr13cNoUserRegistered);
							unregisteredException.CustomField1 = report.StatusMessage;
							unregisteredException.CustomField2 = report.RegistrationUrl;
							throw unregisteredException;
						}
						else if (report.Status == Mr13cResultType.RegistrationPending)
						{
							var pendingException = new UserInterfaceException(Strings.ExceptionMr13cPendingRegistration);
							pendingException.CustomField1 = report.StatusMessage;
							throw pendingException;
						}
						else if (report.Status == Mr13cResultType.Error)
						{
							// A blank service message falls back to the generic MR13C failure
							// text.
							if (!String.IsNullOrWhiteSpace(report.StatusMessage))
								throw new ValidationException(report.StatusMessage);
							throw new ValidationException(Strings.ExceptionDealerzoneMr13cCallFailed);
						}

						DOLookupExternal mr13cResult = new DOLookupExternal();
						mr13cResult.TemporaryFieldString1 = report.StatusMessage;
						return mr13cResult;
					}

					throw new ValidationException(Strings.ExceptionDealerzoneServiceInvalid);
				}
				catch (Exception exc)
				{
                    // A "registration not found" service error is turned into the short invalid
                    // plate/VIN message for the user. Any other failure is rethrown unchanged, so
                    // the original stack trace is kept.
                    if (exc.Message.Contains(Strings.ExceptionRegistrationNotFound))
						throw new UserInterfaceException(Strings.ExceptionInvalidPlateOrVinShort, exc);
				    throw;
				}
			}
		}

		/// <summary>
		/// Gets the possible Reversal Types
		/// </summary>
		public DOBaseCollection GetTraderAcquisitionReversalTypes()
		{
			// Each service lookup is copied into the package's own DOLookupInternal, keeping only
			// DisplayName (as Name) and Member.
			DlrServices.DOLookupInternal[] reversalTypes = Service.GetMr13cReversalTypes();

			DOBaseCollection collection = new DOBaseCollection();
			foreach (DlrServices.DOLookupInternal rt in reversalTypes)
			{
				var reversalTypeLookup = new Welvorio.Package.Core.DataObjects.DOLookupInternal();
				reversalTypeLookup.Name = rt.DisplayName;
				reversalTypeLookup.Member = rt.Member;
				collection.Add(reversalTypeLookup);
			}

			return collection;
		}

		/// <summary>
		/// Submit a reversal so that the Trader Acquisition MR13C transaction is removed from the Dealer queue
		/// </summary>
		/// <param name="traderAcquisitionReference">The Trader Acquisition MR13C transaction reference number</param>
		/// <param name="reversalType">The <code>CarCheckMr13CReversalTypes</code> that specifies the reason the reversal is being submitted</param>
		/// <param name="reversalDescription">Optional reason for submitting the reversal when the <paramref name="reversalType"/> is well defined is Other(-1)</param>
		/// <returns>Database reference of the RDF generated report, the DOBase Name field will hold the Description field of Website of the DOLookupExternal</returns>
		public DOLookupExternal PerformTraderAcquisitionReversal(string traderAcquisitionReference, int reversalType, string reversalDescription)
		{
			// The int is cast straight to the service's reversal enum with no range check. A
			// number outside the enum is passed to the service as it stands.
			DTOReport report = Service.PerformMr13cReversal(traderAcquisitionReference, (CarCheckMr13cReversalTypes)reversalType, reversalDescription);

			if (report == null)
				throw new ValidationException(Strings.ExceptionDealerzoneMr13cReversalFailed);

			if (report.Status == Mr13cResultType.Unregistered)
			{
				var unregisteredException = new UserInterfaceException(Strings.ExceptionMr13cNoUserRegistered);
				unregisteredException.CustomField1 = report.StatusMessage;
				unregisteredException.CustomField2 = report.RegistrationUrl;
				throw unregisteredException;
			}
			else if (report.Status == Mr13cResultType.RegistrationPending)
			{
				var pendingException = new UserInterfaceException(Strings.ExceptionMr13cPendingRegistration);
				pendingException.CustomField1 = report.StatusMessage;
				throw pendingException;
			}
			else if (report.Status == Mr13cResultType.Error)
			{
				// Unlike report generation, there is no fallback text here, so an Error status
				// with an empty message gives a validation exception with that empty message.
				throw new ValidationException(report.StatusMessage);
			}

			DOLookupExternal mr13cResult = new DOLookupExternal();
			mr13cResult.TemporaryFieldString1 = report.StatusMessage;
			return mr13cResult;
		}


		/// <summary>
		/// Get the status or actual RDF report content of a specified check report reference
		/// </summary>
		/// <param name="reportReference">Database reference number for the report to download</param>
		/// <returns>Database reference of the RDF generated report, the DOBase Name field will hold the Description field of Website of the DOLookupExternal</returns>
		public DOLookupExternal DownloadCheck(string reportReference)
		{
			try
			{
				// The reference check sits inside the try, so its validation error also passes
				// through the message mapping below before it is rethrown.
				if (String.IsNullOrEmpty(reportReference)) 
					throw new ValidationException(Strings.ExceptionMr13cDownloadParameterReportNameException);

				DlrServices.DTOReport report = this.Service.DownloadVehicleCheckReport3(reportReference, ServiceResultFormat.Rdf);
				if (report == null)
					throw new ValidationException(Strings.ExceptionMr13cDownloadCallFailedException);

				DOLookupExternal documentReference = new DOLookupExternal();
				documentReference.TemporaryFieldObject1 = report.ReportData;
				return documentReference;
			}
			catch (Exception exc)
			{
				if (exc.Message.Contains(Strings.ExceptionRegistrationNotFound)) 
					throw new UserInterfaceException(Strings.ExceptionInvalidPlateOrVinShort, exc);
				throw;
			}
		}

      
        /// <summary>
        /// Get the status or actual RDF report content of a specified check report reference
        /// </summary>
        /// <param name="reportReference">Database reference number for the report to download</param>
        /// <returns>The Description field of the returned DOLookupExternal will hold the background check.</returns>
        public DOLookupExternal DownloadCheck(string reportReference, DOVehicle vehicle)
        {
            return DownloadCheck(reportReference, vehicle, false);
        }

        /// <summary>
        /// Get the status or actual RDF report content of a specified check report reference
        /// </summary>
        /// <param name="reportReference">Database reference number for the report to download</param>
        /// <returns>The Description field of the returned DOLookupExternal will hold the background check.</returns>
		public DOLookupExternal DownloadCheck(string reportReference, DOVehicle vehicle, bool populateBackgroundCheck)
		{
			// Unlike the RDF overload, this check runs before the try block.
			if (String.IsNullOrEmpty(reportReference)) 
                throw new ValidationException(Strings.ExceptionMr13cDownloadParameterReportNameException);

            try
            {
                // XML format is requested here because the vehicle is populated from the report.
                var report = this.Service.DownloadVehicleCheckReport3(reportReference, ServiceResultFormat.Xml);
            
                if (report == null) 
					throw new ValidationException(Strings.ExceptionMr13cDownloadCallFailedException);

                XmlDocument reportXml = new XmlDocument();
                reportXml.LoadXml(System.Text.Encoding.UTF8.GetString(report.ReportData));

                DOBaseCollection collection = new DOBaseCollection();
                // The vehicle passed in is modified in place. The collection gathers the
                // background entries that make up the returned Description.
                UpdateVehicle(collection, vehicle, reportXml);
                
                if (populateBackgroundCheck) 
                    LoadCarRego(vehicle, reportReference, reportXml, true, true);
                
                string backgroundInfo = String.Empty;
                foreach (DOLookupExternal info in collection)
                {
                    // Each entry's Description is followed by a new line, so two entries "A" and
                    // "B" give "A\r\nB\r\n" on Windows. An empty collection gives an empty string.
                    backgroundInfo = backgroundInfo + info.Description + Environment.NewLine;
                }
                return new DOLookupExternal { Description = backgroundInfo };
            }
            catch (Exception exc)
            {
                if (exc.Message.Contains(Strings.ExceptionRegistrationNotFound))
					throw new UserInterfaceException(Strings.ExceptionInvalidPlateOrVinShort, exc);
                throw;
            }
        }

        /// <summary>
        /// Gets the background check information previously generated from the download check functionality
        /// </summary>
        /// <returns>populates a vehicle with the back ground store check details</returns>
        public void DownloadCheckBackgroundInformation(string reportReference, DOVehicle vehicle, bool suppressBackgroundInfoException)
        {
            if (String.IsNullOrEmpty(reportReference))
                throw new ValidationException(Strings.ExceptionMr13cDownloadParameterReportNameException);

            // A null reference is rejected above, but a report that is not found is handled by the
            // service, not by this method.
            var report = Service.DownloadVehicleCheckReport3(reportReference, ServiceResultFormat.Xml);
            if (report == null) 
				throw new ValidationException(Strings.ExceptionMr13cDownloadCallFailedException);
                
            // Background information exists only on Full reports. When
            // suppressBackgroundInfoException is set, any other report type leaves the vehicle
            // unchanged and returns quietly.
            if (report.ServiceType != ServiceType.Full)
            {
                if (suppressBackgroundInfoException) return;

                throw new ValidationException(Strings.ExceptionNotAFullCarCheckReport);
            }

            XmlDocument reportXml = new XmlDocument();
            reportXml.LoadXml(System.Text.Encoding.UTF8.GetString(report.ReportData));

            // The suppress flag is passed on so the population step can also skip its own
            // background errors.
            LoadCarRego(vehicle, reportReference, reportXml, suppressBackgroundInfoException);
        }
        #endregion
    }
}
