/*
 * Passes refresh-token handling, version and ping checks, password-reset requests, vehicle
 * description generation, and MFA setup, verification and revocation through to one BRElbelioAPI.
 * The rules object is created on first use from the constructor's session and is shared by all
 * later calls. The token getters return the string or DTOAccessToken that this object provides.
 */
using DTI = Welvorio.Package.Core.DataObjects.DTI;
using Framework = GarveRo;
using System;
using Welvorio.Package.Core.BusinessRules;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.Package.Core.BusinessFacade
{
  /// <summary>
  /// Facade over BRElbelioAPI for the session given at construction. It passes through the
  /// refresh-token, MFA and vehicle-description calls.
  /// </summary>
  public class BFElbelioAPI : Framework.Core.BusinessFacade.BFBase
  {
    #region Private Variables

    private BRElbelioAPI _brElbelioApi;

    #endregion

    #region Constructors

    public BFElbelioAPI(Framework.Core.Common.Session.UserSessionContextBase userSession) : base(userSession)
    {
    }

    #endregion

    #region Private Properties

    /// <summary>
    /// Builds the rules object once using ?? and then reuses it, so CurrentUserSession is read only
    /// on that first call.
    /// </summary>
    private BRElbelioAPI BRElbelioApi => _brElbelioApi ?? (_brElbelioApi = new BRElbelioAPI(CurrentUserSession));

    #endregion

    #region Public Methods

    public void SetupRefreshTokenFromCache()
    {
      BRElbelioApi.SetupRefreshTokenFromCache();
    }

    public void CheckRefreshTokenIsValid()
    {
      BRElbelioApi.CheckRefreshTokenIsValid();
    }

    public string GetCurrentRefreshToken()
    {
      return BRElbelioApi.GetCurrentRefreshToken();
    }

    public BRElbelioAPI.DTOAccessToken GetCurrentAccessToken()
    {
      return BRElbelioApi.GetCurrentAccessToken();
    }

    public string GetVersion()
    {
      // Reads the Version property of the rules object; on first use, this read also triggers
      // creation of that object.
      return BRElbelioApi.Version;
    }

    public bool Ping()
    {
      return BRElbelioApi.Ping();
    }

    public void ResetPasswordRequest(int customerNumber, string username)
    {
      BRElbelioApi.ResetPasswordRequest(customerNumber, username);
    }

    public string GenerateVehicleDescription(DOVehicle vehicle)
    {
      return BRElbelioApi.GenerateVehicleDescription(vehicle);
    }

    public bool RevokeMfa(string deviceId, string confirmationOtp, MfaType mfaType)
    {
      return BRElbelioApi.RevokeMfa(deviceId, confirmationOtp, mfaType);
    }

    public DTI.DTIMfaSetup SetupMfa(string deviceId, string confirmationOtp, MfaType mfaType)
    {
      return BRElbelioApi.SetupMfa(deviceId, confirmationOtp, mfaType);
    }

    public bool VerifyMfa(string deviceId, string code)
    {
      return BRElbelioApi.VerifyMfa(deviceId, code);
    }

    public string RequestEmailOtp(string deviceId)
    {
      return BRElbelioApi.RequestEmailOtp(deviceId);
    }

    public bool VerifyMfaCodeAuthenticated(string deviceId, bool rememberDevice, string confirmationOtp, MfaType mfaType)
    {
      return BRElbelioApi.VerifyMfaCodeAuthenticated(deviceId, rememberDevice, confirmationOtp, mfaType);
    }

    public void SetupRefreshToken(Guid clientId, int customerNumber, string username, string password, string deviceId, string otp, MfaType mfaType, bool rememberDevice)
    {
      // All eight arguments, including the OTP, MFA type and rememberDevice, are forwarded
      // unchanged; SetupRefreshTokenFromCache is the alternative that takes no arguments.
      BRElbelioApi.SetupRefreshToken(clientId, customerNumber, username, password, deviceId, otp, mfaType, rememberDevice);
    }

    #endregion
  }
}
