/*
 * Shows a sale's description, comment and unsolicited-sale flag for editing, and raises a "Split"
 * command from its button. Bind keeps the bound sale, copies its values into the controls and
 * enables or disables them using BFTrade.IsSaleReadOnly. Fill copies the control values back into
 * any DOSale it is given. The button handler first runs Fill on the stored sale, so whoever
 * handles the command sees the current edits, and only acts once Bind has received a DOSale.
 */
using System;
using System.ComponentModel;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using GarveRo.Core.Common;
using GarveRo.Core.DataObjects;

namespace Welvorio.RichClient.MC3Controls.View.Sale
{
	public class PassengerSaleNotes : AppViewBase
	{
		private  System.ComponentModel.IContainer components;
		private AppGroupBox OuterGroup;
		private System.Windows.Forms.Panel panelContainer;
		private AppTextBox Description;
		private AppTextBox Historical;
		private AppButton BtnSplit;
		private AppCheckBox chkUnsolicitedDirectSale;
		private Welvorio.RichClient.MC3Controls.View.Base.AppLabel appLabel1;
		/// <summary>
		/// Sale last received by Bind; it stays null until a DOSale is bound, and the button
		/// handler does nothing while it is null.
		/// </summary>
		private DOSale _doSale;

		public PassengerSaleNotes()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.OuterGroup = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
			this.appLabel1 = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.chkUnsolicitedDirectSale = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
			this.BtnSplit = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
			this.Description = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
			this.Historical = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
			this.panelContainer = new System.Windows.Forms.Panel();
			this.OuterGroup.SuspendLayout();
			this.panelContainer.SuspendLayout();
			this.SuspendLayout();
			//
			// OuterGroup
			//
			this.OuterGroup.Controls.Add(this.appLabel1);
			this.OuterGroup.Controls.Add(this.chkUnsolicitedDirectSale);
			this.OuterGroup.Controls.Add(this.BtnSplit);
			this.OuterGroup.Controls.Add(this.Description);
			this.OuterGroup.Controls.Add(this.Historical);
			this.OuterGroup.Dock = System.Windows.Forms.DockStyle.Fill;
			this.OuterGroup.Location = new System.Drawing.Point(0, 0);
			this.OuterGroup.Name = "OuterGroup";
			this.OuterGroup.Size = new System.Drawing.Size(686, 249);
			this.OuterGroup.TabIndex = 0;
			this.OuterGroup.TabStop = false;
			this.OuterGroup.Text = "Sale Notes";
			//
			// appLabel1
			//
			this.appLabel1.Caption = "";
			this.appLabel1.Location = new System.Drawing.Point(20, 199);
			this.appLabel1.Name = "appLabel1";
			this.appLabel1.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
			this.appLabel1.Size = new System.Drawing.Size(115, 20);
			this.appLabel1.TabIndex = 5;
			this.appLabel1.TabStop = false;
			//
			// chkUnsolicitedDirectSale
			//
			this.chkUnsolicitedDirectSale.Caption = "Unsolicited Sale";
			this.chkUnsolicitedDirectSale.Location = new System.Drawing.Point(141, 200);
			this.chkUnsolicitedDirectSale.Name = "chkUnsolicitedDirectSale";
			this.chkUnsolicitedDirectSale.Size = new System.Drawing.Size(133, 20);
			this.chkUnsolicitedDirectSale.TabIndex = 3;
			//
			// BtnSplit
			//
			this.BtnSplit.Caption = "Ready For Purchase";
			this.BtnSplit.Location = new System.Drawing.Point(508, 90);
			this.BtnSplit.Name = "BtnSplit";
			this.BtnSplit.Size = new System.Drawing.Size(148, 22);
			this.BtnSplit.TabIndex = 1;
			this.BtnSplit.Click += new System.EventHandler(this.BtnSplit_Click);
			//
			// Description
			//
			this.Description.Caption = "Description";
			this.Description.CaptionWidth = 120;
			this.Description.Description = "(255 characters maximum)";
			this.Description.Location = new System.Drawing.Point(20, 30);
			this.Description.Multiline = true;
			this.Description.Name = "Description";
			this.Description.ShowDescription = true;
			this.Description.Size = new System.Drawing.Size(636, 82);
			this.Description.TabIndex = 0;
			this.Description.TextBoxHeight = 54;
			//
			// Historical
			//
			this.Historical.Caption = "Comment";
			this.Historical.CaptionWidth = 120;
			this.Historical.Location = new System.Drawing.Point(20, 124);
			this.Historical.Multiline = true;
			this.Historical.Name = "Historical";
			this.Historical.Size = new System.Drawing.Size(635, 54);
			this.Historical.TabIndex = 2;
			this.Historical.TextBoxHeight = 54;
			//
			// panelContainer
			//
			this.panelContainer.Controls.Add(this.OuterGroup);
			this.panelContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelContainer.Location = new System.Drawing.Point(0, 0);
			this.panelContainer.Name = "panelContainer";
			this.panelContainer.Size = new System.Drawing.Size(686, 249);
			this.panelContainer.TabIndex = 0;
			//
			// PassengerSaleNotes
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.panelContainer);
			this.Name = "PassengerSaleNotes";
			this.Size = new System.Drawing.Size(686, 249);
			this.OuterGroup.ResumeLayout(false);
			this.panelContainer.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		DOSale SaleObj
		{
			get
			{
				return _doSale;
			}
			set
			{
				_doSale = value;
			}
		}

