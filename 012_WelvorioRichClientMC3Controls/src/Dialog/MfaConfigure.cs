/*
 * Shows a fixed-size dialog that asks whether to re-register or deactivate MFA for the bound
 * contact on this desktop, and acts on the choice only when the form closes with OK. BindFormData
 * stores the contact in m_contact and preselects the re-register option. On closing, the
 * re-register choice opens MfaSetupDialog and passes its result on as this form's DialogResult,
 * while the deactivate choice runs RevokeMfa. RevokeMfa refuses contacts whose company requires
 * MFA and asks for confirmation. It then loops through MFA code entry and the revoke call until
 * the call succeeds, the user gives up or the attempt limit is reached.
 */
using System;
using System.Windows.Forms;
using GarveRo.Core.Common.Exceptions;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.Common.Exceptions;
using ControlsStrings = Welvorio.Package.Core.ControlsStrings;

namespace Welvorio.RichClient.MC3Controls.Dialog
{
	public class MfaConfigure : AppFormBase
	{
		#region Form Variables

		private AppButton m_okButton;
		private AppButton m_cancelButton;
		private System.Windows.Forms.Panel m_mainPanel;
		private AppLabel m_promptLabel;
		private System.Windows.Forms.Panel m_optionPanel;
		private AppRadioButton m_setupRadio;
		private AppRadioButton m_revokeRadio;
		private System.ComponentModel.Container components;
		/// <summary>
		/// Contact taken from the bound data object; RevokeMfa reads its ContactId and rejects a
		/// null value.
		/// </summary>
		private DOContactBase m_contact;

		#endregion // Form Variables 

		/// <summary>
		/// Exposes the base form's CurrentUserContext to callers.
		/// </summary>
		public ApplicationUserContext DialogUserContext => this.CurrentUserContext;

		#region Constructors

		public MfaConfigure()
		{
			InitializeComponent();
		}

		protected override string GetFormCaption(DOBase dataObject)
			=> ControlsStrings.Label.Dialogs.Mfa.Configure.Title;

		#endregion // Constructors

		#region Message Handlers


		/// <summary>
		/// Passes the contact to the base form as its data object; InitializeComponentApp runs
		/// after the designer layout is built.
		/// </summary>
		public MfaConfigure(ApplicationUserContext userContext, DOContactBase contact)
			: base(userContext, contact)
		{
			this.InitializeComponent();
			this.InitializeComponentApp();
		}


		#region Dispose

		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				this.components?.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion // Dispose

