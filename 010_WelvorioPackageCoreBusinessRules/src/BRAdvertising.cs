/*
 * Runs scheduled paid advertising of dealership vehicle stock on Google and Facebook.
 * RunAdvertising publishes or pauses campaigns. RunAdvertisingDailyRoutine rebalances daily budget
 * across campaigns that already exist. RunAdvertisingTransactions pulls spend, click and
 * impression reports back into stored advert transactions. Each entry point walks the dealership
 * list, matches each dealership to its advertising config by reference, and passes a channel
 * manager (IAdvertisingChannelBudgetMan or IAdvertisingReporting) to per-dealership routines,
 * which read and save DOVehicleAdvert rows through a lazily created DAAdvertising. Budgets are
 * checked per advert, per dealership month, and against an account-wide monthly total summed once
 * per run, and per-channel failures are gathered as returned text rather than stopping the run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using Facebook;
using GarveRo.Core.BusinessRules;
using GarveRo.Core.Common.Constants;
using GarveRo.Core.Common.Exceptions;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataAccess;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessRules.Advertising.Implementation;
using Welvorio.Package.Core.BusinessRules.Server;
using Welvorio.Package.Core.DataAccess;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.Common.Extensions;

namespace Welvorio.Package.Core.BusinessRules
{
	/// <summary>
	/// DOBase defines the methods for all the Data objects in the solution
	/// The business rule inherits from BRBase which defines all the function/methods that the BR object should override and implement
	/// </summary>  
	public class BRAdvertising : BRBase
	{
		#region Constructors
		public BRAdvertising(UserSessionContextBase userSession)
			: this(userSession, null)
		{
		}

		public BRAdvertising(UserSessionContextBase userSession, IConnectionAdapter connectionAdapter)
			: base(userSession, connectionAdapter)
		{
		}
		#endregion


		/// <summary>
		/// Lead-in for the per-channel error messages built in RunAdvertisingTransactions; the
		/// format's single placeholder receives the exception text.
		/// </summary>
		private const string ErrorOccurredPrefix = "An error occurred ";

		/// <summary>
		/// Static, so it is shared by every instance; when true, SleepThread returns without
		/// sleeping.
		/// </summary>
		private static bool isTestMode;

		#region Properties

        /// <summary>
        /// Retreives the Data Access business object
        /// </summary>
        /// <value>The DataAccessObject.</value>
        private DAAdvertising DataAccessObject
		{
			get
			{
				if (dataAccessObject == null)
				{
					// Created on first use and reused afterwards. The base time zone comes from
					// the general config, so the first access also creates the environment rule.
					this.dataAccessObject = new DAAdvertising(CurrentUserSession, CurrentConnectionAdapter, SelectBusinessRuleEnvironment().SelectConfigGeneral().BaseTimeZoneInfo);
				}

				return this.dataAccessObject;
			}
		}

		private DAAdvertising dataAccessObject = null;

		/// <summary>
		/// Lazily creates one environment rule per instance that shares this rule's user session
		/// and connection adapter. CacheMode and OperatingMode are copied only at creation, so
		/// later changes on this object do not reach the cached sub-rule. The other Select…Rule
		/// helpers below follow the same pattern.
		/// </summary>
		private BREnvironment SelectBusinessRuleEnvironment()
		{
			if (businessRuleEnvironment == null)
			{
				this.businessRuleEnvironment = new BREnvironment(CurrentUserSession, CurrentConnectionAdapter);
				this.businessRuleEnvironment.CacheMode = CacheMode;
				this.businessRuleEnvironment.OperatingMode = OperatingMode;
			}

			return this.businessRuleEnvironment;
		}

		private BREnvironment businessRuleEnvironment = null;

		private BRLicensing SelectBusinessRuleLicensing()
		{
			if (this.businessRuleLicensing == null)
			{
				this.businessRuleLicensing = new BRLicensing(CurrentUserSession, CurrentConnectionAdapter);
				this.businessRuleLicensing.CacheMode = CacheMode;
				this.businessRuleLicensing.OperatingMode = OperatingMode;
			}

			return this.businessRuleLicensing;
		}

		private BRLicensing businessRuleLicensing = null;

		private BRVehicle SelectBusinessRuleVehicle()
		{
			if (businessRuleVehicle == null)
			{
				this.businessRuleVehicle = new BRVehicle(CurrentUserSession, CurrentConnectionAdapter);
				this.businessRuleVehicle.CacheMode = CacheMode;
				this.businessRuleVehicle.OperatingMode = OperatingMode;
			}

			return this.businessRuleVehicle;
		}

		private BRVehicle businessRuleVehicle = null;

		private BRScriptContext SelectBusinessRuleScriptContext()
		{
			if (this.businessRuleScriptContext == null)
			{
				this.businessRuleScriptContext = new BRScriptContext(CurrentUserSession, CurrentConnectionAdapter);
				this.businessRuleScriptContext.CacheMode = CacheMode;
				this.businessRuleScriptContext.OperatingMode = OperatingMode;
			}

			return this.businessRuleScriptContext;
		}

		private BRScriptContext businessRuleScriptContext = null;

		/// <summary>
		/// Supplies the owner company and the dealership list that the three Run methods iterate
		/// over.
		/// </summary>
		private BRCompany SelectBusinessRuleCompany()
		{
			if (this.businessRuleCompany == null)
			{
				this.businessRuleCompany = new BRCompany(CurrentUserSession, CurrentConnectionAdapter);
				this.businessRuleCompany.CacheMode = CacheMode;
				this.businessRuleCompany.OperatingMode = OperatingMode;
			}

			return this.businessRuleCompany;
		}

		private BRCompany businessRuleCompany = null;

		/// <summary>
		/// Supplies the advertising configs that are matched against dealerships by reference.
		/// </summary>
		private BRDealerzone SelectBusinessRuleDealerzone()
		{
			if (businessRuleDealerzone == null)
			{
				this.businessRuleDealerzone = new BRDealerzone(CurrentUserSession, CurrentConnectionAdapter);
				businessRuleDealerzone.CacheMode = CacheMode;
				businessRuleDealerzone.OperatingMode = OperatingMode;
			}

			return businessRuleDealerzone;
		}

		private BRDealerzone businessRuleDealerzone = null;

		private BRInterface SelectBusinessRuleInterface()
		{
			if (businessRuleInterface == null)
			{
				this.businessRuleInterface = new BRInterface(CurrentUserSession, CurrentConnectionAdapter);
				businessRuleInterface.CacheMode = CacheMode;
				this.businessRuleInterface.OperatingMode = OperatingMode;
			}

			return this.businessRuleInterface;
		}

		private BRInterface businessRuleInterface = null;

		/// <summary>
		/// Used by PopulateVehicleAdverts to attach current sale data, which
		/// RemoveOrphanedCampaigns needs for its sold-more-than-seven-days test.
		/// </summary>
		private BRTrade SelectBusinessRuleTrade()
		{
			if (businessRuleTrade == null)
			{
				this.businessRuleTrade = new BRTrade(CurrentUserSession, CurrentConnectionAdapter);
				businessRuleTrade.CacheMode = CacheMode;
				businessRuleTrade.OperatingMode = OperatingMode;
			}

			return this.businessRuleTrade;
		}

		private BRTrade businessRuleTrade = null;

		/// <summary>
		/// Used by IsVehicleAdvertValidForChannel to count a vehicle's standard features.
		/// </summary>
		private BRIntelligence SelectBusinessRuleIntelligence()
		{
			if (this.businessRuleIntelligence == null)
			{
				this.businessRuleIntelligence = new BRIntelligence(CurrentUserSession, CurrentConnectionAdapter);
				this.businessRuleIntelligence.CacheMode = CacheMode;
				this.businessRuleIntelligence.OperatingMode = OperatingMode;
			}

			return this.businessRuleIntelligence;
		}

		private BRIntelligence businessRuleIntelligence = null;

		/// <summary>
		/// Used for website-exportability checks; the emails in this class call the static
		/// BRMarketing.SendEmail directly instead of this instance.
		/// </summary>
		private BRMarketing SelectBusinessRuleMarketing()
		{
			if (this.businessRuleMarketing == null)
			{
				this.businessRuleMarketing = new BRMarketing(CurrentUserSession, CurrentConnectionAdapter);
				this.businessRuleMarketing.CacheMode = CacheMode;
				this.businessRuleMarketing.OperatingMode = OperatingMode;
			}

			return this.businessRuleMarketing;
		}

		private BRMarketing businessRuleMarketing = null;

		#endregion
		/// <summary>
		/// RemoveOrphanedCampaigns leaves a campaign in place when its name starts with this text
		/// and no advert record refers to it.
		/// </summary>
		public const string CustomCampaignPrefix = "(Search";
		/// <summary>
		/// This value is both the number of features requested from GetVehicleStandardFeatures and
		/// the minimum count an advert needs to pass IsVehicleAdvertValidForChannel.
		/// </summary>
		public const int VehicleMinimumFeatureCount = 4;
		
		#region Lookups

		#endregion

		#region Member Variables

		#endregion

		#region Methods
		
		#region Run Advertising
		
		/// <summary>
		/// Runs the advertising transactions.
        /// </summary>
        /// <param name="cancellationToken"></param>
        public string RunAdvertisingTransactions(CancellationToken cancellationToken)
		{
			// Errors from each dealership and channel are appended here and returned, so an empty
			// result means no exception was caught.
			string errors = string.Empty;

			try
			{
				var ownerDealership = SelectBusinessRuleCompany().SelectCompany(CurrentUserSession.OwnerCompanyId);
				var dealerships = SelectBusinessRuleCompany().SelectDealerships(Guid.Empty, false).Cast<DOCompany>().ToList();
				var parentAdConfigs = SelectBusinessRuleDealerzone().GetAdvertisingSettings();

				// One Facebook manager serves every dealership in the run. Its CurrentFbAccount is
				// switched for each dealership before use, so manager calls must come after that
				// assignment.
				var facebookManager = new AdvertisingManagerFacebook(CurrentUserSession, cancellationToken, FacebookAccessTokenType.AccessTokenRotate);

				foreach (var dealership in dealerships)
				{
					// Cancellation is checked here only between dealerships; the managers also
					// receive the token.
					if (cancellationToken.IsCancellationRequested)
					{
						break;
					}

					// Configs are matched to dealerships by reference, ignoring case. Two configs
					// with the same short code make SingleOrDefault throw, and the outer catch
					// turns that into one error entry and ends the whole run.
					var dealershipAdConfig = parentAdConfigs.SingleOrDefault(ta => ta.DealershipShortCode.Equals(dealership.Reference, StringComparison.InvariantCultureIgnoreCase));
					if (dealershipAdConfig != null)
					{
						// This is midnight today minus one minute, the last minute of yesterday: a
						// run at 08:00 on the 10th gives 23:59 on the 9th. Every import in this
						// dealership's pass uses that moment as its end point.
						var effectiveDateTime = SelectBusinessRuleEnvironment().GetCurrentDateTime().Date.AddMinutes(-1);

						#region PribeLia

						bool perform = true;

						if (perform)
						{
							try
							{
								// This manager is built from the dealership's own contact
								// extension. It runs only when it reports advertising capability,
								// regardless of the config's Google or Facebook flags.
								var pribeLiaManager = new AdvertisingManagerPribeLia(dealership.ContactExtDealership, CurrentUserSession, cancellationToken);
								if (pribeLiaManager.HasAdvertisingCapability())
								{
									// This is the reporting overload of
									// PerformVehicleAdvertCampaignSpend, which imports recent
									// daily transactions and checks the 95% budget threshold.
									errors += PerformVehicleAdvertCampaignSpend(dealershipAdConfig, dealership, pribeLiaManager, effectiveDateTime);
								}
							}
							catch (Exception ex)
							{
								errors += string.Format(ErrorOccurredPrefix + "with PribeLia for dealership [{0}]", ex.ToString());
							}
						}

						#endregion

						#region Google

						if (perform && dealershipAdConfig.HasGoogleAdvertisingAbility)
						{
							try
							{
								var googleManager = new AdvertisingManagerGoogle(dealershipAdConfig.GoogleConfig, CurrentUserSession, cancellationToken);
								errors += PerformVehicleAdvertCampaignSpend(dealershipAdConfig, dealership, googleManager, effectiveDateTime);

								// Month-level catch-up runs on only two days. When yesterday was
								// the 1st, PerformAdvertisingTransactionsChannel receives the date
								// moved back one month; when yesterday was the 2nd, it receives
								// yesterday itself. Its return value is discarded, so only thrown
								// exceptions reach errors.
								if (effectiveDateTime.Day == 1)
                                {
									//Capture final month's transactions
									PerformAdvertisingTransactionsChannel(dealershipAdConfig, dealership, googleManager, effectiveDateTime.AddMonths(-1));
								}
								else if (effectiveDateTime.Day == 2)
								{
									//Capture first day of month's transactions
									PerformAdvertisingTransactionsChannel(dealershipAdConfig, dealership, googleManager, effectiveDateTime);
								}
							}
							catch (Exception ex)
							{
								errors += string.Format(ErrorOccurredPrefix + "with Google for dealership [{0}]", ex.ToString());
							}
						}

						#endregion

						#region Facebook

						if (perform && dealershipAdConfig.HasFacebookAdvertisingAbility)
						{
							try
							{
								var facebookAccount = facebookManager.GetAccountByFacebookCustomerId(dealershipAdConfig, dealership, false);
								// The shared manager acts on CurrentFbAccount, so this assignment
								// must come before any spend or import call for the dealership.
								facebookManager.CurrentFbAccount = facebookAccount;

								errors += PerformVehicleAdvertCampaignSpend(dealershipAdConfig, dealership, facebookManager, effectiveDateTime);

								if (effectiveDateTime.Day == 1)
								{
									//Capture final month's transactions
									PerformAdvertisingTransactionsChannel(dealershipAdConfig, dealership, facebookManager, effectiveDateTime.AddMonths(-1));
								}
								else if (effectiveDateTime.Day == 2)
								{
									//Capture first day of month's transactions
									PerformAdvertisingTransactionsChannel(dealershipAdConfig, dealership, facebookManager, effectiveDateTime);
								}
							}
							catch (Exception ex)
							{
								errors += string.Format(ErrorOccurredPrefix + "with Facebook for dealership [{0}]", ex.ToString());
							}
						}

						#endregion
					}
					else
					{
						// With no config for this dealership, support is emailed and the
						// dealership is not processed. The body names the owner company and the
						// current time, and the message subject carries the dealership reference.
						// The same block appears in all three Run methods.
						var subject = Constants.ADVERTISING_ERROR_NO_SETTING_SUBJECT;
						var ccAddresses = string.Empty;
						var bccAddresses = string.Empty;
						var messageBody = string.Format(Constants.ADVERTISING_ERROR_NO_SETTING_BODY_FORMAT,
								ownerDealership.LegalReference,
								ownerDealership.ToString(),
								SelectBusinessRuleEnvironment().GetCurrentDateTime().ToString(Constants.CRON_SCHEDULE_DATETIME_FORMAT)
							);
						var messageSubject = string.Format(Constants.ADVERTISING_ERROR_NO_SETTING_SUBJECT_FORMAT, dealership.Reference);
						var recipientAddresses = new[] { Constants.EmailConstants.Support_Email_Address };

						BRMarketing.SendEmail(subject, ccAddresses, bccAddresses, messageSubject, messageBody, recipientAddresses);
					}
				}
			}
			catch (Exception runEx)
			{
				// Anything thrown outside the per-channel catches, including the config lookup,
				// ends the loop. The exception text and its first inner exception are appended.
				errors += string.Format(Constants.ADVERTISING_ERROR_DETAILS_FORMAT, runEx.ToString(), GetInnerExceptions(runEx));
			}

			return errors;
		}

		/// <summary>
		/// Runs the advertising.
		/// </summary>
        /// <param name="cancellationToken"></param>
        public string RunAdvertising(CancellationToken cancellationToken)
		{
			string returnValue = string.Empty;

			try
			{
				var ownerDealership = SelectBusinessRuleCompany().SelectCompany(CurrentUserSession.OwnerCompanyId);
				var dealerships = SelectBusinessRuleCompany().SelectDealerships(Guid.Empty, false).Cast<DOCompany>().ToList();
				var parentAdConfigs = SelectBusinessRuleDealerzone().GetAdvertisingSettings();

				var facebookManager = new AdvertisingManagerFacebook(CurrentUserSession, cancellationToken, FacebookAccessTokenType.AccessTokenRotate);

				DOAccountMonthlySpend googleAccountMonthlySpend = new DOAccountMonthlySpend();
				DOAccountMonthlySpend facebookAccountMonthlySpend = new DOAccountMonthlySpend();

				// Both totals start empty and are filled once across every dealership before any
				// dealership is processed, so later account-wide budget checks compare against the
				// figures at the start of the run.
				this.CalculateGoogleAndFacebookAccountMonthlySpending(dealerships, parentAdConfigs, googleAccountMonthlySpend, facebookAccountMonthlySpend);

				foreach (var dealership in dealerships)
				{
					if (cancellationToken.IsCancellationRequested)
					{
						break;
					}

					var dealershipAdConfig = parentAdConfigs.SingleOrDefault(ta => ta.DealershipShortCode.Equals(dealership.Reference, StringComparison.InvariantCultureIgnoreCase));
					if (dealershipAdConfig != null)
					{
						#region Google
						try
						{
							// Dealerships without Google ability are skipped entirely: their
							// campaigns are neither published nor paused.
							if (dealershipAdConfig.HasGoogleAdvertisingAbility)
							{
								var googleManager = new AdvertisingManagerGoogle(dealershipAdConfig.GoogleConfig, CurrentUserSession, cancellationToken);

								// Publishing needs three conditions: the dealership is not on stop
								// credit, advertising is switched on, and AdvertMedium has the
								// Google flag. If any one fails, every campaign and active advert
								// on the account is paused instead.
								if (!dealershipAdConfig.IsOnStopCredit && dealershipAdConfig.HasAdvertising && dealershipAdConfig.AdvertMedium.HasFlag(AdvertMediumFlags.Google))
								{
									bool hasLogoFilled = true;
									if (hasLogoFilled)
									{
										// A missing logo URL throws ValidationException. The catch
										// below records it, so no Google adverts run for this
										// dealership in this pass.
										if (string.IsNullOrWhiteSpace(dealershipAdConfig.GoogleConfig.LogoUrl))
                                        {											
											throw new ValidationException(Constants.BR_ADVERTISING_VALIDATION_ERROR_INVALID_GOOGLE_LOGO_URL);
										}

										// PerformVehicleAdvertCampaignSpend throws one combined
										// exception if any advert failed, and that exception lands
										// in the catch below.
										returnValue += PerformVehicleAdvertCampaignSpend(dealershipAdConfig, dealership, googleManager, googleAccountMonthlySpend, cancellationToken);										
									}
								}
								else
								{
									returnValue += PauseAllCampaignsAndVehicleAdverts(dealershipAdConfig, googleManager);
								}
							}
						}
						catch (Exception ex)
						{
							returnValue += string.Format(Constants.ADVERTISING_ERROR_DETAILS_FORMAT, ex.ToString(), GetInnerExceptions(ex));
						}
						#endregion

						#region Facebook
						try
						{
							if (dealershipAdConfig.HasFacebookAdvertisingAbility)
							{
								var facebookAccount = facebookManager.GetAccountByFacebookCustomerId(dealershipAdConfig, dealership, false);
								// The shared Facebook manager is pointed at this dealership's
								// account before the eligibility test, so the pause path also acts
								// on the right account.
								facebookManager.CurrentFbAccount = facebookAccount;

								if (!dealershipAdConfig.IsOnStopCredit && dealershipAdConfig.HasAdvertising && dealershipAdConfig.AdvertMedium.HasFlag(AdvertMediumFlags.Facebook))
								{
									// The vehicle link template and the account dealership's
									// website must both be present before publishing; if either is
									// missing, ValidationException is thrown.
									if (string.IsNullOrWhiteSpace(dealershipAdConfig.FacebookVehicleLinkUrl))
                                    {
										throw new ValidationException(Constants.BR_ADVERTISING_VALIDATION_ERROR_INVALID_FACEBOOK_VEHICLE_LINK);
									}

									if (string.IsNullOrWhiteSpace(facebookAccount.Mc_Dealership.Website))
									{
										throw new ValidationException(Constants.BR_ADVERTISING_VALIDATION_ERROR_INVALID_FACEBOOK_WEBSITE);
									}

									returnValue += PerformVehicleAdvertCampaignSpend(dealershipAdConfig, dealership, facebookManager, facebookAccountMonthlySpend, cancellationToken);
								}
								else
								{
									returnValue += PauseAllCampaignsAndVehicleAdverts(dealershipAdConfig, facebookManager);
								}
							}
						}
						catch (FacebookOAuthException fbEx)
						{
							// For OAuth failures, the Graph API's user-facing message is appended
							// after the inner exception text.
							returnValue += string.Format(Constants.ADVERTISING_ERROR_DETAILS_FORMAT, fbEx.ToString(), GetInnerExceptions(fbEx) + fbEx.ErrorUserMsg);
						}
						catch (Exception ex)
						{
							returnValue += string.Format(Constants.ADVERTISING_ERROR_DETAILS_FORMAT, ex.ToString(), GetInnerExceptions(ex));
						}
						#endregion
					}
					else
					{
						var subject = Constants.ADVERTISING_ERROR_NO_SETTING_SUBJECT;
						var ccAddresses = string.Empty;
						var bccAddresses = string.Empty;
						var messageBody = string.Format(Constants.ADVERTISING_ERROR_NO_SETTING_BODY_FORMAT,
								ownerDealership.LegalReference,
								ownerDealership.ToString(),
								SelectBusinessRuleEnvironment().GetCurrentDateTime().ToString(Constants.CRON_SCHEDULE_DATETIME_FORMAT)
							);
						var messageSubject = string.Format(Constants.ADVERTISING_ERROR_NO_SETTING_SUBJECT_FORMAT, dealership.Reference);
						var recipientAddresses = new[] { Constants.EmailConstants.Support_Email_Address };

						BRMarketing.SendEmail(subject, ccAddresses, bccAddresses, messageSubject, messageBody, recipientAddresses);
					}
				}
			}
			catch (Exception runEx)
			{
				// Unlike the per-channel catches, this outer catch appends the raw exception text
				// without the standard error format.
				returnValue += runEx.ToString();
			}

			return returnValue;
		}

		/// <summary>
		/// Returns an empty string when there is no inner exception. Otherwise it returns a new
		/// line, a fixed lead-in and the inner exception's ToString, which itself lists any deeper
		/// inner exceptions.
		/// </summary>
		private static string GetInnerExceptions(Exception exception)
		{
			string innerText = string.Empty;

			if (exception.InnerException != null)
			{
				innerText = Environment.NewLine + Constants.IMPOSSIBLE_TO_EXECUTE_CAMPAIGN_BECAUSE_INNER_EXCEPTION_IS_FORMAT + exception.InnerException.ToString();
			}

			return innerText;
		}

		/// <summary>
		/// Keeps only the last four characters of the token for logging: a 20-character token
		/// becomes four asterisks followed by its final four characters. Null, empty, or tokens of
		/// eight characters or fewer become just four asterisks.
		/// </summary>
		private static string MaskAccessToken(string accessToken)
		{
			if (string.IsNullOrEmpty(accessToken) || accessToken.Length <= 8)
			{
				return "****";
			}

			return "****" + accessToken.Substring(accessToken.Length - 4);
		}

		/// <summary>
		/// Runs the advertising daily routine.
        /// </summary>
        /// <param name="cancellationToken"></param>
        public string RunAdvertisingDailyRoutine(CancellationToken cancellationToken)
		{
			// Follows the same dealership walk as RunAdvertising, but eligible channels get
			// PerformDailyVehicleAdvertBudgetAllocation, which adjusts existing campaigns rather
			// than publishing new ones.
			string returnValue = string.Empty;

			try
			{
				var ownerDealership = SelectBusinessRuleCompany().SelectCompany(CurrentUserSession.OwnerCompanyId);
				var dealerships = SelectBusinessRuleCompany().SelectDealerships(Guid.Empty, false).Cast<DOCompany>().ToList();
				var parentAdConfigs = SelectBusinessRuleDealerzone().GetAdvertisingSettings();

				var facebookManager = new AdvertisingManagerFacebook(CurrentUserSession, cancellationToken, FacebookAccessTokenType.AccessTokenRotate);

				DOAccountMonthlySpend googleAccountMonthlySpend = new DOAccountMonthlySpend();
				DOAccountMonthlySpend facebookAccountMonthlySpend = new DOAccountMonthlySpend();

				CalculateGoogleAndFacebookAccountMonthlySpending(dealerships, parentAdConfigs, googleAccountMonthlySpend, facebookAccountMonthlySpend);

				#region Dealership Processing
				foreach (var dealership in dealerships)
				{
					if (cancellationToken.IsCancellationRequested)
					{
						break;
					}

					var dealershipAdConfig = parentAdConfigs.SingleOrDefault(ta => ta.DealershipShortCode.Equals(dealership.Reference, StringComparison.InvariantCultureIgnoreCase));
					if (dealershipAdConfig != null)
					{
						#region Google

						try
						{
							bool performDealershipRun = true;
							if (performDealershipRun && dealershipAdConfig.HasGoogleAdvertisingAbility)
							{
								var googleManager = new AdvertisingManagerGoogle(dealershipAdConfig.GoogleConfig, CurrentUserSession, cancellationToken);

								// Uses the same eligibility test as RunAdvertising; ineligible
								// dealerships have every campaign paused.
								if (!dealershipAdConfig.IsOnStopCredit && dealershipAdConfig.HasAdvertising && dealershipAdConfig.AdvertMedium.HasFlag(AdvertMediumFlags.Google))
								{
									returnValue += PerformDailyVehicleAdvertBudgetAllocation(dealershipAdConfig, dealership, googleManager, googleAccountMonthlySpend, cancellationToken);
								}
								else
								{
									returnValue += PauseAllCampaignsAndVehicleAdverts(dealershipAdConfig, googleManager);
								}
							}
						}
						catch (Exception ex)
						{
							returnValue += string.Format(Constants.ADVERTISING_ERROR_DETAILS_FORMAT, ex.ToString(), GetInnerExceptions(ex));
						}
						#endregion

						#region Facebook
						try
						{
							if (dealershipAdConfig.HasFacebookAdvertisingAbility)
							{
								var facebookAccount = facebookManager.GetAccountByFacebookCustomerId(dealershipAdConfig, dealership, false);
								facebookManager.CurrentFbAccount = facebookAccount;
								
								if (!dealershipAdConfig.IsOnStopCredit && dealershipAdConfig.HasAdvertising && dealershipAdConfig.AdvertMedium.HasFlag(AdvertMediumFlags.Facebook))
								{
									// Only the vehicle link is required here; the website check
									// made before publishing is not repeated.
									if (string.IsNullOrWhiteSpace(dealershipAdConfig.FacebookVehicleLinkUrl))
                                    {
										throw new ValidationException(Constants.BR_ADVERTISING_VALIDATION_ERROR_INVALID_FACEBOOK_VEHICLE_LINK);
									}

									returnValue += PerformDailyVehicleAdvertBudgetAllocation(dealershipAdConfig, dealership, facebookManager, facebookAccountMonthlySpend, cancellationToken);
								}
								else
								{
									returnValue += PauseAllCampaignsAndVehicleAdverts(dealershipAdConfig, facebookManager);
								}
							}
						}
						catch (FacebookOAuthException fbEx)
						{
							// Facebook errors in the daily routine carry the masked current access
							// token, so the token in use can be identified from the log by its
							// last four characters.
							returnValue += string.Format(Constants.ADVERTISING_ERROR_FACEBOOK_MESSAGE_DETAILS_FORMAT, fbEx.ToString(), GetInnerExceptions(fbEx), fbEx.ErrorUserMsg, MaskAccessToken(facebookManager.GetCurrentAccessToken()));
						}
						catch (Exception ex)
						{
							returnValue += string.Format(Constants.ADVERTISING_ERROR_FACEBOOK_DETAILS_FORMAT, ex.ToString(), GetInnerExceptions(ex), MaskAccessToken(facebookManager.GetCurrentAccessToken()));
						}
						#endregion
					}
					else
					{
						var subject = Constants.ADVERTISING_ERROR_NO_SETTING_SUBJECT;
						var ccAddresses = string.Empty;
						var bccAddresses = string.Empty;
						var messageBody = string.Format(Constants.ADVERTISING_ERROR_NO_SETTING_BODY_FORMAT,
								ownerDealership.LegalReference,
								ownerDealership.ToString(),
								SelectBusinessRuleEnvironment().GetCurrentDateTime().ToString(Constants.CRON_SCHEDULE_DATETIME_FORMAT)
							);
						var messageSubject = string.Format(Constants.ADVERTISING_ERROR_NO_SETTING_SUBJECT_FORMAT, dealership.Reference);
						var recipientAddresses = new[] { Constants.EmailConstants.Support_Email_Address };

						BRMarketing.SendEmail(subject, ccAddresses, bccAddresses, messageSubject, messageBody, recipientAddresses);
					}
				}
				#endregion
			}
			catch (Exception runEx)
			{
				returnValue += runEx.ToString();
			}

			return returnValue;
		}

		/// <summary>
		/// Adds each configured dealership's Google and Facebook monthly budgets and this month's
		/// recorded spend into the two shared totals, whether or not the dealership uses that
		/// channel. Configs with no matching dealership add nothing. Example: Google budgets of 500
		/// and 300 with spends of 120 and 80 give a Google total of 800 budget and 200 spend.
		/// </summary>
		private void CalculateGoogleAndFacebookAccountMonthlySpending(List<DOCompany> dealerships, List<DOAdvertisingConfig> parentAdConfigs, DOAccountMonthlySpend googleAccountMonthlySpend, DOAccountMonthlySpend facebookAccountMonthlySpend)
		{
			foreach (var adConfig in parentAdConfigs)
			{
				var dealership = GetDealershipForAdConfig(adConfig.DealershipShortCode, dealerships);

				if (dealership != null)
				{
					var currentDateTime = SelectBusinessRuleEnvironment().GetCurrentDateTime();
					var monthStart = currentDateTime.MonthStart();
					var monthEnd = currentDateTime.MonthEnd();

					googleAccountMonthlySpend.TotalMonthlyBudget += dealership.ContactExtDealership.GoogTotalMonthBudget;
					googleAccountMonthlySpend.TotalCurrentSpend 
						+= SelectVehicleAdvertDealershipSpend(monthStart, monthEnd, dealership.ContactId, AdvertChannelType.Google).TotalSpend;

					facebookAccountMonthlySpend.TotalMonthlyBudget += dealership.ContactExtDealership.FBTotalMonthBudget;
					facebookAccountMonthlySpend.TotalCurrentSpend 
						+= SelectVehicleAdvertDealershipSpend(monthStart, monthEnd, dealership.ContactId, AdvertChannelType.Facebook).TotalSpend;
				}
			}
		}

		/// <summary>
		/// Picks the adverts the publish pass should act on. These are adverts with a requested
		/// action that is a publish or concerns an existing campaign, plus system republish
		/// requests for unpaused adverts that have a campaign. Of these, only adverts within their
		/// own budget that pass IsVehicleAdvertValidForChannel are returned. Failures that produce
		/// error text are logged as a system event against the stock number.
		/// </summary>
		private DOBaseCollection RemoveVehicleAdvertsWithErrors(IAdvertisingChannelBudgetMan adCampaignManager, DOBaseCollection vehicleAdverts, DOAdvertisingConfig dealershipAdConfig)
		{
			var validVehicleAdverts = vehicleAdverts.GetItems(ta =>
			{
				var advert = (DOVehicleAdvert)ta;

				return (advert.RequestedStatus > AdvertActionType.None && (advert.RequestedStatus.HasFlag(AdvertActionType.Publish) || !string.IsNullOrWhiteSpace(advert.CampaignId)))
					|| (advert.RequestedSystemStatus == AdvertSystemActionType.Republish && !string.IsNullOrWhiteSpace(advert.CampaignId) && advert.CurrentStatus != AdvertStatus.Paused);
			});

			DOBaseCollection vehicleAdvertsToAdd = new DOBaseCollection();
			DOBaseCollection singleExportableVehicleSet = SelectBusinessRuleMarketing().SelectVehicleWebsiteExportableExportSpecs();

			foreach (DOVehicleAdvert vehicleAdvert in validVehicleAdverts)
			{
				if (vehicleAdvert.IsTotalSpendWithinVehicleBudget())
				{
					// The primary image is loaded before validation because the image check reads
					// it.
					if (vehicleAdvert.Vehicle.VehiclePrimaryImage == null)
					{
						SelectBusinessRuleVehicle().PopulateVehiclePrimaryImage(vehicleAdvert.Vehicle);
					}

					StringBuilder errors = new StringBuilder();
					// checkForExistingCampaign is false here, so the primary image check applies.
					bool valid = this.IsVehicleAdvertValidForChannel(adCampaignManager, vehicleAdvert, errors, dealershipAdConfig, false, singleExportableVehicleSet);

					if (valid)
					{
						vehicleAdvertsToAdd.Add(vehicleAdvert);
					}
					else if (errors.Length > 0)
					{
						// An advert that fails only the exportability test adds no error text, so
						// it is dropped without a system event.
						SelectBusinessRuleEnvironment().SaveSystemEvent(SystemEventType.AdvertisingWebsiteMarketError, SystemEventCategory.Advertising, vehicleAdvert.Vehicle.StockNo.ToString(), Constants.ADVERTISING_VEHICLE_INVENTORY_STATUS_TITLE, string.Format(Constants.ADVERTISING_VEHICLE_INVENTORY_STATUS_MESSAGE_FORMAT,
							vehicleAdvert.Vehicle.StockNo.ToString(),
							errors.ToString()));
					}
				}
			}

			return vehicleAdvertsToAdd;
		}

		/// <summary>
		/// Runs every check in order and keeps going after a failure, so errors can list each
		/// problem; errors may be null when only the result is needed. With
		/// checkForExistingCampaign true, the primary image test is skipped. The live URL request
		/// is made only when every earlier check passed and the advert has no campaign yet.
		/// </summary>
		private bool IsVehicleAdvertValidForChannel(IAdvertisingChannelBudgetMan adCampaignManager, DOVehicleAdvert vehicleAdvert, StringBuilder errors, DOAdvertisingConfig dealershipAdConfig, bool checkForExistingCampaign, DOBaseCollection singleExportableVehicleSet)
		{
			bool valid = true;

			if (!checkForExistingCampaign)
			{
				// A primary image whose attachment has zero length counts as missing.
				if (vehicleAdvert.Vehicle.VehiclePrimaryImage == null || vehicleAdvert.Vehicle.VehiclePrimaryImage.FullAttachment.Attachment.Length == 0)
				{
					valid = false;

					if (errors != null)
					{
						errors.AppendLine(Constants.ADVERTISING_ERROR_VEHICLE_MISSING_PRIMARY_IMAGE);
					}
				}
			}

			// A vehicle without a numeric, positive retail price fails only when AllowPOAAdverts
			// is false.
			if (((DOVehicleBase)vehicleAdvert.Vehicle).HasNumericRetailPrice() == false || vehicleAdvert.Vehicle.EffectiveRetailPriceAmount <= 0)
			{
				if (dealershipAdConfig.AllowPOAAdverts == false)
				{
					valid = false;

					if (errors != null)
					{
						errors.AppendLine(Constants.ADVERTISING_ERROR_VEHICLE_POA);
					}
				}
			}

			// A vehicle with fewer than four standard features fails.
			var features = SelectBusinessRuleIntelligence().GetVehicleStandardFeatures(vehicleAdvert.Vehicle, VehicleMinimumFeatureCount).Cast<DOLookupInternal>().ToList();

			if (features.Count < VehicleMinimumFeatureCount)
			{
				valid = false;

				if (errors != null)
				{
					errors.AppendLine(Constants.ADVERTISING_ERROR_VEHICLE_FEATURES_NOT_MET);
				}
			}

			// A vehicle passes if its admin flags include export or if the marketing rule finds it
			// exportable in the preloaded export specs. This check adds no error text.
			if (!vehicleAdvert.Vehicle.AdminFlagsIncludeExport && !SelectBusinessRuleMarketing().IsVehicleWebsiteExportable(singleExportableVehicleSet, vehicleAdvert.Vehicle))
			{
                valid = false;
			}

			// only if no campaign, dont get valid number back from url
			if (valid && string.IsNullOrWhiteSpace(vehicleAdvert.CampaignId))
			{
				// The channel's vehicle link template receives the stock number as its first
				// placeholder.
				string url = string.Format(adCampaignManager.GetVehicleLinkUrl(dealershipAdConfig), vehicleAdvert.Vehicle.StockNo);

				valid = IsVehicleUrlValid(url);

				if (!valid && errors != null)
				{
					errors.AppendFormat(Constants.ADVERTISING_ERROR_VEHICLE_URL_INVALID_FORMAT, url).AppendLine();
				}
			}

			return valid;
		}

        /// <summary>
        /// Checks whether a URL is valid
        /// </summary>
        public static bool IsVehicleUrlValid(string url)
        {
            // Requests the page and treats it as a usable advert target only if it answers 200,
            // the final address after any redirects contains neither the removed-page marker nor
            // the login marker, and the body lacks the ignore text.
            bool perform = true;

            try
            {
                var webRequest = (HttpWebRequest)WebRequest.Create(url);

                using (var webResponse = (HttpWebResponse)webRequest.GetResponse())
                {
                    if (webResponse.StatusCode != HttpStatusCode.OK
						|| StringExtensions.Contains(webResponse.ResponseUri.ToString(), Constants.PAGE_REMOVED, StringComparison.InvariantCultureIgnoreCase)
                        || StringExtensions.Contains(webResponse.ResponseUri.ToString(), Constants.LOGIN_PAGE_SLUG, StringComparison.InvariantCultureIgnoreCase))
                    {
                        perform = false;
                    }
                    else
                    {
                        using (var reader = new StreamReader(webResponse.GetResponseStream()))
                        {
                            var html = reader.ReadToEnd();

                            if (html.Contains(Constants.TEXT_TO_IGNORE_IN_SIMILARCARS_RESPONSE))
                            {
                                perform = false;
                            }
                        }

                    }
                }
            }
            catch (WebException webEx)
            {
                // HttpWebRequest throws WebException for error status codes. A 404 or 500, or a
                // send failure, counts as an invalid page; other HTTP errors and other network
                // failures propagate to the caller.
                if (webEx.Status == WebExceptionStatus.ProtocolError && webEx.Response != null)
                {
                    var webResponse = (HttpWebResponse)webEx.Response;

                    if (webResponse.StatusCode == HttpStatusCode.NotFound ||
                        webResponse.StatusCode == HttpStatusCode.InternalServerError)
                    {
                        webResponse.Close();
                        perform = false;
                    }
                    else
                    {
                        throw;
                    }
                }
                else if (webEx.Status == WebExceptionStatus.SendFailure)
                {
                    perform = false;
                }
                else
                {
                    throw;
                }
            }

            return perform;
        }

        /// <summary>
        /// Loads this dealership's adverts on the channel whose status is none of Paused,
        /// Suspended, Active, Activating or None, with vehicles and this month's spend attached.
        /// These adverts are the publish candidates.
        /// </summary>
        private DOBaseCollection AddCampaigns(AdvertChannelType advertChannel, DOCompany dealership, DateTime currentDateTime)
		{
			var vehicleAdverts = DataAccessObject.SelectWhere(typeof(DOVehicleAdvert), "WHERE [Vehicle].[CompanyId] = ? AND [ChannelType] = ? AND [CurrentStatus] NOT IN (?)",
				new object[] { dealership.ContactId, (int)advertChannel, new int[] { (int)AdvertStatus.Paused, (int)AdvertStatus.Suspended, 
					(int)AdvertStatus.Active, (int)AdvertStatus.Activating, (int)AdvertStatus.None } });

			PopulateVehicleAdverts(vehicleAdverts, VehicleAdvertData.Vehicle | VehicleAdvertData.Spend, currentDateTime.MonthStart(), currentDateTime.MonthEnd());

			return vehicleAdverts;
		}

		/// <summary>
		/// Uses the same status filter as AddCampaigns, but across every company on the channel;
		/// callers narrow the result by Vehicle.CompanyId themselves.
		/// </summary>
		public DOBaseCollection GetCurrentStockNonRemovedVehicleAdvertsByChannelTypeForAccount(AdvertChannelType channelType, DateTime currentDate)
		{
			var vehicleAdvertsCollection = DataAccessObject.SelectWhere(typeof(DOVehicleAdvert),
				"WHERE [ChannelType] = ? AND [CurrentStatus] NOT IN (?)", 
				new object[] { (int)channelType, new int[] { (int)AdvertStatus.Paused, (int)AdvertStatus.Suspended, 
					(int)AdvertStatus.Active, (int)AdvertStatus.Activating, (int)AdvertStatus.None } });

			PopulateVehicleAdverts(vehicleAdvertsCollection, VehicleAdvertData.Vehicle | VehicleAdvertData.Spend, currentDate.MonthStart(), currentDate.MonthEnd());

			return vehicleAdvertsCollection;
		}

		/// <summary>
		/// Daily pass over one dealership's existing campaigns. It clears orphaned campaigns and
		/// suspends active adverts, then walks adverts that have a campaign. Within the remaining
		/// daily budget it re-enables suspended adverts, extends end dates, honours pause requests
		/// and suspends adverts that are no longer eligible. Any exception stops the pass and is
		/// returned as text, so later adverts are left untouched.
		/// </summary>
		private string PerformDailyVehicleAdvertBudgetAllocation(DOAdvertisingConfig adConfig, DOCompany dealership, IAdvertisingChannelBudgetMan adCampaignManager, DOAccountMonthlySpend accountMonthlySpend, CancellationToken cancellationToken)
		{
			string errors = string.Empty;

			try
			{
				// Channel-specific preparation runs before anything is read.
				adCampaignManager.PerformPreDailyTasks(dealership);

				var currentDateTime = SelectBusinessRuleEnvironment().GetCurrentDateTime();
				var vehicleAdverts = GetCurrentStockNonRemovedVehicleAdvertsByChannelTypeForAccount(adCampaignManager.GetApiChannelType(), currentDateTime);
				var monthlySpend = SelectVehicleAdvertDealershipSpend(currentDateTime.MonthStart(), currentDateTime.MonthEnd(), dealership.ContactId, adCampaignManager.GetApiChannelType());

				// Adverts are ordered by TotalSpentPercentage before the loop, and that order
				// decides which adverts claim the daily budget first.
				vehicleAdverts.Sort(new GenericPropertyComparer<DOVehicleAdvert, decimal>(ta => ta.TotalSpentPercentage, false));

				List<DOCampaignBase> campaigns = adCampaignManager.GetCampaigns();
				// This must run before the filters below, because it may remove adverts from
				// vehicleAdverts and pause or delete campaigns that no advert refers to.
				RemoveOrphanedCampaigns(vehicleAdverts, adCampaignManager, campaigns);

				// Keeps only campaigns owned by this dealership's adverts, because the advert
				// query spans all companies.
				campaigns = campaigns.Where(campaign => vehicleAdverts.Cast<DOVehicleAdvert>().Any(va => va.Vehicle.CompanyId == dealership.ContactId
					&& !string.IsNullOrWhiteSpace(va.CampaignId)
					&& va.CampaignId == campaign.CampaignId)).ToList();

				vehicleAdverts = vehicleAdverts.GetItems(ta => ((DOVehicleAdvert)ta).Vehicle.CompanyId == dealership.ContactId && !string.IsNullOrWhiteSpace(((DOVehicleAdvert)ta).CampaignId));

				var publishedVehicleAdverts = vehicleAdverts.GetItems(ta => ((DOVehicleAdvert)ta).CurrentStatus == AdvertStatus.Active);
				// Active adverts are marked Suspended, and their campaigns are passed to
				// EffectivelyPauseCampaigns, before budgets are computed. The loop then re-enables
				// adverts one by one against the day's budget.
				PauseCampaignsAndVehicleAdverts(adCampaignManager, publishedVehicleAdverts, campaigns);

				decimal totalBudget = adCampaignManager.CalculateOverallDealershipBudget(dealership);
				// remainingDailyBudget is the pool the loop draws from and refills: suspending an
				// advert adds its daily budget back, and enabling one subtracts it.
				decimal remainingDailyBudget = adCampaignManager.CalculateEffectiveTotalDailyBudget(totalBudget, monthlySpend, currentDateTime);
				DOBaseCollection singleExportableVehicleSet = SelectBusinessRuleMarketing().SelectVehicleWebsiteExportableExportSpecs();

				foreach (DOVehicleAdvert vehicleAdvert in vehicleAdverts)
				{
					if (cancellationToken.IsCancellationRequested)
					{
						break;
					}

					// A pause request takes priority over everything else: the campaign is paused
					// unless the advert is Removed, then the flag is cleared and the record saved.
					if (vehicleAdvert.RequestedStatus.HasFlag(AdvertActionType.Pause))
					{
						if (vehicleAdvert.CurrentStatus != AdvertStatus.Removed)
						{
							adCampaignManager.PauseCampaign(vehicleAdvert.CampaignId);
							vehicleAdvert.CurrentStatus = AdvertStatus.Paused;
						}

						vehicleAdvert.RequestedStatus = vehicleAdvert.RequestedStatus.Remove(AdvertActionType.Pause);
						SaveVehicleAdvert(null, vehicleAdvert);
					}
					else if (IsVehicleAdvertValidForChannel(adCampaignManager, vehicleAdvert, null, adConfig, true, singleExportableVehicleSet)
						&& vehicleAdvert.IsTotalSpendWithinVehicleBudget()
						&& adCampaignManager.IsCampaignWithinTotalMonthlyBudget(vehicleAdvert, totalBudget, monthlySpend)
						&& remainingDailyBudget > decimal.Zero
						&& accountMonthlySpend.TotalCurrentSpend < accountMonthlySpend.TotalMonthlyBudget)
					{
						// To reach this point, an advert has passed the channel checks (without
						// the image or URL test) and fits its own and the dealership's monthly
						// budget. Daily budget must also remain, and account-wide spend must be
						// below the account budget.
						DateTime campaignEndDate = vehicleAdvert.CalculateCampaignEndDate(currentDateTime);

						// Only adverts with no pending requested action are adjusted here.
						if (vehicleAdvert.RequestedStatus == AdvertActionType.None)
						{
							DOCampaignBase campaign = campaigns.FirstOrDefault(c => c.CampaignId == vehicleAdvert.CampaignId);
							// newEndDate stays at GeneralConstants.MinimumDate unless the campaign
							// ends within two days.
							DateTime newEndDate = GetCampaignEndDateToApply(campaign, currentDateTime, campaignEndDate);

							if (vehicleAdvert.CurrentStatus == AdvertStatus.Suspended)
							{
								try
								{
									EnableCampaignWithinDailyBudget(adCampaignManager, monthlySpend, ref remainingDailyBudget, totalBudget, vehicleAdvert, newEndDate, currentDateTime);
								}
								catch (Exception ex)
								{
									// When the channel's error says the advert must be
									// republished, it is republished and enabling is tried once
									// more; a second failure propagates.
									if (ex.ToString().Contains(Constants.ADVERTISING_REPUBLISH_REQUIRED_ERROR_TEXT))
									{
										adCampaignManager.RepublishAdvert(adConfig, vehicleAdvert, campaignEndDate, campaign, true);
										EnableCampaignWithinDailyBudget(adCampaignManager, monthlySpend, ref remainingDailyBudget, totalBudget, vehicleAdvert, newEndDate, currentDateTime);
									}
									else
									{
										throw;
									}
								}
							}
							else if (vehicleAdvert.CurrentStatus == AdvertStatus.Active && newEndDate > GeneralConstants.MinimumDate)
							{
								// Active campaigns are extended only when
								// GetCampaignEndDateToApply picked a new date, and in that case
								// campaignEndDate and newEndDate hold the same value.
								adCampaignManager.UpdateCampaignEndDate(campaign, campaignEndDate);
							}
						}
					}
					else if (vehicleAdvert.CurrentStatus != AdvertStatus.Suspended && vehicleAdvert.CurrentStatus != AdvertStatus.Removed && vehicleAdvert.CurrentStatus != AdvertStatus.Paused)
					{
						// Any other live advert that fails eligibility returns its daily budget to
						// the pool for later adverts in the loop, and is then paused and marked
						// Suspended.
						remainingDailyBudget += vehicleAdvert.ApplicableDailyBudget;
						adCampaignManager.PauseCampaign(vehicleAdvert.CampaignId);
						vehicleAdvert.CurrentStatus = AdvertStatus.Suspended;
						SaveVehicleAdvert(null, vehicleAdvert);
					}
				}
			}
			catch (Exception ex)
			{
				errors = ex.ToString();
			}

			return errors;
		}

		/// <summary>
		/// Returns campaignEndDate only when an existing campaign ends less than two days after
		/// currentDateTime; otherwise it returns MinimumDate, which callers treat as no change.
		/// Example: at 09:00 on the 10th, a campaign ending at 23:59 on the 11th (about 1.6 days
		/// away) gets campaignEndDate, while one ending on the 13th gets MinimumDate. A null
		/// campaign gives MinimumDate.
		/// </summary>
		private DateTime GetCampaignEndDateToApply(DOCampaignBase campaign, DateTime currentDateTime, DateTime campaignEndDate)
		{
			DateTime returnValue = GeneralConstants.MinimumDate;

			if (campaign != null)
			{
				if (campaign.EndDate.Subtract(currentDateTime) < new TimeSpan(2, 0, 0, 0))
				{
					returnValue = campaignEndDate;
				}
			}

			return returnValue;
		}

		/// <summary>
		/// Marks each Active advert in the collection Suspended and saves it. The channel-side
		/// pause through EffectivelyPauseCampaigns happens only when a campaign list is supplied.
		/// </summary>
		private void PauseCampaignsAndVehicleAdverts(IAdvertisingChannelBudgetMan adCampaignManager, DOBaseCollection vehicleAdverts, List<DOCampaignBase> campaigns)
		{
			if (campaigns != null)
			{
				adCampaignManager.EffectivelyPauseCampaigns(vehicleAdverts, campaigns);
			}

			foreach (DOVehicleAdvert vehicleAdvert in vehicleAdverts)
			{
				if (vehicleAdvert.CurrentStatus == AdvertStatus.Active)
				{
					vehicleAdvert.CurrentStatus = AdvertStatus.Suspended;
					SaveVehicleAdvert(null, vehicleAdvert);
				}
			}
		}

		/// <summary>
		/// Enables one suspended advert's campaign and charges its daily budget to
		/// remainingDailyBudget, which the caller sees through ref. The budget test passes whenever
		/// remainingDailyBudget is zero or more before the charge, so the pool can end negative.
		/// Example: remaining 10 and an advert of 15 enable the advert and leave -5, after which
		/// the caller no longer treats later adverts as eligible.
		/// </summary>
		private void EnableCampaignWithinDailyBudget(IAdvertisingChannelBudgetMan adCampaignManager, DOVehicleAdvertDealershipSpend monthlySpend, ref decimal remainingDailyBudget, decimal totalBudget, DOVehicleAdvert vehicleAdvert, DateTime newEndDate, DateTime currentDateTime)
		{
			decimal remainingAfterAdvert = remainingDailyBudget - vehicleAdvert.ApplicableDailyBudget;

			if (adCampaignManager.IsCampaignWithinTotalMonthlyBudget(vehicleAdvert, totalBudget, monthlySpend) && remainingAfterAdvert >= decimal.Zero - vehicleAdvert.ApplicableDailyBudget)
			{
				remainingDailyBudget = remainingDailyBudget - vehicleAdvert.ApplicableDailyBudget;

				// CampaignId must be numeric, or Convert.ToInt64 throws.
				long campaignId = Convert.ToInt64(vehicleAdvert.CampaignId);
				DOCampaignBase campaign = adCampaignManager.GetCampaign(campaignId);

				if (campaign != null)
				{
					// The channel budget is updated only when it differs from the advert's
					// applicable daily budget, and the end date only when the campaign ends within
					// two days.
					if (campaign.DailyBudget != vehicleAdvert.ApplicableDailyBudget)
					{
						adCampaignManager.UpdateBudget(vehicleAdvert, campaign);
					}

					if (campaign.EndDate.Subtract(currentDateTime) < new TimeSpan(2, 0, 0, 0))
					{
						adCampaignManager.UpdateCampaignEndDate(campaign, newEndDate);
					}
				}

				// Enabling is skipped only for a found campaign that is already ENABLED; a
				// campaign the channel cannot find is still enabled by id.
				if (campaign == null || campaign.ActualStatus != CampaignStatus.ENABLED)
				{
					adCampaignManager.EnableCampaign(campaignId, newEndDate);
				}

				// The advert is saved as Active only after every channel call succeeded; an
				// exception leaves the stored status unchanged.
				vehicleAdvert.CurrentStatus = AdvertStatus.Active;
				SaveVehicleAdvert(null, vehicleAdvert);
			}
		}

		/// <summary>
		/// Publish pass for one dealership and channel. Nothing happens unless the dealership's
		/// month spend is below its overall budget and the account-wide spend is below the account
		/// budget. Each candidate advert is then paused, republished, updated, resumed or published
		/// for the first time, all sharing one running daily budget. Per-advert failures are
		/// collected and thrown together after the loop, so one failing advert does not stop the
		/// others.
		/// </summary>
		private string PerformVehicleAdvertCampaignSpend(DOAdvertisingConfig adConfig, DOCompany dealership, IAdvertisingChannelBudgetMan adCampaignManager, DOAccountMonthlySpend accountMonthlySpend, CancellationToken cancellationToken)
		{
			string returnValue = string.Empty;

			var currentDateTime = SelectBusinessRuleEnvironment().GetCurrentDateTime();
			var monthStart = currentDateTime.MonthStart();
			var monthEnd = currentDateTime.MonthEnd();
			var monthlySpend = SelectVehicleAdvertDealershipSpend(monthStart, monthEnd, dealership.ContactId, adCampaignManager.GetApiChannelType());

			if (monthlySpend.TotalSpend < adCampaignManager.CalculateOverallDealershipBudget(dealership) && accountMonthlySpend.TotalCurrentSpend < accountMonthlySpend.TotalMonthlyBudget)
			{
				var vehicleAdverts = AddCampaigns(adCampaignManager.GetApiChannelType(), dealership, currentDateTime);
				var vehicleAdvertsToPublish = RemoveVehicleAdvertsWithErrors(adCampaignManager, vehicleAdverts, adConfig);

				if (vehicleAdvertsToPublish.Count > 0)
				{
					Console.WriteLine(string.Format(Constants.ADVERTISING_PUBLISHING_DEALERSHIP_ADVERTS_FORMAT, adCampaignManager.GetApiChannelType(), dealership.Name, vehicleAdvertsToPublish.Count));

					List<DOCampaignBase> campaigns = adCampaignManager.GetCampaigns();
					decimal totalBudget = adCampaignManager.CalculateOverallDealershipBudget(dealership);
					// publishedDailyBudget starts at what live campaigns already use and grows as
					// adverts are enabled. effectiveDailyBudget is the day's allowance, computed
					// by the manager from the total budget, the month spend and the date.
					decimal publishedDailyBudget = adCampaignManager.CalculateCurrentlyPublishedDailyBudgetTotal(campaigns, dealership, vehicleAdverts);
					decimal effectiveDailyBudget = adCampaignManager.CalculateEffectiveTotalDailyBudget(totalBudget, monthlySpend, currentDateTime);
					StringBuilder errors = new StringBuilder();

					foreach (DOVehicleAdvert vehicleAdvert in vehicleAdvertsToPublish)
					{
						Console.WriteLine(string.Format(Constants.ADVERTISING_PUBLISHING_VEHICLE_ADVERT_FORMAT, adCampaignManager.GetApiChannelType(), dealership.Name, vehicleAdvert.Id));

						try
						{
							// After cancellation, the remaining adverts are skipped one at a time
							// rather than by leaving the loop.
							if (!cancellationToken.IsCancellationRequested)
							{
								DOCampaignBase campaign = null;

								if (!string.IsNullOrWhiteSpace(vehicleAdvert.CampaignId))
								{
									campaign = campaigns.FirstOrDefault(c => c.CampaignId == vehicleAdvert.CampaignId);
								}

								DateTime campaignEndDate = vehicleAdvert.CalculateCampaignEndDate(currentDateTime);
								DateTime newEndDate = GetCampaignEndDateToApply(campaign, currentDateTime, campaignEndDate);

								if (vehicleAdvert.Vehicle.VehiclePrimaryImage == null)
								{
									SelectBusinessRuleVehicle().PopulateVehiclePrimaryImage(vehicleAdvert.Vehicle);
								}

								if (campaign != null)
								{
									// For an existing campaign, a pause request is handled first
									// and clears its flag.
									if (vehicleAdvert.RequestedStatus.HasFlag(AdvertActionType.Pause))
									{
										adCampaignManager.PauseCampaign(campaign);
										vehicleAdvert.CurrentStatus = AdvertStatus.Paused;
										vehicleAdvert.RequestedStatus = vehicleAdvert.RequestedStatus.Remove(AdvertActionType.Pause);
										SaveVehicleAdvert(null, vehicleAdvert);
									}
									else if (vehicleAdvert.IsTotalSpendWithinVehicleBudget() && adCampaignManager.IsCampaignWithinTotalMonthlyBudget(vehicleAdvert, totalBudget, monthlySpend))
									{
										// A Publish request, or a system republish request for an
										// advert that is not Paused, recreates the advert through
										// RepublishAdvert.
										if (vehicleAdvert.RequestedStatus.HasFlag(AdvertActionType.Publish)
											|| (vehicleAdvert.RequestedSystemStatus == AdvertSystemActionType.Republish && vehicleAdvert.CurrentStatus != AdvertStatus.Paused))
										{
											bool enableCampaign = false;

											// Example: with 40 already published, an advert of 15
											// and an allowance of 60, the total becomes 55, so the
											// advert is enabled and counted. With an allowance of
											// 50, it is enabled only if its campaign is already
											// ENABLED with a daily budget of at least
											// MinimumMonthlyBudget, and then it is not added to
											// the running total.
											if (publishedDailyBudget + vehicleAdvert.ApplicableDailyBudget <= effectiveDailyBudget)
											{
												enableCampaign = true;
												publishedDailyBudget += vehicleAdvert.ApplicableDailyBudget;
											}
											else if (campaign.ActualStatus == CampaignStatus.ENABLED && campaign.DailyBudget >= vehicleAdvert.MinimumMonthlyBudget)
											{
												enableCampaign = true;
											}

											if (vehicleAdvert.Vehicle.VehiclePrimaryImage != null && vehicleAdvert.Vehicle.VehiclePrimaryImage.FullAttachment.Attachment.Length != 0)
											{
												// Republishing needs a non-empty primary image. The
												// last argument is true when the advert was not
												// cleared for enabling.
												adCampaignManager.RepublishAdvert(adConfig, vehicleAdvert, campaignEndDate, campaign, !enableCampaign);
											}
										}
										else
										{
											try
											{
												// Other adverts with a campaign get updates and
												// resumes only if they fit the running total and
												// leave the allowance above zero. Each counted
												// advert both raises publishedDailyBudget and lowers
												// effectiveDailyBudget by its daily budget.
												if (publishedDailyBudget + vehicleAdvert.ApplicableDailyBudget <= effectiveDailyBudget && effectiveDailyBudget - vehicleAdvert.ApplicableDailyBudget > decimal.Zero)
												{
													// Paused adverts take no budget and get no budget or
													// targeting updates, but a Resume request below can
													// still enable them.
													if (vehicleAdvert.CurrentStatus != AdvertStatus.Paused)
													{
														publishedDailyBudget += vehicleAdvert.ApplicableDailyBudget;
														effectiveDailyBudget -= vehicleAdvert.ApplicableDailyBudget;

														if (vehicleAdvert.RequestedStatus.HasFlag(AdvertActionType.UpdateBudget))
														{
															adCampaignManager.UpdateBudget(vehicleAdvert, campaign);
														}

														if (vehicleAdvert.RequestedStatus.HasFlag(AdvertActionType.UpdateDemographics) || vehicleAdvert.RequestedStatus.HasFlag(AdvertActionType.UpdateLocation))
														{
															adCampaignManager.UpdateDemographicsAndLocationTargeting(vehicleAdvert, campaign);
														}
													}

													if (vehicleAdvert.RequestedStatus.HasFlag(AdvertActionType.Resume))
													{
														// The advert is saved as Activating before the
														// channel call, so if EnableCampaign throws, the
														// stored record shows Activating. The Active status
														// is written by the save after this block.
														vehicleAdvert.CurrentStatus = AdvertStatus.Activating;
														SaveVehicleAdvert(null, vehicleAdvert);
														adCampaignManager.EnableCampaign(Convert.ToInt64(vehicleAdvert.CampaignId), newEndDate);
														vehicleAdvert.CurrentStatus = AdvertStatus.Active;
														vehicleAdvert.RequestedStatus = vehicleAdvert.RequestedStatus.Remove(AdvertActionType.Resume);
													}

													// A suspended advert that fits the budget is
													// re-enabled the same way without any requested
													// flag.
													if (vehicleAdvert.CurrentStatus == AdvertStatus.Suspended)
													{
														vehicleAdvert.CurrentStatus = AdvertStatus.Activating;
														SaveVehicleAdvert(null, vehicleAdvert);
														adCampaignManager.EnableCampaign(Convert.ToInt64(vehicleAdvert.CampaignId), newEndDate);
														vehicleAdvert.CurrentStatus = AdvertStatus.Active;
													}
												}
											}
											catch (Exception ex)
											{
												// Only the republish-required error is handled here;
												// any other error goes to the per-advert catch.
												if (ex.ToString().Contains(Constants.ADVERTISING_REPUBLISH_REQUIRED_ERROR_TEXT))
												{
													adCampaignManager.RepublishAdvert(adConfig, vehicleAdvert, campaignEndDate, campaign, true);
												}
												else
												{
													throw;
												}
											}
										}

										SaveVehicleAdvert(null, vehicleAdvert);
									}
									else if (vehicleAdvert.CurrentStatus != AdvertStatus.Suspended && campaign.ActualStatus != CampaignStatus.PAUSED)
									{
										// An advert over its own or the dealership's budget is
										// paused on the channel and marked Suspended, unless it is
										// already Suspended or its campaign is already PAUSED.
										adCampaignManager.PauseCampaign(campaign);
										vehicleAdvert.CurrentStatus = AdvertStatus.Suspended;
										SaveVehicleAdvert(null, vehicleAdvert);
									}
								}
								else if (vehicleAdvert.RequestedStatus.HasFlag(AdvertActionType.Publish)
									&& vehicleAdvert.Vehicle.VehiclePrimaryImage != null
									&& vehicleAdvert.Vehicle.VehiclePrimaryImage.FullAttachment.Attachment.Length != 0)
								{
									// Adverts without a campaign are published only when Publish
									// is requested and an image exists. The manager updates
									// publishedDailyBudget and campaign through ref.
									adCampaignManager.PublishCampaignInitial(adConfig, currentDateTime, monthlySpend, totalBudget, ref publishedDailyBudget, effectiveDailyBudget, vehicleAdvert, campaignEndDate, ref campaign);
								}
							}
						}
						catch (Exception ex)
						{
							errors.AppendLine(string.Format(Constants.ADVERTISING_ERROR_PUBLISHING_VEHICLE_ADVERT_FORMAT, vehicleAdvert.Vehicle.StockNo, vehicleAdvert.Id, Environment.NewLine, ex)).AppendLine().AppendLine();
						}
					}

					if (errors.Length > 0)
					{
						// Collected per-advert errors are thrown as one exception for the calling
						// Run method to record.
						throw new Exception(errors.ToString());
					}
				}
			}

			return returnValue;
		}

		/// <summary>
		/// Finds channel campaigns whose numeric id no advert in vehicleAdverts refers to. A
		/// campaign whose advert's vehicle was sold more than seven days ago is deleted and the
		/// advert marked Removed. A campaign whose advert exists otherwise is kept but paused. A
		/// campaign with no advert at all is deleted unless its name starts with
		/// CustomCampaignPrefix. vehicleAdverts is changed in place, so the caller's later filters
		/// see the removals.
		/// </summary>
		private void RemoveOrphanedCampaigns(DOBaseCollection vehicleAdverts, IAdvertisingChannelBudgetMan adCampaignManager, List<DOCampaignBase> campaigns)
		{
			// Campaign ids are compared as numbers, so a non-numeric id on either side makes
			// Convert.ToInt64 throw.
			IEnumerable<long> advertCampaignIds = vehicleAdverts.Cast<DOVehicleAdvert>()
				.Where(va => !string.IsNullOrWhiteSpace(va.CampaignId))
				.Select(va => Convert.ToInt64(va.CampaignId));
			IEnumerable<long> campaignIds = campaigns.Select(c => Convert.ToInt64(c.CampaignId));
			IEnumerable<long> orphanedCampaignIds = campaignIds.Except(advertCampaignIds);

			if (orphanedCampaignIds.Count() > 0)
			{
				DOBaseCollection orphanedVehicleAdverts = DataAccessObject.SelectWhere(typeof(DOVehicleAdvert), Constants.ADVERTISING_SELECT_ORPHANED_VEHICLE_ADVERTS_QUERY,
					new object[] { (int)adCampaignManager.GetApiChannelType(), (int)AdvertStatus.Removed, orphanedCampaignIds.Select(id => id.ToString()).ToArray() });

				// Vehicles and their current sale are loaded so the sale date can be tested;
				// MinimumDate bounds are passed because no spend is requested.
				PopulateVehicleAdverts(orphanedVehicleAdverts, VehicleAdvertData.Vehicle | VehicleAdvertData.CurrentSaleTuple, GeneralConstants.MinimumDate, GeneralConstants.MinimumDate);

				foreach (long campaignId in orphanedCampaignIds)
				{
					DOVehicleAdvert vehicleAdvert = orphanedVehicleAdverts.GetFirstItem<DOVehicleAdvert>(va => va.CampaignId == campaignId.ToString());
					bool removeCampaign = true;

					if (vehicleAdvert != null)
					{
						// Example: for a sale dated the 1st at 00:00, a run at 00:01 on the 9th is
						// past seven days, so the advert is removed. A run at exactly 00:00 on the
						// 8th is not past seven days, so the campaign is kept and paused.
						if (vehicleAdvert.Vehicle.SaleVehicleSale != null
							&& vehicleAdvert.Vehicle.SaleVehicleSale.Sale != null
							&& SelectBusinessRuleEnvironment().GetCurrentDateTime().Subtract(vehicleAdvert.Vehicle.SaleVehicleSale.Sale.SaleDate) > new TimeSpan(7, 0, 0, 0))
						{
							vehicleAdvert.CurrentStatus = AdvertStatus.Removed;
							SaveVehicleAdvert(null, vehicleAdvert);

							DOBase soldVehicleAdvert = vehicleAdverts.Get(vehicleAdvert.Id);
							if (soldVehicleAdvert != null)
							{
								vehicleAdverts.Remove(soldVehicleAdvert);
							}
						}
						else
						{
							removeCampaign = false;
							bool pauseCampaign = true;

							DOCampaignBase campaign = campaigns.FirstOrDefault(c => c.CampaignId == campaignId.ToString());
							// A campaign that is already PAUSED is not paused again.
							if (campaign != null && campaign.ActualStatus == CampaignStatus.PAUSED)
							{
								pauseCampaign = false;
							}

							if (pauseCampaign)
							{
								adCampaignManager.PauseCampaign(campaignId.ToString());
							}

							DOBase existingVehicleAdvert = vehicleAdverts.Get(vehicleAdvert.Id);
							if (existingVehicleAdvert != null)
							{
								vehicleAdverts.Remove(existingVehicleAdvert);
							}
						}
					}
					else
					{
						DOCampaignBase campaign = campaigns.FirstOrDefault(c => c.CampaignId == campaignId.ToString());
						if (campaign != null && campaign.Name != null && campaign.Name.StartsWith(CustomCampaignPrefix))
						{
							removeCampaign = false;
						}
					}

					if (removeCampaign)
					{
						adCampaignManager.RemoveCampaign(campaignId);
					}
				}
			}
		}

		/// <summary>
		/// Used when a dealership may not advertise on a channel. Adverts on that channel with a
		/// campaign id, picked by the pause query, are marked Suspended if Active; then every
		/// ENABLED campaign the manager returns is paused. Failures reach the caller as exceptions,
		/// not as returned text.
		/// </summary>
		private string PauseAllCampaignsAndVehicleAdverts(DOAdvertisingConfig adConfig, IAdvertisingChannelBudgetMan adCampaignManager)
		{
			string returnValue = string.Empty;

			DOBaseCollection vehicleAdverts = DataAccessObject.SelectWhere(typeof(DOVehicleAdvert), Constants.ADVERTISING_SELECT_VEHICLE_ADVERTS_TO_PAUSE_QUERY,
				new object[] { adCampaignManager.GetApiChannelType(), new int[] { (int)AdvertStatus.Removed, (int)AdvertStatus.Paused, (int)AdvertStatus.Suspended } })
				.GetItems(ta => ((DOVehicleAdvert)ta).CampaignId != string.Empty);

			PauseCampaignsAndVehicleAdverts(adCampaignManager, vehicleAdverts, null);

			List<DOCampaignBase> enabledCampaigns = adCampaignManager.GetCampaigns(CampaignStatus.ENABLED);
			foreach (DOCampaignBase campaign in enabledCampaigns)
			{
				adCampaignManager.PauseCampaign(campaign);
			}

			return returnValue;
		}

		/// <summary>
		/// Imports one-day transaction records for each day from fromDate to toDate inclusive, each
		/// window ending one minute before the next day starts. Adverts are selected once using
		/// fromDate.
		/// </summary>
		private string ImportAdvertTransactionsForPeriod(DOAdvertisingConfig adConfig, DOCompany dealership, IAdvertisingReporting adReportManager, DateTime fromDate, DateTime toDate)
		{
			string returnValue = string.Empty;

			DOBaseCollection vehicleAdverts = DataAccessObject.SelectWhere(typeof(DOVehicleAdvert), adReportManager.GetVehicleAdvertTransactionQuery(),
				new object[] { (int)adReportManager.GetApiChannelType(), AdvertStatus.Removed, fromDate, dealership.Id });

			for (DateTime iterationDate = fromDate; iterationDate <= toDate; iterationDate = iterationDate.AddDays(1))
			{
				ImportAdvertDailyTransactions(adReportManager, iterationDate, iterationDate.AddDays(1).AddMinutes(-1), vehicleAdverts, false);
			}

			return returnValue;
		}

		/// <summary>
		/// Month-level import. fromDate is replaced by one minute before MonthStart of its month,
		/// and the import runs from that earlier month's start up to that minute as one
		/// whole-period record per advert. Example: a fromDate on 2 March gives a window from 1
		/// February to 23:59 on the last day of February. Nothing happens unless the manager
		/// reports a client account id for the config.
		/// </summary>
		private string PerformAdvertisingTransactionsChannel(
			DOAdvertisingConfig adConfig,
			DOCompany dealership,
			IAdvertisingReporting adReportManager,
			DateTime fromDate)
		{
			var errors = string.Empty;

			if (adReportManager.HasPopulatedClientAccountId(adConfig))
			{
				fromDate = fromDate.MonthStart().AddMinutes(-1);
				var monthStart = fromDate.MonthStart();
				ImportAdvertTransactions(adReportManager, fromDate, null, monthStart, true, dealership);
			}

			return errors;
		}

		/// <summary>
		/// Daily reporting pass for one dealership and channel. It reads the month's spend before
		/// importing, imports recent daily transactions up to fromDate, then compares the spend
		/// before and after against the 95% threshold. The import start comes from the latest
		/// stored transaction for this dealership and channel.
		/// </summary>
		private string PerformVehicleAdvertCampaignSpend(DOAdvertisingConfig adConfig, DOCompany dealership, IAdvertisingReporting adReportManager, DateTime fromDate)
		{
			var errors = string.Empty;
			if (adReportManager.HasPopulatedClientAccountId(adConfig))
			{
				var monthlySpend = SelectVehicleAdvertDealershipSpend(fromDate.MonthStart(), fromDate.MonthEnd(), dealership.ContactId, adReportManager.GetApiChannelType());
				var advertTransactionDate = this.SelectAdCampaignStartEndDate(adReportManager.GetApiChannelType(), dealership.ContactId);
				var transactionStartDate = advertTransactionDate.GetNextStartDate();

				// A fromDate later than now throws, and the caller records that as the channel's
				// error.
				if (fromDate > SelectBusinessRuleEnvironment().GetCurrentDateTime())
                {
					throw new Exception(Constants.EXCEPTION_YOU_CANT_GET_CAMPAIGN_INFORMATION_FOR_THE_FUTURE);
				}
				
				// The arguments map onto ImportAdvertTransactions' parameters in order: fromDate
				// becomes its toDate and transactionStartDate becomes its fromDate.
				ImportAdvertTransactions(adReportManager, fromDate, advertTransactionDate, transactionStartDate, false, dealership);
				this.VerifyCampaignMonthBudgetThreshold(dealership, adReportManager, fromDate, monthlySpend);
			}

			return errors;
		}

		/// <summary>
		/// Emails the dealership once spend crosses 95% of the overall budget between two readings.
		/// Example: with a budget of 1000, spend of 900 before the import (90%) and 960 after (96%)
		/// sends the email, while 960 before and 990 after sends nothing, so later runs that month
		/// do not repeat it. A zero or negative budget skips the check.
		/// </summary>
		private void VerifyCampaignMonthBudgetThreshold(DOCompany dealership, IAdvertisingReporting adReportManager, DateTime fromDate, DOVehicleAdvertDealershipSpend previousSavedSpend)
		{
			DOVehicleAdvertDealershipSpend latestSpend = SelectVehicleAdvertDealershipSpend(fromDate.MonthStart(), fromDate.MonthEnd(), dealership.ContactId, adReportManager.GetApiChannelType());

			if (previousSavedSpend != null && latestSpend != null)
			{
				decimal totalBudget = adReportManager.CalculateOverallDealershipBudget(dealership);
				if (totalBudget > decimal.Zero)
				{
					decimal previousSavedSpendBudgetPercent = previousSavedSpend.TotalSpend / totalBudget;
					decimal latestSpendBudgetPercent = latestSpend.TotalSpend / totalBudget;

					if (previousSavedSpendBudgetPercent < .95m && latestSpendBudgetPercent >= .95m)
                    {
						SendBudgetThresholdReachedEmail(adReportManager.GetApiChannelType(), dealership, totalBudget);
					}
				}
			}
		}

		/// <summary>
		/// Builds the body from two fixed parts around the support phone number, then fills the
		/// placeholders with the dealership's legal reference, the channel name, the formatted
		/// budget and the dealership reference. The email goes to the dealership's primary address.
		/// </summary>
		public static void SendBudgetThresholdReachedEmail(AdvertChannelType channel, DOCompany dealership, decimal budget)
		{
			string emailBody = string.Empty;
			emailBody = Constants.ADVERTISING_BUDGET_THRESHOLD_EMAIL_BODY_PART_1 + Welvorio.Utilities.Common.Constants.GeneralConstants.Support_Contact_Phone + Constants.ADVERTISING_BUDGET_THRESHOLD_EMAIL_BODY_PART_2;
			emailBody = emailBody.Replace(Constants.ADVERTISING_BUDGET_THRESHOLD_EMAIL_DEALERSHIP_PLACEHOLDER, dealership.LegalReference).Replace(Constants.ADVERTISING_BUDGET_THRESHOLD_EMAIL_CHANNEL_PLACEHOLDER, channel.ToString()).Replace(Constants.ADVERTISING_BUDGET_THRESHOLD_EMAIL_BUDGET_PLACEHOLDER, budget.ToString(Constants.ADVERTISING_BUDGET_THRESHOLD_DECIMAL_FORMAT)).Replace(Constants.ADVERTISING_BUDGET_THRESHOLD_EMAIL_REFERENCE_PLACEHOLDER, dealership.Reference);

			BRMarketing.SendEmail(dealership.PrimaryEmail, string.Empty, Constants.ADVERTISING_BUDGET_THRESHOLD_EMAIL_SUBJECT, Constants.ADVERTISING_BUDGET_THRESHOLD_EMAIL_TITLE, string.Format(Constants.ADVERTISING_BUDGET_THRESHOLD_EMAIL_SUMMARY, channel.ToString()), emailBody, true, Constants.ADVERTISING_BUDGET_THRESHOLD_EMAIL_CATEGORY,
									new string[] { dealership.LegalReference });
		}

		/// <summary>
		/// Sleeps the current thread for ts unless isTestMode is set, in which case it returns at
		/// once.
		/// </summary>
		public static void SleepThread(TimeSpan ts)
		{
			if (!isTestMode)
			{
				System.Threading.Thread.Sleep(ts);
			}
		}

		/// <summary>
		/// Imports the advertising transactions.
		/// </summary>
        /// <param name="reportManager"></param>
        /// <param name="toDate"></param>
        /// <param name="monthEndDate"></param>
        /// <param name="fromDate"></param>
        /// <param name="emptyOutTransactionsOnly"></param>
        /// <param name="dealership"></param>
        private void ImportAdvertTransactions(IAdvertisingReporting reportManager, DateTime toDate, DOAdvertTranDate monthEndDate, DateTime fromDate, bool emptyOutTransactionsOnly, DOCompany dealership)
		{
			// Does nothing unless toDate is after fromDate. For daily imports the start is moved
			// back: if the dates are more than four whole days apart, it becomes four days before
			// toDate's date; otherwise it becomes one day before fromDate. This means recently
			// imported days are read again. Example: toDate 9 March 23:59 with fromDate 1 March
			// gives 5 March 00:00, and fromDate 8 March 00:00 gives 7 March 00:00.
			if (toDate > fromDate)
			{
				DOBaseCollection vehicleAdverts = DataAccessObject.SelectWhere(typeof(DOVehicleAdvert), reportManager.GetVehicleAdvertTransactionQuery(), new object[] { (int)reportManager.GetApiChannelType(), AdvertStatus.Removed, toDate.Date.AddMonths(-1), dealership.Id });				
				
				if (emptyOutTransactionsOnly == false)
				{
					if ((toDate.Subtract(fromDate)).Days > 4)
					{
						fromDate = toDate.Date.AddDays(-4);
					}
					else
					{
						fromDate = fromDate.AddDays(-1);
					}
				}

				ImportAdvertDailyTransactions(reportManager, fromDate, toDate, vehicleAdverts, emptyOutTransactionsOnly);
			}
		}

		/// <summary>
		/// Imports the advertising transactions for daily summary.
		/// </summary>
        /// <param name="advertisingReportManager"></param>
        /// <param name="fromDate"></param>
        /// <param name="toDate"></param>
        /// <param name="vehicleAdverts"></param>
        /// <param name="emptyOutTransactionsOnly"></param>
        private void ImportAdvertDailyTransactions(IAdvertisingReporting advertisingReportManager, DateTime fromDate, DateTime toDate, DOBaseCollection vehicleAdverts, bool emptyOutTransactionsOnly = false)
		{
			// Walks one-day windows from fromDate while they start before toDate; in
			// emptyOutTransactionsOnly mode, a single window runs from fromDate to toDate. For
			// each window it loads stored transactions, fetches channel reports, and for each
			// advert saves either a new record, a difference record, or a corrected last record.
			for (DateTime iterationDate = fromDate; iterationDate < toDate; )
			{
				DOBaseCollection tranDateRecords = new DOBaseCollection();

				// Example: a start of 5 March 00:00 gives a window ending at 5 March 23:59.
				DateTime iterationEndDate = (iterationDate.AddDays(1)).AddMinutes(-1);

				if (emptyOutTransactionsOnly)
				{
					iterationEndDate = toDate;
				}

				// Stored transactions match only on exact start and end, so a window that does not
				// start at midnight finds the records of no daily window.
				DOBaseCollection transactionsCollection = DataAccessObject.SelectWhere(typeof(DOVehicleAdvertTran), "WHERE [StartDate] = ? AND [EndDate] = ? AND [ChannelType] = ?",
					new object[] { iterationDate, iterationEndDate, (int)advertisingReportManager.GetApiChannelType() });

				// Vehicles are reloaded for every advert on each window before the reports are
				// requested.
				PopulateVehicleAdverts(vehicleAdverts, VehicleAdvertData.Vehicle, GeneralConstants.MinimumDate, GeneralConstants.MinimumDate);				

				List<DOCampaignReportBase> criteriaReports = advertisingReportManager.GetCriteriaReports(iterationDate, iterationEndDate, vehicleAdverts);

				foreach (DOVehicleAdvert vehicleAdvert in vehicleAdverts)
				{
					DOVehicleAdvertTran vehicleAdvertTran = new DOVehicleAdvertTran();
					vehicleAdvertTran.StartDate = iterationDate;
					vehicleAdvertTran.EndDate = iterationEndDate;
					vehicleAdvertTran.VehicleAdvertId = vehicleAdvert.VehicleAdvertId;

					//Determine if transaction for that day already exists.
					var advertTransactionsForDate = transactionsCollection.GetItems(ta1 => ((DOVehicleAdvertTran)ta1).VehicleAdvertId == vehicleAdvert.VehicleAdvertId);
					IEnumerable<DOVehicleAdvertTran> advertTransactions = advertTransactionsForDate.Cast<DOVehicleAdvertTran>().ToList();

					// True when a zero record already exists for this exact window; in that case
					// no second zero record is added.
					bool hasZeroTransactionRecordedForDate = advertTransactions.Any(ta => ta.AmountSpent == decimal.Zero
						&& ta.ClickCount == 0
						&& ta.ImpressionCount == 0
						&& ta.EndDate == iterationEndDate
						&& ta.StartDate == iterationDate);

					var matchingCriteriaRecord = advertisingReportManager.LocateCampaignReport(criteriaReports, vehicleAdvert);
					if (matchingCriteriaRecord != null)
					{
						vehicleAdvertTran.AmountSpent = matchingCriteriaRecord.AmountSpent;
						vehicleAdvertTran.ClickCount = matchingCriteriaRecord.ClickCount;
						vehicleAdvertTran.ImpressionCount = matchingCriteriaRecord.ImpressionCount;
						vehicleAdvertTran.FavoriteCount = matchingCriteriaRecord.FavoriteCount;
						vehicleAdvertTran.EmailCount = matchingCriteriaRecord.EmailCount;
						vehicleAdvertTran.FeatureStatus = matchingCriteriaRecord.FeatureStatus;

						List<DOVehicleAdvertTran> existingTransactionsEntries = advertTransactions.OrderBy(ta => ta.EndDate).ToList();

						if (existingTransactionsEntries.Count > 0)
						{
							decimal amountSpentOfTransactions = existingTransactionsEntries.Sum(ta => ta.AmountSpent);
							int clickCountOfTransactions = existingTransactionsEntries.Sum(ta => ta.ClickCount);
							int impressionCountOfTransactions = existingTransactionsEntries.Sum(ta => ta.ImpressionCount);
							int emailCountOfTransactions = existingTransactionsEntries.Sum(ta => ta.EmailCount);
							int favoriteCountOfTransactions = existingTransactionsEntries.Sum(ta => ta.FavoriteCount);

							// If the stored records for the window already add up to the report on
							// every count, the advert is skipped.
							if (amountSpentOfTransactions == vehicleAdvertTran.AmountSpent &&
								clickCountOfTransactions == vehicleAdvertTran.ClickCount &&
								impressionCountOfTransactions == vehicleAdvertTran.ImpressionCount &&
								emailCountOfTransactions == vehicleAdvertTran.EmailCount &&
								favoriteCountOfTransactions == vehicleAdvertTran.FavoriteCount)
							{
								continue;
							}

							var lastTransactionEntry = existingTransactionsEntries.LastOrDefault();

							if (lastTransactionEntry != null)
							{
								// When the latest stored record is Estimated or Partial, the
								// difference goes into a new record: stored 10 spent and 3 clicks
								// against a report of 14 and 5 gives a new record of 4 and 2.
								// Otherwise the latest record is corrected by the same difference
								// and saved again.
								if (lastTransactionEntry.AdvertisingEventFlags.HasFlag(AdvertisingEventFlags.Estimated)
									|| lastTransactionEntry.AdvertisingEventFlags.HasFlag(AdvertisingEventFlags.Partial))
                                {
									vehicleAdvertTran.AmountSpent -= amountSpentOfTransactions;
									vehicleAdvertTran.ClickCount -= clickCountOfTransactions;
									vehicleAdvertTran.ImpressionCount -= impressionCountOfTransactions;
									vehicleAdvertTran.EmailCount -= emailCountOfTransactions;
									vehicleAdvertTran.FavoriteCount -= favoriteCountOfTransactions;

									tranDateRecords.Add(vehicleAdvertTran);
								}
                                else
                                {
									int normalisedClickCount = vehicleAdvertTran.ClickCount - clickCountOfTransactions;
									int normalisedImpressionCount = vehicleAdvertTran.ImpressionCount - impressionCountOfTransactions;
									decimal normalisedAmountSpent = vehicleAdvertTran.AmountSpent - amountSpentOfTransactions;
									int normalisedEmailCount = vehicleAdvertTran.EmailCount - emailCountOfTransactions;
									int normalisedFavoriteCount = vehicleAdvertTran.FavoriteCount - favoriteCountOfTransactions;

									lastTransactionEntry.ClickCount += normalisedClickCount;
									lastTransactionEntry.ImpressionCount += normalisedImpressionCount;
									lastTransactionEntry.AmountSpent += normalisedAmountSpent;
									lastTransactionEntry.EmailCount += normalisedEmailCount;
									lastTransactionEntry.FavoriteCount += normalisedFavoriteCount;

									tranDateRecords.Add(lastTransactionEntry);
								}
							}
							else
							{
								tranDateRecords.Add(vehicleAdvertTran);
							}
						}
						else
						{
							tranDateRecords.Add(vehicleAdvertTran);
						}
					}
					else
					{
						// With no report for the advert, daily mode adds a zero record unless one
						// exists or the advert disables daily zero records; whole-period mode adds
						// nothing.
						if (!emptyOutTransactionsOnly)
						{
							if (!hasZeroTransactionRecordedForDate && (!vehicleAdvert.DisableDailyZeroRecordCreation))
							{
								tranDateRecords.Add(vehicleAdvertTran);
							}
						}
					}
				}

				if (!emptyOutTransactionsOnly)
				{
					// The date advances after processing, so in whole-period mode the jump past
					// toDate ends the loop after one window.
					iterationDate = iterationDate.AddDays(1);
				}
                else
                {
					iterationDate = toDate.AddDays(1);
				}

				if (tranDateRecords.Count > 0)
				{
					// Each window's records are saved together through
					// SaveVehicleAdvertTransactions.
					SaveVehicleAdvertTransactions(tranDateRecords);
				}
			}
		}

		/// <summary>
		/// Matches the reference ignoring case; duplicate references make SingleOrDefault throw,
		/// and no match gives null.
		/// </summary>
		private DOCompany GetDealershipForAdConfig(string shortCode, List<DOCompany> dealerships)
		{
			DOCompany returnValue = null;
			returnValue = dealerships.SingleOrDefault(d => d.Reference.Equals(shortCode, StringComparison.InvariantCultureIgnoreCase));
			return returnValue;
		}

		#endregion

		#region DataAccess

		/// <summary>
		/// Populates the Vehicle Adverts with 
		/// </summary>
		/// <param name="adverts">The Vehicle Adverts</param>
		/// <param name="vehicleAdvertData">The Vehicle Advert Data we want to select</param>
		/// <param name="spendFromDate">The start/from date for the spend - This is inclusive</param>
		/// <param name="spendToDate">The end/to date for the spend - This is inclusive</param>
		public void PopulateVehicleAdverts(DOBaseCollection adverts, VehicleAdvertData vehicleAdvertData, DateTime spendFromDate, DateTime spendToDate)
		{
			// Fills adverts in place according to the flags. Vehicle attaches each advert's
			// vehicle; CurrentSaleTuple, together with Vehicle, also attaches the normal sale
			// vehicle and its sale; Spend attaches totals for the inclusive date range. Nothing
			// runs for an empty collection.
			if (adverts.Count > 0)
			{
				if ((vehicleAdvertData & VehicleAdvertData.Vehicle) > 0)
				{
					var vehicleIDs = adverts.GetIds<DOVehicleAdvert>(ta => ta.VehicleId);
					DOBaseCollection vehicles = DataAccessObject.SelectWhere(typeof(DOVehicle), "WHERE [Id] IN (?) ", new object[] { vehicleIDs });
					SelectBusinessRuleVehicle().PopulateVehicles(vehicles, false);

					foreach (DOVehicleAdvert advert in adverts)
					{
						// Adverts whose vehicle is not found keep their previous Vehicle value.
						DOVehicle vehicle = (DOVehicle)vehicles.Get(advert.VehicleId);
						if (vehicle != null)
						{
							// CurrentSaleTuple is read only inside the Vehicle branch, so it has
							// no effect without Vehicle.
							if ((vehicleAdvertData & VehicleAdvertData.CurrentSaleTuple) > 0)
							{
								vehicle.SaleVehicleSale = SelectBusinessRuleTrade().SelectSaleVehicle(vehicle, SaleVehicleType.Normal);
							
								if (vehicle.SaleVehicleSale != null)
								{
									vehicle.SaleVehicleSale.Sale = SelectBusinessRuleTrade().SelectSale(vehicle.SaleVehicleSale.SaleId, false);
								}
							}
							advert.Vehicle = vehicle;
						}
					}
				}

				if ((vehicleAdvertData & VehicleAdvertData.Spend) > 0)
				{
					// Advert ids are sent as one comma-joined string, and adverts missing from the
					// result keep their previous totals.
					var advertSpend = DataAccessObject.ExecuteProcedureCollection(typeof(DOVehicleAdvertSpendResult), "SelectVehicleAdvertsSpend", new object[] { 0, spendFromDate, spendToDate, String.Join(",", adverts.Ids) });
					foreach (DOVehicleAdvert advert in adverts)
					{
						DOVehicleAdvertSpendResult advertSpendResult = advertSpend.GetFirstItem<DOVehicleAdvertSpendResult>(ta1 => ta1.VehicleAdvertId == advert.VehicleAdvertId);
						if (advertSpendResult != null)
						{
							advert.TotalSpend = advertSpendResult.TotalSpend;
							advert.TotalClicks = advertSpendResult.TotalClicks;
							advert.TotalImpressions = advertSpendResult.TotalImpressions;
						}
					}
				}
			}
		}

		/// <summary>
		/// Saves one advert inside a data-access transaction. The flag from BeginTransaction is
		/// passed back to commit or rollback, and any failure is rethrown after rollback.
		/// </summary>
		public void SaveVehicleAdvert(DOVehicleAdvert oldObject, DOVehicleAdvert newObject)
		{			
			bool transactionActive = DataAccessObject.BeginTransaction();

			try
			{
				DataAccessObject.Save(oldObject, newObject);
				DataAccessObject.CommitTransaction(transactionActive);
			}
			catch
			{
				DataAccessObject.RollbackTransaction(transactionActive);
				throw;
			}
		}

		public void SaveVehicleAdvertTransactions(DOBaseCollection newTransactions)
		{
			// Each record goes through SaveVehicleAdvertTran, which calls BeginTransaction again
			// inside this one. A failure on any record triggers rollback here and is rethrown.
			bool transactionActive = DataAccessObject.BeginTransaction();
			try
			{
				foreach (DOVehicleAdvertTran transaction in newTransactions)
				{
					SaveVehicleAdvertTran(null, transaction);
				}

				DataAccessObject.CommitTransaction(transactionActive);
			}
			catch
			{
				DataAccessObject.RollbackTransaction(transactionActive);
				throw;
			}
		}

		public void SaveVehicleAdvertTran(DOVehicleAdvertTran oldObject, DOVehicleAdvertTran newObject)
		{
			bool transactionActive = DataAccessObject.BeginTransaction();

			try
			{
				DataAccessObject.Save(oldObject, newObject);
				DataAccessObject.CommitTransaction(transactionActive);
			}
			catch
			{
				DataAccessObject.RollbackTransaction(transactionActive);
				throw;
			}
		}

		private DOAdvertTranDate SelectAdCampaignStartEndDate(AdvertChannelType channelTypeToImport, Guid dealershipId)
		{
			// Reads the latest transaction by end date across this dealership's adverts on the
			// channel.
			DOVehicleAdvertTran lastVehicleAdvertTran = (DOVehicleAdvertTran)DataAccessObject.SelectWhereSingleObject(typeof(DOVehicleAdvertTran), "Select Top 1 va1.[VehicleAdvertID], va1.[StartDate], va1.[EndDate] " +
				" From Finance.VehicleAdvert va " +
				" INNER JOIN Finance.VehicleAdvertTran va1 ON va.VehicleAdvertId = va1.VehicleAdvertId " +
				" INNER JOIN Assets.Vehicle v ON va.VehicleId = v.VehicleId " +
				" Where v.CompanyId = ? And va.ChannelType = ? Order By va1.[EndDate] desc", new object[] { dealershipId, channelTypeToImport });

			DOAdvertTranDate returnData = new DOAdvertTranDate();

			if (lastVehicleAdvertTran != null)
			{
				returnData.StartDate = lastVehicleAdvertTran.StartDate;
				returnData.EndDate = lastVehicleAdvertTran.EndDate;
			}
			else
			{				
				// With no transaction, the start is midnight two months before today and the end
				// is one minute before the following day: today 10 March gives 10 January 00:00 to
				// 23:59.
				returnData.StartDate = SelectBusinessRuleEnvironment().GetCurrentDateTime().Date.AddMonths(-2);
				returnData.EndDate = returnData.StartDate.AddDays(1).AddMinutes(-1);
            }

			return returnData;
		}

		public DOVehicleAdvertDealershipSpend SelectVehicleAdvertDealershipSpend(DateTime spendFromDate, DateTime spendToDate, Guid dealershipId, AdvertChannelType channelType)
		{
			// Zero rows return a new empty spend object, one row is returned as is, and more than
			// one row throws.
			DOBaseCollection record = DataAccessObject.ExecuteProcedureCollection(typeof(DOVehicleAdvertDealershipSpend), "SelectVehicleAdvertDealershipSpend", new object[] { 0, spendFromDate, spendToDate, dealershipId, (int)channelType });

			DOVehicleAdvertDealershipSpend returnValue = new DOVehicleAdvertDealershipSpend();

			if (record.Count == 1)
            {
                returnValue = (DOVehicleAdvertDealershipSpend)record[0];
            }
            else if (record.Count > 1)
            {
				throw new Exception(Constants.SELECT_VEHICLE_ADVERT_DEALERSHIP_SPEND);
			}

			return returnValue;
		}

		#endregion
        
        #endregion
    }
}
