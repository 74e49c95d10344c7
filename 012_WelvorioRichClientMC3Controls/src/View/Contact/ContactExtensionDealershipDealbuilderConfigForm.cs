/*
 * A fixed-size dialog that hosts the dealbuilder configuration control and saves a
 * DOConfigDealbuilder through the dealbuilder business facade. The constructor passes the context
 * and config object to AppFormBase. The base class later calls Persist with the original and
 * edited objects. The hosted control's form-creation requests are forwarded to the form's own
 * OnCreateFormCommandInvoked.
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

  public class ContactExtensionDealershipDealbuilderConfigForm : AppFormBase
	{
		private System.ComponentModel.IContainer _components;
		private System.Windows.Forms.Panel _panelBottom;
		private Welvorio.RichClient.MC3Controls.View.Base.AppButton _buttonCancel;
		private ContactExtensionDealershipDealbuilderConfig _contactExtensionDealershipDealBuilderConfig1;
		private Welvorio.RichClient.MC3Controls.View.Base.AppButton _buttonSave;
		private System.Windows.Forms.Panel _panelMain;
        public ContactExtensionDealershipDealbuilderConfigForm()
		{
			InitializeComponent();
		}
        public ContactExtensionDealershipDealbuilderConfigForm(ApplicationUserContext userContext, DOConfigDealbuilder configDealbuilder) : base(userContext, configDealbuilder)
		{
			InitializeComponent();
			InitializeComponentApp();
        }
		/// <summary>
		/// Saves the original and current config through SaveConfigDealbuilder. The original is
		/// read from base.OriginalDataObject, not from the originalDataObject parameter. Both casts
		/// throw if either object is not a DOConfigDealbuilder.
		/// </summary>
		protected override void Persist(DOBase originalDataObject, DOBase currentDataObject)
		{
            DOConfigDealbuilder doDealBuilderConfigOriginal = (DOConfigDealbuilder)base.OriginalDataObject;
            DOConfigDealbuilder doDealBuilderConfigCurrent = (DOConfigDealbuilder)currentDataObject;

			// The cursor is captured before the try block, so the finally block can restore it
			// even when the save throws.
			System.Windows.Forms.Cursor cursor = System.Windows.Forms.Cursor.Current;
			try
			{
				System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                this.GetBFDealbuilder(base.CurrentUserContext).SaveConfigDealbuilder(doDealBuilderConfigOriginal, doDealBuilderConfigCurrent);
			}
			catch
			{
				// Clearing the OK result set by the Save button keeps the dialog open after a
				// failed save. Rethrowing then passes the original error on to the caller.
				DialogResult = DialogResult.None;
				throw;
			}
			finally
			{
				System.Windows.Forms.Cursor.Current = cursor;
			}
		}
        protected override string GetFormCaption(DOBase dataObject)
        {
            return Text;
        }
        /// <summary>
        /// Relays the hosted control's form-creation command to the base handler and returns the
        /// form that handler produces. This is wired to the control's event in InitializeComponent.
        /// </summary>
        private AppFormBase _contactExtensionDealershipDealbuilderConfig1_CreateFormCommandInvoked(object sender,
            CommandEventArgs e)
        {
            return OnCreateFormCommandInvoked(sender, e);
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
            this._contactExtensionDealershipDealBuilderConfig1 = new Welvorio.RichClient.MC3Controls.View.Contact.ContactExtensionDealershipDealbuilderConfig();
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
            this._panelBottom.Location = new System.Drawing.Point(3, 363);
            this._panelBottom.Name = "_panelBottom";
            this._panelBottom.Size = new System.Drawing.Size(998, 35);
            this._panelBottom.TabIndex = 1;
            // 
            // _buttonSave
            // 
            this._buttonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._buttonSave.Caption = "&Save";
            this._buttonSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._buttonSave.Location = new System.Drawing.Point(790, 3);
            this._buttonSave.Name = "_buttonSave";
            this._buttonSave.Size = new System.Drawing.Size(93, 28);
            this._buttonSave.TabIndex = 0;
            // 
            // _buttonCancel
            // 
            this._buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._buttonCancel.Caption = "&Cancel";
            this._buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._buttonCancel.Location = new System.Drawing.Point(891, 3);
            this._buttonCancel.Name = "_buttonCancel";
            this._buttonCancel.Size = new System.Drawing.Size(93, 28);
            this._buttonCancel.TabIndex = 1;
            // 
            // _contactExtensionDealershipDealBuilderConfig1
            // 
            this._contactExtensionDealershipDealBuilderConfig1.Dock = System.Windows.Forms.DockStyle.Fill;
            this._contactExtensionDealershipDealBuilderConfig1.Location = new System.Drawing.Point(3, 3);
            this._contactExtensionDealershipDealBuilderConfig1.Name = "_contactExtensionDealershipDealBuilderConfig1";
            this._contactExtensionDealershipDealBuilderConfig1.Size = new System.Drawing.Size(992, 354);
            this._contactExtensionDealershipDealBuilderConfig1.TabIndex = 0;
            this._contactExtensionDealershipDealBuilderConfig1.CreateFormCommandInvoked += new Welvorio.RichClient.MC3Controls.View.Base.CreateFormCommandInvokedEventHandler(this._contactExtensionDealershipDealbuilderConfig1_CreateFormCommandInvoked);
            // 
            // _panelMain
            // 
            this._panelMain.Controls.Add(this._contactExtensionDealershipDealBuilderConfig1);
            this._panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panelMain.Location = new System.Drawing.Point(3, 3);
            this._panelMain.Name = "_panelMain";
            this._panelMain.Padding = new System.Windows.Forms.Padding(3);
            this._panelMain.Size = new System.Drawing.Size(998, 360);
            this._panelMain.TabIndex = 0;
            // 
            // ContactExtensionDealershipDealbuilderConfigForm
            // 
            this.AcceptButton = this._buttonSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._buttonCancel;
            this.ClientSize = new System.Drawing.Size(1004, 401);
            this.Controls.Add(this._panelMain);
            this.Controls.Add(this._panelBottom);
            this.MaximumSize = new System.Drawing.Size(1020, 440);
            this.MinimumSize = new System.Drawing.Size(1020, 440);
            this.Name = "ContactExtensionDealershipDealbuilderConfigForm";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Text = "Dealer Extension";
            this._panelBottom.ResumeLayout(false);
            this._panelMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
