using System;
using System.Linq;
using GarveRo.Core.BusinessRules;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.Package.Core.BusinessRules
{
	/// <summary>
	/// Finding the opportunity and activity that a sale or finance calculation belongs to.
	/// </summary>
	public partial class BRTrade : BRBase
	{
		/// <summary>
		/// The customer's latest open opportunity at the current dealership, or a new unsaved one.
		/// </summary>
		private DOOpportunity SelectOrCreateOpportunity(Guid customerId)
		{
			return this.SelectLatestOpportunity(customerId, OpportunityStatus.Open, this.CurrentUserSession.OwnerCompanyId)
				?? this.CreateOpportunity(customerId);
		}

		/// <summary>
		/// The opportunity's activity that matters most now: the latest one not completed, else
		/// the latest one; null when it has none.
		/// </summary>
		private DOOpportunityActivityResult GetActivityResultMostRelevant(Guid opportId)
		{
			var activities = this.SearchOpportunityActivities(opportId, Guid.Empty).Cast<DOOpportunityActivityResult>()
				.OrderByDescending(o => o.StartDate).ToList();
			return activities.FirstOrDefault(o => o.StatusEnum != OpportunityActivityStatus.Completed) ?? activities.FirstOrDefault();
		}

		/// <summary>
		/// The opportunity's latest activity by start date; null when it has none.
		/// </summary>
		private DOOpportunityActivityResult SelectOpportunityActivityLastSetting(Guid opportId)
		{
			return this.SearchOpportunityActivities(opportId, Guid.Empty).Cast<DOOpportunityActivityResult>()
				.OrderByDescending(o => o.StartDate).FirstOrDefault();
		}

		/// <summary>
		/// Gives the opportunity the activity's dealership, salesperson and referral method where
		/// it has none of its own.
		/// </summary>
		private void AssignOpportunityActivityRefs(DOOpportunityActivity activity, DOOpportunity opportunity)
		{
			if (opportunity.CompanyId == Guid.Empty)
				opportunity.CompanyId = activity.CompanyId;
			if (opportunity.SalesPersonId == Guid.Empty)
				opportunity.SalesPersonId = activity.SalesPersonId;
			if (opportunity.ReferralMethodId == Guid.Empty)
				opportunity.ReferralMethodId = activity.ReferralMethodId;
		}

		/// <summary>
		/// A sale made from an opportunity's activity takes the comment of the opportunity's latest
		/// activity when it has no comment of its own.
		/// </summary>
		private void TransferActivitiesAndNotes(DOSale sale)
		{
			if (sale.OpportId == Guid.Empty || !string.IsNullOrWhiteSpace(sale.Comment))
				return;
			DOOpportunityActivityResult lastActivity = this.SelectOpportunityActivityLastSetting(sale.OpportId);
			if (lastActivity != null && !string.IsNullOrWhiteSpace(lastActivity.Comment))
				sale.Comment = lastActivity.Comment;
		}

		/// <summary>
		/// Names the opportunity after the activity's customer and vehicle.
		/// </summary>
		private void SetOpportunityFromActivity(DOOpportunityActivity activity, DOOpportunity opportunity)
		{
			this.CreateOpportunity(activity, opportunity);
		}

		/// <summary>
		/// Names the opportunity after the calculation's applicant and vehicle.
		/// </summary>
		private void SetOpportunityFromActivity(DOOpportunityActivityFinanceCalc financeCalc, DOOpportunity opportunity)
		{
			this.CreateOpportunity(financeCalc, opportunity);
		}

		/// <summary>
		/// Names the opportunity after the sale's customers and vehicles.
		/// </summary>
		private void SetOpportunityFromSaleFinance(DOSale sale, DOOpportunity opportunity)
		{
			this.CreateOpportunity(sale, opportunity);
		}
	}
}
