/*
 * A WinForms view for composing an email: a reply-to choice, To/CC/BCC recipients filled from a
 * contact search, a subject and body, and a row of attachment controls. Bind loads the reply-to
 * addresses through the environment facade and can prefill the subject and body from an email text
 * library entry whose Reference matches CurrentEmailTextLibraryCode. When RelatedEntities holds
 * items, the MailSubject and MailBody getters return field-merged text, while the text boxes keep
 * the raw template. Designer buttons insert merge-field wildcards or stored text snippets at the
 * body caret, and ShowHideEmailDesignerFunctions resizes the edit boxes to match.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.BusinessRules;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.Dialog;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities;
using Welvorio.Utilities.BusinessUtilities.Events;

namespace Welvorio.RichClient.MC3Controls.View.Tools
{
	public class MailMessage : AppViewBase
	{
		/// <summary>
		/// Created on first read of AttachmentList. Assigning AttachmentList does not rebuild
		/// pnlAttachments; only AddAttachment does.
		/// </summary>
		private List<System.Net.Mail.Attachment> attachmentList;
		/// <summary>
		/// Reply-to name that Bind selects, so it must be set before Bind runs. If no available
		/// address has this exact Name, Bind inserts it at the top of the list.
		/// </summary>
		private string mReplyToOverride;
		/// <summary>
		/// Starts true to match the designer layout, where the edit boxes stop before the buttons
		/// at x=767. ShowHideEmailDesignerFunctions compares against it so widths shift only when
		/// the visibility really changes.
		/// </summary>
		private bool designerButtonsShown = true;
		#region Private Controls
		AppGroupBox groupBoxAddresses;
		Panel pnlMainContainer;
		AppGroupBox groupBoxAttachments;
		AppSplitButton spbMailTo;
		AppGroupBox groupBoxCommunication;
		AppTextBox txbMailTo;
		ContextMenuStrip cmnMailTo;
		ToolStripMenuItem mniMailToFavorites;
		ToolStripMenuItem mniMailToRemove;
		AppLabel lblMailReplyTo;
		AppSplitButton spbMailCC;
		AppSplitButton spbMailBCC;
		AppTextBox txbMailCC;
		AppTextBox txbMailBCC;
		TextBox txbMailSubject;
		AppLabel lblMailSubject;
		AppLabel lblMailBody;
		TextBox txbMailBody;
		ContextMenuStrip cmnMailCC;
		ToolStripMenuItem mniMailCCFavorites;
		ToolStripMenuItem mniMailCCRemove;
		ContextMenuStrip cmnMailBCC;
		ToolStripMenuItem mniMailBCCFavorites;
		ToolStripMenuItem mniMailBCCRemove;
		Panel pnlAttachments;
		AppComboBox cbbMailReplyTo;
		AppTextBox txbMailSubjectBody;
		AppButton btnPreview;
		AppButton btnDesignerFields;
		AppButton btnDesignerFunctions;
		#endregion

		/// <summary>
		/// Owns the three context menus created in InitializeComponent and is disposed together
		/// with the control.
		/// </summary>
		private System.ComponentModel.IContainer components;

		public MailMessage()
		{
			this.InitializeComponent();
			// Runs after InitializeComponent because btnPreview is created there.
			this.btnPreview.SetImage(Utilities.Common.Resources.ClientImages.IconBrowse);
		}

		#region Dispose
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion
		#region Component Designer generated code
		#region InitializeComponent
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.groupBoxAddresses = new AppGroupBox();
			this.cbbMailReplyTo = new AppComboBox();
			this.txbMailCC = new AppTextBox();
			this.txbMailBCC = new AppTextBox();
			this.spbMailCC = new AppSplitButton();
			this.cmnMailCC = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mniMailCCFavorites = new System.Windows.Forms.ToolStripMenuItem();
			this.mniMailCCRemove = new System.Windows.Forms.ToolStripMenuItem();
			this.txbMailTo = new AppTextBox();
			this.spbMailBCC = new AppSplitButton();
			this.cmnMailBCC = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mniMailBCCFavorites = new System.Windows.Forms.ToolStripMenuItem();
			this.mniMailBCCRemove = new System.Windows.Forms.ToolStripMenuItem();
			this.lblMailReplyTo = new AppLabel();
			this.spbMailTo = new AppSplitButton();
			this.cmnMailTo = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mniMailToFavorites = new System.Windows.Forms.ToolStripMenuItem();
			this.mniMailToRemove = new System.Windows.Forms.ToolStripMenuItem();
			this.pnlMainContainer = new System.Windows.Forms.Panel();
			this.groupBoxCommunication = new AppGroupBox();
			this.btnPreview = new AppButton();
			this.btnDesignerFields = new AppButton();
			this.btnDesignerFunctions = new AppButton();
			this.txbMailSubjectBody = new AppTextBox();
			this.txbMailBody = new TextBox();
			this.lblMailBody = new AppLabel();
			this.txbMailSubject = new TextBox();
			this.lblMailSubject = new AppLabel();
			this.groupBoxAttachments = new AppGroupBox();
			this.pnlAttachments = new System.Windows.Forms.Panel();
			this.groupBoxAddresses.SuspendLayout();
			this.cmnMailCC.SuspendLayout();
			this.cmnMailBCC.SuspendLayout();
			this.cmnMailTo.SuspendLayout();
			this.pnlMainContainer.SuspendLayout();
			this.groupBoxCommunication.SuspendLayout();
			this.groupBoxAttachments.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxAddresses
			// 
			this.groupBoxAddresses.Controls.Add(this.cbbMailReplyTo);
			this.groupBoxAddresses.Controls.Add(this.txbMailBCC);
			this.groupBoxAddresses.Controls.Add(this.txbMailCC);
			this.groupBoxAddresses.Controls.Add(this.spbMailBCC);
			this.groupBoxAddresses.Controls.Add(this.txbMailTo);
			this.groupBoxAddresses.Controls.Add(this.spbMailCC);
			this.groupBoxAddresses.Controls.Add(this.lblMailReplyTo);
			this.groupBoxAddresses.Controls.Add(this.spbMailTo);
			this.groupBoxAddresses.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBoxAddresses.Location = new System.Drawing.Point(0, 0);
			this.groupBoxAddresses.Name = Message.GroupBoxAddresses;
			this.groupBoxAddresses.Size = new System.Drawing.Size(850, 139);
			this.groupBoxAddresses.TabIndex = 0;
			this.groupBoxAddresses.TabStop = false;
			this.groupBoxAddresses.Text = Message.GroupBoxAddresses;
			// 
			// cbbMailReplyTo
			// 
			this.cbbMailReplyTo.Caption = String.Empty;
			this.cbbMailReplyTo.CaptionWidth = 0;
			this.cbbMailReplyTo.DropDownWidth = 228;
			this.cbbMailReplyTo.Location = new System.Drawing.Point(106, 28);
			this.cbbMailReplyTo.Name = Message.MailReplyTo;
			this.cbbMailReplyTo.Size = new System.Drawing.Size(228, 22);
			this.cbbMailReplyTo.TabIndex = 8;
			// 
			// txbMailCC
			// 
			this.txbMailCC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.txbMailCC.Caption = String.Empty;
			this.txbMailCC.CaptionWidth = 0;
			this.txbMailCC.Location = new System.Drawing.Point(106, 84);
			this.txbMailCC.Name = Message.MailCC;
			this.txbMailCC.Size = new System.Drawing.Size(655, 22);
			this.txbMailCC.TabIndex = 5;
			this.txbMailCC.TextBoxHeight = 20;
			// 
			// txbMailBCC
			// 
			this.txbMailBCC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.txbMailBCC.Caption = String.Empty;
			this.txbMailBCC.CaptionWidth = 0;
			this.txbMailBCC.Location = new System.Drawing.Point(106, 111);
			this.txbMailBCC.Name = Message.MailBCC;
			this.txbMailBCC.Size = new System.Drawing.Size(655, 22);
			this.txbMailBCC.TabIndex = 7;
			this.txbMailBCC.TextBoxHeight = 20;
			// 
			// spbMailCC
			// 
			this.spbMailCC.ClickedImage = global::Welvorio.Utilities.Common.Resources.ClientImages.IconDropDown;
			this.spbMailCC.ContextMenuStrip = this.cmnMailCC;
			this.spbMailCC.DisabledImage = global::Welvorio.Utilities.Common.Resources.ClientImages.IconDropDownDisabled;
			this.spbMailCC.FocusedImage = global::Welvorio.Utilities.Common.Resources.ClientImages.IconDropDownFocused;
			this.spbMailCC.HoverImage = global::Welvorio.Utilities.Common.Resources.ClientImages.IconDropDownHover;
			this.spbMailCC.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.spbMailCC.ImageKey = global::Welvorio.Utilities.Common.Resources.Client.IconEmpty;
			this.spbMailCC.Location = new System.Drawing.Point(20, 84);
			this.spbMailCC.Name = Message.spbMailCC;
			this.spbMailCC.NormalImage = global::Welvorio.Utilities.Common.Resources.Client.IconEmpty;
			this.spbMailCC.Size = new System.Drawing.Size(80, 22);
			this.spbMailCC.TabIndex = 4;
			this.spbMailCC.Text = Message.spbMailCC;
			this.spbMailCC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.spbMailCC.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.spbMailCC.UseVisualStyleBackColor = true;
			this.spbMailCC.ButtonClick += new System.EventHandler(this.spbMailCC_Click);
			// 
			// cmnMailCC
			// 
			this.cmnMailCC.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniMailCCFavorites,
            this.mniMailCCRemove});
			this.cmnMailCC.Name = GlobalMessage.ContextMenu;
			this.cmnMailCC.Size = new System.Drawing.Size(160, 48);
			// 
			// mniMailCCFavorites
			// 
			this.mniMailCCFavorites.Name = GlobalMessage.mniAddress;
			this.mniMailCCFavorites.Size = new System.Drawing.Size(159, 22);
			this.mniMailCCFavorites.Text = GlobalMessage.mniAddress;
			this.mniMailCCFavorites.Click += new System.EventHandler(this.mniMailCCFavorites_Click);
			// 
			// mniMailCCRemove
			// 
			this.mniMailCCRemove.Name = GlobalMessage.mniRemove;
			this.mniMailCCRemove.Size = new System.Drawing.Size(159, 22);
			this.mniMailCCRemove.Text = GlobalMessage.mniRemove;
			this.mniMailCCRemove.Click += new System.EventHandler(this.mniMailCCRemove_Click);
			// 
			// txbMailTo
			// 
			this.txbMailTo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.txbMailTo.Caption = String.Empty;
			this.txbMailTo.CaptionWidth = 0;
			this.txbMailTo.Location = new System.Drawing.Point(106, 56);
			this.txbMailTo.Name = Message.MailTo;
			this.txbMailTo.Size = new System.Drawing.Size(655, 22);
			this.txbMailTo.TabIndex = 3;
			this.txbMailTo.TextBoxHeight = 20;
			// 
			// spbMailBCC
			// 
			this.spbMailBCC.ClickedImage = global::Welvorio.Utilities.Common.Resources.ClientImages.IconDropDown;
			this.spbMailBCC.ContextMenuStrip = this.cmnMailBCC;
			this.spbMailBCC.DisabledImage = global::Welvorio.Utilities.Common.Resources.ClientImages.IconDropDownDisabled;
			this.spbMailBCC.FocusedImage = global::Welvorio.Utilities.Common.Resources.ClientImages.IconDropDownFocused;
			this.spbMailBCC.HoverImage = global::Welvorio.Utilities.Common.Resources.ClientImages.IconDropDownHover;
			this.spbMailBCC.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.spbMailBCC.ImageKey = global::Welvorio.Utilities.Common.Resources.Client.IconEmpty;
			this.spbMailBCC.Location = new System.Drawing.Point(20, 111);
			this.spbMailBCC.Name = Message.spbMailBCC;
			this.spbMailBCC.NormalImage = global::Welvorio.Utilities.Common.Resources.Client.IconEmpty;
			this.spbMailBCC.Size = new System.Drawing.Size(80, 22);
			this.spbMailBCC.TabIndex = 6;
			this.spbMailBCC.Text = Message.spbMailBCC;
			this.spbMailBCC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.spbMailBCC.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.spbMailBCC.UseVisualStyleBackColor = true;
			this.spbMailBCC.ButtonClick += new System.EventHandler(this.spbMailBCC_Click);
			// 
			// cmnMailBCC
			// 
			this.cmnMailBCC.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniMailBCCFavorites,
            this.mniMailBCCRemove});
			this.cmnMailBCC.Name = GlobalMessage.ContextMenu;
			this.cmnMailBCC.Size = new System.Drawing.Size(160, 48);
			// 
			// mniMailBCCFavorites
			// 
			this.mniMailBCCFavorites.Name = GlobalMessage.mniAddress;
			this.mniMailBCCFavorites.Size = new System.Drawing.Size(159, 22);
			this.mniMailBCCFavorites.Text = GlobalMessage.mniAddress;
			this.mniMailBCCFavorites.Click += new System.EventHandler(this.mniMailBCCFavorites_Click);
			// 
			// mniMailBCCRemove
			// 
			this.mniMailBCCRemove.Name = GlobalMessage.mniRemove;
			this.mniMailBCCRemove.Size = new System.Drawing.Size(159, 22);
			this.mniMailBCCRemove.Text = GlobalMessage.mniRemove;
			this.mniMailBCCRemove.Click += new System.EventHandler(this.mniMailBCCRemove_Click);
			// 
			// lblMailReplyTo
			// 
			this.lblMailReplyTo.Caption = Message.lblMailReplyTo;
			this.lblMailReplyTo.ImageSize = new System.Drawing.Size(0, 0);
			this.lblMailReplyTo.Location = new System.Drawing.Point(20, 28);
			this.lblMailReplyTo.Name = GlobalMessage.Label;
			this.lblMailReplyTo.Size = new System.Drawing.Size(80, 22);
			this.lblMailReplyTo.TabIndex = 0;
			this.lblMailReplyTo.TabStop = false;
			// 
			// spbMailTo
			// 
			this.spbMailTo.ClickedImage = global::Welvorio.Utilities.Common.Resources.ClientImages.IconDropDown;
			this.spbMailTo.ContextMenuStrip = this.cmnMailTo;
			this.spbMailTo.DisabledImage = global::Welvorio.Utilities.Common.Resources.ClientImages.IconDropDownDisabled;
			this.spbMailTo.FocusedImage = global::Welvorio.Utilities.Common.Resources.ClientImages.IconDropDownFocused;
			this.spbMailTo.HoverImage = global::Welvorio.Utilities.Common.Resources.ClientImages.IconDropDownHover;
			this.spbMailTo.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.spbMailTo.ImageKey = global::Welvorio.Utilities.Common.Resources.Client.IconEmpty;
			this.spbMailTo.Location = new System.Drawing.Point(20, 56);
			this.spbMailTo.Name = Message.spbMailTo;
			this.spbMailTo.NormalImage = global::Welvorio.Utilities.Common.Resources.Client.IconEmpty;
			this.spbMailTo.Size = new System.Drawing.Size(80, 22);
			this.spbMailTo.TabIndex = 2;
			this.spbMailTo.Text = Message.spbMailTo;
			this.spbMailTo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.spbMailTo.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.spbMailTo.UseVisualStyleBackColor = true;
			this.spbMailTo.ButtonClick += new System.EventHandler(this.spbMailTo_Click);
			// 
			// cmnMailTo
			// 
			this.cmnMailTo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniMailToFavorites,
            this.mniMailToRemove});
			this.cmnMailTo.Name = GlobalMessage.ContextMenu;
			this.cmnMailTo.Size = new System.Drawing.Size(160, 48);
			// 
			// mniMailToFavorites
			// 
			this.mniMailToFavorites.Name = GlobalMessage.mniAddress;
			this.mniMailToFavorites.Size = new System.Drawing.Size(159, 22);
			this.mniMailToFavorites.Text = GlobalMessage.mniAddress;
			this.mniMailToFavorites.Click += new System.EventHandler(this.mniMailToFavorites_Click);
			// 
			// mniMailToRemove
			// 
			this.mniMailToRemove.Name = GlobalMessage.mniRemove;
			this.mniMailToRemove.Size = new System.Drawing.Size(159, 22);
			this.mniMailToRemove.Text = GlobalMessage.mniRemove;
			this.mniMailToRemove.Click += new System.EventHandler(this.mniMailToRemove_Click);
			// 
			// pnlMainContainer
			// 
			this.pnlMainContainer.Controls.Add(this.groupBoxCommunication);
			this.pnlMainContainer.Controls.Add(this.groupBoxAddresses);
			this.pnlMainContainer.Controls.Add(this.groupBoxAttachments);
			this.pnlMainContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlMainContainer.Location = new System.Drawing.Point(0, 0);
			this.pnlMainContainer.Name = GlobalMessage.MainPanel;
			this.pnlMainContainer.Size = new System.Drawing.Size(850, 431);
			this.pnlMainContainer.TabIndex = 0;
			// 
			// groupBoxCommunication
			// 
			this.groupBoxCommunication.Controls.Add(this.btnDesignerFields);
			this.groupBoxCommunication.Controls.Add(this.btnDesignerFunctions);
			this.groupBoxCommunication.Controls.Add(this.btnPreview);
			this.groupBoxCommunication.Controls.Add(this.txbMailSubjectBody);
			this.groupBoxCommunication.Controls.Add(this.txbMailBody);
			this.groupBoxCommunication.Controls.Add(this.lblMailBody);
			this.groupBoxCommunication.Controls.Add(this.txbMailSubject);
			this.groupBoxCommunication.Controls.Add(this.lblMailSubject);
			this.groupBoxCommunication.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxCommunication.Location = new System.Drawing.Point(0, 139);
			this.groupBoxCommunication.Name = Message.Communication;
			this.groupBoxCommunication.Size = new System.Drawing.Size(850, 208);
			this.groupBoxCommunication.TabIndex = 1;
			this.groupBoxCommunication.TabStop = false;
			this.groupBoxCommunication.Text = Message.Communication;
			// 
			// btnDesignerFields
			// 
			this.btnDesignerFields.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnDesignerFields.Caption = Utilities.MC3.Message.btnBrowse;
			this.btnDesignerFields.Location = new System.Drawing.Point(767, 90);
			this.btnDesignerFields.Name = GlobalMessage.mniBrowse;
			this.btnDesignerFields.Size = new System.Drawing.Size(72, 36);
			this.btnDesignerFields.TabIndex = 14;
			this.btnDesignerFields.Click += new System.EventHandler(this.btnDesignerFields_Click);
			// 
			// btnDesignerFunctions
			// 
			this.btnDesignerFunctions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnDesignerFunctions.Caption = Message.btnDesignerFields;
			this.btnDesignerFunctions.Location = new System.Drawing.Point(767, 132);
			this.btnDesignerFunctions.Name = GlobalMessage.mniFields;
			this.btnDesignerFunctions.Size = new System.Drawing.Size(72, 42);
			this.btnDesignerFunctions.TabIndex = 15;
			this.btnDesignerFunctions.Click += new System.EventHandler(this.btnDesignerFunctions_Click);
			// 
			// btnPreview
			// 
			this.btnPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnPreview.Location = new System.Drawing.Point(815, 180);
			this.btnPreview.Name = GlobalMessage.mniFunctions;
			this.btnPreview.Size = new System.Drawing.Size(22, 22);
			this.btnPreview.TabIndex = 10;
			this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
			// 
			// txbMailSubjectBody
			// 
			this.txbMailSubjectBody.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.txbMailSubjectBody.Caption = String.Empty;
			this.txbMailSubjectBody.CaptionWidth = 0;
			this.txbMailSubjectBody.Location = new System.Drawing.Point(718, 180);
			this.txbMailSubjectBody.Name = "txbMailSubjectBody";
			this.txbMailSubjectBody.Size = new System.Drawing.Size(18, 22);
			this.txbMailSubjectBody.TabIndex = 9;
			this.txbMailSubjectBody.TextBoxHeight = 20;
			this.txbMailSubjectBody.Visible = false;
			// 
			// txbMailBody
			// 
			this.txbMailBody.AcceptsReturn = true;
			this.txbMailBody.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.txbMailBody.Location = new System.Drawing.Point(106, 56);
			this.txbMailBody.MaxLength = 0;
			this.txbMailBody.Multiline = true;
			this.txbMailBody.Name = Message.MailBody;
			this.txbMailBody.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txbMailBody.Size = new System.Drawing.Size(655, 147);
			this.txbMailBody.TabIndex = 3;
			this.txbMailBody.TextChanged += new System.EventHandler(this.txbMailBody_TextChanged);
			// 
			// txbMailSubject
			// 
			this.txbMailSubject.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.txbMailSubject.Location = new System.Drawing.Point(106, 28);
			this.txbMailSubject.Name = Message.MailSubject;
			this.txbMailSubject.Size = new System.Drawing.Size(655, 20);
			this.txbMailSubject.TabIndex = 1;
			this.txbMailSubject.TextChanged += new System.EventHandler(this.txbMailSubject_TextChanged);
			// 
			// lblMailBody
			// 
			this.lblMailBody.Caption = Message.lblMailBody;
			this.lblMailBody.ImageSize = new System.Drawing.Size(0, 0);
			this.lblMailBody.Location = new System.Drawing.Point(20, 56);
			this.lblMailBody.Name = GlobalMessage.Lbl;
			this.lblMailBody.Size = new System.Drawing.Size(80, 22);
			this.lblMailBody.TabIndex = 2;
			this.lblMailBody.TabStop = false;
			// 
			// lblMailSubject
			// 
			this.lblMailSubject.Caption = Message.lblMailSubject;
			this.lblMailSubject.ImageSize = new System.Drawing.Size(0, 0);
			this.lblMailSubject.Location = new System.Drawing.Point(20, 28);
			this.lblMailSubject.Name = GlobalMessage.Lb2;
			this.lblMailSubject.Size = new System.Drawing.Size(80, 22);
			this.lblMailSubject.TabIndex = 0;
			this.lblMailSubject.TabStop = false;
			// 
			// groupBoxAttachments
			// 
			this.groupBoxAttachments.Controls.Add(this.pnlAttachments);
			this.groupBoxAttachments.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.groupBoxAttachments.Location = new System.Drawing.Point(0, 347);
			this.groupBoxAttachments.Name = Message.Files;
			this.groupBoxAttachments.Size = new System.Drawing.Size(850, 84);
			this.groupBoxAttachments.TabIndex = 2;
			this.groupBoxAttachments.TabStop = false;
			this.groupBoxAttachments.Text = Message.Files;
			// 
			// pnlAttachments
			// 
			this.pnlAttachments.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlAttachments.Location = new System.Drawing.Point(3, 16);
			this.pnlAttachments.Name = GlobalMessage.Pnl;
			this.pnlAttachments.Size = new System.Drawing.Size(844, 65);
			this.pnlAttachments.TabIndex = 0;
			// 
			// MailMessage
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.pnlMainContainer);
			this.Name = Message.MailMessage;
			this.Size = new System.Drawing.Size(850, 431);
			this.groupBoxAddresses.ResumeLayout(false);
			this.cmnMailCC.ResumeLayout(false);
			this.cmnMailBCC.ResumeLayout(false);
			this.cmnMailTo.ResumeLayout(false);
			this.pnlMainContainer.ResumeLayout(false);
			this.groupBoxCommunication.ResumeLayout(false);
			this.groupBoxCommunication.PerformLayout();
			this.groupBoxAttachments.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion

		#region Binding
		public override void Bind(DOBase doBase)
		{
			BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);
			DOConfigGeneral doConfigGeneral = bfEnvironment.SelectConfigGeneral();
			DOBaseCollection doEmails = bfEnvironment.GetAvailableReplyToAddresses(doConfigGeneral);
			// The default reply-to is the first available address; the override handling below may
			// replace it.
			Guid guidReplyTo = doEmails.First.Id;
			if (!String.IsNullOrWhiteSpace(MailReplyToOverride))
			{
				// Matches on exact, case-sensitive string equality of Name.
				DOBaseCollection doReplyTo = doEmails.GetItems<DOLookupExternal>(delegate(DOLookupExternal doEmail) { return doEmail.Name == MailReplyToOverride; });
				if (doReplyTo.Count == 0)
				{
					// Example: if the override is not among the available names, it is inserted at
					// index 0 with a new Guid, so the following First lookup selects it.
					doEmails.Insert(0, new DOLookupExternal()
					{
						Name = MailReplyToOverride,
						Description = String.Empty,
						Id = Guid.NewGuid()
					});
					guidReplyTo = doEmails.First.Id;
				}
				else
				{
					guidReplyTo = doReplyTo.First.Id;
				}
			}

			// Items are set before SelectedGuid so the guid to select is already present in the
			// combo.
			cbbMailReplyTo.SetItems(doEmails);
			cbbMailReplyTo.SelectedGuid = guidReplyTo;

			//When an email text code is given, populate the related properties.
			if (!String.IsNullOrWhiteSpace(CurrentEmailTextLibraryCode))
			{
				// Filters EmailData report specs by Reference. Because of the as-cast, the null
				// check below also covers a First that is not a DOReportSpec.
				DOReportSpec currentEmailTextLibrary = bfEnvironment.SelectReportSpecs(ReportSpecType.EmailData, Guid.Empty, false).GetItems<DOReportSpec>(delegate(DOReportSpec library) { return library.Reference == CurrentEmailTextLibraryCode; }).First as DOReportSpec;

				if (currentEmailTextLibrary != null)
				{
					// Subject comes from Subject and body from Comment, still unmerged; merging
					// happens when MailSubject or MailBody is read.
					txbMailSubject.Text = currentEmailTextLibrary.Subject;
					txbMailBody.Text = currentEmailTextLibrary.Comment;
				}
			}
		}

		public override void Fill(DOBase doBase)
		{
			// Nothing is written back into doBase; the composed message is exposed through the
			// properties below.
			return;
		}
		#endregion

		#region Properties
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public List<System.Net.Mail.Attachment> AttachmentList
		{
			get
			{
				// A null assigned through the setter is replaced by a new empty list on the next
				// read, so callers never receive null.
				if (this.attachmentList == null)
				{
					this.attachmentList = new List<System.Net.Mail.Attachment>();
				}
				return this.attachmentList;
			}
			set { this.attachmentList = value; }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public string MailReplyTo
		{
			// Returns the Name of the selected item, which is also the value that Bind matched the
			// override against.
			get { return cbbMailReplyTo.SelectedValue.Name; }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public string MailReplyToOverride
		{
			get { return mReplyToOverride; }
			set { mReplyToOverride = value; }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public string MailTo
		{
			get { return txbMailTo.Value; }
			set
			{
				txbMailTo.Value = value;
				// Clears IsChanged so a programmatic assignment is not flagged as a user edit; the
				// same pattern applies to CC and BCC.
				txbMailTo.IsChanged = false;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public string MailCC
		{
			get { return txbMailCC.Value; }
			set
			{
				txbMailCC.Value = value;
				txbMailCC.IsChanged = false;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public string MailBCC
		{
			get { return txbMailBCC.Value; }
			set
			{
				txbMailBCC.Value = value;
				txbMailBCC.IsChanged = false;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public string MailSubject
		{
			get
			{
				// Merges only when at least one related entity exists; otherwise the raw text,
				// placeholders included, is returned. MailBody follows the same rule.
				if (RelatedEntities != null && RelatedEntities.Count > 0)
				{
					return GetBFWorkflow(CurrentUserContext).PerformFieldMerge(txbMailSubject.Text, RelatedEntities, TextFormat.None);
				}

				return txbMailSubject.Text;
			}
			set { txbMailSubject.Text = value; }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public string MailBody
		{
			get
			{
				if (RelatedEntities != null && RelatedEntities.Count > 0)
				{
					return GetBFWorkflow(CurrentUserContext).PerformFieldMerge(txbMailBody.Text, RelatedEntities, TextFormat.None);
				}

				return txbMailBody.Text;
			}
			set { txbMailBody.Text = value; }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public bool ShowAddresses
		{
			get { return groupBoxAddresses.Visible; }
			set { groupBoxAddresses.Visible = value; }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public bool ShowAttachments
		{
			get { return groupBoxAttachments.Visible; }
			set { groupBoxAttachments.Visible = value; }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public bool ShowPreview
		{
			get { return btnPreview.Visible; }
			set { btnPreview.Visible = value; }
		}

		/// <summary>
		/// Merge source for MailSubject, MailBody and the preview.
		/// </summary>
		DOBaseCollection doRelatedEntities;
		public DOBaseCollection RelatedEntities
		{
			get { return doRelatedEntities; }
			set { doRelatedEntities = value; }
		}

		/// <summary>
		/// Backing field for CurrentEmailTextLibraryCode, read only by Bind.
		/// </summary>
		string currentEmailTextLibrary;
		public string CurrentEmailTextLibraryCode
		{
			get { return currentEmailTextLibrary; }
			set { currentEmailTextLibrary = value; }
		}
		#endregion

		#region ContextMenu Favorites
		#region C-C (Copy)
		/// <summary>
		/// The menu's address item and the split button's main click both append recipients through
		/// GetSelectedRecipient.
		/// </summary>
		private void mniMailCCFavorites_Click(object sender, EventArgs e)
		{
			GetSelectedRecipient(txbMailCC);
		}
		#endregion
		#region B-C (Copy)
		private void mniMailBCCFavorites_Click(object sender, EventArgs e)
		{
			GetSelectedRecipient(txbMailBCC);
		}
		#endregion
		#region T-C (Copy)
		private void mniMailToFavorites_Click(object sender, EventArgs e)
		{
			GetSelectedRecipient(txbMailTo);
		}
		#endregion
		#region C-C (Copy)
		private void mniMailCCRemove_Click(object sender, EventArgs e)
		{
			// Clears the whole field, not a single recipient.
			txbMailCC.Value = string.Empty;
		}
		#endregion
		#region B-C (Copy)
		private void mniMailBCCRemove_Click(object sender, EventArgs e)
		{
			txbMailBCC.Value = string.Empty;
		}
		#endregion
		#region T-C (Copy)
		private void mniMailToRemove_Click(object sender, EventArgs e)
		{
			txbMailTo.Value = string.Empty;
		}
		#endregion
		#endregion
		#region TextChanced events
		private void txbMailSubject_TextChanged(object sender, EventArgs e)
		{
			// Keeps the hidden txbMailSubjectBody equal to subject plus body and marks it changed.
			// The edited box is skipped when its text becomes blank, so clearing the subject
			// leaves the previous combined value in place.
			if (!String.IsNullOrWhiteSpace(txbMailSubject.Text))
			{
				txbMailSubjectBody.IsChanged = true;
				txbMailSubjectBody.Value = txbMailSubject.Text + txbMailBody.Text;
			}
		}

		private void txbMailBody_TextChanged(object sender, EventArgs e)
		{
			if (!String.IsNullOrWhiteSpace(txbMailBody.Text))
			{
				txbMailSubjectBody.IsChanged = true;
				txbMailSubjectBody.Value = txbMailSubject.Text + txbMailBody.Text;
			}
		}
		#endregion
		#region Mini Event-I 
		/// <summary>
		/// The main part of the split button opens the contact search; the dropdown part shows
		/// cmnMailTo.
		/// </summary>
		private void spbMailTo_Click(object sender, EventArgs e)
		{
			GetSelectedRecipient(txbMailTo);
		}

		private void spbMailBCC_Click(object sender, EventArgs e)
		{
			GetSelectedRecipient(txbMailBCC);
		}

		private void spbMailCC_Click(object sender, EventArgs e)
		{
			GetSelectedRecipient(txbMailCC);
		}

		private void btnPreview_Click(object sender, EventArgs e)
		{
			BFWorkflow bfWorkflow = GetBFWorkflow(CurrentUserContext);
			string body = txbMailBody.Text;

			// Unlike MailSubject and MailBody, this merges whenever RelatedEntities is non-null,
			// even when it is empty.
			if (RelatedEntities != null)
			{
				body = bfWorkflow.PerformFieldMerge(body, RelatedEntities, TextFormat.None);
			}

			// A body without "<body" is treated as plain text, and its newlines become <br /> so
			// line breaks render in the browser dialog.
			if (!body.Contains("<body"))
			{
				body = body.Replace(System.Environment.NewLine, "<br />");
			}

			new WebBrowserDialog(CurrentUserContext, Message.WindowTitleEmail, body)
				.ShowDialog(this);
		}

		#endregion
		#region Dialog
		private void GetSelectedRecipient(AppTextBox textBox)
		{
			// The using statement covers the single if statement that follows, so the dialog is
			// disposed after all selected contacts are processed.
			using (ContactSearchDialog dlgContactSearch = new ContactSearchDialog(CurrentUserContext))

			if (dlgContactSearch.ShowDialog(this) == DialogResult.OK && dlgContactSearch.SelectedCustomerIds != null && dlgContactSearch.SelectedCustomerIds.Length > 0)
			{
				BFCompany company = GetBFCompany(CurrentUserContext);

				string emailFound = null;
				// Each selected id is loaded as a contact or a company, and its PrimaryEmail is
				// used. Ids that resolve to neither, or that have an empty email, add nothing.
				foreach (Guid contactId in dlgContactSearch.SelectedCustomerIds)
				{
					emailFound = null;
					DOContactBase contactBase = company.SelectContactBase(contactId, true);

					DOContact contact = contactBase as DOContact;
					DOCompany doCompany = contactBase as DOCompany;

					if (contact != null)
					{
						emailFound = contact.PrimaryEmail;
					}
					else if (doCompany != null)
					{
						emailFound = doCompany.PrimaryEmail;
					}

					if (!String.IsNullOrEmpty(emailFound))
					{
						// A separator is added only when the box already holds non-whitespace
						// text. Example: with "a" present and contacts b and c picked, the result
						// is a, separator, b, separator, c.
						if (textBox.Value.Trim().Length > 0)
						{
							textBox.Value += string.Format(GlobalMessage.SeparatedByEndOfLine, RecipientsMessage.SEMICOLON);
						}
						textBox.Value += emailFound.Trim();
					}
				}
			}
		}
		#endregion

		private void UpdateAttachmentList()
		{
			// The controls are copied before Clear, because Clear only detaches them; each old
			// control is then disposed explicitly.
			Control[] oldControls = pnlAttachments.Controls.Cast<Control>().ToArray();
			pnlAttachments.Controls.Clear();
			foreach (Control oldControl in oldControls)
			{
				oldControl.Dispose();
			}
			foreach (System.Net.Mail.Attachment attachment in this.AttachmentList)
			{
				EmailAttachment ea = new EmailAttachment(this.CurrentUserContext, attachment);
				// WinForms docks from the back of the z-order, so calling BringToFront on each new
				// control lays attachments out left to right in list order.
				ea.Dock = DockStyle.Left;
				pnlAttachments.Controls.Add(ea);
				ea.BringToFront();
			}
		}

		public void AddAttachment(System.Net.Mail.Attachment attachment)
		{
			// The whole attachment panel is rebuilt on every add.
			this.AttachmentList.Add(attachment);
			this.UpdateAttachmentList();
		}

		public void InsertText(string fieldReference)
		{
			// Inserts only into whichever of the subject or body is focused; with neither focused,
			// nothing happens.
			if (txbMailSubject.Focused)
			{
				InsertText(txbMailSubject, fieldReference);
			}
			else if (txbMailBody.Focused)
			{
				InsertText(txbMailBody, fieldReference);
			}

			return;
		}

		private void InsertText(TextBox currentControl, string fieldReference)
		{
			// Any selected text is kept, not replaced. Example: for "Dear ," with the caret at 5,
			// inserting "XY" gives "Dear XY," and places the caret at 7.
			int selectionStart = currentControl.SelectionStart;
			currentControl.Text = currentControl.Text.Insert(currentControl.SelectionStart, fieldReference);
			currentControl.SelectionStart = selectionStart + fieldReference.Length;
			currentControl.SelectionLength = 0;
		}

		#region Designer
		private void btnDesignerFields_Click(object sender, EventArgs e)
		{
			// Text and selection are captured before the dialog opens, because the dialog takes
			// focus.
			string txt = txbMailBody.Text;
			int selectionStart = txbMailBody.SelectionStart;
			int selectionLength = txbMailBody.SelectionLength;

			DOBaseCollection doLookupItems = GetBFEnvironment(CurrentUserContext).SelectLookupInternalCollection(LookupInternalCollection.DesignerFieldReference, Guid.Empty, false);
			
			GeneralSearchDialog dlgSearch = new GeneralSearchDialog(CurrentUserContext, null, Message.MergeFieldSearchString, doLookupItems);
			dlgSearch.ShowSelectAll = false;
			if (dlgSearch.ShowDialog(this) == DialogResult.OK && dlgSearch.SelectedObjects.Count > 0)
			{
				// The selection is replaced by the chosen fields in order. Example: with start 3
				// and length 2, two fields of length 4 and 5 remove 2 characters, insert at 3 and
				// then at 7, and leave the caret at 12.
				txt = txt.Remove(selectionStart, selectionLength);
				foreach (DOBase doLookup in dlgSearch.SelectedObjects)
				{
					string fieldReference = ((DOLookupInternal)doLookup).GetInsertFieldWildcard();
					txt = txt.Insert(selectionStart, fieldReference);
					selectionStart += fieldReference.Length;
				}

				 // The box is rewritten, refocused and given a collapsed caret only when the text
				 // actually changed.
				 if (txbMailBody.Text != txt)
				 {
					txbMailBody.Text = txt;
					txbMailBody.Focus();
					txbMailBody.SelectionStart = selectionStart;
					txbMailBody.SelectionLength = 0;
				 }
			}
			// The dialog is not in a using block, so it is disposed here explicitly.
			dlgSearch.Dispose();
		}

		private void btnDesignerFunctions_Click(object sender, EventArgs e)
		{
			// Does nothing while the view is binding.
			if (!IsBinding)
			{
				string txt = txbMailBody.Text;
				int selectionStart = txbMailBody.SelectionStart;
				int selectionLength = txbMailBody.SelectionLength;

				EmailTextSearchDialog dlgSearch = new EmailTextSearchDialog(CurrentUserContext, null);
				// InvokeCommand, which is empty, is attached only while the dialog is open and
				// detached at the end.
				dlgSearch.CommandInvoked += new CommandInvokedEventHandler(InvokeCommand);

				if (dlgSearch.ShowDialog(this) == DialogResult.OK)
				{
					txt = txt.Remove(selectionStart, selectionLength);
					foreach (DOReportSpec doScript in dlgSearch.SelectedObjects)
					{
						// Inserts each selected spec's Comment at the caret, using the same
						// stepping as btnDesignerFields_Click.
						txt = txt.Insert(selectionStart, doScript.Comment);
						selectionStart += doScript.Comment.Length;
					}

					if (txbMailBody.Text != txt)
					{
						txbMailBody.Text = txt;
						txbMailBody.Focus();
						txbMailBody.SelectionStart = selectionStart;
						txbMailBody.SelectionLength = 0;
					}
				}
				else
				{
					// When the dialog is cancelled, focus returns to the body with the caret at
					// the original selection start.
					txbMailBody.Focus();
					txbMailBody.SelectionStart = selectionStart;
					txbMailBody.SelectionLength = 0;
				}
				dlgSearch.CommandInvoked -= new CommandInvokedEventHandler(InvokeCommand);
				dlgSearch.Dispose();
			}
		}

		protected void InvokeCommand(object sender, CommandEventArgs e)
		{
		}

		public void ShowHideEmailDesignerFunctions(bool isVisible)
		{
			btnDesignerFields.Visible = isVisible;
			btnDesignerFunctions.Visible = isVisible;

			if (designerButtonsShown != isVisible)
			{
				// Example: the buttons are 72 wide, so hiding them widens the body and subject
				// from 655 to 727, and showing them narrows both back.
				int widthChange = isVisible ? -btnDesignerFields.Width : btnDesignerFields.Width;
				txbMailBody.Size = new Size(txbMailBody.Width + widthChange, txbMailBody.Height); 
				txbMailSubject.Size = new Size(txbMailSubject.Width + widthChange, txbMailSubject.Height);
				designerButtonsShown = isVisible;
			}
		}
		#endregion
	}
}
