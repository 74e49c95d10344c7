/*
 * Shows and edits the basic fields of an opportunity activity: dealership, contact and assigned
 * lookups, the customer name as a link, and, for non-child activities, an origin and next-action
 * group. Bind loads the lookup lists through the company and environment facades and selects the
 * current ids of the activity and opportunity while IsBinding is set. Fill copies the selections
 * back into whichever domain object it is given. Each button, menu item, link and add-new choice
 * goes through InvokeCommand or NextActBoxAddNewSelected, which first fill the held objects from
 * the controls and then raise CommandInvoked with a command name, so the container acts on current
 * data. Bind must run first, because commands are dropped while Activity is null.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GarveRo.Core.Common.Constants;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.BusinessRules;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;

namespace Welvorio.RichClient.MC3Controls.View.Opportunity
{
    /// <summary>
    ///  The control that will display and accept the Activity Basics that do not include a vehicle.
    /// </summary>
    public class ActivityBasicsNoVehicle : AppViewBase
    {
        #region Methods - Constructors, finalizer
        /// <summary>
        ///  Constructor for this control.
        /// </summary>
        public ActivityBasicsNoVehicle()
        {
            // Builds the child controls and wires their events; Activity and Opportunity stay null
            // until Bind runs.
            this.InitializeComponent();
        }
        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if disposal of resources should occur.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container owns the context menu strip created in InitializeComponent,
            // so disposing it also releases that menu.
            if (disposing)
                if (components != null) components.Dispose();

            base.Dispose(disposing);
        }
        #endregion
        #region Methods - Initializing
        /// <summary>
        ///  Initialize the components on this control.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.customerBox = new AppGroupBox();
            this.customerNumberLabel = new AppLabel();
            this.customerNameLabel = new AppLabel();
            this.assignedBox = new AppComboBox();
            this.contactBox = new AppComboBox();
            this.dealershipBox = new AppComboBox();
            this.mainPanel = new Panel();
            this.detailsBox = new AppGroupBox();
            this.providerNameLabel = new AppLabel();
            this.providerNumberLabel = new AppLabel();
            this.detailsSplitMenu = new AppSplitButton();
            this.detailsContextMenuStrip = new ContextMenuStrip(this.components);
            this.openDetailsMenuItem = new ToolStripMenuItem();
            this.openActivityMenuItem = new ToolStripMenuItem();
            this.viewInventoryMenuItem = new ToolStripMenuItem();
            this.marketValueMenuItem = new ToolStripMenuItem();
            this.nextActBox = new AppGroupBox();
            this.nextActDate = new AppDateTimeBox();
            this.nextActBox2 = new AppComboBox();
            this.opportOriginBox = new AppComboBox();
            this.customerBox.SuspendLayout();
            this.mainPanel.SuspendLayout();
            this.detailsBox.SuspendLayout();
            this.detailsContextMenuStrip.SuspendLayout();
            this.nextActBox.SuspendLayout();
            this.SuspendLayout();
            //
            //  customerBox
            //
            this.customerBox.Controls.Add(this.customerNumberLabel);
            this.customerBox.Controls.Add(this.customerNameLabel);
            this.customerBox.Controls.Add(this.assignedBox);
            this.customerBox.Controls.Add(this.contactBox);
            this.customerBox.Controls.Add(this.dealershipBox);
            this.customerBox.Dock = DockStyle.Top;
            this.customerBox.Location = new Point(0, 0);
            this.customerBox.Name = Threading.Resources.Language.GetNotLocalizedMessage("CustomerBox");
            this.customerBox.Size = new Size(686, 84);
            this.customerBox.TabIndex = 0;
            this.customerBox.TabStop = false;
            this.customerBox.Text = this.customerBox.Text;
            //
            //  customerNumberLabel
            //
            this.customerNumberLabel.Location = new Point(100, 28);
            this.customerNumberLabel.Name = Threading.Resources.Language.GetNotLocalizedMessage("CustomerNumberLabel");
            this.customerNumberLabel.Size = new Size(120, 22);
            this.customerNumberLabel.TabIndex = 1;
            this.customerNumberLabel.TabStop = false;
            //
            //  customerName
            //
            this.customerNameLabel.Caption = this.customerNameLabel.Caption;
            this.customerNameLabel.Location = new Point(20, 28);
            this.customerNameLabel.Name = Threading.Resources.Language.GetNotLocalizedMessage("CustomerNameLabel");
            this.customerNameLabel.Size = new Size(80, 22);
            this.customerNameLabel.TabIndex = 0;
            this.customerNameLabel.TabStop = false;
            //
            //  assignedBox
            //
            this.assignedBox.Caption = this.assignedBox.Caption;
            this.assignedBox.CaptionWidth = 80;
            this.assignedBox.IncludeAddNew = true;
            this.assignedBox.Location = new Point(252, 28);
            this.assignedBox.Name = Threading.Resources.Language.GetNotLocalizedMessage("AssignedBox");
            this.assignedBox.Size = new Size(200, 22);
            this.assignedBox.TabIndex = 2;
            this.assignedBox.AddNewSelected += new EventHandler(this.AssignedBoxAddNewSelected);
            //
            //  contactBox
            //
            this.contactBox.Caption = this.contactBox.Caption;
            this.contactBox.CaptionWidth = 80;
            this.contactBox.Location = new Point(252, 56);
            this.contactBox.Name = Threading.Resources.Language.GetNotLocalizedMessage("ContactBox");
            this.contactBox.Size = new Size(200, 22);
            this.contactBox.TabIndex = 4;
            //
            //  dealershipBox
            //
            this.dealershipBox.Caption = this.dealershipBox.Caption;
            this.dealershipBox.Name = Threading.Resources.Language.GetNotLocalizedMessage("DealershipBox");
            this.dealershipBox.CaptionWidth = 80;
            this.dealershipBox.Location = new Point(20, 56);
            this.dealershipBox.Size = new Size(200, 22);
            this.dealershipBox.TabIndex = 3;
            //
            //  mainPanel
            //
            this.mainPanel.AutoSize = true;
            this.mainPanel.Controls.Add(this.detailsBox);
            this.mainPanel.Controls.Add(this.nextActBox);
            this.mainPanel.Controls.Add(this.customerBox);
            this.mainPanel.Dock = DockStyle.Fill;
            this.mainPanel.Location = new Point(0, 0);
            this.mainPanel.Name = Threading.Resources.Language.GetNotLocalizedMessage("MainPanel");
            this.mainPanel.Size = new Size(686, 238);
            this.mainPanel.TabIndex = 0;
            //
            //  detailsBox
            //
            this.detailsBox.Controls.Add(this.providerNameLabel);
            this.detailsBox.Controls.Add(this.providerNumberLabel);
            this.detailsBox.Controls.Add(this.detailsSplitMenu);
            this.detailsBox.Dock = DockStyle.Top;
            this.detailsBox.Location = new Point(0, 168);
            this.detailsBox.Name = Threading.Resources.Language.GetNotLocalizedMessage("DetailsBox");
            this.detailsBox.Size = new Size(686, 56);
            this.detailsBox.TabIndex = 2;
            this.detailsBox.TabStop = false;
            this.detailsBox.Text = this.detailsBox.Text;
            //
            //  providerNameLabel
            //
            this.providerNameLabel.Location = new Point(100, 28);
            this.providerNameLabel.Name = Threading.Resources.Language.GetNotLocalizedMessage("ProviderNameLabel");
            this.providerNameLabel.Size = new Size(220, 22);
            this.providerNameLabel.TabIndex = 1;
            this.providerNameLabel.TabStop = false;
            this.providerNameLabel.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.ProviderNameLabelCommandInvoked);
            //
            //  providerNumberLabel
            //
            this.providerNumberLabel.Caption = this.providerNumberLabel.Caption;
            this.providerNumberLabel.Location = new Point(20, 28);
            this.providerNumberLabel.Name = Threading.Resources.Language.GetNotLocalizedMessage("ProviderNumberLabel");
            this.providerNumberLabel.Size = new Size(80, 22);
            this.providerNumberLabel.TabIndex = 0;
            this.providerNumberLabel.TabStop = false;
            //
            //  detailsSplitMenu
            //
            this.detailsSplitMenu.AlwaysDropDown = true;
            this.detailsSplitMenu.ClickedImage = global::Welvorio.RichClient.MC3Controls.Properties.Resources.SelectorClickedArrow;
            this.detailsSplitMenu.ContextMenuStrip = this.detailsContextMenuStrip;
            this.detailsSplitMenu.DisabledImage = global::Welvorio.RichClient.MC3Controls.Properties.Resources.SelectorDisabledArrow;
            this.detailsSplitMenu.FocusedImage = global::Welvorio.RichClient.MC3Controls.Properties.Resources.SelectorFocusedArrow;
            this.detailsSplitMenu.HoverImage = global::Welvorio.RichClient.MC3Controls.Properties.Resources.SelectorHoverArrow;
            this.detailsSplitMenu.ImageAlign = ContentAlignment.MiddleRight;
            this.detailsSplitMenu.ImageKey = Threading.Resources.Language.GetNotLocalizedMessage("SelectorAddArrow");
            this.detailsSplitMenu.Location = new Point(332, 28);
            this.detailsSplitMenu.Name = Threading.Resources.Language.GetNotLocalizedMessage("DetailsSplitMenu");
            this.detailsSplitMenu.NormalImage = global::Welvorio.RichClient.MC3Controls.Properties.Resources.SelectorAddArrow;
            this.detailsSplitMenu.Size = new Size(120, 22);
            this.detailsSplitMenu.TabIndex = 2;
            this.detailsSplitMenu.Text = this.detailsSplitMenu.Text;
            this.detailsSplitMenu.TextImageRelation = TextImageRelation.TextBeforeImage;
            this.detailsSplitMenu.UseVisualStyleBackColor = true;
            this.detailsSplitMenu.ButtonClick += new EventHandler(this.DetailsButtonClick);
            //
            //  detailsContextMenuStrip
            //
            this.detailsContextMenuStrip.Items.AddRange(
                    new ToolStripItem[]
                    {
                        this.openDetailsMenuItem,
                        this.viewInventoryMenuItem,
                        this.openActivityMenuItem,
                        this.marketValueMenuItem,
                    });
            this.detailsContextMenuStrip.Name = Threading.Resources.Language.GetNotLocalizedMessage("ButtonMenu");
            this.detailsContextMenuStrip.Size = new Size(226, 92);
            //
            //  openDetailsMenuItem
            //
            this.openDetailsMenuItem.Name = Threading.Resources.Language.GetNotLocalizedMessage("OpenDetailsMenuItem");
            this.openDetailsMenuItem.Size = new Size(225, 22);
            this.openDetailsMenuItem.Text = this.openDetailsMenuItem.Text;
            this.openDetailsMenuItem.Click += new EventHandler(this.DetailsButtonClick);
            //
            //  viewInventoryMenuItem
            //
            this.viewInventoryMenuItem.Name = Threading.Resources.Language.GetNotLocalizedMessage("ViewInventoryMenuItem");
            this.viewInventoryMenuItem.Size = new Size(225, 22);
            this.viewInventoryMenuItem.Text = this.viewInventoryMenuItem.Text;
            this.viewInventoryMenuItem.Click += new EventHandler(this.ViewInventoryMenuItemClick);
            //
            //  openActivityMenuItem
            // 
            this.openActivityMenuItem.Name = Threading.Resources.Language.GetNotLocalizedMessage("OpenActivityMenuItem");
            this.openActivityMenuItem.Size = new Size(225, 22);
            this.openActivityMenuItem.Text = this.openActivityMenuItem.Text;
            this.openActivityMenuItem.Click += new EventHandler(this.OpenActivityMenuItemClick);
            //
            //  marketValueMenuItem
            //
            this.marketValueMenuItem.Name = Threading.Resources.Language.GetNotLocalizedMessage("MarketValueMenuItem");
            this.marketValueMenuItem.Size = new Size(225, 22);
            this.marketValueMenuItem.Text = this.marketValueMenuItem.Text;
            this.marketValueMenuItem.Click += new EventHandler(this.MarketValueMenuItemClick);
            //
            //  nextActBox
            //
            this.nextActBox.Controls.Add(this.nextActDate);
            this.nextActBox.Controls.Add(this.nextActBox2);
            this.nextActBox.Controls.Add(this.opportOriginBox);
            this.nextActBox.Dock = DockStyle.Top;
            this.nextActBox.Location = new Point(0, 84);
            this.nextActBox.Name = Threading.Resources.Language.GetNotLocalizedMessage("NextActBox");
            this.nextActBox.Size = new Size(686, 84);
            this.nextActBox.TabIndex = 1;
            this.nextActBox.TabStop = false;
            this.nextActBox.Text = this.nextActBox.Text;
            this.nextActBox.Visible = false;
            //
            //  nextActDate
            //
            this.nextActDate.Caption = this.nextActDate.Caption;
            this.nextActDate.CaptionWidth = 100;
            this.nextActDate.Location = new Point(252, 56);
            this.nextActDate.Name = Threading.Resources.Language.GetNotLocalizedMessage("NextActDate");
            this.nextActDate.Size = new Size(200, 22);
            this.nextActDate.TabIndex = 8;
            //
            //  nextActBox2
            //
            this.nextActBox2.Caption = this.nextActBox2.Caption;
            this.nextActBox2.CaptionWidth = 80;
            this.nextActBox2.IncludeAddNew = true;
            this.nextActBox2.Location = new Point(20, 56);
            this.nextActBox2.Name = Threading.Resources.Language.GetNotLocalizedMessage("NextActBox2");
            this.nextActBox2.Size = new Size(200, 22);
            this.nextActBox2.TabIndex = 7;
            this.nextActBox2.AddNewSelected += new EventHandler(this.NextActBoxAddNewSelected);
            //
            //  opportOriginBox
            //
            this.opportOriginBox.Caption = this.opportOriginBox.Caption;
            this.opportOriginBox.CaptionWidth = 80;
            this.opportOriginBox.Location = new Point(20, 28);
            this.opportOriginBox.Name = Threading.Resources.Language.GetNotLocalizedMessage("OpportOriginBox");
            this.opportOriginBox.Size = new Size(200, 22);
            this.opportOriginBox.TabIndex = 6;
            //
            //  ActivityBasicsNoVehicle
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoSize = true;
            this.Controls.Add(this.mainPanel);
            this.Name = Threading.Resources.Language.GetNotLocalizedMessage("ActivityBasicsNoVehicle");
            this.Size = new Size(686, 238);
            this.customerBox.ResumeLayout(false);
            this.mainPanel.ResumeLayout(false);
            this.detailsBox.ResumeLayout(false);
            this.detailsContextMenuStrip.ResumeLayout(false);
            this.nextActBox.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        #region Properties
        /// <summary>
        ///  Gets or sets the activity to work with on this form.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        private DOOpportunityActivity Activity { get; set; }
        /// <summary>
        ///  Gets or sets the opportunity to work with on this form.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        private DOOpportunity Opportunity { get; set; }
        #endregion
        #region Methods - Binding
        /// <summary>
        ///  Bind the given domain object collection to this control.
        /// </summary>
        /// <param name="doBase">the domain object to fill.</param>
        public override void Bind(DOBase doBase)
        {
            // A null or non-activity object is ignored, leaving the controls and the held Activity
            // unchanged.
            DOOpportunityActivity activity = doBase as DOOpportunityActivity;
            //
            // Make sure we have a valid activity to bind this control to.
            if (activity != null)
            {
                // Initialize the control.
                try
                {
                    // While IsBinding is true, the add-new handlers and InvokeCommand raise
                    // nothing, so loading lists and setting selections below cannot send commands.
                    // The finally block clears the flag even if a facade call throws.
                    this.IsBinding = true;
                    {
                        // Set the activity of the view so the view knows what it has to work with.
                        this.Activity = activity;
                        // The serialization may not have the opportunity set on it.  If it is null,
                        // we are going to set it to a new opportunity instead so there isn't a null
                        // reference exception trying to set the opportunity information.
                        if (this.Opportunity == null)
                        {
                            // Opportunity is kept across Bind calls, and a blank one is created
                            // only when none exists, so the NextActId and OpportOrigin reads below
                            // have an object to read.
                            this.Opportunity = new DOOpportunity();
                        }
                        //
                        // Bind the combo boxes to the appropriate datasource.
                        BFCompany companyBF = this.GetBFCompany(this.CurrentUserContext);
                        BFEnvironment environmentBF = this.GetBFEnvironment(this.CurrentUserContext);
                        //
                        dealershipBox.SetItems(companyBF.SelectDealerships(activity.CompanyId, false));
                        contactBox.SetItems(companyBF.SelectUsers(activity.SalesPersonId, true));
                        assignedBox.SetItems(environmentBF.SelectLookupExternalCollection(VehicleClass.EntireVehicle, LookupExternalCollection.VehicleReferralMethod, activity.ReferralMethodId, true));
                        // The origin list is loaded with Guid.Empty rather than a current id; its
                        // selection is set separately below, and only when the opportunity has an
                        // origin.
                        this.opportOriginBox.SetItems(environmentBF.SelectLookupInternalCollection(LookupInternalCollection.OpportunityOrigin, Guid.Empty, false));
                        this.nextActBox2.SetItems(environmentBF.SelectLookupExternalCollection(VehicleClass.EntireVehicle, LookupExternalCollection.OpportunityNextAction, this.Opportunity.NextActId, true));
                        // Set the selected guids for the different lookup external
                        // information comboboxes
                        this.customerNumberLabel.Caption = activity.ActivityNo.ToString();
                        // Selections are set only after every list has been loaded, so each id is
                        // matched against the items just supplied.
                        this.dealershipBox.SelectedGuid = activity.CompanyId;
                        this.contactBox.SelectedGuid = activity.SalesPersonId;
                        this.assignedBox.SelectedGuid = activity.ReferralMethodId;
                        this.nextActBox2.SelectedGuid = this.Opportunity.NextActId;
                        // Set the selected guids for the dependent combo boxes
                        if (this.Opportunity.OpportOrigin != null)
                        {
                            // When OpportOrigin is null, the origin box keeps whatever selection
                            // it already had.
                            this.opportOriginBox.SelectedGuid = this.Opportunity.OpportOrigin.Id;
                        }
                        // if a person is not selected, then we really don't need to do anything.
                        // It won't add anything.
                        this.providerNameLabel.Caption = (activity.Customer != null ? activity.Customer.Caption : string.Empty);
                        // If this is a child activity, do not enable the detail button and disable links
                        if (activity.IsChildActivity)
                        {
                            // A child activity gets an empty link target, a disabled details
                            // button and a hidden next-action group, so the split button cannot
                            // start its commands.
                            this.providerNameLabel.LinkTarget = string.Empty;
                            this.detailsSplitMenu.Enabled = false;
                            this.nextActBox.Visible = false;
                        }
                        else
                        {
                            // For other activities the link target is the customer's id as text,
                            // or empty when there is no customer. The group is shown, undoing the
                            // hidden state set at design time or left by an earlier bind of a
                            // child activity.
                            this.providerNameLabel.LinkTarget = (activity.Customer != null ? activity.Customer.Id.ToString() : string.Empty);
                            this.detailsSplitMenu.Enabled = true;
                            this.nextActBox.Visible = true;
                        }
                    }
                }
                finally
                {
                    this.IsBinding = false;
                }
            }
        }
        /// <summary>
        ///  Fill the given domain object with the data in this control.
        /// </summary>
        /// <param name="doBase">the domain object to fill.</param>
        public override void Fill(DOBase doBase)
        {
            // The object is tested against both types, so one that is both an activity and an
            // opportunity receives both sets of values; any other type is left untouched.
            DOOpportunityActivity activity = doBase as DOOpportunityActivity;
            //
            if (activity != null)
            {
                activity.CompanyId = this.dealershipBox.SelectedGuid;
                activity.SalesPersonId = this.contactBox.SelectedGuid;
                activity.ReferralMethodId = this.assignedBox.SelectedGuid;
            }
            //
            DOOpportunity opportunity = doBase as DOOpportunity;
            //
            if (opportunity != null)
            {
                opportunity.NextActId = this.nextActBox2.SelectedGuid;
                // The cast throws if the origin box holds a value that is not a DOLookupInternal;
                // a null selection clears OpportOrigin.
                var opportOrigin = (DOLookupInternal)this.opportOriginBox.SelectedValue;
                opportunity.OpportOrigin = opportOrigin;
                // The origin enum is set only when the origin box has a selection.
                if (opportOrigin != null)
                {
                    // Member is converted to the OpportunityOrigin enum; when there is no
                    // selection, OriginEnum keeps its previous value.
                    opportunity.OriginEnum = (OpportunityOrigin)opportOrigin.Member;
                }
            }
        }
        /// <summary>
        ///  Invoke the CommandInvoked event for the container.
        /// </summary>
        /// <param name="commandName">the given command name to invoke.</param>
        private void InvokeCommand(string commandName)
        {
            // Commands are dropped during Bind, and also before the first Bind while Activity is
            // still null.
            if (!this.IsBinding && this.Activity != null)
            {
                // Filling first copies the user's current selections into the held objects, so the
                // container handling the command sees them.
                this.Fill(this.Activity);
                //
                if (this.Opportunity != null)
                {
                    this.Fill(this.Opportunity);
                }
                //
                Utilities.BusinessUtilities.Events.CommandEventArgs args = new Utilities.BusinessUtilities.Events.CommandEventArgs(commandName);
                //
                this.OnCommandInvoked(this, args);
            }
        }
        /// <summary>
        ///  Retrieve the currently selected opportunity origin.
        /// </summary>
        /// <returns>the Currently selected Opportunity Origin.</returns>
        public DOBase GetSelectedOrigin()
        {
            // Reads the control directly; unlike Fill, nothing is copied into Opportunity.
            return this.opportOriginBox.SelectedValue;
        }
        /// <summary>
        ///  Retrieve the currently entered next action date.
        /// </summary>
        /// <returns>the next action date currently displayed.</returns>
        public DateTime GetNextActionDate()
        {
            // Fill does not read this date box, so callers take the entered next-action date from
            // here.
            return this.nextActDate.Value;
        }
        /// <summary>
        ///  Retrieve the currently selected next action.
        /// </summary>
        /// <returns>the next action that is selected.</returns>
        public DOBase GetSelectedNextAction()
        {
            return this.nextActBox2.SelectedValue;
        }
        /// <summary>
        ///  Sets the Opportunity's next action.
        /// </summary>
        /// <param name="newNextAction">The new next action to set.</param>
        public void SetNewNextAction(DOLookupExternal newNextAction)
        {
            // Both NextAct and NextActId are set so the object and its id agree. The combo box is
            // not changed here and shows the new action only after the next Bind, which loads and
            // selects by NextActId. Nothing happens when no opportunity is held.
            if (this.Opportunity != null)
            {
                this.Opportunity.NextAct = newNextAction;
                this.Opportunity.NextActId = newNextAction.Id;
            }
        }
        #endregion
        #region Methods - Event Handling
        /// <summary>
        /// Handle the command invoked.  This method will delegate to the appropriate methods.
        /// </summary>
        /// <param name="sender">The object that sent the request.</param>
        /// <param name="e">The event arguments.</param>
        private void AssignedBoxAddNewSelected(object sender, EventArgs e)
        {
            // Runs when the user chooses the add-new entry of the assigned list.
            this.InvokeCommand(Threading.Resources.Language.GetNotLocalizedMessage("AddNewCommand"));
        }
        /// <summary>
        /// Handle the command invoked.  This method will delegate to the appropriate methods.
        /// </summary>
        /// <param name="sender">The object that sent the request.</param>
        /// <param name="e">The event arguments.</param>
        private void ProviderNameLabelCommandInvoked(object sender, Utilities.BusinessUtilities.Events.CommandEventArgs e)
        {
            // Following the customer link sends the same command as the details button.
            this.InvokeCommand(Threading.Resources.Language.GetNotLocalizedMessage("ShowDetails"));
        }
        /// <summary>
        /// Handle when the user clicks the details button to open the selected details.
        /// </summary>
        /// <param name="sender">The object that sent the request.</param>
        /// <param name="e">The event arguments.</param>
        private void DetailsButtonClick(object sender, EventArgs e)
        {
            // Handles both the split button's own click and the first item of its menu.
            this.InvokeCommand(Threading.Resources.Language.GetNotLocalizedMessage("ShowDetails"));
        }
        /// <summary>
        /// Sends the inventory command after filling the held objects.
        /// </summary>
        private void ViewInventoryMenuItemClick(object sender, EventArgs e)
        {
            this.InvokeCommand(Threading.Resources.Language.GetNotLocalizedMessage("ViewInventory"));
        }
        /// <summary>
        /// Sends the activities command after filling the held objects.
        /// </summary>
        private void OpenActivityMenuItemClick(object sender, EventArgs e)
        {
            this.InvokeCommand(Threading.Resources.Language.GetNotLocalizedMessage("ShowActivities"));
        }
        /// <summary>
        /// Sends the market value command after filling the held objects.
        /// </summary>
        private void MarketValueMenuItemClick(object sender, EventArgs e)
        {
            this.InvokeCommand(Threading.Resources.Language.GetNotLocalizedMessage("ViewMarketValue"));
        }
        /// <summary>
        /// Handle the command invoked.  This method will delegate to the appropriate methods.
        /// </summary>
        /// <param name="sender">The object that sent the request.</param>
        /// <param name="e">The event arguments.</param>
        private void NextActBoxAddNewSelected(object sender, EventArgs e)
        {
            // Unlike InvokeCommand, this needs only an opportunity and fills only it. It passes
            // the next-action combo box itself as sender, not this control.
            if (!this.IsBinding && this.Opportunity != null)
            {
                // Fill the opportunity so that any information currently changed will keep
                // the data entered.
                this.Fill(this.Opportunity);
                //
                Utilities.BusinessUtilities.Events.CommandEventArgs args = new Utilities.BusinessUtilities.Events.CommandEventArgs(Threading.Resources.Language.GetNotLocalizedMessage("AddNewCommand"));
                //
                this.OnCommandInvoked(sender, args);
            }
        }
        #endregion
        #region Locals
        private AppGroupBox customerBox;
        private AppComboBox assignedBox;
        private AppComboBox contactBox;
        private AppLabel customerNumberLabel;
        private AppLabel customerNameLabel;
        private AppComboBox dealershipBox;
        private Panel mainPanel;
        /// <summary>
        /// Holds the origin, next-action and date controls; it is hidden at design time and shown
        /// by Bind only for non-child activities.
        /// </summary>
        private AppGroupBox nextActBox;
        private AppGroupBox detailsBox;
        private AppLabel providerNameLabel;
        private AppLabel providerNumberLabel;
        /// <summary>
        /// The button that will drop down for details and view options.
        /// </summary>
        private AppSplitButton detailsSplitMenu;
        /// <summary>
        /// Created with the components container, which disposes it.
        /// </summary>
        private ContextMenuStrip detailsContextMenuStrip;
        private ToolStripMenuItem viewInventoryMenuItem;
        private ToolStripMenuItem openActivityMenuItem;
        private ToolStripMenuItem marketValueMenuItem;
        private ToolStripMenuItem openDetailsMenuItem;
        /// <summary>
        /// The next-action list; its add-new entry raises the add-new command through
        /// NextActBoxAddNewSelected.
        /// </summary>
        private AppComboBox nextActBox2;
        private AppComboBox opportOriginBox;
        private AppDateTimeBox nextActDate;
        /// <summary>
        /// Container that owns the components needing disposal, here the context menu strip.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion
    }
}
