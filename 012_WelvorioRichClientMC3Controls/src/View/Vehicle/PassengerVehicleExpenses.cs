/*
 * Shows a vehicle's standard and after-sale expenses in one grid, with Quick Links and Export
 * buttons beneath it. Bind recalculates the vehicle summary, loads both expense lists and sets
 * which controls are enabled from the vehicle's read-only state and the user's security rights.
 * ViewContainer_CommandMenuCreated builds the grid's context menu each time it opens. Every
 * button, menu item and grid command ends up as a CommandEventArgs passed to OnCommandInvoked, so
 * the hosting form handles all expense actions through one event.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.BusinessUtilities.Events;
using GarveRo.Core.DataObjects;

namespace Welvorio.RichClient.MC3Controls.View.Vehicle
{
    public class PassengerVehicleExpenses : AppViewBase
    {
        private AppGroupBox groupBox;
        private Panel mainPanel;
        private ViewContainer viewContainer;
        private System.Windows.Forms.Panel viewPanel;
        private System.Windows.Forms.Panel buttonPanel;
        private AppButton exportButton;
        private AppSplitButton quickLinksButton;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ContextMenuStrip quickLinksMenu;
        private System.Windows.Forms.ToolStripMenuItem allExpensesMenuItem;

        public PassengerVehicleExpenses()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The components container is created here and quickLinksMenu is registered with it, so
        /// Dispose releases the menu. viewPanel is added before buttonPanel, so the bottom-docked
        /// 30-pixel button strip (y 417 to 447) is laid out first. The fill-docked grid panel then
        /// takes the height left above it (y 18 to 417).
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
            this.viewPanel = new System.Windows.Forms.Panel();
            this.viewContainer = new Welvorio.RichClient.MC3Controls.View.Administration.ViewContainer();
            this.buttonPanel = new System.Windows.Forms.Panel();
            this.exportButton = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.quickLinksButton = new Welvorio.RichClient.MC3Controls.View.Base.AppSplitButton();
            this.quickLinksMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.allExpensesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mainPanel = new System.Windows.Forms.Panel();
            this.groupBox.SuspendLayout();
            this.viewPanel.SuspendLayout();
            this.buttonPanel.SuspendLayout();
            this.quickLinksMenu.SuspendLayout();
            this.mainPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.viewPanel);
            this.groupBox.Controls.Add(this.buttonPanel);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.Name = "Group";
            this.groupBox.Size = new System.Drawing.Size(850, 450);
            this.groupBox.TabIndex = 0;
            this.groupBox.TabStop = false;
            this.groupBox.Text = "Vehicle Expenses";
            // 
            // viewPanel
            // 
            this.viewPanel.Controls.Add(this.viewContainer);
            this.viewPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewPanel.Location = new System.Drawing.Point(3, 18);
            this.viewPanel.Name = "ViewPanel";
            this.viewPanel.Padding = new System.Windows.Forms.Padding(3);
            this.viewPanel.Size = new System.Drawing.Size(844, 399);
            this.viewPanel.TabIndex = 0;
            // 
            // viewContainer
            // 
            this.viewContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.viewContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewContainer.Location = new System.Drawing.Point(3, 3);
            this.viewContainer.Name = "ViewContainer";
            this.viewContainer.Size = new System.Drawing.Size(838, 393);
            this.viewContainer.TabIndex = 0;
            this.viewContainer.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.ViewContainer_CommandInvoked);
            this.viewContainer.CommandMenuCreated += new CommandMenuCreatedEventHandler(this.ViewContainer_CommandMenuCreated);
            // 
            // buttonPanel
            // 
            this.buttonPanel.Controls.Add(this.exportButton);
            this.buttonPanel.Controls.Add(this.quickLinksButton);
            this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonPanel.Location = new System.Drawing.Point(3, 417);
            this.buttonPanel.Name = "ButtonPanel";
            this.buttonPanel.Size = new System.Drawing.Size(844, 30);
            this.buttonPanel.TabIndex = 1;
            // 
            // exportButton
            // 
            this.exportButton.Caption = "Export";
            this.exportButton.Location = new System.Drawing.Point(132, 3);
            this.exportButton.Name = "Button1";
            this.exportButton.Size = new System.Drawing.Size(120, 24);
            this.exportButton.TabIndex = 1;
            this.exportButton.Click += new System.EventHandler(this.ExportButton_Click);
            // 
            // quickLinksButton
            // 
            this.quickLinksButton.ClickedImage = Welvorio.RichClient.MC3Controls.Resources.Resources.ButtonQuickLink;
            this.quickLinksButton.ContextMenuStrip = this.quickLinksMenu;
            this.quickLinksButton.DisabledImage = Welvorio.RichClient.MC3Controls.Resources.Resources.ButtonQuickLink;
            this.quickLinksButton.FocusedImage = Welvorio.RichClient.MC3Controls.Resources.Resources.ButtonQuickLink;
            this.quickLinksButton.HoverImage = Welvorio.RichClient.MC3Controls.Resources.Resources.ButtonQuickLink;
            this.quickLinksButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.quickLinksButton.ImageKey = "ButtonMenuDown";
            this.quickLinksButton.Location = new System.Drawing.Point(6, 3);
            this.quickLinksButton.Name = "SplitButton4";
            this.quickLinksButton.NormalImage = Welvorio.RichClient.MC3Controls.Resources.Resources.ButtonMenuDown;
            this.quickLinksButton.Size = new System.Drawing.Size(120, 24);
            this.quickLinksButton.TabIndex = 3;
            this.quickLinksButton.Text = "Quick Links";
            this.quickLinksButton.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.quickLinksButton.UseVisualStyleBackColor = true;
            this.quickLinksButton.ButtonClick += new System.EventHandler(this.QuickLinksButton_ButtonClick);
            // 
            // quickLinksMenu
            // 
            this.quickLinksMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.allExpensesMenuItem});
            this.quickLinksMenu.Name = "ContextMenuStrip1";
            this.quickLinksMenu.Size = new System.Drawing.Size(190, 26);
            // 
            // allExpensesMenuItem
            // 
            this.allExpensesMenuItem.Name = "ToolStripMenuItem1";
            this.allExpensesMenuItem.Size = new System.Drawing.Size(189, 22);
            this.allExpensesMenuItem.Text = "All Expenses";
            this.allExpensesMenuItem.Click += new System.EventHandler(this.AllExpensesMenuItem_Click);
            // 
            // mainPanel
            // 
            this.mainPanel.Controls.Add(this.groupBox);
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Name = "MainPanel";
            this.mainPanel.Size = new System.Drawing.Size(850, 450);
            this.mainPanel.TabIndex = 0;
            // 
            // PassengerVehicleExpenses
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.Controls.Add(this.mainPanel);
            this.Name = "PassengerVehicleExpenses";
            this.Size = new System.Drawing.Size(850, 450);
            this.groupBox.ResumeLayout(false);
            this.viewPanel.ResumeLayout(false);
            this.buttonPanel.ResumeLayout(false);
            this.quickLinksMenu.ResumeLayout(false);
            this.mainPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public override void Initialize(ApplicationUserContext userContext)
        {
            base.Initialize(userContext);
            this.viewContainer.InitializeView(userContext, ViewDefinitionSource.ClassCode, Welvorio.Utilities.Common.Constants.ViewDefinitions.VehicleExpenses, null);
        }

        public override void Bind(DOBase doBase)
        {
            DOVehicle doVehicle = doBase as DOVehicle;
            if (doVehicle != null)
            {
                BFEnvironment bfEnvironment = this.GetBFEnvironment(this.CurrentUserContext);
                BFVehicle bfVehicle = this.GetBFVehicle(this.CurrentUserContext);
                DOConfigGeneral doGeneral = bfEnvironment.SelectConfigGeneral();
                // The summary is calculated first, using the base currency and tax status from the
                // general configuration, and the expense lists are read from the vehicle only
                // after that.
                bfVehicle.CalculateSummary(doVehicle, doGeneral.BaseCurrency, doGeneral.BaseTaxStatus.TaxStatusEnum);

                // Standard and after-sale expenses are shown together in one grid, standard first.
                DOBaseCollection expenses = new DOBaseCollection();
                expenses.Add(doVehicle.GetVehicleExpenses(VehicleExpenseType.StandardExpense));
                expenses.Add(doVehicle.GetVehicleExpenses(VehicleExpenseType.AfterSaleExpense));

                this.viewContainer.RefreshView(expenses);

                // All Expenses depends only on the purchase-costs right and is set outside the
                // read-only test below, so a read-only vehicle does not change this item's Enabled
                // state.
                this.allExpensesMenuItem.Enabled = HasSecurityRight(SecurityRight.VehiclesFunctionsAccessPurchaseCosts);

                // Controls are disabled for a read-only vehicle or a user without the add right,
                // and enabled again on each bind where neither applies.
                if ((bfVehicle.IsVehicleReadOnly(doVehicle)) ||
                    (!HasSecurityRight(SecurityRight.VehiclesTabsExpensesEdit)))
                {
                    this.viewContainer.ContextMenuDisabled = true;
                    this.quickLinksButton.Enabled = false;
                    this.exportButton.Enabled = false;
                }
                else
                {
                    this.viewContainer.ContextMenuDisabled = false;
                    this.quickLinksButton.Enabled = true;
                    this.exportButton.Enabled = true;
                }
            }
        }

        private void ViewContainer_CommandMenuCreated(ContextMenuStrip contextMenu, Guid[] selectedIds, Guid currentRowIndex)
        {
            // The expense commands the vehicle form handles (VehicleExpenseNew/Edit/Delete; the
            // last two on the row the menu was opened on).
            contextMenu.Items.Add(new AppMenuItem("New Expense...", UIMenuItems.VehicleExpenseNew));
            // An empty currentRowIndex means no row is under the menu, so only New Expense is
            // offered.
            if (currentRowIndex != Guid.Empty)
            {
                contextMenu.Items.Add(new AppMenuItem("Edit Expense...", UIMenuItems.VehicleExpenseEdit));
                contextMenu.Items.Add(new AppMenuItem("Delete Expense", UIMenuItems.VehicleExpenseDelete));
            }
            // All Expenses
            this.SetMenuItemEnabled(contextMenu.Items, "l_CreateVariableCatalog", SecurityRight.VehiclesFunctionsAccessPurchaseCosts);
            // Both names are tied to the same purchase-costs right that governs
            // allExpensesMenuItem in Bind.
            this.SetMenuItemEnabled(contextMenu.Items, "AllExpenses", SecurityRight.VehiclesFunctionsAccessPurchaseCosts);
        }

        private void QuickLinksButton_ButtonClick(object sender, EventArgs e)
        {
            // Quick Links raises a bare ShowQuickLinks command with no id attached, leaving the
            // host to act on it.
            CommandEventArgs arg = new CommandEventArgs("ShowQuickLinks");
            this.OnCommandInvoked(sender, arg);
        }

        private void AllExpensesMenuItem_Click(object sender, EventArgs e)
        {
            // The All Expenses item raises l_CreateVariableCatalog, the same name whose enabled
            // state CommandMenuCreated ties to the purchase-costs right.
            CommandEventArgs arg = new CommandEventArgs("l_CreateVariableCatalog");
            this.OnCommandInvoked(sender, arg);
        }

        private void ExportButton_Click(object sender, EventArgs e)
        {
            // Export sends the grid's highlighted id with the ExportView command, so the host
            // knows which row was current when the button was clicked.
            CommandEventArgs arg = new CommandEventArgs("ExportView", this.viewContainer.GetHighlightedId());
            this.OnCommandInvoked(sender, arg);
        }

        private void ViewContainer_CommandInvoked(object sender, CommandEventArgs e)
        {
            // Commands raised by the grid are passed up unchanged with their original sender, the
            // same route the buttons use.
            OnCommandInvoked(sender, e);
        }
    }
}