		#region Web Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_okButton		= new AppButton();
			this.m_cancelButton	= new AppButton();
			this.m_mainPanel	= new System.Windows.Forms.Panel();
			this.m_optionPanel	= new System.Windows.Forms.Panel();
			this.m_setupRadio	= new AppRadioButton();
			this.m_revokeRadio	= new AppRadioButton();
			this.m_promptLabel	= new AppLabel();
			this.m_mainPanel.SuspendLayout();
			this.m_optionPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_okButton
			// 
			this.m_okButton.Caption		= ControlsStrings.Label.OK.Button;
			this.m_okButton.DialogResult= System.Windows.Forms.DialogResult.OK;
			this.m_okButton.Location	= new System.Drawing.Point(220, 111);
			this.m_okButton.Name		= "m_okButton";
			this.m_okButton.Size		= new System.Drawing.Size(96, 26);
			this.m_okButton.TabIndex	= 1;
			// 
			// m_cancelButton
			// 
			this.m_cancelButton.Caption			= ControlsStrings.Label.Cancel.Menu;
			this.m_cancelButton.DialogResult	= System.Windows.Forms.DialogResult.Cancel;
			this.m_cancelButton.Location		= new System.Drawing.Point(323, 111);
			this.m_cancelButton.Name			= "m_cancelButton";
			this.m_cancelButton.Size			= new System.Drawing.Size(96, 26);
			this.m_cancelButton.TabIndex		= 2;
			// 
			// m_mainPanel
			// 
			this.m_mainPanel.BackColor	= System.Drawing.Color.Transparent;
			this.m_mainPanel.Controls.Add(this.m_optionPanel);
			this.m_mainPanel.Controls.Add(this.m_promptLabel);
			this.m_mainPanel.Controls.Add(this.m_cancelButton);
			this.m_mainPanel.Controls.Add(this.m_okButton);
			this.m_mainPanel.Dock		= System.Windows.Forms.DockStyle.Fill;
			this.m_mainPanel.Location	= new System.Drawing.Point(0, 0);
			this.m_mainPanel.Name		= "Panel1";
			this.m_mainPanel.Size		= new System.Drawing.Size(434, 158);
			this.m_mainPanel.TabIndex	= 0;
			// 
			// m_optionPanel
			// 
			this.m_optionPanel.Controls.Add(this.m_setupRadio);
			this.m_optionPanel.Controls.Add(this.m_revokeRadio);
			this.m_optionPanel.Location	= new System.Drawing.Point(12, 36);
			this.m_optionPanel.Name		= "Panel2";
			this.m_optionPanel.Size		= new System.Drawing.Size(290, 50);
			this.m_optionPanel.TabIndex	= 16;
			// 
			// m_setupRadio
			// 
			this.m_setupRadio.Caption		= "Re-register MFA on this desktop (procedure will begin when you click OK)";
			this.m_setupRadio.Location		= new System.Drawing.Point(3, 3);
			this.m_setupRadio.Name			= "R_Deactivate";
			this.m_setupRadio.Size			= new System.Drawing.Size(284, 18);
			this.m_setupRadio.TabIndex		= 0;
			// 
			// m_revokeRadio
			// 
			this.m_revokeRadio.Caption		= "Deactivate MFA on this desktop (requires MFA confirmation)";
			this.m_revokeRadio.Location		= new System.Drawing.Point(3, 27);
			this.m_revokeRadio.Name			= "R_ReRegister";
			this.m_revokeRadio.Size			= new System.Drawing.Size(284, 18);
			this.m_revokeRadio.TabIndex		= 1;
			// 
			// m_promptLabel
			// 
			this.m_promptLabel.Caption		= "Do you need to re-register for MFA or deactivate MFA on this desktop?";
			this.m_promptLabel.ImageSize	= new System.Drawing.Size(0, 0);
			this.m_promptLabel.Location		= new System.Drawing.Point(12, 12);
			this.m_promptLabel.Name			= "L_ShortLabel4";
			this.m_promptLabel.Padding		= new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.m_promptLabel.Size			= new System.Drawing.Size(264, 29);
			this.m_promptLabel.TabIndex		= 15;
			this.m_promptLabel.TabStop		= false;
			// 
			// MfaConfigure
			// 
			this.AcceptButton				= this.m_okButton;
			this.AutoScaleDimensions		= new System.Drawing.SizeF(7F, 15F);
			this.BackColor					= System.Drawing.Color.White;
			this.CancelButton				= this.m_cancelButton;
			this.ClientSize					= new System.Drawing.Size(434, 158);
			this.Controls.Add(this.m_mainPanel);
			this.FormBorderStyle			= System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox				= false;
			this.MaximumSize				= new System.Drawing.Size(450, 450);
			this.MinimizeBox				= false;
			this.MinimumSize				= new System.Drawing.Size(450, 122);
			this.Name						= "MfaConfigure";
			this.RightToLeft				= System.Windows.Forms.RightToLeft.No;
			this.Text						= "Configure MFA";
			this.m_mainPanel.ResumeLayout(false);
			this.m_optionPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		
		#endregion

		/// <summary>
		/// Initializes the Data Object to which your form is bound
		/// </summary>
		/// <param name="dataObject">The DataObject that is to be bound to form fields</param>
		protected override void BindFormData(DOBase dataObject)
		{
			// The as-cast leaves m_contact null for any other data object type, and the check
			// below turns that into a NotFound error.
			this.m_contact = dataObject as DOContactBase;

			DOContactBase contact			= (DOContactBase)this.CurrentDataObject;

			if(this.m_contact == null)
			{
				throw new Exception(Package.Core.ControlsStrings.Application.Errors.Contact.NotFound);
			}

			// Preselects re-register, so pressing OK without changing the selection starts the
			// setup dialog.
			this.m_setupRadio.Value			= true;
		}

		/// <summary>
		/// Occurs when the form takes actions after a close has been initiated, but before it closes.
		/// </summary>
		/// <param name="e">Supplies the event data.</param>
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			// Base handling runs first; the choice is acted on only when the form closes with OK,
			// so Cancel or the close box does nothing.
			base.OnFormClosing(e);
			if(this.DialogResult == DialogResult.OK)
			{
				if(this.m_setupRadio.Value)
				{
					using(var dlg		= new MfaSetupDialog(this.CurrentUserContext, (DOContactBase)this.CurrentDataObject))
					{
						// The setup dialog's result replaces OK, so the caller of ShowDialog sees
						// whether setup itself succeeded.
						this.DialogResult	= dlg.ShowDialog(this);
					}
				}
				else if(this.m_revokeRadio.Value)
				{
					RevokeMfa();
				}
			}
		}

		private void RevokeMfa()
			
