using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Controls.Dialog {
	public class ChangePasswordDialog:AppFormBase {

		#region [ Constructors ]
		
		public ChangePasswordDialog() {

			InitializeComponent2();
		}

		public ChangePasswordDialog(ApplicationUserContext userContext, DOContactBase contact)
				: base(userContext, contact) {

			InitializeComponent2();
			InitializeComponentApp();
		}

        #endregion
        #region [ Methods ]

        protected override void Dispose(bool disposing) {

            if (disposing) {

                if (components != null) {

                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent2() {
			
			panelChangePassword = new System.Windows.Forms.Panel();
			btnCancel2 = new AppButton();
			confirmPassword = new AppTextBox();
			btnOk = new AppButton();
			currentPassword = new AppTextBox();
			btnCancel = new AppButton();
			panelChangePassword.SuspendLayout();
			SuspendLayout();

			// panelChangePassword
			panelChangePassword.Controls.Add(btnCancel);
			panelChangePassword.Controls.Add(btnCancel2);
			panelChangePassword.Controls.Add(confirmPassword);
			panelChangePassword.Controls.Add(btnOk);
			panelChangePassword.Controls.Add(currentPassword);
			panelChangePassword.Dock = System.Windows.Forms.DockStyle.Fill;
			panelChangePassword.Location =  new System.Drawing.Point( 0, 0 );
			panelChangePassword.Name = $"{nameof(panelChangePassword)}";
			panelChangePassword.Size =  new System.Drawing.Size( 292, 113 );
			panelChangePassword.TabIndex = 0;
			// 
			// btnCancel2
			// 
			btnCancel2.Caption = "Cancel";
			btnCancel2.DialogResult =  System.Windows.Forms.DialogResult.Cancel ;
			btnCancel2.Location =  new System.Drawing.Point(180, 75) ;
            btnCancel2.Name = nameof(btnCancel2);
			btnCancel2.Size =  new System.Drawing.Size(96, 26) ;
			btnCancel2.TabIndex = 3;
			// 
			// confirmPassword
			// 
			confirmPassword.Caption = "Confirm password";
			confirmPassword.CaptionWidth = 144;
			confirmPassword.Location =  new System.Drawing.Point(12, 44) ;
            confirmPassword.Name = nameof(confirmPassword);
			confirmPassword.PasswordChar = '*';
			confirmPassword.Size =  new System.Drawing.Size(264, 25) ;
			confirmPassword.TabIndex = 1;
			confirmPassword.TextBoxHeight = 23;
			// 
			// btnOk
			// 
			btnOk.Caption = "OK";
			btnOk.Location =  new System.Drawing.Point(77, 75) ;
            btnOk.Name = nameof(btnOk);
			btnOk.Size =  new System.Drawing.Size(96, 26) ;
			btnOk.TabIndex = 2;
			// 
			// currentPassword
			// 
			currentPassword.Caption = "New password";
			currentPassword.CaptionWidth = 144;
			currentPassword.Location =  new System.Drawing.Point(12, 12) ;
            currentPassword.Name = nameof(currentPassword);
			currentPassword.PasswordChar = '*';
			currentPassword.Size =  new System.Drawing.Size(264, 25) ;
			currentPassword.TabIndex = 0;
			currentPassword.TextBoxHeight = 23;
			// 
			// btnCancel
			// 
			btnCancel.Caption = "Cancel";
			btnCancel.DialogResult =  System.Windows.Forms.DialogResult.Cancel ;
			btnCancel.Location =  new System.Drawing.Point(179, 75) ;
            btnCancel.Name = nameof(btnCancel);
			btnCancel.Size =  new System.Drawing.Size(96, 26) ;
			btnCancel.TabIndex = 3;
			// 
			// ChangePasswordDialog
			// 
			AcceptButton = btnOk;
			AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			CancelButton = btnCancel2;
			ClientSize = new System.Drawing.Size(292, 113);
			Controls.Add(panelChangePassword);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MaximumSize = new System.Drawing.Size(308, 152);
			MinimizeBox = false;
			MinimumSize = new System.Drawing.Size(308, 152);
			Name = $"{nameof(ChangePasswordDialog)}";
			RightToLeft = System.Windows.Forms.RightToLeft.No;
			StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = "Change password";
			panelChangePassword.ResumeLayout(false);
			ResumeLayout(false);
			
		}

		protected override string GetFormCaption(DOBase dataObject) {
			return "Change password";
		}

		protected override void OnFormClosing(System.Windows.Forms.FormClosingEventArgs e) {

		}

		protected override void OnFormAccept() {

			BFCompany bfCompany = GetBFCompany(CurrentUserContext);
			DOContactBase contactBase = (DOContactBase) CurrentDataObject;
			contactBase.Password = bfCompany.HashPassword(contactBase, currentPassword.Value, confirmPassword.Value);
			
			DialogResult = System.Windows.Forms.DialogResult.OK;
			Close();
		}

		protected override void OnFormCancel() {
			
			DialogResult = System.Windows.Forms.DialogResult.Cancel;
			Close();
		}
		
		#endregion
		
		#region [ Components ]
		
        private System.Windows.Forms.Panel panelChangePassword;

		private AppButton btnOk;
		private AppButton btnCancel2;
		private AppTextBox currentPassword;
		private AppTextBox confirmPassword;
		private AppButton btnCancel;

		private System.ComponentModel.Container components;
		
		#endregion
	}
}
