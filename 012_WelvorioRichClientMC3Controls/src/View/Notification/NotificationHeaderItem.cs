/*
 * Shows one notification as a clickable card with a close button and at most one visible action
 * control. Bind fills the card once from a DONotification, taking the current time from
 * BFEnvironment for the signature and the actions from BFWorkflow. The number of actions decides
 * between a plain button and a split button with a drop-down menu. Each gesture becomes a
 * CommandInvoked event: the card opens, the close button closes, and an action raises its own view
 * command with the notification attached. Hover and read state pick the background through
 * SetDisplay.
 */
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.Common.Resources;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Welvorio.RichClient.MC3Controls.View.Notification
{

  public class NotificationHeaderItem : AppViewBase
  {

    #region Private fields

    private System.ComponentModel.IContainer components;
    private Panel Panel1;
    private AppNotificationListItem NotificationListItem1;
    private AppButton btnCloseNotification;
    private AppButton btnNotificationAction;

    private ContextMenuStrip contextMenCategoryAccess;

    private AppSplitButton btnDutyAction;

    /// <summary>
    /// Backing field of MouseOver; it is set through the property so that each change repaints.
    /// </summary>
    private Boolean dMouseOver;

    #endregion

    #region Constructor

    public NotificationHeaderItem(ApplicationUserContext currentUserContext) : base()
    {

      InitializeComponent();
      this.CurrentUserContext = currentUserContext;

      this.btnCloseNotification.SetImage(Welvorio.Utilities.Common.Resources.ClientImages.Learning_Close);
      this.btnCloseNotification.SetImageSize(Welvorio.Utilities.Common.Resources.ClientImages.Learning_Close.Width, Welvorio.Utilities.Common.Resources.ClientImages.Learning_Close.Height);
      this.btnCloseNotification.SetImageAlign(ContentAlignment.MiddleCenter);
    }

    #endregion

    #region Public properties

    /// <summary>
    /// Gets the current notification.
    /// </summary>
    /// <value>The current notification.</value>
    public DONotification CurrentNotification { get; private set; }

    /// <summary>
    /// The setter calls SetDisplay even when the value does not change.
    /// </summary>
    private Boolean MouseOver
    {
      get
      {
        return this.dMouseOver;
      }
      set
      {
        this.dMouseOver = value;
        this.SetDisplay();
      }
    }

    #endregion

    #region Public Methods

    public void RefreshSize()
    {
      // Only the height: the item is docked, so its width is the panel's.
      this.Height = this.NotificationListItem1.PaintSize.Height;
    }

    /// <summary>
    /// The card is built only on the first bind; later binds, even with a different notification,
    /// only rerun SetDisplay, so the read state can change but the contents stay. This also keeps
    /// the Click handlers from being attached twice.
    /// </summary>
    public override void Bind(DOBase doBase)
    {
      DONotification donCurrent = doBase as DONotification;
      if (donCurrent != null)
      {
        if (this.CurrentNotification == null)
        {
          BFEnvironment bfEnvironment = this.GetBFEnvironment(CurrentUserContext);
          BFWorkflow bfWorkflow = this.GetBFWorkflow(CurrentUserContext);
          this.CurrentNotification = donCurrent;
          DONotification.Action[] objActions;

          // The category code serves as an image resource name; a missing resource keeps the
          // designer's default icon.
          if (donCurrent.NotificationCategory != null && donCurrent.NotificationCategory.Code.Length > 0)
          {
            Bitmap img = Welvorio.Utilities.Common.Resources.ClientImages.ResourceManager.GetObject(donCurrent.NotificationCategory.Code) as Bitmap;
            if (img != null)
            {
              this.NotificationListItem1.IconImage = img;
            }
          }

          this.NotificationListItem1.Title = donCurrent.Name;
          this.NotificationListItem1.ShortDesc = donCurrent.Description;
          this.NotificationListItem1.ActionDesc = donCurrent.ActionDesc;
          // Two spaces, then the reference in brackets; RefreshNotificationTime builds exactly the
          // same string so the two can be compared.
          this.NotificationListItem1.Signature = string.Format("{0}  [{1}]", donCurrent.GetStartDateTimeSpanDesc(bfEnvironment.GetCurrentDateTime()), donCurrent.Reference);
          this.NotificationListItem1.PosterImage = donCurrent.PosterImage;

          objActions = bfWorkflow.GetNotificationActions(donCurrent);
          // Zero actions hide both controls, one uses the plain button, and two or more show the
          // split button.
          if (objActions.Length == 0)
          {
            this.NotificationListItem1.HasActions = false;
            this.btnNotificationAction.Visible = false;
            this.btnDutyAction.Visible = false;
          }
          else if (objActions.Length == 1)
          {
            this.NotificationListItem1.HasActions = true;
            this.btnNotificationAction.Visible = true;
            this.btnDutyAction.Visible = false;

            this.SetupAction(objActions[0], this.btnNotificationAction);
          }
          else
          {
            // Multiple actions take the first as the main action
            this.NotificationListItem1.HasActions = true;
            this.btnNotificationAction.Visible = false;
            this.btnDutyAction.Visible = true;

            // 1st action
            this.SetupAction(objActions[0], this.btnDutyAction);

            // All actions in the drop-down menu
            for (int i = 0; i < objActions.Length; i++)
            {
              ToolStripMenuItem objItem = new ToolStripMenuItem();
              this.SetupAction(objActions[i], objItem);
              this.contextMenCategoryAccess.Items.Add(objItem);
            }
          }
        }
        this.SetDisplay();
      }
    }

    /// <summary>
    /// Repaints only when the text differs, so repeated calls cost nothing while the span text
    /// stays the same; before the first bind it does nothing.
    /// </summary>
    public void RefreshNotificationTime(DateTime currentDateTime)
    {
      if (this.CurrentNotification != null)
      {
        string signature = string.Format("{0}  [{1}]", this.CurrentNotification.GetStartDateTimeSpanDesc(currentDateTime), this.CurrentNotification.Reference);
        if (this.NotificationListItem1.Signature != signature)
        {
          this.NotificationListItem1.Signature = signature;
          this.Invalidate();
        }
      }
    }

    void NotificationItem_MouseEnter(Object sender, System.EventArgs e)
    {
      this.MouseOver = true;
    }

    void NotificationItem_MouseLeave(Object sender, System.EventArgs e)
    {
      this.MouseOver = false;
    }

    void NotificationItem_Click(Object sender, EventArgs e)
    {
      CommandEventArgs eventArgs = new CommandEventArgs(Commands.OPEN_NOTIFICATION, this.CurrentNotification);
      OnCommandInvoked(this, eventArgs);
    }

    void btnCloseNotification_Click(Object sender, EventArgs e)
    {
      CommandEventArgs eventArgs = new CommandEventArgs(Commands.CLOSE_NOTIFICATION, this.CurrentNotification);
      OnCommandInvoked(this, eventArgs);
    }

    /// <summary>
    /// Buttons arrive as Controls and menu items as ToolStripItems, and both carry the action in
    /// Tag. A sender of neither kind, or a Tag that is not an action, raises nothing.
    /// </summary>
    void btnNotificationAction_Click(Object sender, EventArgs e)
    {
      DONotification.Action objAction = null;
      Control ctl = sender as Control;
      if (ctl != null)
      {
        objAction = ctl.Tag as DONotification.Action;
      }
      else if (sender is ToolStripItem)
      {
        objAction = ((ToolStripItem)sender).Tag as DONotification.Action;
      }
      if (objAction != null)
      {
        CommandEventArgs eventArgs = new CommandEventArgs(objAction.ViewCommand, objAction.ViewCommandIdParams);
        eventArgs.DataObject = this.CurrentNotification;
        OnCommandInvoked(this, eventArgs);
      }
    }

    #endregion

    #region Display methods

    /// <summary>
    /// Read notifications are white at rest and unread ones (236,245,255); hovering uses
    /// (211,232,248) in both cases. With nothing bound the card counts as unread.
    /// </summary>
    private void SetDisplay()
    {
      if (this.CurrentNotification != null && this.CurrentNotification.IsReadBy(CurrentUserContext.OwnerId))
      {
        if (this.MouseOver)
        {
          this.NotificationListItem1.NotificationBackColor = Color.FromArgb(211, 232, 248);
        }
        else
        {
          this.NotificationListItem1.NotificationBackColor = Color.White;
        }
      }
      else
      {
        if (this.MouseOver)
        {
          this.NotificationListItem1.NotificationBackColor = Color.FromArgb(211, 232, 248);
        }
        else
        {
          this.NotificationListItem1.NotificationBackColor = Color.FromArgb(236, 245, 255);
        }
      }
      this.Invalidate();
    }

    #endregion

    #region Action Methods

    /// <summary>
    /// Width is the label measured in this control's font plus 22 pixels, height 22: a label 58.7
    /// pixels wide gives an 80 by 22 button. An empty ImageName skips the lookup, and an unknown
    /// name leaves the image as it was.
    /// </summary>
    private void SetupAction(DONotification.Action objAction, AppButton objButton)
    {
      SizeF sefText;
      using (Graphics g = this.CreateGraphics())
      {
        sefText = g.MeasureString(objAction.ActionLabel, this.Font);
      }
      objButton.Size = new Size((int)sefText.Width + 22, 22);

      objButton.Caption = objAction.ActionLabel;

      if (objAction.ImageName.Length > 0)
      {
        Bitmap img = Welvorio.Utilities.Common.Resources.ClientImages.ResourceManager.GetObject(objAction.ImageName) as Bitmap;
        if (img != null)
        {
          objButton.SetImage(img);
        }
      }
      objButton.Tag = objAction;
      objButton.Click += new System.EventHandler(this.btnNotificationAction_Click);
    }

    /// <summary>
    /// Sized like the AppButton overload but sets Text, hooks ButtonClick rather than Click, and
    /// sets no image.
    /// </summary>
    private void SetupAction(DONotification.Action objAction, AppSplitButton objButton)
    {
      SizeF sefText;
      using (Graphics g = this.CreateGraphics())
      {
        sefText = g.MeasureString(objAction.ActionLabel, this.Font);
      }
      objButton.Size = new Size((int)sefText.Width + 22, 22);

      objButton.Text = objAction.ActionLabel;
      objButton.Tag = objAction;
      objButton.ButtonClick += new System.EventHandler(this.btnNotificationAction_Click);
    }

    /// <summary>
    /// Menu items get no explicit size; the image lookup follows the button overload.
    /// </summary>
    private void SetupAction(DONotification.Action objAction, ToolStripMenuItem objItem)
    {
      objItem.Text = objAction.ActionLabel;

      if (objAction.ImageName.Length > 0)
      {
        Bitmap img = Welvorio.Utilities.Common.Resources.ClientImages.ResourceManager.GetObject(objAction.ImageName) as Bitmap;
        if (img != null)
        {
          objItem.Image = img;
        }
      }
      objItem.Tag = objAction;
      objItem.Click += new System.EventHandler(this.btnNotificationAction_Click);
    }

    #endregion

    #region Windows Form Designer generated code
    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }
    //Required by the Windows Form Designer
    //Do not modify the following code!!!
    //The following procedure is required by the Windows Form Designer. It 
    //can be modified using the Windows Form Designer.  Do not attempt to 
    //modify it using the code editor.
    private void InitializeComponent()
        {
            components = new Container();
            Panel1 = new Panel();
            NotificationListItem1 = new AppNotificationListItem();
            btnCloseNotification = new AppButton();
            btnDutyAction = new AppSplitButton();
            contextMenCategoryAccess = new ContextMenuStrip(components);
            btnNotificationAction = new AppButton();
            NotificationListItem1.SuspendLayout();
            SuspendLayout();
            // 
            // Panel1
            // 
            Panel1.BackColor = Color.Gainsboro;
            Panel1.Dock = DockStyle.Bottom;
            Panel1.Location = new Point(0, 209);
            Panel1.Name = "Panel1";
            Panel1.Size = new Size(300, 7);
            Panel1.TabIndex = 0;
            // 
            // NotificationListItem1
            // 
            NotificationListItem1.BackColor = Color.Transparent;
            NotificationListItem1.Controls.Add(btnCloseNotification);
            NotificationListItem1.Controls.Add(btnDutyAction);
            NotificationListItem1.Controls.Add(btnNotificationAction);
            NotificationListItem1.Dock = DockStyle.Fill;
            NotificationListItem1.IconImage = ClientImages.social5;
            NotificationListItem1.Location = new Point(0, 0);
            NotificationListItem1.Margin = new Padding(0);
            NotificationListItem1.Name = "NotificationListItem1";
            NotificationListItem1.ShortDesc = "";
            NotificationListItem1.Signature = "";
            NotificationListItem1.Size = new Size(300, 209);
            NotificationListItem1.PaintSize = new Size(300, 209);
            NotificationListItem1.TabIndex = 0;
            NotificationListItem1.Title = "";
            NotificationListItem1.Click += new EventHandler(NotificationItem_Click);
            NotificationListItem1.MouseEnter += new EventHandler(NotificationItem_MouseEnter);
            NotificationListItem1.MouseLeave += new EventHandler(NotificationItem_MouseLeave);
            // 
            // btnCloseNotification
            // 
            btnCloseNotification.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnCloseNotification.FlatAppearance.BorderSize = 0;
            btnCloseNotification.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnCloseNotification.FlatAppearance.MouseOverBackColor = Color.Gainsboro;
            btnCloseNotification.FlatStyle = FlatStyle.Flat;
            btnCloseNotification.ForeColor = Color.DarkGray;
            btnCloseNotification.Location = new Point(273, 7);
            btnCloseNotification.Name = "btnCloseNotification";
            btnCloseNotification.Size = new Size(20, 20);
            btnCloseNotification.TabIndex = 0;
            btnCloseNotification.TabStop = false;
            btnCloseNotification.ToolTip = "";
            btnCloseNotification.Click += new EventHandler(btnCloseNotification_Click);
            // 
            // btnDutyAction
            // 
            btnDutyAction.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnDutyAction.ClickedImage = Welvorio.Utilities.Common.Resources.ClientImages.common_btn_pressed;
            btnDutyAction.ContextMenuStrip = contextMenCategoryAccess;
            btnDutyAction.DisabledImage = Welvorio.Utilities.Common.Resources.ClientImages.common_btn_disabled;
            btnDutyAction.FocusedImage = Welvorio.Utilities.Common.Resources.ClientImages.common_btn_focused;
            btnDutyAction.HoverImage = Welvorio.Utilities.Common.Resources.ClientImages.common_btn_hover;
            btnDutyAction.ImageAlign = ContentAlignment.MiddleRight;
            btnDutyAction.ImageKey = "$this.BackgroundImage";
            btnDutyAction.Location = new Point(40, 181);
            btnDutyAction.Name = "btnDutyAction";
            btnDutyAction.NormalImage = Welvorio.Utilities.Common.Resources.ClientImages.common_btn_normal;
            btnDutyAction.Size = new Size(120, 24);
            btnDutyAction.TabIndex = 0;
            btnDutyAction.TabStop = false;
            btnDutyAction.Text = "btnDutyAction";
            btnDutyAction.TextImageRelation = TextImageRelation.TextBeforeImage;
            btnDutyAction.UseVisualStyleBackColor = true;
            // 
            // contextMenCategoryAccess
            // 
            contextMenCategoryAccess.Name = "contextMenCategoryAccess";
            contextMenCategoryAccess.Size = new Size(61, 4);
            // 
            // btnNotificationAction
            // 
            btnNotificationAction.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnNotificationAction.Caption = "btnDutyAction";
            btnNotificationAction.Location = new Point(40, 181);
            btnNotificationAction.Name = "btnNotificationAction";
            btnNotificationAction.Size = new Size(120, 24);
            btnNotificationAction.TabIndex = 0;
            btnNotificationAction.TabStop = false;
            // 
            // NotificationHeaderItem
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            Controls.Add(NotificationListItem1);
            Controls.Add(Panel1);
            Name = "NotificationHeaderItem";
            Size = new Size(300, 216);
            NotificationListItem1.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion //Windows Form Designer generated code

    }

}
