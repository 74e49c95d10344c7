/*
 * Shows one sale vehicle as a fixed-layout row: a header line with the select box, stock number,
 * caption and price editor, then one line per product class with its buttons. The constructor
 * builds the product lines from three parallel static arrays and wires each button to raise a
 * command through OnCommandInvoked. Bind fills the header and product lines from a DOSaleVehicle
 * and keeps it as SaleVehicle, which the buttons and the price editor read later. Price edits flow
 * back into that bound object through Fill, and then ValueChanged is raised.
 */
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Events;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Welvorio.RichClient.MC3Controls.View.Sale
{
    /// <summary>
    /// One sale vehicle row of the sale's vehicles view (PassengerSaleVehicles), beside its purchase
    /// row PassengerSaleVehiclePurchase: the select box, stock number, caption and price under the
    /// view's header, then one line per product class the sale form (015 PassengerSaleForm) handles
    /// per vehicle, showing the vehicle's product of that class with New and Remove (the vehicle id
    /// as the command's id), the insurance precheck (the sale vehicle as its data object) and the
    /// MBI quote. The command names are the sale form's.
    /// </summary>
    public class PassengerSaleVehicleSale : AppViewBase
    {
        /// <summary>
        /// These are the command names raised by this row's buttons and stock number label; each
        /// button's Name is set to its command.
        /// </summary>
        public const string ServiceNew = "LauCmdVehicleServiceNew", ServiceRemove = "LauCmdVehicleServiceRemove";
        public const string MbiNew = "LauCmdVehicleMbiNew", MbiRemove = "LauCmdVehicleMbiRemove", MbiQuote = "LauCmdVehicleMbiQuote";
        public const string InsuranceNew = "LauCmdVehicleInsuranceNew", InsuranceRemove = "LauCmdVehicleInsuranceRemove", InsurancePreCheck = "LauCmdVehicleInsurancePreCheck";
        public const string AccessoryNew = "LauCmdVehicleAccessoryNew", AccessoryRemove = "LauCmdVehicleAccessoryRemove";
        public const string SaleVehicleEdit = "LauCmdSaleVehicleEdit";

        /// <summary>
        /// The three arrays are parallel: index i gives a product class, the caption prefix on its
        /// line and its buttons' commands, so they must keep the same order and length;
        /// productLabels is sized from productClasses.
        /// </summary>
        private static readonly ProductClass[] productClasses = { ProductClass.ExtendedService, ProductClass.MechanicalBreakdown, ProductClass.Insurance, ProductClass.Accessory };
        private static readonly string[] productCaptions = { "Service", "MBI", "Insurance", "Accessory" };
        private static readonly string[][] productCommands = { new[] { ServiceNew, ServiceRemove }, new[] { MbiNew, MbiRemove, MbiQuote }, new[] { InsuranceNew, InsuranceRemove, InsurancePreCheck }, new[] { AccessoryNew, AccessoryRemove } };

        private readonly AppCheckBox selectCheckBox = new AppCheckBox { Caption = "", Location = new Point(3, 6), Size = new Size(20, 22) };
        private readonly AppLabel stockNoLabel = new AppLabel { Location = new Point(30, 5), Size = new Size(56, 22) };
        private readonly AppLabel captionLabel = new AppLabel { Location = new Point(90, 5), Size = new Size(420, 22), Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };
        private readonly AppCurrencyTaxBox salePriceEditor = new AppCurrencyTaxBox { Caption = "", ShowCaption = false, LockCurrency = true, TextBoxHeight = 24, Location = new Point(515, 5), Size = new Size(141, 22), Anchor = AnchorStyles.Top | AnchorStyles.Right };
        private readonly AppLabel[] productLabels = new AppLabel[productClasses.Length];
        /// <summary>
        /// With four classes the separator sits at y 135, just below the last product line (top
        /// 110, height 22) and inside the row's height of 138.
        /// </summary>
        private readonly Panel borderPanel = new Panel { BorderStyle = BorderStyle.FixedSingle, Location = new Point(3, 31 + 26 * productClasses.Length), Size = new Size(654, 1), Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };

        public event EventHandler ValueChanged;

        public PassengerSaleVehicleSale(bool isLastItem)
        {
            // Sized before its controls are added, so the anchored ones keep their places.
            this.Size = new Size(660, 34 + 26 * productClasses.Length);
            this.Controls.AddRange(new Control[] { this.selectCheckBox, this.stockNoLabel, this.captionLabel, this.salePriceEditor, this.borderPanel });
            for (int i = 0; i < productClasses.Length; i++)
            {
                // Product lines start at 32 under the header and step by 26, giving tops 32, 58,
                // 84 and 110.
                int top = 32 + 26 * i;
                this.productLabels[i] = new AppLabel { Location = new Point(90, top), Size = new Size(300, 22) };
                this.Controls.Add(this.productLabels[i]);
                string[] commands = productCommands[i];
                // Only the MBI and insurance lines have a third command, so the third caption is
                // Quote for MBI (index 1) and Check for insurance; the two-command lines leave it
                // unused.
                string[] buttonCaptions = { "New", "Remove", i == 1 ? "Quote" : "Check" };
                for (int b = 0; b < commands.Length; b++)
                {
                    string command = commands[b];
                    // Buttons sit at x 395, 481 and 567, each 80 wide with a 6 pixel gap between
                    // them.
                    var button = new AppButton { Caption = buttonCaptions[b], Name = command, Location = new Point(395 + 86 * b, top), Size = new Size(80, 22) };
                    // command is a fresh local on each iteration, so each handler raises its own
                    // command. SaleVehicle is read at click time, so the ids come from the vehicle
                    // bound last. The insurance precheck sends the whole sale vehicle; every other
                    // button sends only its VehicleId.
                    button.Click += (sender, e) => this.OnCommandInvoked(this, command == InsurancePreCheck ? new CommandEventArgs(command, this.SaleVehicle) : new CommandEventArgs(command, this.SaleVehicle.VehicleId));
                    this.Controls.Add(button);
                }
            }

            // Clicking the stock number asks to edit this sale vehicle, identified by
            // SaleVehicleId rather than VehicleId.
            this.stockNoLabel.CommandInvoked += (sender, e) => this.OnCommandInvoked(this, new CommandEventArgs(SaleVehicleEdit, this.SaleVehicle.SaleVehicleId));
            this.salePriceEditor.ValueChanged += this.SalePriceEditor_ValueChanged;
            // The separator is shown between rows and left out below the last one.
            this.borderPanel.Visible = !isLastItem;
            this.Name = "PassengerSaleVehicleSale";
        }

        public DOSaleVehicle SaleVehicle { get; private set; }

        public bool Selected => this.selectCheckBox.Value;

        public override void Bind(DOBase doBase)
        {
            // Anything other than a DOSaleVehicle leaves the row unchanged.
            var saleVehicle = doBase as DOSaleVehicle;
            if (saleVehicle != null)
            {
                this.SaleVehicle = saleVehicle;
                DOConfigGeneral configGeneral = this.GetBFEnvironment(this.CurrentUserContext).SelectConfigGeneral();
                this.stockNoLabel.Caption = saleVehicle.Vehicle.StockNo.ToString();
                this.captionLabel.Caption = saleVehicle.Vehicle.ManuModelCaption;
                // The editor gets the user context before its currency, tax settings and amounts
                // are set; the currency is the configured base currency, which the editor locks.
                this.salePriceEditor.Initialize(this.CurrentUserContext);
                this.salePriceEditor.CurrencyId = configGeneral.BaseCurrencyId;
                this.salePriceEditor.TaxStatusEnum = saleVehicle.SalePriceTaxStatusEnum;
                this.salePriceEditor.TaxRate = saleVehicle.SalePriceTaxRate;
                this.salePriceEditor.Value = saleVehicle.SalePriceAmount;
                this.salePriceEditor.TaxAmount = saleVehicle.SalePriceTaxAmount;
                foreach (ProductClass productClass in productClasses)
                {
                    this.BindSaleProduct(saleVehicle, productClass);
                }
            }
        }

        /// <summary>
        /// Shows the vehicle's product of the class on its line (none: the class alone). Other classes are ignored.
        /// </summary>
        public void BindSaleProduct(DOSaleVehicle saleVehicle, ProductClass productClass)
        {
            // A class outside productClasses gives -1 and changes nothing. For example, an MBI
            // line whose vehicle has no MBI product reads "MBI: -".
            int index = Array.IndexOf(productClasses, productClass);
            if (index >= 0)
            {
                DOSaleProduct saleProduct = saleVehicle.Sale.GetSaleProduct(productClass, saleVehicle.VehicleId);
                this.productLabels[index].Caption = productCaptions[index] + ": " + (saleProduct == null ? "-" : saleProduct.Caption);
            }
        }

        /// <summary>
        /// Writes the editor's tax mode, rate, amount and tax amount back to the given vehicle, the
        /// reverse of the last four steps of Bind.
        /// </summary>
        public override void Fill(DOBase doBase)
        {
            var saleVehicle = doBase as DOSaleVehicle;
            if (saleVehicle != null)
            {
                saleVehicle.SalePriceTaxStatusEnum = this.salePriceEditor.TaxStatusEnum;
                saleVehicle.SalePriceTaxRate = this.salePriceEditor.TaxRate;
                saleVehicle.SalePriceAmount = this.salePriceEditor.Value;
                saleVehicle.SalePriceTaxAmount = this.salePriceEditor.TaxAmount;
            }
        }

        private void SalePriceEditor_ValueChanged(object sender, EventArgs e)
        {
            // This is skipped while binding and before any vehicle is bound. Otherwise the edit is
            // copied into the bound SaleVehicle before ValueChanged is raised, so handlers see the
            // new price.
            if (!this.IsBinding && this.SaleVehicle != null)
            {
                this.Fill(this.SaleVehicle);
                this.ValueChanged?.Invoke(this, e);
            }
        }
    }
}
