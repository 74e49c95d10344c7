/*
 * Shows a vehicle's cost summary and an expense and profit summary as two framed blocks of
 * right-aligned amount labels. Initialize applies the caption fonts. Bind takes a data object and
 * returns without change unless it is a DOVehicle. It then has the vehicle facade compute summary
 * figures in the configured base currency and the chosen tax status, shows or hides sections by
 * the user's security rights, resizes the frames to fit and writes every amount caption.
 * SelectedTaxStatusEnum must be set before Bind for it to affect the figures.
 */
using System.Drawing;
using System.Windows.Forms;
using Welvorio.RichClient.MC3Controls.View.Base;
using GarveRo.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Package.Core.DataObjects;
using GarveRo.Core.Common;

namespace Welvorio.RichClient.MC3Controls.View.Vehicle
{
    public partial class PassengerVehicleExpensesSummary : AppViewBase
    {

        public PassengerVehicleExpensesSummary()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Tax status the summary is shown in; when left at TaxStatusEnum.None, Bind falls back to
        /// the configured base tax status.
        /// </summary>
        private TaxStatusEnum selectedTaxStatusEnum;
        public TaxStatusEnum SelectedTaxStatusEnum
        {
            get
            {
                return selectedTaxStatusEnum;
            }
            set
            {
                selectedTaxStatusEnum = value;
            }
        }

        /// <summary>
        /// Fonts come from GetFont with a style and a second argument: 1.5 for the two block
        /// headers, 1 for the bold totals and net-to-gross rows, and 0.8 for the small tax lines
        /// under the amounts.
        /// </summary>
        public override void Initialize(ApplicationUserContext userContext)
        {

            base.Initialize(userContext);

            lblHeaderCaption.Font = GetFont(FontStyle.Bold, 1.5F);

            lblAllExpenseHeaderCaption.Font = GetFont(FontStyle.Bold, 1.5F);
            lblPurchaseCostsTotalAmount.Font = GetFont(FontStyle.Bold, 1F);
            lblPurchaseCostsTotalCaption.Font = GetFont(FontStyle.Bold, 1F);
            lblPurchaseLocationAmount.Font = GetFont(FontStyle.Bold, 1F);
            lblPurchaseLocationCaption.Font = GetFont(FontStyle.Bold, 1F);
            lblSummaryStandardExpenseAmount.Font = GetFont(FontStyle.Bold, 1F);
            lblSummaryStandardExpenseTaxAmountCaption.Font = GetFont(FontStyle.Bold, 1F);
            lblSummaryTotalCostsAmount.Font = GetFont(FontStyle.Bold, 1F);
            lblNetAfterFeesCaption.Font = GetFont(FontStyle.Bold, 1F);
            lblSummaryPurchaseCostsTaxAmount.Font = GetFont(FontStyle.Regular, 0.8F);
            lblSummaryPurchaseCostsLocalTaxAmount.Font = GetFont(FontStyle.Regular, 0.8F);
            lblSummaryStandardExpenseTaxAmount.Font = GetFont(FontStyle.Regular, 0.8F);
            lblTotalCostsTaxAmount.Font = GetFont(FontStyle.Regular, 0.8F);
            lblNetToGross.Font = GetFont(FontStyle.Bold, 1F);
            lblNetToGrossCaption.Font = GetFont(FontStyle.Bold, 1F);
            lblNetToGrossRatio.Font = GetFont(FontStyle.Bold, 1F);
            lblNetToGrossRatioCaption.Font = GetFont(FontStyle.Bold, 1F); 
             
            return;
        }

