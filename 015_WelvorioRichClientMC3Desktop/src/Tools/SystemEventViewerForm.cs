/*
 * Shows a searchable list of system events inside an application form and lets the user open one
 * event's full text in a modal message dialog. The constructors for a contact, sale product or
 * signing request all pass that object to the base form. The base form picks the caption through
 * GetFormCaption: sale products and signing requests get the access-log title, and anything else
 * gets the system-event title. BindFormData fills the embedded search control, and each command
 * that control raises goes through viewTools_CommandInvoked to OnCommandInvoked.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.Common;
using Welvorio.Utilities.BusinessUtilities;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;
using GarveRo.Core.DataObjects;
using GarveRo.Core.Common;
using Welvorio.RichClient.MC3Controls.Dialog;
using Welvorio.RichClient.MC3Controls.View.Tools;
using Welvorio.RichClient.MC3Controls.View.Base;

namespace Welvorio.RichClient.MC3Desktop.Tools
{
	/// <summary>
	/// Welvorio.RichClient.MC3Desktop.Tools.SystemEventViewerForm is a LL .Net class.
	/// This class is intented to be used within a LL View container.
	/// </summary>
	public class SystemEventViewerForm : AppFormBase
	{
		#region Constructors
		/// <summary>
		/// Default constructor.
		/// </summary>
		public SystemEventViewerForm()
		{
			// Designer-only path: this runs the layout but not InitializeComponentApp, which the
			// data-bearing constructors add after it.
			InitializeComponent();
		}
		/// <summary>
		/// Primary constructor.
		/// </summary>
		/// <param name="userContext">current user context.</param>
        /// <param name="contact">
        /// An <see cref="Welvorio.Package.Core.DataObjects.DOContactBase"/> instance.
        /// </param>
        public SystemEventViewerForm(
            ApplicationUserContext userContext,
            DOContactBase contact)
            : base(userContext, contact)
		{
			InitializeComponent();
			// The base form has already received the contact, and InitializeComponentApp runs only
			// once the designer controls exist.
			InitializeComponentApp();
		}

        // <method name="SystemEventViewerForm" scope="public">
        // <summary>
        // Main constructor.
        // </summary>
        // <param name="userContext">current user context.</param>
        // <param name="saleProduct">
        // An <see cref="Welvorio.Package.Core.DataObjects.DOSaleProduct"/> instance.
        // </param>
        public SystemEventViewerForm(
            ApplicationUserContext userContext,
            DOSaleProduct saleProduct)
            : base(userContext, saleProduct)
        {
            InitializeComponent();
            InitializeComponentApp();
        }

        // <method name="SystemEventViewerForm" scope="public">
        // <summary>
        // Main constructor.
        // </summary>
        // <param name="userContext">current user context.</param>
        // <param name="signingRequest">
        // An <see cref="Welvorio.Package.Core.DataObjects.DOSigningRequest"/> instance.
        // </param>
        public SystemEventViewerForm(
            ApplicationUserContext userContext,
            DOSigningRequest signingRequest)
            : base(userContext, signingRequest)
        {
            InitializeComponent();
            InitializeComponentApp();
        }
		#endregion	// Constructors
		#region Overrides
        
        /// <summary>
        /// This overrides without calling the base, so the base OnFormClosing logic, including
        /// raising the FormClosing event to subscribers, does not run for this form.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // intentionally do nothing
        }
        
        // <method name="GetFormCaption" scope="protected">
        /// <summary>
        /// Gets the form's caption according to the current data object.
        /// </summary>
        /// <param name="dataObject">
        /// An <see cref="GarveRo.Core.DataObjects.DOBase"/>  instance containing the current
        /// data object.
        /// </param>
        /// <returns>
        /// A <see cref="System.String"/> value.
        /// </returns>
		protected override string GetFormCaption(DOBase dataObject)
		{
            string caption = FormTitles.SystemEventViewer;
            // Example: a DOSaleProduct yields the access-log title, while a DOContactBase or null
            // falls through to the system-event title, since both is checks are false for null.
            if ((dataObject is DOSaleProduct) || (dataObject is DOSigningRequest))
            {
                caption = FormTitles.AccessLog;
            }
            return caption;
		}
        
        protected override void BindFormData(DOBase dataObject)
        {
            // The caller's cursor is saved so the finally block can restore it even when
            // populating the search control throws.
            Cursor cursor = Cursor.Current;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // bind the console
                systemEventTool1.PopulateForm();
            }
            finally
            {
                Cursor.Current = cursor;
            }
        }
        #endregion
		#region Private Methods
		private void viewTools_CommandInvoked(object sender, CommandEventArgs e)
		{
			OnCommandInvoked(sender, e);
		}
		private void OnCommandInvoked(object sender, CommandEventArgs e)
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				// The as-cast yields null for any other data object type, and the command is then
				// ignored; for an event, only ViewContent is handled.
				DOSystemEvent systemEvent = e.DataObject as DOSystemEvent;
				if (systemEvent != null)
				{
					if (e.Command == CommandConst.ViewContent)
					{
						// Name fills the dialog's title.
						DOLookupExternal doLookup = new DOLookupExternal()
						{
							Name = FormTitles.Content,
							Description = MessageConst.OkButton
						};
						CustomMessageDialog dialog = new CustomMessageDialog(CurrentUserContext, doLookup);
						// Builds labelled lines for level (the event Name), user and creation
						// date, each ended by CRLF plus NewLine, then a blank line before the
						// free-text Description.
						string message = MessageConst.Level + systemEvent.Name + MessageConst.CRLF + Environment.NewLine +
										 MessageConst.User + systemEvent.UserCaption + MessageConst.CRLF + Environment.NewLine +
										 MessageConst.DateLabel +
										 systemEvent.CreatedDate.ToString(TimeFormatConst.GenericDateTimeFormat) +
										 MessageConst.CRLF + Environment.NewLine + Environment.NewLine +
										 systemEvent.Description;
						dialog.AddMessage(message);
						dialog.Height = 300;
						dialog.ShowDialog(this);
					}
				}
			}
			finally
			{
				// Resets to the default cursor, not to whatever cursor was active before the
				// command.
				Cursor.Current = Cursors.Default;
			}
		}
        #endregion	// Private Methods
		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
        {
            this.systemEventTool1 = new Welvorio.RichClient.MC3Controls.View.Tools.SystemEventSearch();
            this._panelFooter = new System.Windows.Forms.Panel();
            this._btn_Cancel = new AppButton();
            this._panelFooter.SuspendLayout();
            this.SuspendLayout();

            //
            // systemEventTool1
            //
			this.systemEventTool1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.systemEventTool1.Location = new System.Drawing.Point(3, 3);
            this.systemEventTool1.Name = "systemEventTool1";
            this.systemEventTool1.Size = new System.Drawing.Size(778, 445);
            this.systemEventTool1.TabIndex = 0;
            this.systemEventTool1.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.viewTools_CommandInvoked);
            // 
            // _panelFooter
            // 
            this._panelFooter.Controls.Add(this._btn_Cancel);
            this._panelFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._panelFooter.Location = new System.Drawing.Point(3, 448);
            this._panelFooter.Name = "_panelFooter";
            this._panelFooter.Size = new System.Drawing.Size(778, 31);
            this._panelFooter.TabIndex = 2;
            // 
            // _btn_Cancel
            // 
            this._btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btn_Cancel.Caption = "&Cancel";
            this._btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._btn_Cancel.Location = new System.Drawing.Point(686, 3);
            this._btn_Cancel.Name = "_btn_Cancel";
            this._btn_Cancel.Size = new System.Drawing.Size(80, 24);
            this._btn_Cancel.TabIndex = 1;
            // 
            // SysEvtViewerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._btn_Cancel;
            this.ClientSize = new System.Drawing.Size(784, 482);
            this.Controls.Add(this.systemEventTool1);
            this.Controls.Add(this._panelFooter);
            this.MinimumSize = new System.Drawing.Size(800, 520);
            this.Name = "SysEvtViewerForm";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Text = "System Events Log";
            this._panelFooter.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

		#region Class Members
		private IContainer components;
		/// <summary>
		/// Search control that fills the form; its CommandInvoked event is the only source of the
		/// commands handled here.
		/// </summary>
		private SystemEventSearch systemEventTool1;
        private Panel _panelFooter;
        private AppButton _btn_Cancel;

		#endregion
	}
}
