/*
 * Sets an advertising ad set's bid and daily budget, and recovers when a budget update is refused
 * for being under a minimum. UpdateAdSetBidAmounts builds a dynamic parameter object with
 * BuildAdSetBidAmounts and sends it under a one-retry policy. On failure, HandleAdSetBudgetError
 * reads a minimum from the error text, stores it on the advert and rebuilds the same object, so
 * the retry sends the raised figures. CurrentFbAccount.TempMinBudget carries an accepted minimum
 * over to later adverts handled by the same account.
 */
using Welvorio.Package.Core.DataObjects;
using System;
using System.Dynamic;
using Polly;

namespace Welvorio.Package.Core.BusinessRules.Advertising.Implementation
{
    public partial class AdvertisingManagerFacebook : AdvertChannelBudgetBase
    {
        public void BuildAdSetBidAmounts(DOVehicleAdvert advert, dynamic adSetParameters, DOCampaignBase campaign)
        {
            // Amounts are sent as whole cents: a cost per click of 1.25 gives 125, and the int
            // cast drops any fraction, so 1.255 gives 125.
            adSetParameters.bid_amount = (int)(advert.CostPerClickAmount * 100);

            // A daily budget goes on the ad set only when publishing is deferred or the campaign
            // has no daily budget of its own.
            if (!PublishImmediately || campaign.DailyBudget == 0)
            {
                adSetParameters.daily_budget = (int)(advert.ApplicableDailyBudget * 100);
            }
        }

        public void UpdateAdSetBidAmounts(long adSetId, DOVehicleAdvert advert, DOCampaignBase campaign)
        {
            // Applies a minimum learned from an earlier refused update, so this advert starts at
            // that floor instead of failing the same way.
            if (CurrentFbAccount.TempMinBudget > 0)
            {
                advert.DailyBudgetMinimumOverride = CurrentFbAccount.TempMinBudget;
            }

            // Build the parameters up dynamically.
            dynamic adSetParameters = new ExpandoObject();
            BuildAdSetBidAmounts(advert, adSetParameters, campaign);

            // One retry after ten seconds. The handler runs before the wait and changes the
            // captured adSetParameters object, so the second attempt sends new amounts. If that
            // attempt also fails, its exception reaches the caller.
            var policy = Polly.Policy.Handle<Exception>().WaitAndRetry(1, retry => TimeSpan.FromSeconds(10),
                (exception, timeSpan) =>
                {
                    HandleAdSetBudgetError(advert, exception, adSetParameters, campaign);
                });

            policy.Execute(() =>
            {
                // adSetParameters is dynamic, so the overload that takes the parameter object is
                // chosen at run time.
                UpdateAdSetBidAmounts(adSetId, adSetParameters, campaign);
            });
        }

