/*
 * Options dialog with three buttons. Each button opens WizardLookupExternalBasic modally for one
 * opportunity lookup collection, and only the collection argument differs between them. The form
 * holds no lookup data of its own. Editing happens inside the wizard, and closing the form raises
 * the change notification.
 */
using System;
using System.Windows.Forms;

using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.RichClient.MC3Controls.View.Base;
using System.ComponentModel;
using Welvorio.RichClient.MC3Controls.Dialog.LookupExternalBasic;

namespace Welvorio.RichClient.MC3Desktop.Administration.Options
{
	public class LookupsOpportunityForm : AppFormBase
	{
		private IContainer components;

		private AppButton buttonCancel;

		private Panel panelBottom;

		private AppButton buttonClose;

		private Panel panelFirstLookup;

		private GroupBox groupBoxFirstLookup;

		private AppLabel labelFirstLookup;

		private AppButton buttonFirstLookup;

		private Panel panelSecondLookup;

		private GroupBox groupBoxSecondLookup;

		private AppLabel labelSecondLookup;

		private AppButton buttonSecondLookup;

		private Panel panelThirdLookup;

		private GroupBox groupBoxThirdLookup;

		private AppLabel labelThirdLookup;

		private AppButton buttonThirdLookup;

		/// <summary>
		/// Builds the layout only, without a user context.
		/// </summary>
		public LookupsOpportunityForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Loads no data, because the lists are read and edited inside the wizard.
		/// </summary>
		public LookupsOpportunityForm(ApplicationUserContext userContext)
			: base(userContext, null)
		{
			InitializeComponent();
			InitializeComponentApp();
		}

		/// <summary>
		/// Raises the change notification on every close, whether or not any list was edited; base
		/// closing handling then runs.
		/// </summary>
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			OnObjectChanged();
			// The notification is raised before the base closing handling runs.
			base.OnFormClosing(e);
		}

		private void buttonFirstLookup_Click(object sender, EventArgs e)
		{
			// The three handlers differ only in the collection (reasons won, reasons lost, next action);
			// VehicleClass.None is passed for all.
			using (WizardLookupExternalBasic wizard = new WizardLookupExternalBasic(base.CurrentUserContext, Welvorio.Package.Core.DataObjects.VehicleClass.None, Welvorio.Package.Core.DataObjects.LookupExternalCollection.OpportunityReasonsWon))
			{
				// The dialog result is ignored. The using block disposes the wizard once
				// ShowDialog returns.
				wizard.ShowDialog(this);
			}
		}

		private void buttonSecondLookup_Click(object sender, EventArgs e)
		{
			using (WizardLookupExternalBasic wizard = new WizardLookupExternalBasic(base.CurrentUserContext, Welvorio.Package.Core.DataObjects.VehicleClass.None, Welvorio.Package.Core.DataObjects.LookupExternalCollection.OpportunityReasonsLost))
			{
				wizard.ShowDialog(this);
			}
		}

