/*
 * A fixed-size options window with four stacked panels, each holding a caption and an Open button
 * that starts a modal editor. Three buttons open a WizardLookupExternalBasic for one
 * LookupExternalCollection each (TipoContato, MotivoContato, InfoAdicional), and the fourth opens
 * WizardUserRole. Every wizard gets CurrentUserContext and VehicleClass.None, is owned by this
 * form and is disposed once its dialog returns. Closing the window by any route raises the change
 * notification before the base closing logic runs.
 */
#region Using Directives

using Welvorio.RichClient.MC3Controls.Dialog.LookupExternalBasic;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Session;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Welvorio.RichClient.MC3Desktop.Administration;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Desktop.Administration.UserRole;

#endregion

namespace Welvorio.RichClient.MC3Desktop.Administration.Options
{
    public class LookupsContactForm : AppFormBase
    {
        private IContainer components;
        private Panel pnlTipoContato;
        private GroupBox grpTipoContato;
        private AppLabel lblTipoContato;
        private AppButton btnTipoContato;
        private Panel pnlBotton;
        private AppButton apbBtnClose;
        private Panel pnlMotCont;
        private GroupBox grpMotCont;
        private AppLabel lblMotCont;
        private AppButton btnMotCont;
        private Panel pnlRepTask;
        private GroupBox grpRepTask;
        private AppLabel lblRepTask;
        private AppButton btnRepTask;
        private Panel pnlAdicInf;
        private GroupBox grpAdicInf;
        private AppLabel lblAdicInf;
        private AppButton apbAdicInf;

        /// <summary>
        /// Builds only the controls and gives the base no user context.
        /// </summary>
        public LookupsContactForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passes no data object to the base. InitializeComponentApp runs after InitializeComponent
        /// so that it finds the designer controls already created.
        /// </summary>
        public LookupsContactForm(ApplicationUserContext userContext)
            : base(userContext, null)
        {
            InitializeComponent();
            InitializeComponentApp();
        }

        /// <summary>
        /// Raises the change notification on every close, whether or not any editor saved anything,
        /// so listeners refresh their lookups; base closing handling then runs.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            OnObjectChanged();
            base.OnFormClosing(e);
        }
	
		private void apbTipoContato_Click(Object sender, System.EventArgs e)
		{
            // A form shown with ShowDialog is not disposed when it closes, so the using block
            // releases the wizard once the modal loop returns.
            using (WizardLookupExternalBasic objWizard = new WizardLookupExternalBasic(CurrentUserContext, VehicleClass.None, LookupExternalCollection.TipoContato))
            {
                objWizard.ShowDialog(this);
            }
		}

        private void apbInfoAdicional_Click(Object sender, System.EventArgs e)
        {
            using (WizardLookupExternalBasic objWizard = new WizardLookupExternalBasic(CurrentUserContext, VehicleClass.None, LookupExternalCollection.InfoAdicional))
            {
                objWizard.ShowDialog(this);
            }
        }

        private void apbEsDvReplyToContato_Click(Object sender, System.EventArgs e)
        {
            // Unlike the other three buttons, this one opens the role wizard, which takes no
            // collection argument.
            using (WizardUserRole objWizard = new WizardUserRole(CurrentUserContext, VehicleClass.None))
            {
                objWizard.ShowDialog(this);
            }
        }

        private void apbMotivoContato_Click(Object sender, System.EventArgs e)
        {
            using (WizardLookupExternalBasic objWizard = new WizardLookupExternalBasic(CurrentUserContext, VehicleClass.None, LookupExternalCollection.MotivoContato))
            {
                objWizard.ShowDialog(this);
            }
        }

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

