using System;
using System.ComponentModel;
using System.Windows.Forms;
using Welvorio.RichClient.MC3Controls.View.Base;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.Common;



namespace Welvorio.RichClient.MC3Controls.View.Contact
{
	/// <summary>
	/// Hosts the dealership telvarex settings control above OK and Cancel buttons, both anchored
	/// top-right.
	/// </summary>
	public class ContactExtensionDealershipTelvaRexConfigForm : AppFormBase
	{
		private IContainer _components;

		private ContactExtensionDealershipTelvaRexConfig _contactExtensionDealershipTelvaRexConfig;
		private AppPanel appPanel1;
		private AppButton okButton;
		private AppButton cancelButton;
		
		/// <summary>
		/// This is the constructor required by the form designer.
		/// Do not use.
		/// </summary>
		public ContactExtensionDealershipTelvaRexConfigForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// This is the constructor required by calling classes.
		/// </summary>
		/// <param name="userContext">The logged in user's context.</param>
		/// <param name="contactExtDealership">A contact dealership and related product that will control the data populated in the child view.</param>
		public ContactExtensionDealershipTelvaRexConfigForm(ApplicationUserContext userContext, DOContactExtDealership contactExtDealership)
			: base(userContext, contactExtDealership)
		{
			InitializeComponent();
			// InitializeComponentApp runs after the designer setup. The designer-only constructor
			// never calls it.
			InitializeComponentApp();
		}

		/// <summary>
		/// Win Form clean-up code.
		/// </summary>
		/// <param name="disposing">True if Dispose() was called explicitly.  False if called by the GC.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && _components != null)
			{
				_components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1505:AvoidUnmaintainableCode")]
		private void InitializeComponent()
		{
			this._contactExtensionDealershipTelvaRexConfig = new ContactExtensionDealershipTelvaRexConfig();
			this.appPanel1 = new AppPanel();
			this.okButton = new AppButton();
			this.cancelButton = new AppButton();
			this.appPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// _contactExtensionDealershipTelvaRexConfig
			// 
			this._contactExtensionDealershipTelvaRexConfig.Dock = System.Windows.Forms.DockStyle.Fill;
			this._contactExtensionDealershipTelvaRexConfig.Location = new System.Drawing.Point(0, 0);
			this._contactExtensionDealershipTelvaRexConfig.Name = "_contactExtensionDealershipTelvaRexConfig";
			this._contactExtensionDealershipTelvaRexConfig.Size = new System.Drawing.Size(544, 142);
			this._contactExtensionDealershipTelvaRexConfig.TabIndex = 2;
			// 
			// appPanel1
			// 
			this.appPanel1.Controls.Add(this.okButton);
			this.appPanel1.Controls.Add(this.cancelButton);
			this.appPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.appPanel1.Location = new System.Drawing.Point(0, 142);
			this.appPanel1.Name = "appPanel1";
			this.appPanel1.Size = new System.Drawing.Size(544, 35);
			this.appPanel1.TabIndex = 3;
			// 
			// okButton
			// 
			this.okButton.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.okButton.Caption = Constants.Ok;
			this.okButton.DialogResult = DialogResult.OK;
			this.okButton.Location = new System.Drawing.Point(330, 3);
			this.okButton.Name = Constants.OkButtonName;
			this.okButton.Size = new System.Drawing.Size(93, 28);
			this.okButton.TabIndex = 2;
			// 
			// cancelButton
			// 
			this.cancelButton.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.cancelButton.Caption = Constants.Cancel;
			this.cancelButton.DialogResult = DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(431, 3);
			this.cancelButton.Name = Constants.CancelButton;
			this.cancelButton.Size = new System.Drawing.Size(93, 28);
			this.cancelButton.TabIndex = 3;
			// 
			// ContactExtensionDealershipTelvaRexConfigForm
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(544, 177);
			this.Controls.Add(this._contactExtensionDealershipTelvaRexConfig);
			this.Controls.Add(this.appPanel1);
			this.MaximumSize = new System.Drawing.Size(560, 216);
			this.MinimumSize = new System.Drawing.Size(560, 216);
			this.Name = "ContactExtensionDealershipTelvaRexConfigForm";
			this.Text = Constants.ContactExtensionDealershipTelvaRexConfigFormTitle;
			this.appPanel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