        private void HandleAdSetBudgetError(DOVehicleAdvert advert, Exception exception, dynamic adSetParameters, DOCampaignBase campaign)
        {
            // Any number parsed here is saved on the advert and passed to UpdateBudget. The method
            // then carries on to the pattern checks below. When none of them match, that saved
            // override is used again and the parameters are rebuilt from it.
            if (exception.Message.Contains("The minimum daily budget is"))
            {
                var minBudgetString = Welvorio.Utilities.Common.Text.StringHelper.Capture(exception.Message, exception.Message.IndexOf("minimum daily budget is"), "1", "USD");
                var minBudget = decimal.Parse(minBudgetString);

                // A minimum is accepted only if it is under twice the applicable budget or under
                // 10. With a budget of 4, a minimum of 7 passes (7 < 8), while 12 fails both tests
                // and is ignored.
                if (minBudget < advert.ApplicableDailyBudget * 2 ||
                    minBudget < 10)
                {
                    advert.DailyBudgetMinimumOverride = minBudget;

                    UpdateBudget(advert, campaign);
                }
            }

            // Facebook doesn't always give us the minimum budget so we kinda just have to guess to what it might be. :/
            decimal minDailyBudget;
            // The message is matched against several fixed patterns; when none matches the advert's
            // current minimum stands, so one stated above is sent on the retry and none is lowered.
            if (exception.Message.Contains("$99"))
            {
                var minBudgetString = Welvorio.Utilities.Common.Text.StringHelper.Capture(exception.Message, 0, "$99", ".00");
                minDailyBudget = decimal.Parse(minBudgetString);
            }
            else if (exception.Message.Contains("$9,999"))
            {
                var minBudgetString = Welvorio.Utilities.Common.Text.StringHelper.Capture(exception.Message, 0, "$9,999", ".00");
                minDailyBudget = decimal.Parse(minBudgetString);
            }
            else if (exception.Message.Contains("$999"))
            {
                var minBudgetString = Welvorio.Utilities.Common.Text.StringHelper.Capture(exception.Message, 0, "$999", ".00");
                if (string.IsNullOrWhiteSpace(minBudgetString))
                {
                    minBudgetString = Welvorio.Utilities.Common.Text.StringHelper.Capture(exception.Message, 0, "$999", ".00");
                }

                // decimal.Parse throws if the captured text is not a number, and that exception
                // comes from inside the retry handler.
                minDailyBudget = decimal.Parse(minBudgetString.Trim());
            }
            else if (exception.Message.Contains("$9999"))
            {
                var minBudgetString = Welvorio.Utilities.Common.Text.StringHelper.Capture(exception.Message, 0, "$9999", ".00");
                minDailyBudget = decimal.Parse(minBudgetString);
            }
            else
            {
                minDailyBudget = advert.DailyBudgetMinimumOverride;
            }

            if (minDailyBudget < advert.ApplicableDailyBudget * 2 ||
                minDailyBudget < 10)
            {
                advert.DailyBudgetMinimumOverride = minDailyBudget;

                BuildAdSetBidAmounts(advert, adSetParameters, campaign);

                // The minimum is shared with later adverts only when publishing is deferred.
                if (!PublishImmediately)
                {
                    CurrentFbAccount.TempMinBudget = minDailyBudget;
                }
            }
        }

        private void HandleCampaignBudgetError(DOVehicleAdvert advert, Exception ex, dynamic campaignParams)
        {
            // Starts from the advert's current override, so an unrecognised message leaves that
            // value as the candidate.
            var minDailyBudget = advert.DailyBudgetMinimumOverride;
            if (ex.Message.Contains("The minimum budget you can set for this campaign is"))
            {
                var minBudgetString = Welvorio.Utilities.Common.Text.StringHelper.Capture(ex.Message, ex.Message.IndexOf("is"), "1", ".");
                minDailyBudget = decimal.Parse(minBudgetString);
            }
            else if (ex.Message.Contains("The minimum budget you can set for this ad set is"))
            {
                var minBudgetString = Welvorio.Utilities.Common.Text.StringHelper.Capture(ex.Message, ex.Message.IndexOf("is"), "1", ".");
                minDailyBudget = decimal.Parse(minBudgetString);
            }
            else if (ex.Message.Contains("The minimum daily budget is"))
            {
                var minBudgetString = Welvorio.Utilities.Common.Text.StringHelper.Capture(ex.Message, ex.Message.IndexOf("minimum daily budget is"), "1", "USD");
                minDailyBudget = decimal.Parse(minBudgetString);
            }
            else if (ex.Message.Contains("Your daily budget must be at least"))
            {
                if (advert.DailyBudgetMinimumOverride > 0)
                {
                    // With no stated figure, the minimum is nudged up 0.10 from the current floor.
                    // With no override and a budget of 5, the candidate is 5.10.
                    minDailyBudget = advert.DailyBudgetMinimumOverride + 0.10m;
                }
                else
                {
                    minDailyBudget = advert.ApplicableDailyBudget + 0.10m;
                }
            }

            // Unlike the ad set handler, there is no floor of 10 here: the candidate must be under
            // twice the applicable budget. The account-wide minimum is set whether or not
            // publishing is deferred.
            if (minDailyBudget < advert.ApplicableDailyBudget * 2)
            {
                advert.DailyBudgetMinimumOverride = minDailyBudget;

                CurrentFbAccount.TempMinBudget = minDailyBudget;

                // Try one more time
                UpdateBudget(advert, campaignParams);
            }
        }
    }
}
