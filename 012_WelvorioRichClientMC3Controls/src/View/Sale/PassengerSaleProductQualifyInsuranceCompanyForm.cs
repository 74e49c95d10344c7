/*
 * Wraps the insurance-company picker panel in a fixed-size dialog with OK and Cancel buttons. The
 * constructor that takes a user context and a DOSaleProduct passes both to the base form, builds
 * the controls in Init and then calls InitializeComponentApp. The parameterless constructor only
 * builds the controls. The caller reads SelectedItem after the dialog closes, and the value comes
 * straight from the embedded panel. That value is null until the panel's Fill has run, and nothing
 * in this class calls the panel's Bind or Fill.
 */
using System.Windows.Forms;
using System.Drawing;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.Common;
using Welvorio.Package.Core.DataObjects;
using GarveRo.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Controls.View.Sale
{
	public class PassengerSaleProductQualifyInsuranceCompanyForm : AppFormBase
    {
        /// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlButtons;
        private Welvorio.RichClient.MC3Controls.View.Base.AppButton cmdCancel;
        private Welvorio.RichClient.MC3Controls.View.Base.AppButton cmdAccept;
        /// <summary>
        /// The embedded picker; the form stores no selection of its own and forwards SelectedItem
        /// to this control.
        /// </summary>
        private PassengerSaleProductQualifyInsuranceCompany passengerSaleProductQualifyAncillary;
        private System.Windows.Forms.Panel pnlIntro;


        public PassengerSaleProductQualifyInsuranceCompanyForm():
            base()
        {
            Init();
        }

        public PassengerSaleProductQualifyInsuranceCompanyForm(ApplicationUserContext userContext, DOSaleProduct saleProduct):base(userContext, saleProduct)
        {
            Init();
            // Called only after Init has created the child controls, and only from this
            // constructor; the parameterless one skips it.
            this.InitializeComponentApp();
        }

        public DOLookupExternal SelectedItem
        {
            get
            {
                // Read-only pass-through; Init sets the panel's value to null, so this returns
                // null until the panel's Fill assigns a selection.
                return passengerSaleProductQualifyAncillary.SelectedItem ;
            }
        }

        #region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null )
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}
        #endregion

        #region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
        private void Init()
        {
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.cmdCancel = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.cmdAccept = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.passengerSaleProductQualifyAncillary = new Welvorio.RichClient.MC3Controls.View.Sale.PassengerSaleProductQualifyInsuranceCompany();
            this.pnlIntro = new System.Windows.Forms.Panel();
            this.pnlButtons.SuspendLayout();
            this.pnlIntro.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.cmdCancel);
            this.pnlButtons.Controls.Add(this.cmdAccept);
            // Docked to the bottom as a 35-pixel strip that spans the form's width and holds both
            // buttons.
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(3, 183);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(458, 35);
            this.pnlButtons.TabIndex = 1;
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))));
            this.cmdCancel.Caption = "Cancel";
            // No click handlers are attached here, so the caller tells OK from Cancel by the
            // form's DialogResult.
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(361, 3);
            this.cmdCancel.Name = "Cancel";
            this.cmdCancel.Size = new System.Drawing.Size(93, 28);
            this.cmdCancel.TabIndex = 2;
            // 
            // cmdAccept
            // 
            this.cmdAccept.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))));
            this.cmdAccept.Caption = "OK";
            this.cmdAccept.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdAccept.Location = new System.Drawing.Point(261, 3);
            this.cmdAccept.Name = "OK";
            this.cmdAccept.Size = new System.Drawing.Size(93, 28);
            this.cmdAccept.TabIndex = 1;
            // 
            // passengerSaleProductQualifyAncillary
            // 
            this.passengerSaleProductQualifyAncillary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.passengerSaleProductQualifyAncillary.Location = new System.Drawing.Point(12, 12);
            this.passengerSaleProductQualifyAncillary.Name = "PassengerSaleProductQualifyAncillary";
            this.passengerSaleProductQualifyAncillary.SelectedItem = null;
            this.passengerSaleProductQualifyAncillary.Size = new System.Drawing.Size(434, 156);
            this.passengerSaleProductQualifyAncillary.TabIndex = 0;
            // 
            // pnlIntro
            // 
            this.pnlIntro.Controls.Add(this.passengerSaleProductQualifyAncillary);
            this.pnlIntro.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlIntro.Location = new System.Drawing.Point(3, 3);
            this.pnlIntro.Name = "pnlIntro";
            // A padding of 12 keeps the filled picker 12 pixels away from each edge of pnlIntro.
            this.pnlIntro.Padding = new System.Windows.Forms.Padding(12);
            this.pnlIntro.Size = new System.Drawing.Size(458, 180);
            this.pnlIntro.TabIndex = 2;
            // 
            // PassengerSaleProductQualifyInsuranceCompanyForm
            // 
            this.AcceptButton = this.cmdAccept;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(464, 221);
            // pnlButtons is added after pnlIntro, so WinForms docks it first at the bottom, and
            // pnlIntro then fills only the space left above the button strip.
            this.Controls.Add(this.pnlIntro);
            this.Controls.Add(this.pnlButtons);
            this.MaximizeBox = false;
            // Equal minimum and maximum sizes of 480 by 260 fix the window size; with both boxes
            // turned off, the user can neither resize, maximize nor minimize it.
            this.MaximumSize = new System.Drawing.Size(480, 260);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(480, 260);
            this.Name = "PassengerSaleProductQualifyAncillaryForm";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Qualify Ancillary";
            this.pnlButtons.ResumeLayout(false);
            this.pnlIntro.ResumeLayout(false);
            this.ResumeLayout(false);
        }
		#endregion
	}
}
