/*
 * A fixed-size dialog that hosts the clean-vehicle configuration control above Save and Cancel
 * buttons. The data constructor hands the user context and dealership object to AppFormBase and
 * then runs its app-level setup. The designer sets the buttons' results, so Save closes with OK
 * and Cancel with Cancel. Because they are also the accept and cancel buttons, Enter and Escape
 * trigger them.
 */
namespace Welvorio.RichClient.MC3Controls.View.Contact
{
	using System.ComponentModel;
	using System.Drawing;
    using System.Windows.Forms;

using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;
using GarveRo.Core.Common;
using GarveRo.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;

  public class ContactExtensionDealershipCleanVehicleConfigForm : AppFormBase
	{
		private System.ComponentModel.IContainer _components;
		private System.Windows.Forms.Panel _panelBottom;
		private Welvorio.RichClient.MC3Controls.View.Base.AppButton _buttonCancel;
		private ContactExtensionDealershipCleanVehicleConfig _contactExtensionDealershipCleanVehicleConfig1;
		private Welvorio.RichClient.MC3Controls.View.Base.AppButton _buttonSave;
		private System.Windows.Forms.Panel _panelMain;

		/// <summary>
		/// Only builds the controls; unlike the data constructor, it skips InitializeComponentApp
		/// and binds no context or data object.
		/// </summary>
		public ContactExtensionDealershipCleanVehicleConfigForm()
		{
			InitializeComponent();
		}

		public ContactExtensionDealershipCleanVehicleConfigForm(ApplicationUserContext userContext, DOContactExtDealership contactExtDealership) : base(userContext, contactExtDealership)
		{
			InitializeComponent();
			// Runs after InitializeComponent, so the child controls already exist when the
			// app-level setup runs.
			InitializeComponentApp();
        }
        /// <summary>
        /// Returns the designer caption, so the title stays the same whatever data object is shown.
        /// </summary>
        protected override string GetFormCaption(DOBase dataObject)
        {
            return Text;
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(_components != null)
				{
					_components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		private void InitializeComponent()
		{
            this._panelBottom = new System.Windows.Forms.Panel();
            this._buttonSave = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this._buttonCancel = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this._contactExtensionDealershipCleanVehicleConfig1 = new Welvorio.RichClient.MC3Controls.View.Contact.ContactExtensionDealershipCleanVehicleConfig();
            this._panelMain = new System.Windows.Forms.Panel();
            this._panelBottom.SuspendLayout();
            this._panelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // _panelBottom
            // 
            this._panelBottom.Controls.Add(this._buttonSave);
            this._panelBottom.Controls.Add(this._buttonCancel);
            this._panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._panelBottom.Location = new System.Drawing.Point(3, 139);
            this._panelBottom.Name = "_panelBottom";
            this._panelBottom.Size = new System.Drawing.Size(538, 35);
            this._panelBottom.TabIndex = 1;
            // 
            // _buttonSave
            // 
            this._buttonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._buttonSave.Caption = "&Save";
            this._buttonSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._buttonSave.Location = new System.Drawing.Point(330, 3);
            this._buttonSave.Name = "_buttonSave";
            this._buttonSave.Size = new System.Drawing.Size(93, 28);
            this._buttonSave.TabIndex = 0;
            // 
            // _buttonCancel
            // 
            this._buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._buttonCancel.Caption = "&Cancel";
            this._buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._buttonCancel.Location = new System.Drawing.Point(431, 3);
            this._buttonCancel.Name = "_buttonCancel";
            this._buttonCancel.Size = new System.Drawing.Size(93, 28);
            this._buttonCancel.TabIndex = 1;
            // 
            // _contactExtensionDealershipCleanVehicleConfig1
            // 
            this._contactExtensionDealershipCleanVehicleConfig1.Dock = System.Windows.Forms.DockStyle.Fill;
            this._contactExtensionDealershipCleanVehicleConfig1.Location = new System.Drawing.Point(3, 3);
            this._contactExtensionDealershipCleanVehicleConfig1.Name = "_contactExtensionDealershipCleanVehicleConfig1";
            this._contactExtensionDealershipCleanVehicleConfig1.Size = new System.Drawing.Size(532, 130);
            this._contactExtensionDealershipCleanVehicleConfig1.TabIndex = 0;
            // 
            // _panelMain
            // 
            this._panelMain.Controls.Add(this._contactExtensionDealershipCleanVehicleConfig1);
            this._panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panelMain.Location = new System.Drawing.Point(3, 3);
            this._panelMain.Name = "_panelMain";
            this._panelMain.Padding = new System.Windows.Forms.Padding(3);
            this._panelMain.Size = new System.Drawing.Size(538, 136);
            this._panelMain.TabIndex = 0;
            // 
            // ContactExtensionDealershipCleanVehicleConfigForm
            // 
            this.AcceptButton = this._buttonSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._buttonCancel;
            this.ClientSize = new System.Drawing.Size(544, 177);
            this.Controls.Add(this._panelMain);
            this.Controls.Add(this._panelBottom);
            this.MaximumSize = new System.Drawing.Size(560, 216);
            this.MinimumSize = new System.Drawing.Size(560, 216);
            this.Name = "ContactExtensionDealershipCleanVehicleConfigForm";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Text = "Dealer Extension CleanVehicle Configuration";
            this._panelBottom.ResumeLayout(false);
            this._panelMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
