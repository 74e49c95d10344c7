/*
 * Edits the default add-on products for sales, held either on a configuration container or on a
 * dealer contact: vehicle, breakdown, equity and payment insurance, plus a tyre stewardship fee
 * that is shown only for the configuration container. Bind copies the product ids from the data
 * object into private fields and resolves each one through BindProduct, which stores the id and
 * writes the caption and price labels; Fill copies the fields back. Pick and Clear menu items
 * raise commands through OnControlCommand into ProcessControlCommand, which either opens a product
 * search dialog or binds Guid.Empty for that product class. Payment insurance also carries a
 * benefit value and a joint flag, whose controls are rebuilt by BindPaymentInsurance and priced by
 * BindCalcPRice. The IsBinding flag, shared by Bind and both change handlers, keeps programmatic
 * control updates from being handled as user edits.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;

using Welvorio.Utilities.BusinessUtilities;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.Common;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using GarveRo.Core.Common;
using GarveRo.Core.Common.Exceptions;
using GarveRo.Core.DataObjects;

using Welvorio.RichClient.MC3Controls;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.Dialog;
using Welvorio.RichClient.MC3Controls.Properties;

namespace Welvorio.RichClient.MC3Controls.View.Administration
{
    /// <summary>
    /// View class partial implementation.
    /// <PermissionNode Name="Administration.ConfigSaleProducts" DisplayFlags="bitflag(LightweightDisplay)"
    ///   Description="the default product set for the dealer's sales.">
    /// </PermissionNode>
    /// </summary>
    public partial class ConfigSaleProducts : Welvorio.RichClient.MC3Controls.View.Base.AppViewBase
    {
        /// <summary>
        /// Creates the designer controls; all product fields start at Guid.Empty, zero and false
        /// until Bind runs.
        /// </summary>
        public ConfigSaleProducts()
            : base()
        {
            InitializeComponent();
        }

        #region Member Variables
        /// <summary>
        /// Current selections kept between Bind and Fill; an id of Guid.Empty stands for no product
        /// chosen, and BindProduct shows the unset caption for it.
        /// </summary>
        DOConfigContainer configContainer;
        Guid vehicleInsuranceId;
        Guid breakdownInsuranceId;
        Guid equityInsuranceId;
        Guid paymentInsuranceId;
        /// <summary>
        /// Benefit amount for payment insurance, taken from the Member of the benefit combo's
        /// selected item; together with PaymentInsuranceIsJoint it feeds the premium calculation.
        /// </summary>
        int paymentInsuranceBenefitValue;
        bool paymentInsuranceIsJoint;
        Guid tyreStewardshipFeeId;
        #endregion

        #region Constructors
        #endregion

        #region Properties
        private DOConfigContainer ConfigContainer
        {
            get { return configContainer; }
            set { configContainer = value; }
        }

        private Guid BreakdownInsuranceId
        {
            get { return breakdownInsuranceId; }
            set { breakdownInsuranceId = value; }
        }

        private Guid VehicleInsuranceId
        {
            get { return vehicleInsuranceId; }
            set { vehicleInsuranceId = value; }
        }

        private Guid EquityInsuranceId
        {
            get { return equityInsuranceId; }
            set { equityInsuranceId = value; }
        }

        private Guid PaymentInsuranceId
        {
            get { return paymentInsuranceId; }
            set { paymentInsuranceId = value; }
        }

        private int PaymentInsuranceBenefitValue
        {
            get { return paymentInsuranceBenefitValue; }
            set { paymentInsuranceBenefitValue = value; }
        }

        private bool PaymentInsuranceIsJoint
        {
            get { return paymentInsuranceIsJoint; }
            set { paymentInsuranceIsJoint = value; }
        }

        private Guid TyreStewardshipFeeId
        {
            get { return tyreStewardshipFeeId; }
            set { tyreStewardshipFeeId = value; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Accepts either a DOConfigContainer or a DOContactExtFin; any other object, or null,
        /// leaves the view untouched. Runs under IsBinding so that the benefit and joint change
        /// handlers ignore the control updates it causes, and the finally block clears the flag
        /// even if a product lookup throws.
        /// </summary>
        public override void Bind(DOBase doBase)
        {
            DOConfigContainer doConfigContainer = doBase as DOConfigContainer;
            DOContactExtFin doDealer = doBase as DOContactExtFin;
            if (doConfigContainer != null || doDealer != null)
            {
                try
                {
                    this.IsBinding = true;

                    // The tyre stewardship controls are hidden first and shown again only in the
                    // configuration container branch, since only that branch reads a tyre
                    // stewardship id.
                    this.appSplitButton_AddTyreStewardshipFee.Visible = false;

                    this.appLabel_PickTyreStewardshipFee.Visible = false;

                    if (doConfigContainer != null)
                    {
                        this.VehicleInsuranceId = doConfigContainer.DefaultVehicleInsuranceId;
                        this.breakdownInsuranceId = doConfigContainer.DefaultBreakdownInsuranceId;
                        this.EquityInsuranceId = doConfigContainer.DefaultEquityInsuranceId;
                        this.PaymentInsuranceId = doConfigContainer.DefaultPaymentInsuranceId;
                        this.PaymentInsuranceBenefitValue = doConfigContainer.DefaultPaymentInsuranceBenefitValue;
                        this.PaymentInsuranceIsJoint = doConfigContainer.DefaultPaymentInsuranceIsJoint;
                        this.TyreStewardshipFeeId = doConfigContainer.DefaultTyreStewardshipFeeId;

                        this.appSplitButton_AddTyreStewardshipFee.Visible = true;

                        this.appLabel_PickTyreStewardshipFee.Visible = true;
                    }
                    else if (doDealer != null)
                    {
                        // A dealer supplies no tyre stewardship id here, so TyreStewardshipFeeId
                        // keeps whatever value it already held, which is Guid.Empty on a fresh
                        // view.
                        this.VehicleInsuranceId = doDealer.VehicleInsuranceId;
                        this.breakdownInsuranceId = doDealer.BreakdownInsuranceId;
                        this.EquityInsuranceId = doDealer.EquityInsuranceId;
                        this.PaymentInsuranceId = doDealer.PaymentInsuranceId;
                        this.PaymentInsuranceBenefitValue = doDealer.PaymentInsuranceBenefitValue;
                        this.PaymentInsuranceIsJoint = doDealer.PaymentInsuranceIsJoint;
                    }

                    // Resolves each stored id to a product and refreshes its labels. Payment
                    // insurance is bound only after PaymentInsuranceBenefitValue and
                    // PaymentInsuranceIsJoint are set, because BindProduct passes those values on
                    // to BindPaymentInsurance and BindCalcPRice.
                    BindProduct(ProductClass.VehicleInsurance, vehicleInsuranceId);
                    BindProduct(ProductClass.BreakdownInsurance, breakdownInsuranceId);
                    BindProduct(ProductClass.EquityInsurance, equityInsuranceId);
                    BindProduct(ProductClass.PaymentInsurance, paymentInsuranceId);
                    BindProduct(ProductClass.VehicleTyreStewardshipFee, tyreStewardshipFeeId);

                    // In the trial edition the whole view is disabled after binding, so the values
                    // are shown but cannot be changed.
                    if (CachedLicense.ElbelioEdition == ElbelioEdition.Trial)
                    {
                        this.Enabled = false;
                    }
                }
                finally
                {
                    this.IsBinding = false;
                }
            }
        }

        /// <summary>
        /// Writes the current selections back into whichever of the two supported objects was
        /// passed; other objects are ignored. The configuration container receives every value
        /// unconditionally, including the tyre stewardship fee.
        /// </summary>
        public override void Fill(DOBase doBase)
        {
            DOConfigContainer doConfigContainer = doBase as DOConfigContainer;
            DOContactExtFin doDealer = doBase as DOContactExtFin;
            if (doConfigContainer != null || doDealer != null)
            {
                
                if (doConfigContainer != null)
                {
                    doConfigContainer.DefaultVehicleInsuranceId = VehicleInsuranceId;
                    doConfigContainer.DefaultBreakdownInsuranceId = BreakdownInsuranceId;
                    doConfigContainer.DefaultEquityInsuranceId = EquityInsuranceId;
                    doConfigContainer.DefaultPaymentInsuranceId = PaymentInsuranceId;
                    doConfigContainer.DefaultPaymentInsuranceBenefitValue = PaymentInsuranceBenefitValue;
                    doConfigContainer.DefaultPaymentInsuranceIsJoint = PaymentInsuranceIsJoint;
                    doConfigContainer.DefaultTyreStewardshipFeeId = TyreStewardshipFeeId;
                }
                else if (doDealer != null)
                {
                    doDealer.VehicleInsuranceId = VehicleInsuranceId;
                    doDealer.BreakdownInsuranceId = BreakdownInsuranceId;
                    doDealer.EquityInsuranceId = EquityInsuranceId;
                    doDealer.PaymentInsuranceId = PaymentInsuranceId;
                    
                    // For a dealer, the benefit value and joint flag are written only when the
                    // chosen payment insurance product offers those options. Otherwise, or when no
                    // product is found for the id, the dealer keeps its previous values. The
                    // product is looked up by the id assigned just above.
                    DOProduct doProduct = this.GetBFTrade(CurrentUserContext).SelectProduct(doDealer.PaymentInsuranceId);
                    if (doProduct != null && doProduct.HasBenefitOption)
                    {
                        doDealer.PaymentInsuranceBenefitValue = this.PaymentInsuranceBenefitValue;
                    }

                    if (doProduct != null && doProduct.HasJointOption)
                    {
                        doDealer.PaymentInsuranceIsJoint = this.PaymentInsuranceIsJoint;
                    }
                }
            }
        }

        #region Event Handlers

        /// <summary>
        /// Each Pick menu item maps to one pick command; routing it through OnControlCommand keeps
        /// the wait cursor showing while the product dialog is open.
        /// </summary>
        private void appSplitButton_PickVehicleInsurance_Click(object sender, EventArgs e)
        {
            CommandEventArgs ccea = new CommandEventArgs(ConfigProductsHelper.COMMAND_PICKVEHICLEINSURANCE);
            this.OnControlCommand(sender, ccea);
        }

        private void appSplitButton_PickBreakdownInsurance_Click(object sender, EventArgs e)
        {
            CommandEventArgs ccea = new CommandEventArgs(ConfigProductsHelper.COMMAND_PICKBREAKDOWNINSURANCE);
            this.OnControlCommand(sender, ccea);
        }

        private void appSplitButton_PickEquityInsurance_Click(object sender, EventArgs e)
        {
            CommandEventArgs ccea = new CommandEventArgs(ConfigProductsHelper.COMMAND_PICKEQUITYINSURANCE);
            this.OnControlCommand(sender, ccea);
        }

        private void appSplitButton_PickPaymentInsurance_Click(object sender, EventArgs e)
        {
            CommandEventArgs ccea = new CommandEventArgs(ConfigProductsHelper.COMMAND_PICKPAYMENTINSURANCE);
            this.OnControlCommand(sender, ccea);
        }

        private void appSplitButton_PickTyreStewardshipFee_Click(object sender, EventArgs e)
        {
            CommandEventArgs ccea = new CommandEventArgs(ConfigProductsHelper.COMMAND_PICKTYRESTEWARDSHIPFEE);
            this.OnControlCommand(sender, ccea);
        }

        /// <summary>
        /// Each Clear menu item raises the matching clear command, which ProcessControlCommand
        /// turns into binding Guid.Empty for that product class.
        /// </summary>
        private void appSplitButton_ClearBreakdownInsurance_Click(object sender, EventArgs e)
        {
            CommandEventArgs ccea = new CommandEventArgs(ConfigProductsHelper.COMMAND_CLEARBREAKDOWNINSURANCE);
            OnControlCommand(sender, ccea);
        }

        private void appSplitButton_ClearVehicleInsurance_Click(object sender, EventArgs e)
        {
            CommandEventArgs ccea = new CommandEventArgs(ConfigProductsHelper.COMMAND_CLEARVEHICLEINSURANCE);
            OnControlCommand(sender, ccea);
        }

        private void appSplitButton_ClearPaymentInsurance_Click(object sender, EventArgs e)
        {
            CommandEventArgs ccea = new CommandEventArgs(ConfigProductsHelper.COMMAND_CLEARPAYMENTINSURANCE);
            OnControlCommand(sender, ccea);
        }

        private void appSplitButton_ClearEquityInsurance_Click(object sender, EventArgs e)
        {
            CommandEventArgs ccea = new CommandEventArgs(ConfigProductsHelper.COMMAND_CLEAREQUITYINSURANCE);
            OnControlCommand(sender, ccea);
        }

        private void appSplitButton_ClearTyreStewardshipFee_Click(object sender, EventArgs e)
        {
            CommandEventArgs ccea = new CommandEventArgs(ConfigProductsHelper.COMMAND_CLEARTYRESTEWARDSHIPFEE);
            OnControlCommand(sender, ccea);
        }

        /// <summary>
        /// Handles a new benefit selection from the combo. When the selected item is not a
        /// DOLookupInternal, as with no selection, the previous benefit value is kept but the price
        /// is still recalculated. The handler is skipped while IsBinding is set, and it sets the
        /// flag itself so that nested change events are ignored.
        /// </summary>
        private void appComboBox_Changed(object sender, EventArgs e)
        {
            if (!this.IsBinding)
            {
                try
                {
                    this.IsBinding = true;

                    DOLookupInternal doLookupInternal = this.appComboBox_PaymentInsuranceBenefit.SelectedValue as DOLookupInternal;
                    if (doLookupInternal != null)
                    {
                        this.PaymentInsuranceBenefitValue = doLookupInternal.Member;
                    }

                    BindCalcPRice(this.PaymentInsuranceId, this.PaymentInsuranceBenefitValue, this.PaymentInsuranceIsJoint);
                }
                finally
                {
                    this.IsBinding = false;
                }
            }
        }

        /// <summary>
        /// Copies the joint check box into PaymentInsuranceIsJoint and reprices payment insurance
        /// with the current product and benefit value; it is ignored during binding for the same
        /// reason as the combo handler.
        /// </summary>
        private void appCheckBox_PaymentInsuranceIsJoint_ValueChanged(object sender, EventArgs e)
        {

            if (!this.IsBinding)
            {
                try
                {
                    this.IsBinding = true;
                    this.PaymentInsuranceIsJoint = this.appCheckBox_PaymentInsuranceIsJoint.Value;
                    BindCalcPRice(this.PaymentInsuranceId, this.PaymentInsuranceBenefitValue, this.PaymentInsuranceIsJoint);
                }
                finally
                {
                    this.IsBinding = false;
                }
            }
        }

        #endregion

        /// <summary>
        /// Shows the wait cursor for the length of the command and restores the default cursor in
        /// finally, even when the dialog or a product lookup throws.
        /// </summary>
        private void OnControlCommand(object sender, CommandEventArgs ccea)
        {
            try
            {
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                ProcessControlCommand(sender, ccea);
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Commands fall into two groups, pick and clear, and each command is mapped to a
        /// ProductClass; a command outside both groups does nothing.
        /// </summary>
        private void ProcessControlCommand(object sender, CommandEventArgs ccea)
        {
            BFEnvironment bfEnvironment = this.GetBFEnvironment(this.CurrentUserContext);

            if (ccea.Command == ConfigProductsHelper.COMMAND_PICKVEHICLEINSURANCE || ccea.Command == ConfigProductsHelper.COMMAND_PICKTYRESTEWARDSHIPFEE || ccea.Command == ConfigProductsHelper.COMMAND_PICKBREAKDOWNINSURANCE || ccea.Command == ConfigProductsHelper.COMMAND_PICKEQUITYINSURANCE || ccea.Command == ConfigProductsHelper.COMMAND_PICKPAYMENTINSURANCE || ccea.Command == ConfigProductsHelper.COMMAND_SMSESSENTIALS)
            {
                ProductClass ProductClassIn = ProductClass.None;

                if (ccea.Command == ConfigProductsHelper.COMMAND_PICKVEHICLEINSURANCE)
                {
                    ProductClassIn = ProductClass.VehicleInsurance;
                }
                else if (ccea.Command == ConfigProductsHelper.COMMAND_PICKBREAKDOWNINSURANCE)
                {
                    ProductClassIn = ProductClass.BreakdownInsurance;
                }
                else if (ccea.Command == ConfigProductsHelper.COMMAND_PICKPAYMENTINSURANCE)
                {
                    ProductClassIn = ProductClass.PaymentInsurance;
                }
                else if (ccea.Command == ConfigProductsHelper.COMMAND_PICKTYRESTEWARDSHIPFEE)
                {
                    ProductClassIn = ProductClass.VehicleTyreStewardshipFee;
                }
                else if (ccea.Command == ConfigProductsHelper.COMMAND_PICKEQUITYINSURANCE)
                {
                    ProductClassIn = ProductClass.EquityInsurance;
                }
                else if (ccea.Command == ConfigProductsHelper.COMMAND_SMSESSENTIALS)
                {
                    ProductClassIn = ProductClass.SmsEssentials;
                }
                else
                {
                    throw new ValidationException(ResourcesText.ConfigProductsSwitchError);
                }

                // The dialog is limited to the chosen product class, and the using block disposes
                // it. Only the first selected id is used; cancelling or selecting nothing leaves
                // the current product in place.
                using (ProductSearchDialog dialog = new ProductSearchDialog(this.CurrentUserContext, null, ProductClassIn))
                {
                    if (dialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                    {
                        if (dialog.SelectedProductIds != null && dialog.SelectedProductIds.Length > 0)
                        {
                            BindProduct(ProductClassIn, dialog.SelectedProductIds[0]);
                        }
                    }
                }
            }

            else if (ccea.Command == ConfigProductsHelper.COMMAND_CLEARVEHICLEINSURANCE || ccea.Command == ConfigProductsHelper.COMMAND_CLEARTYRESTEWARDSHIPFEE || ccea.Command == ConfigProductsHelper.COMMAND_CLEARBREAKDOWNINSURANCE || ccea.Command == ConfigProductsHelper.COMMAND_CLEAREQUITYINSURANCE || ccea.Command == ConfigProductsHelper.COMMAND_CLEARPAYMENTINSURANCE || ccea.Command == ConfigProductsHelper.COMMAND_SMSESSENTIALSCLEAR)
            {
                ProductClass ProductClassIn = ProductClass.None;

                if (ccea.Command == ConfigProductsHelper.COMMAND_CLEARVEHICLEINSURANCE)
                {
                    ProductClassIn = ProductClass.VehicleInsurance;
                }
                else if (ccea.Command == ConfigProductsHelper.COMMAND_CLEARBREAKDOWNINSURANCE)
                {
                    ProductClassIn = ProductClass.BreakdownInsurance;
                }
                else if (ccea.Command == ConfigProductsHelper.COMMAND_CLEARPAYMENTINSURANCE)
                {
                    ProductClassIn = ProductClass.PaymentInsurance;
                }
                else if (ccea.Command == ConfigProductsHelper.COMMAND_CLEARTYRESTEWARDSHIPFEE)
                {
                    ProductClassIn = ProductClass.VehicleTyreStewardshipFee;
                }
                else if (ccea.Command == ConfigProductsHelper.COMMAND_CLEAREQUITYINSURANCE)
                {
                    ProductClassIn = ProductClass.EquityInsurance;
                }
                else if (ccea.Command == ConfigProductsHelper.COMMAND_SMSESSENTIALSCLEAR)
                {
                    ProductClassIn = ProductClass.SmsEssentials;
                }
                else
                {
                    throw new ValidationException(ResourcesText.ConfigProductsSwitchError);
                }

                // Clearing binds Guid.Empty. The labels then show the unset text, provided the
                // lookup returns a product for that id, because BindProduct skips a null result.
                BindProduct(ProductClassIn, Guid.Empty);
            }
        }

        /// <summary>
        /// Looks up the product for an id and hands it to the DOProduct overload. When the lookup
        /// yields null, the stored id and labels are left unchanged.
        /// </summary>
        private void BindProduct(ProductClass productClass, Guid productId)
        {
            DOProduct doProduct = this.GetBFTrade(this.CurrentUserContext).SelectProduct(productId);

            if (doProduct != null)
            {
                BindProduct(productClass, doProduct);
            }
        }

        /// <summary>
        /// Stores the product's id in the field for its class and writes the caption and price
        /// labels; an Id of Guid.Empty gives the unset caption and an empty price. For payment
        /// insurance it instead rebuilds the benefit and joint controls and computes the price from
        /// the stored benefit and joint values. Any other class, such as SmsEssentials, changes
        /// nothing here.
        /// </summary>
        private void BindProduct(ProductClass productClass, DOProduct doProduct)
        {
            if (productClass == ProductClass.VehicleInsurance)
            {
                this.VehicleInsuranceId = doProduct.Id;

                this.appLabel_PickVehicleInsurance.Caption = doProduct.Id != Guid.Empty ? doProduct.FullCaption : ResourcesText.Unset;

                this.appLabel_VehicleInsurancePrice.Caption = doProduct.Id != Guid.Empty ? String.Format(ResourcesText.CurrencyAmountPlusGST, doProduct.SaleCurrencyDisplay) : String.Empty;
            }
            else if (productClass == ProductClass.BreakdownInsurance)
            {
                this.BreakdownInsuranceId = doProduct.Id;

                this.appLabel_PickBreakdownInsurance.Caption = doProduct.Id != Guid.Empty ? doProduct.FullCaption : ResourcesText.Unset;

                this.appLabel_BreakdownInsurancePrice.Caption = doProduct.Id != Guid.Empty ? String.Format(ResourcesText.CurrencyAmountPlusGST, doProduct.SaleCurrencyDisplay) : String.Empty;
            }
            else if (productClass == ProductClass.EquityInsurance)
            {
                this.EquityInsuranceId = doProduct.Id;

                this.appLabel_PickEquityInsurance.Caption = doProduct.Id != Guid.Empty ? doProduct.FullCaption : ResourcesText.Unset;

                this.appLabel_EquityInsurancePrice.Caption = doProduct.Id != Guid.Empty ? String.Format(ResourcesText.CurrencyAmountPlusGST, doProduct.SaleCurrencyDisplay) : String.Empty;
            }
            else if (productClass == ProductClass.PaymentInsurance)
            {
                this.PaymentInsuranceId = doProduct.Id;

                this.appLabel_PickPaymentInsurance.Caption = doProduct.Id != Guid.Empty ? doProduct.FullCaption : ResourcesText.Unset;

                this.BindPaymentInsurance(doProduct, this.PaymentInsuranceBenefitValue, this.PaymentInsuranceIsJoint);

                this.BindCalcPRice(doProduct, this.PaymentInsuranceBenefitValue, this.PaymentInsuranceIsJoint);
            }
            else if (productClass == ProductClass.VehicleTyreStewardshipFee)
            {
                this.TyreStewardshipFeeId = doProduct.Id;

                // The tyre stewardship fee uses its own placeholder caption instead of the generic
                // unset text.
                this.appLabel_PickTyreStewardshipFee.Caption = doProduct.Id != Guid.Empty ? doProduct.FullCaption : ResourcesText.ConfigProductTyreStewardshipFee;

                this.appLabel_TyreStewardshipFee.Caption = doProduct.Id != Guid.Empty ? String.Format(ResourcesText.CurrencyAmountPlusGST, doProduct.SaleCurrencyDisplay) : String.Empty;
            }
        }

        /// <summary>
        /// Rebuilds the benefit combo and the joint check box for a payment insurance product and
        /// preselects the given benefit and joint values. A product whose Id is Guid.Empty clears
        /// and hides both controls.
        /// </summary>
        public void BindPaymentInsurance(DOProduct product, int actualBenefitValue, bool actualIsJoint)
        {
            if (product.Id != Guid.Empty)
            {
                if (product.HasBenefitOption)
                {
                    DOBaseCollection doLookupInternals = new DOBaseCollection();

                    // A positive step lists every value from BenefitFrom up to BenefitTo. For
                    // example, from 100 to 300 with step 100 gives 100, 200 and 300, while step
                    // 150 gives 100 and 250, because the next step would pass BenefitTo. A step of
                    // zero or less would never advance, so only the two bounds are offered; equal
                    // bounds give two identical entries.
                    if (product.BenefitStep > 0)
                    {
                        for (int i = product.BenefitFrom; i <= product.BenefitTo; i += product.BenefitStep)
                        {
                            DOLookupInternal doLookupInternal = new DOLookupInternal();
                            doLookupInternal.Member = i;
                            doLookupInternal.Name = doLookupInternal.Member.ToString();
                            doLookupInternals.Add(doLookupInternal);
                        }
                    }
                    else
                    {
                        DOLookupInternal doLookupInternalFrom = new DOLookupInternal();
                        doLookupInternalFrom.Member = product.BenefitFrom;
                        doLookupInternalFrom.Name = doLookupInternalFrom.Member.ToString();
                        doLookupInternals.Add(doLookupInternalFrom);
                        DOLookupInternal doLookupInternalTo = new DOLookupInternal();
                        doLookupInternalTo.Member = product.BenefitTo;
                        doLookupInternalTo.Name = doLookupInternalTo.Member.ToString();
                        doLookupInternals.Add(doLookupInternalTo);
                    }

                    appComboBox_PaymentInsuranceBenefit.SetItems(doLookupInternals);

                    // Selects the entry whose Member equals the wanted benefit; if several entries
                    // match, the last one wins.
                    foreach (DOLookupInternal doLookupInternal in doLookupInternals)
                    {
                        if (doLookupInternal.Member == actualBenefitValue)
                        {
                            appComboBox_PaymentInsuranceBenefit.SelectedGuid = doLookupInternal.LookupInternalId;
                        }
                    }

                    // When no entry matched and the wanted benefit is positive, an entry for that
                    // value is appended to the collection and its id is selected. A benefit of
                    // zero with no match leaves nothing selected.
                    if (appComboBox_PaymentInsuranceBenefit.SelectedGuid == Guid.Empty && actualBenefitValue > 0)
                    {
                        DOLookupInternal doLookupInternal = new DOLookupInternal();
                        doLookupInternal.Member = actualBenefitValue;
                        doLookupInternal.Name = doLookupInternal.Member.ToString();
                        doLookupInternals.Add(doLookupInternal);
                        appComboBox_PaymentInsuranceBenefit.SelectedGuid = doLookupInternal.LookupInternalId;
                    }

                    appComboBox_PaymentInsuranceBenefit.Enabled = true;
                    appComboBox_PaymentInsuranceBenefit.Visible = true;
                }
                else
                {
                    // Without a benefit option the combo is emptied; it stays visible but disabled
                    // when the product has a joint option, and is hidden otherwise.
                    appComboBox_PaymentInsuranceBenefit.ClearItems();

                    if (product.HasJointOption)
                    {
                        appComboBox_PaymentInsuranceBenefit.Enabled = false;
                        appComboBox_PaymentInsuranceBenefit.Visible = true;
                    }
                    else
                    {
                        appComboBox_PaymentInsuranceBenefit.Enabled = false;
                        appComboBox_PaymentInsuranceBenefit.Visible = false;
                    }
                }

                if (product.HasJointOption)
                {
                    appCheckBox_PaymentInsuranceIsJoint.Value = actualIsJoint;
                    appCheckBox_PaymentInsuranceIsJoint.Visible = true;
                }
                else
                {
                    appCheckBox_PaymentInsuranceIsJoint.Visible = false;
                }


                // Hide the benefit and isJoint values if its a cycleinsurance product.
                if (product.ProductSubClass == ProductSubClass.CycleInsurance)
                {
                    // This block runs after the option-based settings above and overrides them.
                    // Cycle insurance always hides both controls and resets the selection and the
                    // joint flag. Other products show the combo when either option exists and show
                    // the check box only when there is a joint option.
                    this.appComboBox_PaymentInsuranceBenefit.SelectedIndex = -1;
                    this.appCheckBox_PaymentInsuranceIsJoint.Value = false;
                    this.appComboBox_PaymentInsuranceBenefit.Visible = false;
                    this.appCheckBox_PaymentInsuranceIsJoint.Visible = false;
                }
                else
                {
                    BFTrade bfTrade = this.GetBFTrade(this.CurrentUserContext);
                    this.appCheckBox_PaymentInsuranceIsJoint.Value = actualIsJoint;
                    this.appComboBox_PaymentInsuranceBenefit.Visible = product.HasBenefitOption || product.HasJointOption;
                    this.appCheckBox_PaymentInsuranceIsJoint.Visible = product.HasJointOption;
                }
            }
            else
            {
                // With no product, the benefit selection is cleared, joint is unticked and both
                // controls are hidden.
                this.appComboBox_PaymentInsuranceBenefit.SelectedIndex = -1;
                this.appCheckBox_PaymentInsuranceIsJoint.Value = false;
                this.appComboBox_PaymentInsuranceBenefit.Visible = false;
                this.appCheckBox_PaymentInsuranceIsJoint.Visible = false;
            }
        }

        /// <summary>
        /// Looks up the product and prices it; the DOProduct overload reads ProductSubClass first,
        /// so it expects the lookup to return a product.
        /// </summary>
        private void BindCalcPRice(Guid productId, int benefitValue, bool isJoint)
        {
            DOProduct doProduct = this.GetBFTrade(this.CurrentUserContext).SelectProduct(productId);
            BindCalcPRice(doProduct, benefitValue, isJoint);
        }

        /// <summary>
        /// Computes the payment insurance price label. For products other than cycle insurance, it
        /// builds a temporary sale holding a sale finance object and this single sale product, sets
        /// the benefit amount and joint flag on the sale product, and lets
        /// CalculatePaymentInsurance fill in the figure that is read back from SaleCurrencyDisplay.
        /// Nothing here saves that sale.
        /// </summary>
        private void BindCalcPRice(DOProduct doProduct, int benefitValue, bool isJoint)
        {

            if (doProduct.ProductSubClass != ProductSubClass.CycleInsurance)
            {
                BFTrade bfTrade = this.GetBFTrade(this.CurrentUserContext);
                DOSale doSale = new DOSale();
                doSale.SaleFinance = new DOSaleFinance();
                DOSaleProduct doSaleProduct = bfTrade.CreateSaleProduct(doSale, doProduct);
                doSale.SaleProducts.Add(doSaleProduct);
                doSaleProduct.BenefitAmount = benefitValue;
                doSaleProduct.IsJoint = isJoint;
                bfTrade.CalculatePaymentInsurance(doSale);
                this.appLabel_PaymentInsurancePrice.Caption = doProduct.Id != Guid.Empty ? String.Format(ResourcesText.CurrencyAmountPlusGST, doSaleProduct.SaleCurrencyDisplay) : String.Empty;
            }
            else
            {
                // Cycle insurance skips the calculation and shows the product's SaleComAmount in
                // the per-tyre format.
                this.appLabel_PaymentInsurancePrice.Caption = doProduct.Id != Guid.Empty ? String.Format(ResourcesText.CurrencyAmountPlusGSTPerTyre, doProduct.SaleComAmount) : String.Empty;

            }
        }


        #endregion
    }
}
