using System.Windows.Forms;
using GarveRo.Core.Common.Exceptions;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Session;
using Exceptions = GarveRo.Core.Common.Exceptions;
using Resources = Welvorio.Utilities.Common.Resources.ClientStrings;

namespace Welvorio.RichClient.MC3Controls.View.VehicleInsights
{
    /// <summary>
    /// This class provides a RichClient Form for the Google advert settings.  It inherits from a base RichClient Form.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    public partial class GoogleConfigForm : AppFormBase
    {
        #region Constructors

        /// <summary>
        /// Public constructor
        /// </summary>
        public GoogleConfigForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Public constructor
        /// </summary>
        /// <param name="userContext"></param>
        /// <param name="contactExtDealership"></param>
        public GoogleConfigForm(ApplicationUserContext userContext, DOVehicleAdvertContainer contactExtDealership)
            : base(userContext, contactExtDealership)
        {
            InitializeComponent();
            InitializeComponentApp();
        }

        #endregion

        #region Persistence Methods

        /// <summary>
        /// This method validates the Google advert budget and bid before the form is accepted.
        /// </summary>
        /// <param name="originalDataObject">The original data object</param>
        /// <param name="currentDataObject">The current data object</param>
        protected override void Persist(DOBase originalDataObject, DOBase currentDataObject)
        {
            // These read the form's data object properties, not the method parameters.
            DOVehicleAdvertContainer original = (DOVehicleAdvertContainer)OriginalDataObject;
            DOVehicleAdvertContainer current = (DOVehicleAdvertContainer)CurrentDataObject;
            Cursor save = Cursor.Current;

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                DOVehicleAdvert advertGoogle = current.VehicleAdvertGoogle;
                // Checks run only when the advert needs publishing. Otherwise any amounts pass,
                // including zero.
                if (advertGoogle != null && advertGoogle.IsPublishingRequired)
                {
                    // Equal to the minimum passes. For example, with a minimum of 100, a budget of
                    // 100 is accepted and 99.99 is rejected.
                    if (advertGoogle.MonthlyBudget < advertGoogle.MinimumMonthlyBudget)
                    {
                        throw new Exceptions.ValidationException(string.Format(Welvorio.Utilities.Common.Resources.ClientStrings.MinimumBudgetError, advertGoogle.MinimumMonthlyBudget));
                    }

                    // Zero and negative bids are rejected. A blank box fills in as 0 and so fails
                    // here.
                    if (advertGoogle.CostPerClickAmount <= 0)
                    {
                        throw new Exceptions.ValidationException(Welvorio.Utilities.Common.Resources.ClientStrings.BidAmountError);
                    }
                }
            }
            catch
            {
                // Clearing the result keeps the dialog open after a failed check. The exception is
                // then rethrown so the caller can report it.
                this.DialogResult = DialogResult.None;
                throw;
            }
            finally
            {
                // The cursor is restored on success and on failure alike.
                Cursor.Current = save;
            }
        }

        /// <summary>
        /// When the form is closed with OK, the view values are collected and validated.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // When the result is OK, the view values are collected and checked before
            // closing. A failed check throws out of this handler.
            if (this.DialogResult == DialogResult.OK)
            {
                FillFormData(CurrentDataObject);
                Persist(OriginalDataObject, CurrentDataObject);
            }
        }

        #endregion
    }
}
