/*
 * Shows one notification in a dialog: its name and a start-time line at the top, its content in an
 * embedded WebView2, and the workflow's actions along the bottom. The content is either loaded
 * from a URL or rendered from an HTML string. BindFormData fills the labels and initializes the
 * web view before giving it content. It then places up to two actions as buttons left of the Help
 * button and moves the rest into the More Actions menu. Each action button or menu item carries
 * its action in Tag and raises a command through OnCommandInvoked, while the exclude controls, the
 * Cancel button and an exclude-type link inside the content close the form with different
 * DialogResults.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Resources;
using System.Threading.Tasks;
using System.Windows.Forms;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.Common;
using Welvorio.Utilities.Common.Resources;
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;
using Resources = Welvorio.Utilities.Common.Resources.ClientImages;
using static Welvorio.RichClient.MC3Controls.Language.Language;
using Welvorio.RichClient.MC3Controls.Language;
using static Welvorio.RichClient.MC3Controls.Language.Language.NotificationForm;

namespace Welvorio.RichClient.MC3Controls.View.Notification
{
    /// <summary>
    /// The screen to display Notification confirmation box.
    /// </summary>
    public class NotificationForm : AppFormBase
    {
        /// <summary>
        /// Owns the two context menus, which are created with it as their container, so Dispose
        /// releases them through it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        
        /// <summary>
        /// Docked to the bottom; holds the Help, Exclude and Cancel buttons on the right and, at
        /// runtime, the action buttons and More Actions button added from the left.
        /// </summary>
        private Panel pnlButtons;

        /// <summary>
        /// Has DialogResult Cancel and is both AcceptButton and CancelButton, so Enter, Escape and
        /// a click all close the form with Cancel without any handler.
        /// </summary>
        private AppButton btnCancel;
        private AppButton btnHelp;

        /// <summary>
        /// Only initialized and given content when the notification is an embedded URL or HTML;
        /// disposed in OnFormClosing.
        /// </summary>
        private BasWebView2 wbvMessageBody;
        private AppLabel lblActionMessage;
        private AppLabel lblTitle;
        private Panel panel1;
        /// <summary>
        /// Hidden until the first action that cannot get its own button; its drop-down is
        /// mnuMoreAction.
        /// </summary>
        private AppSplitButton btnMore;
        /// <summary>
        /// Holds the overflow actions; BindFormData treats a non-empty item list as the sign that
        /// overflow has begun, so no later action becomes a button once one went to the menu.
        /// </summary>
        private ContextMenuStrip mnuMoreAction;

        private ToolStripMenuItem uxExcludeFromThisType;
        private ToolStripMenuItem uxExcludeFromAllTypes;

        private Panel panel2;
        /// <summary>
        /// Its main part closes the form with Ignore through Cancel_Button_Click; its drop-down
        /// offers the two exclude items.
        /// </summary>
        private AppSplitButton btnExcludeNotification;
        private ContextMenuStrip ctxExcludeFromTypeMenu;
        /// <summary>
        /// Builds only the designer controls, without a user context, data object or
        /// InitializeComponentApp.
        /// </summary>
        public NotificationForm()
            : base()
        {
            InitializeComponent();
            btnHelp.SetImage(ClientImages.IconNotificationHelp);
        }
        /// <summary>
        /// Provides a constructor to the class NotificationForm.
        /// </summary>
        /// <param name="userContext">Provides the user context</param>
        /// <param name="notification">Provides the DataObject</param>
        public NotificationForm(ApplicationUserContext userContext, DONotification notification)
            : base(userContext, notification)
        {
            InitializeComponent();
            InitializeComponentApp();
            btnHelp.SetImage(ClientImages.IconNotificationHelp);
        }

        /// <summary>
        /// Gets Window's title for the form.
        /// </summary>
        /// <param name="dataObject">Provides the data object</param>
        /// <returns>Forms window's title</returns>
        protected override string GetFormCaption(DOBase dataObject)
        {
            // The caption is the same fixed text for every notification; the data object is not
            // read.
            return FRM_CAPTION;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // The base class runs first so that, if the close is cancelled, the web view is left
            // alive and the form stays usable.
            base.OnFormClosing(e);
            if (e.Cancel)
            {
                return;
            }

            // close browser if it's opened
            if (wbvMessageBody != null && !wbvMessageBody.IsDisposed)
            {
                // The IsDisposed check lets this run more than once without touching a disposed
                // control.
                wbvMessageBody.Visible = false;
                wbvMessageBody.Dispose();
            }
        }

        /// <summary>
        /// Populates Data Object fields with Session's related fields
        /// </summary>
        /// <param name="dataObject">The data Object context</param>
        protected override async void BindFormData(DOBase dataObject)
        {
            // Any other data object type leaves the form unbound.
            DONotification dataItem = dataObject as DONotification;
            if (dataItem != null)
            {
                BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);
                BFWorkflow bfWorkflow = GetBFWorkflow(CurrentUserContext);

                lblTitle.Caption = dataItem.Name;
                // LBL_MESSAGE gets, as {0}, the description GetStartDateTimeSpanDesc builds from
                // the environment's current time, and the notification's Reference as {1}.
                lblActionMessage.Caption = string.Format(LBL_MESSAGE,
                    dataItem.GetStartDateTimeSpanDesc(bfEnvironment.GetCurrentDateTime()), 
                    dataItem.Reference);

                // Content types other than EmbeddedURL and Html leave the web view uninitialized
                // and empty.
                if (dataItem.ContentType == NotificationContentType.EmbeddedURL)
                {
                    // Content is set only after initialization is awaited; since the method is
                    // async void, its caller resumes at this await, and the button layout below
                    // runs only once it finishes.
                    await InitializeWebView2(useCSP: true);

                    wbvMessageBody.Source = new Uri(dataItem.Content);
                }
                else if (dataItem.ContentType == NotificationContentType.Html)
                {
                    await InitializeWebView2(useCSP: false);

                    wbvMessageBody.NavigateToString(dataItem.Content);
                }

                // With the designer layout these are a 910 - 904 = 6 px gap, a 1002 - 990 = 12 px
                // start margin, a 758 - 6 = 752 px limit left of Help, and a 6 px top; buttons
                // grow rightwards from maxRightBoundry and must end by maxLeftBoundry.
                int maxOffsetRTol = btnCancel.Left - btnExcludeNotification.Right;
                int maxRightBoundry = pnlButtons.Width - btnCancel.Right;
                int maxLeftBoundry = btnHelp.Left - maxOffsetRTol;
                int topOffset = btnHelp.Top;

                DONotification.Action[] actions = bfWorkflow.GetNotificationActions(dataItem);
                for(int x = 0; x < actions.Length; x++)
                {
                    DONotification.Action action = actions[x];
                    // A button is only considered for the first two actions and only while the
                    // menu is empty, which keeps the actions in order across buttons and menu.
                    AppButton appButton = (x < 2 && mnuMoreAction.Items.Count == 0) ? CreateActionButton(action) : null;
                    // A button that would cross the limit goes into the More Actions menu
                    // instead.
                    if (appButton != null && maxRightBoundry + appButton.Width <= maxLeftBoundry) // only when there's enough room for button, create and show
                    {
                        appButton.Location = new Point(maxRightBoundry, topOffset);
                        // Anchored left and bottom, unlike the right-anchored designer buttons, so
                        // resizing keeps action buttons at their left-side positions.
                        appButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;

                        appButton.Tag = action;
                        appButton.Click += ActionButton_Click;
                        pnlButtons.Controls.Add(appButton);
                        // Advances past this button plus the gap; example: two 88 px buttons land
                        // at x 12 and 106, leaving 200, where More Actions appears for a third
                        // action.
                        maxRightBoundry = appButton.Right + maxOffsetRTol;
                    }
                    else // Create MoreAction SplitButton
                    {
                        if (!btnMore.Visible)
                        {
                            // Shown and placed only once, at the next free x after the placed
                            // buttons; later overflow actions just add menu items.
                            btnMore.Visible = true;
                            btnMore.Location = new Point(maxRightBoundry, topOffset);

                        }
                        ToolStripMenuItem tsmItem = new ToolStripMenuItem();
                        CreateActionButtonForMenu(actions[x], tsmItem);
                        mnuMoreAction.Items.Add(tsmItem);
                    }
                }

                // Help is offered only when the notification has a help URL; uxHelpMenu_Click
                // still checks its form.
                btnHelp.Visible = !string.IsNullOrEmpty(dataItem.HelpUrl);
                bfWorkflow = null;

            }
        }


        private void uxHelpMenu_Click(object sender, EventArgs e)
        {
            DONotification notification = CurrentDataObject as DONotification;
            if (notification != null)
            {
                // load a navigate to the help url
                Uri helpUri;
                // Only absolute http or https URLs reach Process.Start; an empty, relative or
                // other-scheme URL makes the click do nothing.
                if (Uri.TryCreate(notification.HelpUrl, UriKind.Absolute, out helpUri)
                    && (helpUri.Scheme == Uri.UriSchemeHttp || helpUri.Scheme == Uri.UriSchemeHttps))
                {
                    System.Diagnostics.Process.Start(helpUri.AbsoluteUri);
                }
            }
        }

        /// <summary>
        /// Gets called when custom Action Button click is triggered.
        /// </summary>
        /// <param name="sender">The clicked button or menu item</param>
        /// <param name="e">The event arguments</param>
        private void ActionButton_Click(object sender, EventArgs e)
        {
            DONotification.Action notificationAction = null;
            // Both kinds are handled because action buttons are Controls while More Actions
            // entries are ToolStripItems, which do not derive from Control; each keeps its action
            // in Tag.
            if (sender is Control)
            {
                notificationAction = ((Control)sender).Tag as DONotification.Action;
            }
            else if(sender is ToolStripItem)
            {
                notificationAction = ((ToolStripItem)sender).Tag as DONotification.Action;
            }

            if (notificationAction != null)
            {
                // The action's view command and id parameters become the command, with the current
                // notification attached; the form itself stays open.
                CommandEventArgs commandEventArgs = new CommandEventArgs(notificationAction.ViewCommand, notificationAction.ViewCommandIdParams);
                commandEventArgs.DataObject = CurrentDataObject;
                OnCommandInvoked(this, commandEventArgs);
            }
        }

        private AppButton CreateActionButton(DONotification.Action action)
        {
            SizeF size;
            using (Graphics graphics = CreateGraphics())
            {
                // Width is the label measured in the form's font plus 28 px, and height 28 matches
                // the designer buttons; a label measuring 60.4 px gives an 88 px wide button.
                size = graphics.MeasureString(action.ActionLabel, Font);
            }
            AppButton button = new AppButton();
            button.Size = new Size((int)size.Width + 28, 28);
            button.Caption = action.ActionLabel;
            if (action.ImageName.Length > 0)
            {
                // Images are looked up by name in ClientImages; a missing resource or one that is
                // not a Bitmap leaves no image.
                Bitmap bm = ClientImages.ResourceManager.GetObject(action.ImageName) as Bitmap;
                if (bm != null)
                {
                    button.SetImage(bm);
                }
            }
            return button;
        }

        private void CreateActionButtonForMenu(DONotification.Action action, ToolStripMenuItem itemMenu)
        {
            // Mirrors CreateActionButton for the menu, and wires Tag and the click here since menu
            // items bypass the placement code in BindFormData.
            itemMenu.Text = action.ActionLabel;
            if (action.ImageName.Length > 0)
            {
                Bitmap bm = ClientImages.ResourceManager.GetObject(action.ImageName) as Bitmap;
                if (bm != null)
                {
                    itemMenu.Image = bm;
                }
            }
            itemMenu.Tag = action;
            itemMenu.Click += ActionButton_Click;
        }

        /// <summary>
        /// Gets called when the Exclude button is clicked.
        /// </summary>
        /// <param name="sender">The clicked button</param>
        /// <param name="e">The event arguments</param>
        private void Cancel_Button_Click(object sender, EventArgs e)
        {
            // actual cancel
            DialogResult = DialogResult.Ignore;
            // Wired to the main part of the Exclude split button; Ignore lets the caller tell this
            // apart from Cancel, returned by the Cancel button, and from Abort after a saved
            // exclusion.
            Close();
        }

        /// <summary>
        /// Gets called when the exclude-from-this-type menu item is clicked.
        /// </summary>
        /// <param name="sender">The clicked menu item</param>
        /// <param name="e">The event arguments</param>
        private void ExcludeFromThisType_Click(object sender, EventArgs e)
        {
            // Returns the same Ignore result as the Exclude button's main part; nothing is saved
            // here.
            DialogResult = DialogResult.Ignore;
            Close();
        }

        /// <summary>
        /// Intercepts navigation to the exclude-type protocol and forwards it as a command.
        /// </summary>
        /// <param name="sender">The web view</param>
        /// <param name="e">The navigation arguments</param>
        private void CoreWebView2_NavigationStarting(object sender, CoreWebView2NavigationStartingEventArgs e)
        {
            string uri = e.Uri;
            // Any navigation whose URI starts with the exclude-type protocol, including one from a
            // link in the content, is stopped and turned into a command instead of loading.
            if (uri.StartsWith(PROTOCOL_NOTIFICATION_EXCLUDETYPE))
            {
                e.Cancel = true; // cancel navigation

                // The form closes with Cancel before the command is raised; the command carries
                // the numeric value of ExcludeTypeAllScreen as text in CustomField1 and the full
                // URI in CustomField2.
                DialogResult = DialogResult.Cancel;
                Close();


                CommandEventArgs args = new CommandEventArgs(PCNotificationParent.SubmitPage);
                args.CustomField1 = ((int)OperationNotification.ExcludeTypeAllScreen).ToString();
                args.CustomField2 = uri;
                OnCommandInvoked(this, args);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the context menus; the form's controls are left to base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnMore = new Welvorio.RichClient.MC3Controls.View.Base.AppSplitButton();
            this.mnuMoreAction = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btnExcludeNotification = new Welvorio.RichClient.MC3Controls.View.Base.AppSplitButton();
            this.ctxExcludeFromTypeMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.uxExcludeFromThisType = new System.Windows.Forms.ToolStripMenuItem();
            this.uxExcludeFromAllTypes = new System.Windows.Forms.ToolStripMenuItem();
            this.btnCancel = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.btnHelp = new View.Base.AppButton();
            this.wbvMessageBody = new Welvorio.RichClient.MC3Controls.View.Base.BasWebView2();
            this.lblActionMessage = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.lblTitle = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pnlButtons.SuspendLayout();
            this.ctxExcludeFromTypeMenu.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnMore);
            this.pnlButtons.Controls.Add(this.btnExcludeNotification);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Controls.Add(this.btnHelp);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(3, 688);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(1002, 38);
            this.pnlButtons.TabIndex = 1;
            // 
            // btnMore
            // 
            this.btnMore.AlwaysDropDown = true;
            this.btnMore.ClickedImage = global::Welvorio.WinClient.Welvorio_RichClient.Properties.Resources.SplitButtonSelected;
            this.btnMore.ContextMenuStrip = this.mnuMoreAction;
            this.btnMore.DisabledImage = global::Welvorio.WinClient.Welvorio_RichClient.Properties.Resources.SplitButtonDisabled;
            this.btnMore.FocusedImage = global::Welvorio.WinClient.Welvorio_RichClient.Properties.Resources.SplitButtonOnFocus;
            this.btnMore.HoverImage = global::Welvorio.WinClient.Welvorio_RichClient.Properties.Resources.SplitButtonHover;
            this.btnMore.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnMore.ImageKey = "(none)";
            this.btnMore.Location = new System.Drawing.Point(12, 6);
            this.btnMore.Name = "btnMore";
            this.btnMore.NormalImage = global::Welvorio.WinClient.Welvorio_RichClient.Properties.Resources.SplitButtonNormal;
            this.btnMore.Size = new System.Drawing.Size(120, 28);
            this.btnMore.TabIndex = 100;
            this.btnMore.Text = "More Actions";
            this.btnMore.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnMore.UseVisualStyleBackColor = true;
            this.btnMore.Visible = false;
            // 
            // mnuMoreAction
            // 
            this.mnuMoreAction.Name = "ctxExcludeFromTypeMenu";
            this.mnuMoreAction.Size = new System.Drawing.Size(61, 4);
            // 
            // btnExcludeNotification
            // 
            this.btnExcludeNotification.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExcludeNotification.ClickedImage = global::Welvorio.WinClient.Welvorio_RichClient.Properties.Resources.SplitButtonSelected;
            this.btnExcludeNotification.ContextMenuStrip = this.ctxExcludeFromTypeMenu;
            this.btnExcludeNotification.DisabledImage = global::Welvorio.WinClient.Welvorio_RichClient.Properties.Resources.SplitButtonDisabled;
            this.btnExcludeNotification.FocusedImage = global::Welvorio.WinClient.Welvorio_RichClient.Properties.Resources.SplitButtonOnFocus;
            this.btnExcludeNotification.HoverImage = global::Welvorio.WinClient.Welvorio_RichClient.Properties.Resources.SplitButtonHover;
            this.btnExcludeNotification.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExcludeNotification.ImageKey = "(none)";
            this.btnExcludeNotification.Location = new System.Drawing.Point(824, 6);
            this.btnExcludeNotification.Name = "btnExcludeNotification";
            this.btnExcludeNotification.NormalImage = global::Welvorio.WinClient.Welvorio_RichClient.Properties.Resources.SplitButtonNormal;
            this.btnExcludeNotification.Size = new System.Drawing.Size(80, 28);
            this.btnExcludeNotification.TabIndex = 102;
            this.btnExcludeNotification.Text = "Exclude";
            this.btnExcludeNotification.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnExcludeNotification.UseVisualStyleBackColor = true;
            this.btnExcludeNotification.ButtonClick += new System.EventHandler(this.Cancel_Button_Click);
            // 
            // ctxExcludeFromTypeMenu
            // 
            this.ctxExcludeFromTypeMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uxExcludeFromThisType,
            this.uxExcludeFromAllTypes});
            this.ctxExcludeFromTypeMenu.Name = "ctxExcludeFromTypeMenu";
            this.ctxExcludeFromTypeMenu.Size = new System.Drawing.Size(343, 48);
            // 
            // uxExcludeFromThisType
            // 
            this.uxExcludeFromThisType.Image = global::Welvorio.WinClient.Welvorio_RichClient.Properties.Resources.ExcludeSingleNotificationMenuItem1;
            this.uxExcludeFromThisType.Name = "uxExcludeFromThisType";
            this.uxExcludeFromThisType.Size = new System.Drawing.Size(342, 22);
            this.uxExcludeFromThisType.Text = "Always exclude notifications from this Alert Type";
            this.uxExcludeFromThisType.Click += new System.EventHandler(this.ExcludeFromThisType_Click);
            // 
            // uxExcludeFromAllTypes
            // 
            this.uxExcludeFromAllTypes.Image = global::Welvorio.WinClient.Welvorio_RichClient.Properties.Resources.ExcludeAllNotificationMenuItem1;
            this.uxExcludeFromAllTypes.Name = "uxExcludeFromAllTypes";
            this.uxExcludeFromAllTypes.Size = new System.Drawing.Size(342, 22);
            this.uxExcludeFromAllTypes.Text = "Always exclude all notifications";
            this.uxExcludeFromAllTypes.Click += new System.EventHandler(this.Exclude_Button_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Caption = global::MC3RichClientCommonTexts.LBL_TEXT_BUTTON_CANCEL;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(910, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 28);
            this.btnCancel.TabIndex = 103;
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHelp.Caption = "Help";
            this.btnHelp.Location = new System.Drawing.Point(758, 6);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(60, 28);
            this.btnHelp.TabIndex = 101;
            this.btnHelp.Click += new System.EventHandler(this.uxHelpMenu_Click);
            // 
            // wbvMessageBody
            // 
            this.wbvMessageBody.CreationProperties = null;
            this.wbvMessageBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wbvMessageBody.Location = new System.Drawing.Point(0, 0);
            this.wbvMessageBody.MinimumSize = new System.Drawing.Size(20, 20);
            this.wbvMessageBody.Name = "wbvMessageBody";
            this.wbvMessageBody.Size = new System.Drawing.Size(990, 598);
            this.wbvMessageBody.TabIndex = 0;
            this.wbvMessageBody.ZoomFactor = 1D;
            // 
            // lblActionMessage
            // 
            this.lblActionMessage.Caption = "Created on {0} by {1}";
            this.lblActionMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblActionMessage.ForeColor = System.Drawing.Color.Gray;
            this.lblActionMessage.Location = new System.Drawing.Point(6, 49);
            this.lblActionMessage.Name = "lblActionMessage";
            this.lblActionMessage.Size = new System.Drawing.Size(769, 17);
            this.lblActionMessage.TabIndex = 2;
            this.lblActionMessage.TabStop = false;
            // 
            // lblTitle
            // 
            this.lblTitle.Caption = "Notification";
            this.lblTitle.Font = new System.Drawing.Font("Open Sans", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(3, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(772, 34);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.lblActionMessage);
            this.panel1.Controls.Add(this.lblTitle);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(5, 80, 5, 5);
            this.panel1.Size = new System.Drawing.Size(1002, 685);
            this.panel1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.wbvMessageBody);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(5, 80);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(992, 600);
            this.panel2.TabIndex = 3;
            // 
            // NotificationForm
            // 
            this.AcceptButton = this.btnCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(1008, 729);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnlButtons);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "NotificationForm";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Notification";
            this.pnlButtons.ResumeLayout(false);
            this.ctxExcludeFromTypeMenu.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
   
        /// <summary>
        /// Wired to uxExcludeFromAllTypes: after a Yes to the confirmation naming the
        /// notification's category, it reloads the logged-in user's contact by OwnerId and adds the
        /// category id to its exclusion list.
        /// </summary>
        private void Exclude_Button_Click(object sender, EventArgs e)
        {
            DONotification notification = CurrentDataObject as DONotification;
            if (notification != null && ShowMessage(QUE_EXCLUDE_NOTIFICATIONS, 
                    string.Format(QUE_EXCLUDE_NOTIFICATIONS_TYPE, notification.NotificationCategory.Caption), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Operation#1: add filter settings
                BFCompany bfCompany = GetBFCompany(CurrentUserContext);
                DOContact loginUserContact = bfCompany.SelectUser(CurrentUserContext.OwnerId);
                // Without extended user data nothing is saved, yet the form still closes with
                // Abort.
                if (loginUserContact.ContactExtUser != null)
                {
                    loginUserContact.ContactExtUser.AddExclNotificationId(notification.NotificationCategoryId);

                    // The whole contact is saved back through BFCompany.
                    bfCompany.SaveContact(null, loginUserContact);
                }

                // Abort is returned only on this path; answering No leaves the form open.
                DialogResult = DialogResult.Abort;
                Close();
            }
        }

        private async Task InitializeWebView2(bool useCSP)
        {
            // A new BFEnvironment supplies the per-user folder handed to the web view's
            // initialization.
            BFEnvironment bfEnvirionment = new BFEnvironment(CurrentUserContext);

            var baseDir = bfEnvirionment.GetUserWebviewPath();
            // The NavigationStarting handler is attached after initialization completes and before
            // BindFormData sets any content, so the first navigation already passes through
            // CoreWebView2_NavigationStarting.
            await wbvMessageBody.InitializeAsync(baseDir, true);

            // track URL navigation
            wbvMessageBody.NavigationStarting += CoreWebView2_NavigationStarting;


        }
    }
}