		private void buttonThirdLookup_Click(object sender, EventArgs e)
		{
			using (WizardLookupExternalBasic wizard = new WizardLookupExternalBasic(base.CurrentUserContext, Welvorio.Package.Core.DataObjects.VehicleClass.None, Welvorio.Package.Core.DataObjects.LookupExternalCollection.OpportunityNextAction))
			{
				wizard.ShowDialog(this);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The panels are added third, second, first, then bottom. WinForms docks the highest
		/// z-order index first, so panelBottom takes the bottom edge and panelFirstLookup ends up
		/// at the top. Setting the minimum and maximum size to the same value fixes the form's
		/// size.
		/// </summary>
		private void InitializeComponent()
		{
			panelSecondLookup = new System.Windows.Forms.Panel();
			groupBoxSecondLookup = new System.Windows.Forms.GroupBox();
			labelSecondLookup = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			buttonSecondLookup = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
			panelFirstLookup = new System.Windows.Forms.Panel();
			groupBoxFirstLookup = new System.Windows.Forms.GroupBox();
			labelFirstLookup = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			buttonFirstLookup = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
			buttonCancel = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
			panelBottom = new System.Windows.Forms.Panel();
			buttonClose = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
			panelThirdLookup = new System.Windows.Forms.Panel();
			groupBoxThirdLookup = new System.Windows.Forms.GroupBox();
			labelThirdLookup = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			buttonThirdLookup = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
			panelSecondLookup.SuspendLayout();
			groupBoxSecondLookup.SuspendLayout();
			panelFirstLookup.SuspendLayout();
			groupBoxFirstLookup.SuspendLayout();
			panelBottom.SuspendLayout();
			panelThirdLookup.SuspendLayout();
			groupBoxThirdLookup.SuspendLayout();
			SuspendLayout();
			panelSecondLookup.Controls.Add(groupBoxSecondLookup);
			panelSecondLookup.Dock = System.Windows.Forms.DockStyle.Top;
			panelSecondLookup.Location = new System.Drawing.Point(3, 78);
			panelSecondLookup.Name = abw.ado.Dx();
			panelSecondLookup.Padding = new System.Windows.Forms.Padding(3);
			panelSecondLookup.Size = new System.Drawing.Size(465, 75);
			panelSecondLookup.TabIndex = 1;
			groupBoxSecondLookup.Controls.Add(labelSecondLookup);
			groupBoxSecondLookup.Controls.Add(buttonSecondLookup);
			groupBoxSecondLookup.Dock = System.Windows.Forms.DockStyle.Fill;
			groupBoxSecondLookup.Location = new System.Drawing.Point(3, 3);
			groupBoxSecondLookup.Name = abw.ado.IK();
			groupBoxSecondLookup.Size = new System.Drawing.Size(459, 69);
			groupBoxSecondLookup.TabIndex = 0;
			groupBoxSecondLookup.TabStop = false;
			groupBoxSecondLookup.Text = abw.ado.TT();
			labelSecondLookup.Caption = abw.ado.Tt();
			labelSecondLookup.Location = new System.Drawing.Point(7, 25);
			labelSecondLookup.Name = abw.ado.db();
			labelSecondLookup.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
			labelSecondLookup.Size = new System.Drawing.Size(292, 28);
			labelSecondLookup.TabIndex = 0;
			labelSecondLookup.TabStop = false;
			buttonSecondLookup.Caption = abw.ado.TU();
			buttonSecondLookup.Location = new System.Drawing.Point(306, 25);
			buttonSecondLookup.Name = abw.ado.Tu();
			buttonSecondLookup.Size = new System.Drawing.Size(117, 28);
			buttonSecondLookup.TabIndex = 1;
			buttonSecondLookup.Click += new System.EventHandler(buttonSecondLookup_Click);
			panelFirstLookup.Controls.Add(groupBoxFirstLookup);
			panelFirstLookup.Dock = System.Windows.Forms.DockStyle.Top;
			panelFirstLookup.Location = new System.Drawing.Point(3, 3);
			panelFirstLookup.Name = abw.ado.TV();
			panelFirstLookup.Padding = new System.Windows.Forms.Padding(3);
			panelFirstLookup.Size = new System.Drawing.Size(465, 75);
			panelFirstLookup.TabIndex = 0;
			groupBoxFirstLookup.Controls.Add(labelFirstLookup);
			groupBoxFirstLookup.Controls.Add(buttonFirstLookup);
			groupBoxFirstLookup.Dock = System.Windows.Forms.DockStyle.Fill;
			groupBoxFirstLookup.Location = new System.Drawing.Point(3, 3);
			groupBoxFirstLookup.Name = abw.ado.Tv();
			groupBoxFirstLookup.Size = new System.Drawing.Size(459, 69);
			groupBoxFirstLookup.TabIndex = 0;
			groupBoxFirstLookup.TabStop = false;
			groupBoxFirstLookup.Text = abw.ado.TW();
			labelFirstLookup.Caption = abw.ado.Tw();
			labelFirstLookup.Location = new System.Drawing.Point(7, 25);
			labelFirstLookup.Name = abw.ado.TX();
			labelFirstLookup.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
			labelFirstLookup.Size = new System.Drawing.Size(292, 28);
			labelFirstLookup.TabIndex = 0;
			labelFirstLookup.TabStop = false;
			buttonFirstLookup.Caption = abw.ado.Tx();
			buttonFirstLookup.Location = new System.Drawing.Point(306, 25);
			buttonFirstLookup.Name = abw.ado.TY();
			buttonFirstLookup.Size = new System.Drawing.Size(117, 28);
			buttonFirstLookup.TabIndex = 1;
			buttonFirstLookup.Click += new System.EventHandler(buttonFirstLookup_Click);
			buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			buttonCancel.Caption = abw.ado.fG();
			buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			buttonCancel.Location = new System.Drawing.Point(306, 3);
			buttonCancel.Name = abw.ado.fg();
			buttonCancel.Size = new System.Drawing.Size(80, 24);
			buttonCancel.TabIndex = 5;
			panelBottom.Controls.Add(buttonClose);
			panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			panelBottom.Location = new System.Drawing.Point(3, 541);
			panelBottom.Name = abw.ado.Dy();
			panelBottom.Size = new System.Drawing.Size(465, 35);
			panelBottom.TabIndex = 2;
			buttonClose.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			buttonClose.Caption = abw.ado.fG();
			buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			buttonClose.Location = new System.Drawing.Point(358, 3);
			buttonClose.Name = abw.ado.Tc();
			buttonClose.Size = new System.Drawing.Size(93, 28);
			buttonClose.TabIndex = 0;
			panelThirdLookup.Controls.Add(groupBoxThirdLookup);
			panelThirdLookup.Dock = System.Windows.Forms.DockStyle.Top;
			panelThirdLookup.Location = new System.Drawing.Point(3, 153);
			panelThirdLookup.Name = abw.ado.dC();
			panelThirdLookup.Padding = new System.Windows.Forms.Padding(3);
			panelThirdLookup.Size = new System.Drawing.Size(465, 75);
			panelThirdLookup.TabIndex = 3;
			groupBoxThirdLookup.Controls.Add(labelThirdLookup);
			groupBoxThirdLookup.Controls.Add(buttonThirdLookup);
			groupBoxThirdLookup.Dock = System.Windows.Forms.DockStyle.Fill;
			groupBoxThirdLookup.Location = new System.Drawing.Point(3, 3);
			groupBoxThirdLookup.Name = abw.ado.Ty();
			groupBoxThirdLookup.Size = new System.Drawing.Size(459, 69);
			groupBoxThirdLookup.TabIndex = 0;
			groupBoxThirdLookup.TabStop = false;
			groupBoxThirdLookup.Text = abw.ado.TZ();
			labelThirdLookup.Caption = abw.ado.Tz();
			labelThirdLookup.Location = new System.Drawing.Point(7, 25);
			labelThirdLookup.Name = abw.ado.iC();
			labelThirdLookup.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
			labelThirdLookup.Size = new System.Drawing.Size(292, 28);
			labelThirdLookup.TabIndex = 0;
			labelThirdLookup.TabStop = false;
			buttonThirdLookup.Caption = abw.ado.tA();
			buttonThirdLookup.Location = new System.Drawing.Point(306, 25);
			buttonThirdLookup.Name = abw.ado.ta();
			buttonThirdLookup.Size = new System.Drawing.Size(117, 28);
			buttonThirdLookup.TabIndex = 1;
			buttonThirdLookup.Click += new System.EventHandler(buttonThirdLookup_Click);
			AutoScaleDimensions = new System.Drawing.SizeF(7f, 15f);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(471, 579);
			Controls.Add(panelThirdLookup);
			Controls.Add(panelSecondLookup);
			Controls.Add(panelFirstLookup);
			Controls.Add(panelBottom);
			MaximizeBox = false;
			MaximumSize = new System.Drawing.Size(487, 618);
			MinimizeBox = false;
			MinimumSize = new System.Drawing.Size(487, 618);
			Name = abw.ado.tB();
			Padding = new System.Windows.Forms.Padding(3);
			ShowIcon = false;
			ShowInTaskbar = false;
			Text = abw.ado.tb();
			panelSecondLookup.ResumeLayout(false);
			groupBoxSecondLookup.ResumeLayout(false);
			panelFirstLookup.ResumeLayout(false);
			groupBoxFirstLookup.ResumeLayout(false);
			panelBottom.ResumeLayout(false);
			panelThirdLookup.ResumeLayout(false);
			groupBoxThirdLookup.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
