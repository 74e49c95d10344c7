/*
 * Shows the accounting export categories of a config container in one list and lets the user
 * include or exclude disabled items. Bind keeps the container it was given and refreshes the list
 * from its AccExportCategories, either whole or filtered to active items, depending on the Show
 * Disabled Items checkbox. Toggling the checkbox rebinds from the kept container, so the list
 * follows the checkbox without a new Bind from outside. Commands raised in the list are passed on
 * unchanged, and Fill writes nothing back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Welvorio.RichClient.MC3Controls.View.Base;
using GarveRo.Core.DataObjects;
using GarveRo.Core.Common;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.Common;

namespace Welvorio.RichClient.MC3Controls.View.Administration
{
	public class AccountingExportCategories : AppViewBase
	{
		private Panel panel2;
		private ViewContainer viewContainer1;
		private Panel panel1;
		private AppCheckBox chkShowAll;
		private System.ComponentModel.IContainer components;
        /// <summary>
        /// Last container passed to Bind. It stays null until a DOConfigContainer has been bound.
        /// </summary>
        private DOConfigContainer _configContainer;

        //Properties-------------------------------------------------------------------------------------------------------
        public DOConfigContainer CurrentConfigContainer
        {
            get { return _configContainer; }
            set { _configContainer = value; }
        } //CurrentConfigContainer

        //Constructors---------------------------------------------------------------------------------------------------

        public AccountingExportCategories() : base()
		{
			InitializeComponent();

			//<TranLocalization Tran="!Inititalized" UID="207D4A4E-7C16-0662-F582-45D023FB597E" />
		} //AccountingExportCategories

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		} //Dispose

		//Windows Form Designer generated code

		private void InitializeComponent()
		{
            this.panel2 = new System.Windows.Forms.Panel();
            this.viewContainer1 = new ViewContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkShowAll = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.viewContainer1);
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = LimeBridge.Bridge("PlaceHolder");
            this.panel2.Size = new System.Drawing.Size(353, 317);
            this.panel2.TabIndex = 8;
            // 
            // viewContainer1
            // 
            this.viewContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.viewContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewContainer1.Location = new System.Drawing.Point(0, 22);
            this.viewContainer1.MultiSelect = true;
            this.viewContainer1.Name = LimeBridge.Bridge("viewContainer1");
            this.viewContainer1.Size = new System.Drawing.Size(353, 295);
            this.viewContainer1.TabIndex = 9;
            this.viewContainer1.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.viewContainer1_CommandInvoked);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.chkShowAll);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = LimeBridge.Bridge("panel1");
            this.panel1.Size = new System.Drawing.Size(353, 22);
            this.panel1.TabIndex = 8;
            // 
            // chkShowAll
            // 
            this.chkShowAll.Caption = LimeBridge.Bridge("Show Disabled Items");
            this.chkShowAll.Location = new System.Drawing.Point(3, 3);
            this.chkShowAll.Name = LimeBridge.Bridge("chkShowAll");
            this.chkShowAll.Size = new System.Drawing.Size(129, 17);
            this.chkShowAll.TabIndex = 0;
            this.chkShowAll.ValueChanged += new System.EventHandler(this.chkShowAll_ValueChanged);
            // 
            // AccountingExportCategories
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.panel2);
            this.Name = LimeBridge.Bridge("AccountingExportCategories");
            this.Size = new System.Drawing.Size(353, 317);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

		} //InitializeComponent

		//Window Form Designer generated code

        
        //Methods----------------------------------------------------------------------------------------------------------

        public override void Initialize(ApplicationUserContext userContext)
        {
            base.Initialize(userContext);

            // Uses the same view definition as the single-category editor's codes list.
            viewContainer1.InitializeView(userContext, ViewDefinitionSource.ClassCode, Welvorio.Utilities.Common.Constants.ViewDefinitions.AdminAccExportExpenseCategory, null);
        } //Initialize

		public override void Bind(DOBase doBase)
		{
			// The `as` cast gives null for null or any other type, and then neither the kept
			// container nor the list changes.
			DOConfigContainer configContainer = doBase as DOConfigContainer;

			//<TranLocalization Tran="!Is null" UID="59C4EE81-6611-7D14-A398-CD0674BD47FE" />
			if (configContainer != null)
			{
                CurrentConfigContainer = configContainer;

                // When checked, the full collection is shown, disabled items included. When
                // unchecked, GetActiveItems narrows it to active ones.
                if (chkShowAll.Value)
                {
                    viewContainer1.RefreshView(configContainer.AccExportCategories);    
                }
                else
                {
                    viewContainer1.RefreshView(configContainer.AccExportCategories.GetActiveItems());
                }
			} //if not nothing
		} //Bind

		public override void Fill(DOBase doBase)
		{
		} //Fill

		private void viewContainer1_CommandInvoked(object sender, CommandEventArgs args)
		{
			// Commands from the list rows are forwarded as they are, so the host handles them as
			// if this view raised them.
			OnCommandInvoked(sender, args);
		} //viewContainer1_CommandInvoked

		private void chkShowAll_ValueChanged(object sender, System.EventArgs e)
		{
			// Rebinds from the kept container. If nothing has been bound yet, this passes null,
			// and Bind's null check makes the toggle a no-op.
			Bind(CurrentConfigContainer);
		} //chkShowAll_ValueChanged
	} //AccountingExportCategories
} //Namespace