        /// <summary>
        /// WinForms lays out docked controls from the last one added to the first. pnlTipoContato
        /// is added last, so it takes the top edge (y=3), then pnlBotton takes the bottom, then
        /// MotCont, RepTask and AdicInf stack below at y=78, 153 and 228. Equal minimum and maximum
        /// sizes fix the window at 487x618. The Close button is the CancelButton, so Esc closes the
        /// form through OnFormClosing.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlTipoContato = new System.Windows.Forms.Panel();
            this.grpTipoContato = new System.Windows.Forms.GroupBox();
            this.lblTipoContato = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.btnTipoContato = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.pnlBotton = new System.Windows.Forms.Panel();
            this.apbBtnClose = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.pnlMotCont = new System.Windows.Forms.Panel();
            this.grpMotCont = new System.Windows.Forms.GroupBox();
            this.lblMotCont = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.btnMotCont = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.pnlRepTask = new System.Windows.Forms.Panel();
            this.grpRepTask = new System.Windows.Forms.GroupBox();
            this.lblRepTask = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.btnRepTask = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.pnlAdicInf = new System.Windows.Forms.Panel();
            this.grpAdicInf = new System.Windows.Forms.GroupBox();
            this.lblAdicInf = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.apbAdicInf = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.pnlTipoContato.SuspendLayout();
            this.grpTipoContato.SuspendLayout();
            this.pnlBotton.SuspendLayout();
            this.pnlMotCont.SuspendLayout();
            this.grpMotCont.SuspendLayout();
            this.pnlRepTask.SuspendLayout();
            this.grpRepTask.SuspendLayout();
            this.pnlAdicInf.SuspendLayout();
            this.grpAdicInf.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTipoContato
            // 
            this.pnlTipoContato.Controls.Add(this.grpTipoContato);
            this.pnlTipoContato.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTipoContato.Location = new System.Drawing.Point(3, 3);
            this.pnlTipoContato.Name = "pnlTipoContato";
            this.pnlTipoContato.Padding = new System.Windows.Forms.Padding(3);
            this.pnlTipoContato.Size = new System.Drawing.Size(465, 75);
            this.pnlTipoContato.TabIndex = 3;
            // 
            // grpTipoContato
            // 
            this.grpTipoContato.Controls.Add(this.lblTipoContato);
            this.grpTipoContato.Controls.Add(this.btnTipoContato);
            this.grpTipoContato.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpTipoContato.Location = new System.Drawing.Point(3, 3);
            this.grpTipoContato.Name = "grpTipoContato";
            this.grpTipoContato.Size = new System.Drawing.Size(459, 69);
            this.grpTipoContato.TabIndex = 1;
            this.grpTipoContato.TabStop = false;
            this.grpTipoContato.Text = "Advanced";
            // 
            // lblTipoContato
            // 
            this.lblTipoContato.Caption = "Contact Types:";
            this.lblTipoContato.ImageSize = new System.Drawing.Size(0, 0);
            this.lblTipoContato.Location = new System.Drawing.Point(7, 25);
            this.lblTipoContato.Name = "lblTipoContato";
            this.lblTipoContato.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.lblTipoContato.Size = new System.Drawing.Size(292, 28);
            this.lblTipoContato.TabIndex = 5;
            this.lblTipoContato.TabStop = false;
            // 
            // btnTipoContato
            // 
            this.btnTipoContato.Caption = "&Open";
            this.btnTipoContato.Location = new System.Drawing.Point(306, 25);
            this.btnTipoContato.Name = "btnTipoContato";
            this.btnTipoContato.Size = new System.Drawing.Size(117, 28);
            this.btnTipoContato.TabIndex = 4;
            this.btnTipoContato.Click += new System.EventHandler(this.apbTipoContato_Click);
            // 
            // pnlBotton
            // 
            this.pnlBotton.Controls.Add(this.apbBtnClose);
            this.pnlBotton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBotton.Location = new System.Drawing.Point(3, 541);
            this.pnlBotton.Name = "pnlBotton";
            this.pnlBotton.Size = new System.Drawing.Size(465, 35);
            this.pnlBotton.TabIndex = 4;
            // 
            // apbBtnClose
            // 
            this.apbBtnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.apbBtnClose.Caption = "&Close";
            this.apbBtnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.apbBtnClose.Location = new System.Drawing.Point(358, 3);
            this.apbBtnClose.Name = "apbBtnClose";
            this.apbBtnClose.Size = new System.Drawing.Size(93, 28);
            this.apbBtnClose.TabIndex = 5;
            // 
            // pnlMotCont
            // 
            this.pnlMotCont.Controls.Add(this.grpMotCont);
            this.pnlMotCont.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlMotCont.Location = new System.Drawing.Point(3, 78);
            this.pnlMotCont.Name = "pnlMotCont";
            this.pnlMotCont.Padding = new System.Windows.Forms.Padding(3);
            this.pnlMotCont.Size = new System.Drawing.Size(465, 75);
            this.pnlMotCont.TabIndex = 14;
            // 
            // grpMotCont
            // 
            this.grpMotCont.Controls.Add(this.lblMotCont);
            this.grpMotCont.Controls.Add(this.btnMotCont);
            this.grpMotCont.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpMotCont.Location = new System.Drawing.Point(3, 3);
            this.grpMotCont.Name = "grpMotCont";
            this.grpMotCont.Size = new System.Drawing.Size(459, 69);
            this.grpMotCont.TabIndex = 1;
            this.grpMotCont.TabStop = false;
            this.grpMotCont.Text = "Advanced";
            // 
            // lblMotCont
            // 
            this.lblMotCont.Caption = "Contact Reasons:";
            this.lblMotCont.ImageSize = new System.Drawing.Size(0, 0);
            this.lblMotCont.Location = new System.Drawing.Point(7, 25);
            this.lblMotCont.Name = "lblMotCont";
            this.lblMotCont.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.lblMotCont.Size = new System.Drawing.Size(292, 28);
            this.lblMotCont.TabIndex = 5;
            this.lblMotCont.TabStop = false;
            // 
            // btnMotCont
            // 
            this.btnMotCont.Caption = "&Open";
            this.btnMotCont.Location = new System.Drawing.Point(306, 25);
            this.btnMotCont.Name = "btnMotCont";
            this.btnMotCont.Size = new System.Drawing.Size(117, 28);
            this.btnMotCont.TabIndex = 4;
            this.btnMotCont.Click += new System.EventHandler(this.apbMotivoContato_Click);
            // 
            // pnlRepTask
            // 
            this.pnlRepTask.Controls.Add(this.grpRepTask);
            this.pnlRepTask.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlRepTask.Location = new System.Drawing.Point(3, 153);
            this.pnlRepTask.Name = "pnlRepTask";
            this.pnlRepTask.Padding = new System.Windows.Forms.Padding(3);
            this.pnlRepTask.Size = new System.Drawing.Size(465, 75);
            this.pnlRepTask.TabIndex = 15;
            // 
            // grpRepTask
            // 
            this.grpRepTask.Controls.Add(this.lblRepTask);
            this.grpRepTask.Controls.Add(this.btnRepTask);
            this.grpRepTask.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpRepTask.Location = new System.Drawing.Point(3, 3);
            this.grpRepTask.Name = "grpRepTask";
            this.grpRepTask.Size = new System.Drawing.Size(459, 69);
            this.grpRepTask.TabIndex = 1;
            this.grpRepTask.TabStop = false;
            this.grpRepTask.Text = "Advanced";
            // 
            // lblRepTask
            // 
            this.lblRepTask.Caption = "Responsible for Task:";
            this.lblRepTask.ImageSize = new System.Drawing.Size(0, 0);
            this.lblRepTask.Location = new System.Drawing.Point(7, 25);
            this.lblRepTask.Name = "lblRepTask";
            this.lblRepTask.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.lblRepTask.Size = new System.Drawing.Size(292, 28);
            this.lblRepTask.TabIndex = 5;
            this.lblRepTask.TabStop = false;
            // 
            // btnRepTask
            // 
            this.btnRepTask.Caption = "&Open";
            this.btnRepTask.Location = new System.Drawing.Point(306, 25);
            this.btnRepTask.Name = "btnRepTask";
            this.btnRepTask.Size = new System.Drawing.Size(117, 28);
            this.btnRepTask.TabIndex = 4;
            this.btnRepTask.Click += new System.EventHandler(this.apbEsDvReplyToContato_Click);
            // 
            // pnlAdicInf
            // 
            this.pnlAdicInf.Controls.Add(this.grpAdicInf);
            this.pnlAdicInf.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlAdicInf.Location = new System.Drawing.Point(3, 228);
            this.pnlAdicInf.Name = "pnlAdicInf";
            this.pnlAdicInf.Padding = new System.Windows.Forms.Padding(3);
            this.pnlAdicInf.Size = new System.Drawing.Size(465, 75);
            this.pnlAdicInf.TabIndex = 16;
            // 
            // grpAdicInf
            // 
            this.grpAdicInf.Controls.Add(this.lblAdicInf);
            this.grpAdicInf.Controls.Add(this.apbAdicInf);
            this.grpAdicInf.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpAdicInf.Location = new System.Drawing.Point(3, 3);
            this.grpAdicInf.Name = "grpAdicInf";
            this.grpAdicInf.Size = new System.Drawing.Size(459, 69);
            this.grpAdicInf.TabIndex = 1;
            this.grpAdicInf.TabStop = false;
            this.grpAdicInf.Text = "Advanced";
            // 
            // lblAdicInf
            // 
            this.lblAdicInf.Caption = "Additional Information:";
            this.lblAdicInf.ImageSize = new System.Drawing.Size(0, 0);
            this.lblAdicInf.Location = new System.Drawing.Point(7, 25);
            this.lblAdicInf.Name = "lblAdicInf";
            this.lblAdicInf.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.lblAdicInf.Size = new System.Drawing.Size(292, 28);
            this.lblAdicInf.TabIndex = 5;
            this.lblAdicInf.TabStop = false;
            // 
            // apbAdicInf
            // 
            this.apbAdicInf.Caption = "&Open";
            this.apbAdicInf.Location = new System.Drawing.Point(306, 25);
            this.apbAdicInf.Name = "apbAdicInf";
            this.apbAdicInf.Size = new System.Drawing.Size(117, 28);
            this.apbAdicInf.TabIndex = 4;
            this.apbAdicInf.Click += new System.EventHandler(this.apbInfoAdicional_Click);
            // 
            // LookupsContactForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.apbBtnClose;
            this.ClientSize = new System.Drawing.Size(471, 579);
            this.Controls.Add(this.pnlAdicInf);
            this.Controls.Add(this.pnlRepTask);
            this.Controls.Add(this.pnlMotCont);
            this.Controls.Add(this.pnlBotton);
            this.Controls.Add(this.pnlTipoContato);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(487, 618);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(487, 618);
            this.Name = "LookupsContactForm";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Contact Options";
            this.pnlTipoContato.ResumeLayout(false);
            this.grpTipoContato.ResumeLayout(false);
            this.pnlBotton.ResumeLayout(false);
            this.pnlMotCont.ResumeLayout(false);
            this.grpMotCont.ResumeLayout(false);
            this.pnlRepTask.ResumeLayout(false);
            this.grpRepTask.ResumeLayout(false);
            this.pnlAdicInf.ResumeLayout(false);
            this.grpAdicInf.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