		public override void Initialize(Welvorio.Utilities.BusinessUtilities.Session.ApplicationUserContext userContext)
		{
			base.Initialize(userContext);
		}

		public override void Bind(DOBase doBase)
		{
		  // A null or non-DOSale argument is ignored, so the controls, their enabled state and the
		  // stored sale all stay as they were.
		  DOSale sale = doBase as DOSale;
		  if (sale != null)
		  {
		    SaleObj = sale;
		    BFTrade bfTrade = this.GetBFTrade(CurrentUserContext);

		    Description.Value = sale.Description;
		    Historical.Value = sale.Comment;
		    chkUnsolicitedDirectSale.Value = sale.UninvitedDirectSale;

		    // Controls are disabled for a read-only sale and enabled again for an editable one.
		    if (bfTrade.IsSaleReadOnly(sale))
		    {
		      Description.ReadOnlyDisabled = true;
		      Historical.ReadOnlyDisabled = true;
		      chkUnsolicitedDirectSale.Enabled = false;
		      BtnSplit.Enabled = false;
		    }
		    else
		    {
		      Description.ReadOnlyDisabled = false;
		      Historical.ReadOnlyDisabled = false;
		      chkUnsolicitedDirectSale.Enabled = true;
		      BtnSplit.Enabled = true;
		    }
		  }
		}


		public override void Fill(DOBase doBase)
		{
			// Fill writes into the object passed in, not into _doSale, and does nothing for
			// anything that is not a DOSale.
			DOSale sale = doBase as DOSale;

			if (sale != null)
			{
				sale.Description = Description.Value;
			  sale.Comment = Historical.Value;
		    sale.UninvitedDirectSale = chkUnsolicitedDirectSale.Value;
			}
		}


		private void BtnSplit_Click(object sender, EventArgs e)
		{
			if (SaleObj != null)
			{
				// The edits must reach the stored sale before the command is raised, or its
				// handler would see the values from the last Bind.
				this.Fill(SaleObj);
				CommandEventArgs cargs = new CommandEventArgs("Split");
				// The selection travels as strings: if 5 characters starting at offset 10 are
				// selected, CustomField1 is "10" and CustomField2 is "5"; with nothing selected,
				// the length is "0".
				cargs.CustomField1 = Description.SelectionStart.ToString();
				cargs.CustomField2 = Description.SelectionLength.ToString();
				this.OnCommandInvoked(this, cargs);
			}
		}

	}
}
