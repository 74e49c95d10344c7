/*
 * Shows the CarCheck configuration view in a dialog of fixed size with OK and Cancel buttons. The
 * constructor that takes a user context and a dealership record passes both to the base form, then
 * calls InitializeComponentApp after the layout is built. The parameterless constructor only
 * builds the layout. Enter and Escape map to OK and Cancel through AcceptButton and CancelButton,
 * and each button sets the matching DialogResult.
 */
using System.Drawing;
using System.Windows.Forms;
using Welvorio.RichClient.MC3Controls.View.Base;

namespace Welvorio.RichClient.MC3Controls.View.Contact
{
	/// <summary>
	/// Summary description for ContactExtensionDealershipCarcheckConfigForm.
	/// </summary>
	public class ContactExtensionDealershipCarcheckConfigForm : AppFormBase
	{
		#region Declarations

		private System.ComponentModel.IContainer components;
		private Panel panelOkCancel;
		private AppButton okButton;
		/// <summary>
		/// The embedded view, docked to fill panel1 above the button strip.
		/// </summary>
		private ContactExtensionDealershipCarcheckConfig contactExtensionDealershipCarcheckConfig;
		private AppButton cancelButton;
		private Panel panel1;

		#endregion

		#region Constructor

		public ContactExtensionDealershipCarcheckConfigForm()
		{
			InitializeComponent();
		}

		public ContactExtensionDealershipCarcheckConfigForm(Utilities.BusinessUtilities.Session.ApplicationUserContext userContext, Package.Core.DataObjects.DOContactExtDealership contactExtDealership)
			: base(userContext, contactExtDealership)
		{
			InitializeComponent();
			// Runs after InitializeComponent, so the embedded view already exists when it runs.
			InitializeComponentApp();
		}

		#endregion

		#region Methods
		/// <summary>
		/// Returns the fixed Text set in InitializeComponent and ignores the data object.
		/// </summary>
		protected override string GetFormCaption(GarveRo.Core.DataObjects.DOBase dataObject)
		{
			return this.Text;
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelOkCancel = new System.Windows.Forms.Panel();
			this.cancelButton = new Base.AppButton();
			this.okButton = new Base.AppButton();
			this.contactExtensionDealershipCarcheckConfig = new Contact.ContactExtensionDealershipCarcheckConfig();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panelOkCancel.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelOkCancel
			// 
			this.panelOkCancel.Controls.Add(this.okButton);
			this.panelOkCancel.Controls.Add(this.cancelButton);
			this.panelOkCancel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelOkCancel.Location = new System.Drawing.Point(3, 139);
			this.panelOkCancel.Name = "panelOkCancel";
			this.panelOkCancel.Size = new System.Drawing.Size(538, 35);
			this.panelOkCancel.TabIndex = 1;
			// 
			// cancelButton
			// 
			this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cancelButton.Caption = "&Cancel";
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(431, 3);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(93, 28);
			this.cancelButton.TabIndex = 1;
			// 
			// okButton
			// 
			this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.okButton.Caption = "&OK";
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Location = new System.Drawing.Point(330, 3);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(93, 28);
			this.okButton.TabIndex = 0;
			// 
			// contactExtensionDealershipCarcheckConfig
			// 
			this.contactExtensionDealershipCarcheckConfig.Dock = System.Windows.Forms.DockStyle.Fill;
			this.contactExtensionDealershipCarcheckConfig.Location = new System.Drawing.Point(3, 3);
			this.contactExtensionDealershipCarcheckConfig.Name = "contactExtensionDealershipCarcheckConfig";
			this.contactExtensionDealershipCarcheckConfig.Size = new System.Drawing.Size(532, 130);
			this.contactExtensionDealershipCarcheckConfig.TabIndex = 0;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.contactExtensionDealershipCarcheckConfig);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(3, 3);
			this.panel1.Name = "panel1";
			this.panel1.Padding = new System.Windows.Forms.Padding(3);
			this.panel1.Size = new System.Drawing.Size(538, 136);
			this.panel1.TabIndex = 0;
			// 
			// ContactExtensionDealershipCarcheckConfigForm
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(544, 177);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panelOkCancel);
			this.MaximumSize = new System.Drawing.Size(560, 216);
			this.MinimumSize = new System.Drawing.Size(560, 216);
			this.Name = "ContactExtensionDealershipCarcheckConfigForm";
			this.Padding = new System.Windows.Forms.Padding(3);
			this.Text = "Configure CarCheck";
			this.panelOkCancel.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion
	}
}
