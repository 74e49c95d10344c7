/*
 * Exposes vehicle-check lookups, document access tokens, signing-request queue calls, internal API
 * credentials, security-right lists and password-reset code checks to callers. Each call is passed
 * unchanged to a single BRBrinoTraAPI instance, which is built on first use with the session from
 * the constructor. No method adds logic of its own, so argument checks, errors and caching all
 * come from the rules object.
 */
using Framework = GarveRo;
using System;
using System.Collections.Generic;
using Welvorio.Package.Core.BusinessRules;
using Welvorio.Package.Core.DataObjects;
using BrinoTra.Api.Models;

namespace Welvorio.Package.Core.BusinessFacade
{
  /// <summary>
  /// Facade over BRBrinoTraAPI for vehicle checks, document access tokens, signing
  /// request queueing and internal API credentials, scoped to the session given at construction.
  /// </summary>
  public class BFBrinoTraAPI : Framework.Core.BusinessFacade.BFBase
  {
    #region Private Variables

    /// <summary>
    /// Backing field for the rules object; it stays null until the first public call reaches the
    /// BRBrinoTraAPI property.
    /// </summary>
    private BRBrinoTraAPI _BRBrinoTraAPI;

    #endregion

    #region Constructors

    public BFBrinoTraAPI(Framework.Core.Common.Session.UserSessionContextBase userSession) : base(userSession)
    {
    }

    #endregion

    #region Private Properties

    /// <summary>
    /// Creates the rules object on first access and reuses it for the life of this facade, so every
    /// call shares one instance built from CurrentUserSession.
    /// </summary>
    private BRBrinoTraAPI BRBrinoTraAPI => _BRBrinoTraAPI ?? (_BRBrinoTraAPI = new BRBrinoTraAPI(CurrentUserSession));

    #endregion

    #region Public Methods

    public List<DTOVehicleCheckPrice> GetVehicleCheckPricing()
    {
      // The facade name and the rules method differ: pricing comes from
      // GetDealerzoneServicePricing.
      return BRBrinoTraAPI.GetDealerzoneServicePricing();
    }

    public DTOVehicleCheckTransactions GetVehicleChecks(int pageSize, int pageNumber, DateTime fromDate, DateTime toDate, string plate,
      string vin, bool includeArchived, bool groupTransactions)
    {
      // The date range, plate and VIN filters, paging values and archive and grouping flags are
      // forwarded in the same order, and none are checked here.
      return BRBrinoTraAPI.GetVehicleChecks(pageSize, pageNumber, fromDate, toDate, plate, vin, includeArchived, groupTransactions);
    }

    public DTOVehicleCheckVehicle GetVehicleChecksByPlateVin(string plateVin)
    {
      return BRBrinoTraAPI.GetVehicleChecksByPlateVin(plateVin);
    }

    public DTOVehicleCheckTransaction GetVehicleCheck(string reference)
    {
      return BRBrinoTraAPI.GetVehicleCheck(reference);
    }

    public DTOFileResult GetVehicleCheckPdf(string reference)
    {
      return BRBrinoTraAPI.GetVehicleCheckPdf(reference);
    }

    public DTOVehicleCheckSummary GetVehicleCheckSummary(string reference)
    {
      return BRBrinoTraAPI.GetVehicleCheckSummary(reference);
    }

    public string CreateTemporaryDocumentAccessToken(string documentURI, int minutesUntilExpiry)
    {
      return BRBrinoTraAPI.CreateTemporaryDocumentAccessToken(documentURI, minutesUntilExpiry);
    }

    public bool QueueSigningRequestSend(Guid signingRequestID, SigningRequestType requestType)
    {
      return BRBrinoTraAPI.QueueSigningRequestSend(signingRequestID, requestType);
    }

    public bool QueueSigningRequestRevoke(Guid signingRequestID, SigningRequestType requestType)
    {
      return BRBrinoTraAPI.QueueSigningRequestRevoke(signingRequestID, requestType);
    }

    public bool QueueSigningRequestCheck(Guid signingRequestID, SigningRequestType requestType)
    {
      return BRBrinoTraAPI.QueueSigningRequestCheck(signingRequestID, requestType);
    }

    public void GetInternalApiCredentials(out string refreshToken, out DTOAccessTokenResult accessToken)
    {
      // Both values come back only through the out parameters, which the rules object fills.
      BRBrinoTraAPI.GetInternalApiCredentials(out refreshToken, out accessToken);
    }

    public List<SecurityRight> GetVXSecurityRights()
    {
      return BRBrinoTraAPI.GetVXSecurityRights();
    }

    public void VerifyPasswordResetHmacCode(string resetCode)
    {
      // Returns nothing, so any outcome of the check can only surface from within the rules
      // object.
      BRBrinoTraAPI.VerifyPasswordResetHmacCode(resetCode);
    }

    #endregion
  }
}