		{
			if(this.m_contact == null)
			{
				throw new Exception(Package.Core.ControlsStrings.Application.Errors.Contact.NotFound);
			}

			// Deactivation is refused with a SecurityException when the company requires MFA for
			// this contact.
			if(this.GetBFCompany(this.CurrentUserContext).MfaRequiredForUser(this.m_contact))
			{
				throw new SecurityException(ControlsStrings.Error.Mfa.Required);
			}

			if(this.ShowMessage(Package.Core.ControlsStrings.Label.Question2.Title,
								"Existing Multi-Factor Authentication (MFA) will be immediately terminated on this device once you update your current password and re-verify your identity via MFA?",
								MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
			{
				// Declining turns the close into a Cancel and leaves MFA in place.
				this.DialogResult = DialogResult.Cancel;
				return;
			}

			var facade		= this.GetBFElbelioAPI(this.CurrentUserContext);
			var deviceId	= this.GetBFEnvironment(this.CurrentUserContext).GetDeviceIdForDesktop();
			var contactId	= this.m_contact.ContactId;
			// Codes are always submitted as email OTP; targetId stays empty until an OTP is
			// requested.
			var type		= MfaType.EmailOtp;
			var targetId	= string.Empty;
			var attempts	= 0;
			bool skipMfa	= false;

			var isValid		= false;
			var returnValue = string.Empty;
			while(!isValid)
			{
				var dlg = new MfaDialog(false, deviceId, contactId, targetId, skipMfa);
				var x	= dlg.ShowDialog(this);
				var code = x == DialogResult.OK ? dlg.ReturnValueCode : null;
				dlg.Dispose();
				// Retry asks the server to email an OTP, keeps the returned id as targetId and
				// sets skipMfa for the next dialog; it bypasses the try block, so it uses no
				// attempt.
				if(x == DialogResult.Retry)
				{
					System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
					targetId	= facade.RequestEmailOtp(deviceId);
					skipMfa		= true;
					System.Windows.Forms.Cursor.Current = Cursors.Default;
					continue;
				}
				else if(x != DialogResult.OK)
				{
					throw new SecurityException(ControlsStrings.Error.Mfa.Failed);
				}
				else
				{
					returnValue = code;
				}

				try
				{
					System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
					facade.RevokeMfa(deviceId, returnValue, type);
					System.Windows.Forms.Cursor.Current = Cursors.Default;
					isValid								= true;
					ShowMessage(Package.Core.ControlsStrings.Label.Information.Title, "MFA has been successfully removed.", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				catch(MfaException ex)
				{
					System.Windows.Forms.Cursor.Current = Cursors.Default;
					// A bad device token shows a message, then the loop shows the code dialog
					// again.
					if(ex.Message == Package.Core.ControlsStrings.Error.Mfa.InvalidDeviceToken)
					{
						this.ShowMessage(Package.Core.ControlsStrings.Error.Error.Title, 
										 $"{ex.Message}\r\n\r\nRedirecting to the MFA configure screen. When the screen appears, click RE-REGISTER MFA.",
										 MessageBoxButtons.OK, 
										 MessageBoxIcon.Error);
					}
					else if(ex.Message == Package.Core.ControlsStrings.Error.Mfa.InvalidOtp)
					{
						// For a wrong OTP the user may try again by answering Yes; once attempts
						// reaches 5 the question is skipped and the finally block ends the loop.
						if(attempts < 5 && this.ShowMessage(Package.Core.ControlsStrings.Error.Error.Title, 
															ex.Message, 
															MessageBoxButtons.YesNo, 
															MessageBoxIcon.Error) != DialogResult.Yes)
						{
							throw new SecurityException(ControlsStrings.Error.Mfa.Failed);
						}
					}
					else
					{
						throw new SecurityException(ControlsStrings.Error.Mfa.Failed, ex);
					}
					
				}
				catch(Exception e)
				{
					// Exceptions thrown inside the MfaException handler are not caught here; only
					// other failures from the revoke call are wrapped as MFA failures.
					System.Windows.Forms.Cursor.Current = Cursors.Default;
					throw new SecurityException(ControlsStrings.Error.Mfa.Failed, e);
				}
				finally
				{
					System.Windows.Forms.Cursor.Current = Cursors.Default;
					// Each failed revoke counts one attempt: starting from 0, the sixth failure
					// raises attempts to 6, which is above 5, and ends with a SecurityException.
					if(!isValid && (++attempts > 5))
					{
						throw new SecurityException(ControlsStrings.Error.Mfa.Failed);
					}
				}
				System.Windows.Forms.Cursor.Current = Cursors.Default;
			}
		}
	}
	#endregion // Message Handlers
}
