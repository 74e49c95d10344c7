/*
 * Shows the dealer zone user dialog and saves a user once the entered values pass validation. The
 * constructor that takes a user context and a DODealerzoneUser passes both to the base form and
 * also calls InitializeComponentApp; the parameterless one does neither. Persist checks the
 * fields, collects every failed check into one ValidationException, and saves through the dealer
 * zone facade only when there are no warnings. On any error it resets DialogResult so the dialog
 * stays open, rethrows, and always restores the cursor.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.NorlaRio.View.Extensions;
using GarveRo.Core.DataObjects;
using GarveRo.Core.Common.Exceptions;

namespace Welvorio.RichClient.MC3Controls.View.Extensions
{
	#region DealerzoneUserForm
	public class DealerzoneUserForm : AppFormBase
	{
		#region Member Variables

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel panel1;
		private Welvorio.RichClient.MC3Controls.View.Base.AppButton btnCancel;
		/// <summary>
		/// Fills the area above the button panel.
		/// </summary>
		private DealerzoneUser ctlDealerzoneUser;
		private AppButton btnOK;
		/// <summary>
		/// Right-to-left flow: the terms label comes first at the right edge and the agree checkbox
		/// sits to its left.
		/// </summary>
		private FlowLayoutPanel flpCheckTerms;
		private AppLabel lnkTermsConditions;
		private CheckBox chkAgreeTermsCondition;

		#endregion
		#region Constructor/Dispose

		public DealerzoneUserForm()
		{
			InitializeComponent();
			chkAgreeTermsCondition.Text = Resources.MC3ControlsStrings.IAgreeToDZTermsAndCondition;
		}

		public DealerzoneUserForm(ApplicationUserContext userContext, DODealerzoneUser dzUser)
			: base(userContext, dzUser)
		{
			InitializeComponent();
			InitializeComponentApp();
			chkAgreeTermsCondition.Text = Resources.MC3ControlsStrings.IAgreeToDZTermsAndCondition;
		}
		
		#endregion

		#region OnFormInitialize/GetFormCaption/Persist/Dispose

		protected override string GetFormCaption(DOBase dataObject)
		{
			return Resources.MC3ControlsStrings.DealerzoneUser;
		}

		protected override void Persist(DOBase originalDataObject, DOBase currentDataObject)
		{
			// Kept so the finally block can restore it after the wait cursor.
			Cursor currentCursor = Cursor.Current;

			try
			{
				Cursor.Current = Cursors.WaitCursor;

				// Any other data object type skips validation and saving entirely.
				DODealerzoneUser dzUser = currentDataObject as DODealerzoneUser;

				if (dzUser != null)
				{
					// Each failed check appends its own message, so the user sees all problems at
					// once.
					string warnings = string.Empty;

					// New users need first name, last name, email, password and a matching
					// confirmation. Existing users need only email and password.
					if (dzUser.IsNewUser)
					{
						if (dzUser.FirstName.Length == 0)
						{
							warnings += Resources.MC3ControlsStrings.PleaseEnterAFirstName;
						}

						if (dzUser.LastName.Length == 0)
						{
							warnings += Resources.MC3ControlsStrings.PleaseEnterALastName;
						}

						if (dzUser.EmailAddress.Length == 0)
						{
							warnings += Resources.MC3ControlsStrings.PleaseEnterAnEmailAddress;
						}

						if (dzUser.Password.Length == 0)
						{
							warnings += Resources.MC3ControlsStrings.PleaseEnterAPassword;
						}

						if (dzUser.Password != dzUser.ConfirmPassword)
						{
							warnings += Resources.MC3ControlsStrings.YourPasswordsDoNotMatch;
						}
					}
					else if ((dzUser != null) && (!dzUser.IsNewUser))
					{
						if (dzUser.EmailAddress.Length == 0)
						{
							warnings += Resources.MC3ControlsStrings.PleaseEnterAnEmailAddress;
						}

						if (dzUser.Password.Length == 0)
						{
							warnings += Resources.MC3ControlsStrings.PleaseEnterAPassword;
						}
					}
					// Agreeing to the terms is required for both new and existing users.
					if (!chkAgreeTermsCondition.Checked)
					{
						warnings += Resources.MC3ControlsStrings.PleaseUseAgreeTermsAndCondition;
					}

					// For example, a new user with an empty first name and a mismatched
					// confirmation gets both messages in one exception.
					if (warnings.Length > 0)
					{
						throw new ValidationException(warnings);
					}

					// Reached only after every check passes.
					GetBFDealerzone(CurrentUserContext).SaveUser(dzUser);
				}
			}
			catch
			{
				// A button whose DialogResult is OK would otherwise close a modal dialog. None
				// keeps it open so the user can correct the input.
				this.DialogResult = DialogResult.None;
				throw;
			}
			finally
			{
				Cursor.Current = currentCursor;
			}
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			
			base.Dispose( disposing );
		}
		#endregion

		#region Initialize Components 
		void InitializeComponent()
		{
			panel1 = new Panel();
			btnCancel = new AppButton();
			btnOK = new AppButton();
			ctlDealerzoneUser = new DealerzoneUser();
			flpCheckTerms = new FlowLayoutPanel();
			lnkTermsConditions = new AppLabel();
			chkAgreeTermsCondition = new CheckBox();
			panel1.SuspendLayout();
			flpCheckTerms.SuspendLayout();
			SuspendLayout();
			// 
			// panel1
			// 
			panel1.Controls.Add(flpCheckTerms);
			panel1.Controls.Add(btnOK);
			panel1.Controls.Add(btnCancel);
			panel1.Dock = DockStyle.Bottom;
			panel1.Location = new Point(4, 306);
			panel1.Margin = new Padding(4, 3, 4, 3);
			panel1.Name = Resources.MC3ControlsStrings.panel1Name;
			panel1.Size = new Size(907, 35);
			panel1.TabIndex = 1;
			// 
			// btnCancel
			// 
			btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btnCancel.Caption = Resources.MC3ControlsStrings.Cancel;
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new Point(799, 3);
			btnCancel.Margin = new Padding(4, 3, 4, 3);
			btnCancel.Name = Resources.MC3ControlsStrings.btnCancelName;
			btnCancel.Size = new Size(93, 28);
			btnCancel.TabIndex = 3;
			// 
			// btnOK
			// 
			btnOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btnOK.Caption = Resources.MC3ControlsStrings.OK;
			btnOK.DialogResult = DialogResult.OK;
			btnOK.Location = new Point(652, 4);
			btnOK.Margin = new Padding(4, 3, 4, 3);
			btnOK.Name = Resources.MC3ControlsStrings.btnOKName;
			btnOK.Size = new Size(140, 28);
			btnOK.TabIndex = 2;
			// 
			// ctlDealerzoneUser
			// 
			ctlDealerzoneUser.Dock = DockStyle.Fill;
			ctlDealerzoneUser.Location = new Point(4, 3);
			ctlDealerzoneUser.Margin = new Padding(4, 3, 4, 3);
			ctlDealerzoneUser.Name = Resources.MC3ControlsStrings.ctlDealerzoneUserName;
			ctlDealerzoneUser.Size = new Size(907, 303);
			ctlDealerzoneUser.TabIndex = 0;
			// 
			// flpCheckTerms
			// 
			flpCheckTerms.Controls.Add(lnkTermsConditions);
			flpCheckTerms.Controls.Add(chkAgreeTermsCondition);
			flpCheckTerms.FlowDirection = FlowDirection.RightToLeft;
			flpCheckTerms.Location = new Point(6, 4);
			flpCheckTerms.Name = Resources.MC3ControlsStrings.FpcCheckTermsName;
			flpCheckTerms.Size = new Size(639, 24);
			flpCheckTerms.TabIndex = 5;
			// 
			// lnkTermsConditions
			// 
			lnkTermsConditions.Anchor = AnchorStyles.Top;
			lnkTermsConditions.Caption = Resources.MC3ControlsStrings.TermsConditions;
			lnkTermsConditions.ImageSize = new Size(0, 0);
			lnkTermsConditions.LinkTarget = Resources.MC3ControlsStrings.lnkTermsConditionsLinkTarget;
			lnkTermsConditions.Location = new Point(517, 3);
			lnkTermsConditions.Margin = new Padding(0, 3, 4, 3);
			lnkTermsConditions.Name = Resources.MC3ControlsStrings.lnkTermsConditionsName;
			lnkTermsConditions.Padding = new Padding(0, 1, 0, 0);
			lnkTermsConditions.Size = new Size(118, 19);
			lnkTermsConditions.TabIndex = 1;
			// 
			// chkAgreeTermsCondition
			// 
			chkAgreeTermsCondition.Anchor = AnchorStyles.Top;
			chkAgreeTermsCondition.AutoSize = true;
			chkAgreeTermsCondition.Location = new Point(284, 3);
			chkAgreeTermsCondition.Margin = new Padding(3, 3, 0, 3);
			chkAgreeTermsCondition.Name = Resources.MC3ControlsStrings.chkAgreeTermsConditionName;
			chkAgreeTermsCondition.Size = new Size(233, 19);
			chkAgreeTermsCondition.TabIndex = 5;
			chkAgreeTermsCondition.Text = Resources.MC3ControlsStrings.IAgreeToDZTermsAndCondition;
			chkAgreeTermsCondition.UseVisualStyleBackColor = true;
			// 
			// DealerzoneUserForm
			// 
			AcceptButton = btnOK;
			AutoScaleDimensions = new SizeF(7F, 15F);
			AutoScaleMode = AutoScaleMode.Font;
			CancelButton = btnCancel;
			ClientSize = new Size(915, 344);
			Controls.Add(ctlDealerzoneUser);
			Controls.Add(panel1);
			Margin = new Padding(5, 3, 5, 3);
			MaximizeBox = false;
			MaximumSize = new Size(931, 383);
			MinimizeBox = false;
			MinimumSize = new Size(931, 383);
			Name = Resources.MC3ControlsStrings.DealerzoneUserFormName;
			Padding = new Padding(4, 3, 4, 3);
			Text = Resources.MC3ControlsStrings.DealerzoneUser;
			panel1.ResumeLayout(false);
			flpCheckTerms.ResumeLayout(false);
			flpCheckTerms.PerformLayout();
			ResumeLayout(false);
		}
		#endregion
	}
	#endregion
}