        public override void Bind(DOBase doBase)
        {

            // Any other data object type, and null, leaves all captions as they were.
            var vehicle = doBase as DOVehicle;

            if (vehicle != null)
            {
                var bfEnvironment = GetBFEnvironment(CurrentUserContext);
                var bfCompany = GetBFCompany(CurrentUserContext);
                var bfVehicle = GetBFVehicle(CurrentUserContext);


                //Set Currency Values

                var doConfigGeneral = bfEnvironment.SelectConfigGeneral();

                var summaryCurrency = doConfigGeneral.BaseCurrency;

                var summaryTaxStatusEnum = SelectedTaxStatusEnum;

                // None means no explicit choice, so the general configuration's base tax status is
                // used; this resolved value is passed to CalculateSummary and to most captions
                // below.
                if (summaryTaxStatusEnum == TaxStatusEnum.None)
                {
                    summaryTaxStatusEnum = doConfigGeneral.BaseTaxStatus.TaxStatusEnum;

                }

                // Runs before any Summary property of the vehicle is read, and with the same
                // currency and tax status that GetCurrencyTaxDisplay receives later.
                bfVehicle.CalculateSummary(vehicle, summaryCurrency, summaryTaxStatusEnum);


                // Both rights are needed to see the purchase sections, the net-after-fees row and
                // the expense block; otherwise the else branch hides them all.
                if (HasSecurityRight(SecurityRight.VehiclesTabsExpensesEdit) && HasSecurityRight(SecurityRight.VehiclesFunctionsAccessPurchaseCosts))
                {
                    pnlPurchaseImportAndLocal.Visible = false;
                    pnlPurchaseLocation.Visible = false;

                    // With no purchase type neither purchase section is shown; otherwise
                    // IsImportedVehicle picks exactly one of the two.
                    if ((vehicle.PurchaseType != null))
                    {

                        if (bfVehicle.IsImportedVehicle(vehicle))
                        {
                            pnlPurchaseImportAndLocal.Visible = true;
                        }
                        else
                        {
                            pnlPurchaseLocation.Visible = true;
                        }

                    }

                    // Sections are docked to the top, so the bottom of pnlNetAfterFees marks where
                    // the shown sections end; with the designer layout that is 230 + 38 = 268, the
                    // container then ends at 3 + 268 = 271 and the frame gets 271 + 6 = 277.
                    pnlAllInvoiceExpenses.Visible = true;

                    //Frame Vehicle Summary
                    pnlContainer.Height = pnlNetAfterFees.Bottom;
                    // The expense frame is then moved to start 6 pixels below the resized summary
                    // frame, 283 in the designer-layout case.
                    pnlVehicleSummaryFrame.Height = pnlContainer.Bottom + 6;

                    //Frame Expense Detail
                    pnlAllExpenseFrame.Top = pnlVehicleSummaryFrame.Bottom + 6;

                }
                else
                {
                    pnlPurchaseImportAndLocal.Visible = false;
                    pnlPurchaseLocation.Visible = false;

                    pnlLineBarThird.Visible = false;
                    pnlNetAfterFees.Visible = false;
                    pnlAllInvoiceExpenses.Visible = true;

                    // Without the rights the summary ends at the invoice expenses section, because
                    // the net-after-fees row below it is hidden.
                    pnlContainer.Height = pnlAllInvoiceExpenses.Bottom;
                    pnlVehicleSummaryFrame.Height = pnlContainer.Bottom + 6;

                    pnlAllExpenseContainer.Visible = false;
                    pnlAllExpenseFrame.Visible = false;

                }




                // HideSymbol leaves the currency symbol out of every amount built with these
                // options.
                var currencyTaxDisplayOptions = CurrencyTaxDisplayOptions.HideSymbol;


                lblSummaryTotalCostsAmount.Caption = bfEnvironment.GetCurrencyTaxDisplay(summaryCurrency, summaryTaxStatusEnum, vehicle.SummaryTotalCostsAmount, currencyTaxDisplayOptions);
                // Tax lines are formatted with GetTaxAmountFormat rather than the currency
                // display, so they do not use the currency or tax status.
                lblTotalCostsTaxAmount.Caption = string.Format(GetTaxAmountFormat(), vehicle.SummaryTotalCostsTaxAmount);


                lblPurchaseCostsTotalAmount.Caption = bfEnvironment.GetCurrencyTaxDisplay(summaryCurrency, summaryTaxStatusEnum, vehicle.SummaryPurchaseCostsAmount, currencyTaxDisplayOptions);
                lblSummaryPurchaseCostsTaxAmount.Caption = string.Format(GetTaxAmountFormat(), vehicle.SummaryPurchaseCostsTaxAmount);
                lblPurchaseAmount.Caption = bfEnvironment.GetCurrencyTaxDisplay(summaryCurrency, summaryTaxStatusEnum, vehicle.SummaryPurchaseCostsImportAmount, currencyTaxDisplayOptions);
                lblPurchaseCostsImportAmount.Caption = bfEnvironment.GetCurrencyTaxDisplay(summaryCurrency, summaryTaxStatusEnum, vehicle.SummaryPurchaseCostsLocalAmount, currencyTaxDisplayOptions);

                // The options are OR-combined with the vehicle's own display flags, so this amount
                // can carry extra display settings on top of HideSymbol.
                lblPurchaseLocationAmount.Caption = bfEnvironment.GetCurrencyTaxDisplay(summaryCurrency, summaryTaxStatusEnum, vehicle.SummaryPurchaseCostsLocalAmount, currencyTaxDisplayOptions | vehicle.SaleVehiclePurchaseCurrencyTaxDisplayOptions);
                lblSummaryPurchaseCostsLocalTaxAmount.Caption = string.Format(GetTaxAmountFormat(), vehicle.SummaryPurchaseCostsLocalTaxAmount);

                lblSummaryStandardExpenseAmountExact.Caption = bfEnvironment.GetCurrencyTaxDisplay(summaryCurrency, summaryTaxStatusEnum, vehicle.SummaryStandardExpenseAmountExact, currencyTaxDisplayOptions);
                lblSummaryStandardExpenseAmountEstimate.Caption = bfEnvironment.GetCurrencyTaxDisplay(summaryCurrency, summaryTaxStatusEnum, vehicle.SummaryStandardExpenseAmountEstimate, currencyTaxDisplayOptions);
                lblSummaryStandardExpenseAmount.Caption = bfEnvironment.GetCurrencyTaxDisplay(summaryCurrency, summaryTaxStatusEnum, vehicle.SummaryStandardExpenseAmount, currencyTaxDisplayOptions);
                lblSummaryStandardExpenseTaxAmount.Caption = string.Format(GetTaxAmountFormat(), vehicle.SummaryStandardExpenseTaxAmount);


                // A null VehicleStatus takes the unsold caption.
                if ((vehicle.VehicleStatus != null) && (vehicle.VehicleStatus.Member == (int)Welvorio.Package.Core.DataObjects.VehicleStatus.Sold))
                {
                    lblNetProfitCaption.Caption = GetSoldProfitCaption();
                }
                else
                {
                    lblNetProfitCaption.Caption = GetUnsoldProfitCaption();
                }
               

                // Profit figures are replaced with the undefined marker only when the status is
                // known, is not sold, and the retail price tax status cannot hold a numeric
                // amount; a null status takes the calculated branch.
                if ((vehicle.VehicleStatus != null) && (vehicle.VehicleStatus.Member != (int)Welvorio.Package.Core.DataObjects.VehicleStatus.Sold) && (DOTaxStatus.CanSupportNumericAmount(vehicle.RetailPriceTaxStatusEnum) == false))
                {
                    lblNetToGross.Caption = DatabaseConstants.UndefinedValue;
                    lblNetToGrossRatio.Caption = DatabaseConstants.UndefinedValue;
                    lblNetProfit.Caption = DatabaseConstants.UndefinedValue;
                    lblNetTaxOnProfit.Caption = DatabaseConstants.UndefinedValue;
                    lblTaxOnNetUnitCost.Caption = DatabaseConstants.UndefinedValue;
                    lblAfterSaleExpenseAmount.Caption = DatabaseConstants.UndefinedValue;

                }
                else
                {
                    var netToGross = vehicle.SummaryNetPriceAmount - vehicle.SummaryNetTotalCostsAmount;
                    // Uses TaxStatusEnum.None instead of the summary tax status, as do the two
                    // differences below.
                    lblNetToGross.Caption = bfEnvironment.GetCurrencyTaxDisplay(summaryCurrency, TaxStatusEnum.None, netToGross, currencyTaxDisplayOptions);


                    // Example: a net price of 20000 and net total costs of 15000 give (20000 -
                    // 15000) / 20000 = 0.25; a net price of zero or below yields 0 instead of
                    // dividing.
                    decimal netToGrossRatio = vehicle.SummaryNetPriceAmount > 0 ? (vehicle.SummaryNetPriceAmount - vehicle.SummaryNetTotalCostsAmount) / vehicle.SummaryNetPriceAmount : 0;

                    lblNetToGrossRatio.Caption = netToGrossRatio.ToString(GetRatioFormat());

                    lblNetProfit.Caption = vehicle.GrossPriceDisplay;

                    var afterSaleExpenses = vehicle.SummaryGrossPriceAmount - vehicle.SummaryGrossTotalCostsAmount;
                    lblNetTaxOnProfit.Caption = bfEnvironment.GetCurrencyTaxDisplay(summaryCurrency, TaxStatusEnum.None, afterSaleExpenses, currencyTaxDisplayOptions);

                    var afterSaleExpensesTax = vehicle.SummaryGrossPriceTaxAmount - vehicle.SummaryGrossTotalCostsTaxAmount;

                    lblTaxOnNetUnitCost.Caption = bfEnvironment.GetCurrencyTaxDisplay(summaryCurrency, TaxStatusEnum.None, afterSaleExpensesTax, currencyTaxDisplayOptions);

                    lblAfterSaleExpenseAmount.Caption = bfEnvironment.GetCurrencyTaxDisplay(summaryCurrency, summaryTaxStatusEnum, vehicle.SummaryAfterSaleExpenseAmount, currencyTaxDisplayOptions);
                }


                // The appraisal amount is shown in the vehicle's own appraisal tax status, not the
                // summary one.
                lblGrossTax.Caption = bfEnvironment.GetCurrencyTaxDisplay(summaryCurrency, vehicle.AppraisalTaxStatusEnum, vehicle.AppraisalAmount, currencyTaxDisplayOptions);

                // The vehicle's AppraisedBy value is looked up in the users list; when Get returns
                // null the caption is empty.
                var appraisedBy = (DOContact)bfCompany.SelectUsersAdmin().Get(vehicle.AppraisedBy);

                lblGross.Caption = appraisedBy != null ? appraisedBy.Caption : string.Empty;

    
            }

        }
    }
}
