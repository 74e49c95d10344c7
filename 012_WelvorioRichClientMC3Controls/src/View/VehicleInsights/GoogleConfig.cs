/*
 * Shows and edits the Google advert of a vehicle advert container. Bind(DOBase) stores that advert
 * and fills the budget and cost-per-click boxes, the status, spend and results captions, and the
 * action button. Fill copies the two boxes back into the same advert. Clicking the button confirms
 * the advert's suggested next status and records it as the requested status. Bind(DOBase) must
 * first receive a container, because Fill and the click handler both use the stored advert.
 */
using System;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.Common.Resources;
using Resources = Welvorio.Utilities.Common.Resources.ClientStrings;

namespace Welvorio.RichClient.MC3Controls.View.VehicleInsights
{
    /// <summary>
    /// This class provides a RichClient View for the Google advert settings
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    public partial class GoogleConfig : AppViewBase
    {
        private DOVehicleAdvertContainer advertContainer;
        /// <summary>
        /// Google advert from the container of the last successful Bind; it stays null until then
        /// and is shared by Fill, the click handler and the private Bind.
        /// </summary>
        private DOVehicleAdvert advertGoogle;

        #region Binding and Filling

        /// <summary>
        /// Bind method is used to load data into the view.
        /// </summary>
        /// <param name="doBase"></param>
        public override void Bind(DOBase doBase)
        {
            // Passing null or a non-container leaves the stored advert and every control
            // unchanged, because the cast yields null and the block is skipped.
            DOVehicleAdvertContainer container = doBase as DOVehicleAdvertContainer;
            if (container != null)
            {
                this.advertContainer = container;
                this.advertGoogle = container.VehicleAdvertGoogle;
                Bind();
                // A zero or negative amount is not copied; the box is reset to the designer's
                // blank value of 0 instead.
                if (this.advertGoogle.MonthlyBudget > 0)
                {
                    this.txtBudget.Value = this.advertGoogle.MonthlyBudget;
                }
                else
                {
                    this.txtBudget.Value = 0;
                }
                // The bid follows the budget's rule: an amount of 0.30 appears as 0.30, while 0 or
                // -2 appears as 0.
                if (this.advertGoogle.CostPerClickAmount > 0)
                {
                    this.txtCpc.Value = this.advertGoogle.CostPerClickAmount;
                }
                else
                {
                    this.txtCpc.Value = 0;
                }
                // In the designer layout, captionResults lies on the Est Spend row and
                // captionEstResults on the Est Results row, matching the two texts assigned here.
                this.captionResults.Caption = this.advertGoogle.SpendCaption;
                this.captionEstResults.Caption = this.advertGoogle.ResultsCaption;
            }
        }

        /// <summary>
        /// Fill method is used to collect data from the view.
        /// </summary>
        /// <param name="doBase"></param>
        public override void Fill(DOBase doBase)
        {
            // Only the argument's type is checked; the values are written into the advert stored
            // by Bind. A bound budget of -10 displays as 0, so an untouched box makes Fill store
            // 0.
            if (doBase is DOVehicleAdvertContainer)
            {
                this.advertGoogle.MonthlyBudget = this.txtBudget.Value;
                this.advertGoogle.CostPerClickAmount = this.txtCpc.Value;
            }
        }


        #endregion

        #region Private Methods

        /// <summary>
        /// Wired to the action button's Click. The message reuses the button caption that the
        /// private Bind chose for this same next action.
        /// </summary>
        private void GetEvent(object sender, EventArgs e)
        {
            AdvertActionType nextAction = GetNextAction();

            string message = string.Empty;
            if (nextAction == AdvertActionType.Cancel)
            {
                message = ClientStrings.DealSubmitCancelMessage;
            }
            else
            {
                message = string.Format(ClientStrings.AdvertConfigMessage, this.actionRucm.Caption, this.advertGoogle.AdvertChannelType.ToString() );
            }
            if (ShowMessage(ClientStrings.GenericConfirmCaption, message, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                this.advertGoogle.RequestedStatus = nextAction;
            }
            // Refreshes the status caption and button after both Yes and No.
            Bind();
        }

        /// <summary>
        /// Cancel shows the cancel icon, Pause the pause icon, and Resume and Quote (captioned
        /// Launch) the play icon; every other next action hides the button.
        /// </summary>
        private void Bind()
        {
            this.captionStatus.Caption = this.advertGoogle.StatusCaption;

            AdvertActionType nextAction = GetNextAction();
            if (nextAction == AdvertActionType.Cancel)
            {
                this.actionRucm.Caption = ClientStrings.Cancel;
                this.actionRucm.SetImage(ClientImages.IconCancel);
                this.actionRucm.Visible = true;
            }
            else if (nextAction == AdvertActionType.Resume)
            {
                this.actionRucm.Caption = ClientStrings.Resume;
                this.actionRucm.SetImage(ClientImages.IconPlay);
                this.actionRucm.Visible = true;
            }
            else if (nextAction == AdvertActionType.Pause)
            {
                this.actionRucm.Caption = ClientStrings.Pause;
                this.actionRucm.SetImage(ClientImages.IconPause);
                this.actionRucm.Visible = true;
            }
            else if (nextAction == AdvertActionType.Quote)
            {
                this.actionRucm.Caption = ClientStrings.Launch;
                this.actionRucm.SetImage(ClientImages.IconPlay);
                this.actionRucm.Visible = true;
            }
            else
            {
                this.actionRucm.Visible = false;
            }
        }

        /// <summary>
        /// Read by both the click handler and the private Bind, so the confirmed action matches the
        /// button the user saw.
        /// </summary>
        private AdvertActionType GetNextAction()
        {
            return this.advertGoogle.SuggestedNextUserStatus;
        }

        #endregion
    }
}
