  /*
   * Shows the user's current notifications as header items stacked in a scrolling panel, and
   * refreshes the time each item displays once a minute. Bind(DOBase) fetches the list from the
   * workflow search, reconciles it with the cached collection in BindNotifications, and starts the
   * thread-pool timer. Each tick pauses the timer, reads the server time, marshals onto the UI
   * thread to update every header item, then re-arms the timer. Commands raised by header items
   * are passed on to this view's listeners. For most commands, a delete command for the
   * notification is raised first. Dispose releases both the designer components and the timer.
   */
  using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Notification;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;
using Timer = System.Threading.Timer;

namespace Welvorio.RichClient.MC3Controls.View.Base
{
	public class TabHome : AppViewBase
	{
    /// <summary>
    /// Created at most once by StartScheduleTimer and reached through BFRefreshTimer. Dispose sets
    /// it back to null, which the tick checks before touching the timer.
    /// </summary>
    private Timer scheduleTimer;
    /// <summary>
    /// The value is in milliseconds (1000 * 60 = 60000), because Timer.Change takes milliseconds.
    /// It is used as both due time and period when the tick re-arms the timer.
    /// </summary>
    private int timerInterval = 1000 * 60; //every 60 seconds
    /// <summary>
    /// The last bound notification set, which is the baseline BindNotifications compares each new
    /// list against. It is created on first use by _CurrentNotifications.
    /// </summary>
    private DOBaseCollection _currentNotifications;
    private IContainer components;
    private AppPanel appPanel;
    private Panel rightSpacer;
    private Panel leftPanel;
    private AppPanel titleBar;
    private AppLabel leftCaption;
    private AppLabel navigationLabel;
    private Panel rightPanel;
    private AppLabel noNotificationsLabel;

    public TabHome()
    {
      InitializeComponent();
    }
    /// <summary>
    /// Initializes the view.
    /// </summary>
    /// <param name="userContext">The user context.</param>
    public override void Initialize(ApplicationUserContext userContext)
    {
      base.Initialize(userContext);

      leftCaption.Font = GetFont(System.Drawing.FontStyle.Bold, 1.4f);
    }
    /// <summary>
    /// Binds the current notifications to the view and starts the schedule timer.
    /// </summary>
    /// <param name="doBase">The do base.</param>
		public override void Bind(DOBase doBase)
		{
      // The doBase argument is not used; the list always comes from the workflow search. Repeated
      // binds do not create more timers, because StartScheduleTimer returns at once when a timer
      // exists.
      DOBaseCollection notifications = GetBFWorkflow(CurrentUserContext).SearchNotifications();
      BindNotifications(notifications);
      StartScheduleTimer();
		}

    /// <summary>
    /// This overload only reconciles the given list and does not start the timer.
    /// </summary>
    public override void Bind(DOBaseCollection notifications, string command)
    {
      BindNotifications(notifications);
    }

		public override void Bind(DOBase doBase, string command)
		{
      // Objects that are not notifications are ignored.
      DONotification notification = doBase as DONotification;
      if (notification != null)
      {
        HandleNotificationBind(notification, command);
      }
		}

    /// <summary>
    /// Returns the millisecond interval unchanged for Timer.Change.
    /// </summary>
    private int TotalSeconds
    {
      get
      {
        return this.timerInterval;
      }
    }    

    private Timer BFRefreshTimer
    {
      get
      {
        return this.scheduleTimer;
      }
      set
      {
        this.scheduleTimer = value;
      }
    }
    /// <summary>
    /// Starts the schedule timer.
    /// </summary>
    public void StartScheduleTimer()
    {
      if (this.BFRefreshTimer == null)
      {
        // A due time of 0 and period of 0 fire the callback once, immediately, on a thread-pool
        // thread. The one-minute period is only set by the tick's finally block.
        this.BFRefreshTimer = new Timer(new TimerCallback(OnScheduleTimerTick), null, 0, 0);
      }
    }
    /// <summary>
    /// Called when [schedule timer tick].
    /// </summary>
    /// <param name="state">The state.</param>
    private void OnScheduleTimerTick(object state)
    {   
        try
        {
          //stop the timer until the timer process is completed on this thread.
          if (this.BFRefreshTimer != null)
          {
            // Change(-1, -1) disables the timer so a slow tick cannot overlap the next one.
            this.BFRefreshTimer.Change(-1, -1);
          }

          // The server time is read before Invoke, so the remote call does not block the UI
          // thread.
          DateTime currentServerTime = GetBFEnvironment(CurrentUserContext).GetCurrentDateTime();

          // The panel is walked on the UI thread, because this tick runs on a thread-pool thread.
          this.Invoke(new MethodInvoker(delegate
          {
            foreach (Control ctrl in this.rightPanel.Controls)
            {
              NotificationHeaderItem item = ctrl as NotificationHeaderItem;
              if (item != null)
              {
                item.RefreshNotificationTime(currentServerTime);
              }
            }
          }));
        }
        catch (Exception) //don't show any exceptions from this tick process
        {
          
        } 
        finally
        {
          // The finally block re-arms the timer even when the tick threw. The null check skips
          // this once Dispose has cleared the field.
          if (this.BFRefreshTimer != null)
          {
            //restart the timer
            this.BFRefreshTimer.Change(this.TotalSeconds, this.TotalSeconds);
          }
        }
    }
    /// <summary>
    /// Gets the _current notifications.
    /// </summary>
    /// <value>The _current notifications.</value>
    private DOBaseCollection _CurrentNotifications
    {
      get
      {
        if (this._currentNotifications == null)
        {
          this._currentNotifications = new DOBaseCollection();
        }
        return this._currentNotifications;
      }     
    }
    /// <summary>
    /// Binds the notifications.
    /// </summary>
    /// <param name="notifications">The notifications.</param>
    private void BindNotifications(DOBaseCollection notifications)
    {
      // deletedOnes is treated below as the notifications to remove and addedOnes as those to add.
      DOBaseCollection deletedOnes = _CurrentNotifications.Subtract(notifications);
      DOBaseCollection addedOnes = notifications.Subtract(_CurrentNotifications);
      int differentOnesCount = 0;

      // Content changes in kept notifications are checked only when nothing was added or removed.
      // If the set changed, edits to the remaining ones are not re-rendered in this call.
      if (addedOnes.Count == 0 && deletedOnes.Count == 0)
      {
        foreach (DONotification oldNotification in _CurrentNotifications)
        {
          if (notifications.Get(oldNotification.Id).IsDifferent((DONotification)oldNotification) == true)
          {
            differentOnesCount++;
            DONotification newNotification = (DONotification)notifications.Get(oldNotification.Id);
            // A header item takes its texts only on its first bind, so a new item takes the old
            // one's place.
            foreach (Control control in rightPanel.Controls)
            {
              NotificationHeaderItem notificationHeaderItem = control as NotificationHeaderItem;
              if (notificationHeaderItem != null
                && notificationHeaderItem.CurrentNotification.NotificationId == newNotification.NotificationId)
              {
                // The old index is kept so the replacement can return to it. Example: the item is
                // at index 2 of 5. After deletion 4 controls remain, the new item lands last at
                // index 3, and SetChildIndex moves it back to 2. The break matters, because the
                // foreach would continue over a collection that has just been modified.
                int position = rightPanel.Controls.GetChildIndex(notificationHeaderItem);
                DeleteNotificationHeaderItem(newNotification);
                AddNotificationHeaderItem(newNotification);
                rightPanel.Controls.SetChildIndex(rightPanel.Controls[rightPanel.Controls.Count - 1], position);
                break;
              }
            }
          }          
        }
      }

      if (addedOnes.Count > 0 || deletedOnes.Count > 0 || differentOnesCount > 0)
      {
        // The cache is replaced before the panel is changed, and only when something differs.
        _CurrentNotifications.Set(notifications);
        // Saved before any control is added or removed, so the view can return here after
        // deletions only.
        int scrollPosition = rightPanel.VerticalScroll.Value;

        if (addedOnes.Count > 0 || deletedOnes.Count > 0)
        {
          SetNavigationMessage(false);
        }
        if (addedOnes.Count > 0)
        {
          // Additions are made before deletions.
          AddNotificationHeaderItems(addedOnes);
        }
        if(deletedOnes.Count > 0)
        {
          DeleteNotificationHeaderItems(deletedOnes);
        }
        if (addedOnes.Count > 0 )
        {
          // New items appear at the top of the panel, so the view scrolls to the top to show them.
          rightPanel.VerticalScroll.Value = 0;
          rightPanel.VerticalScroll.Value = 0;
        }
        else if (deletedOnes.Count > 0)
        {
          rightPanel.VerticalScroll.Value = scrollPosition;
          rightPanel.VerticalScroll.Value = scrollPosition;
        }

        // This label is only updated when something changed, so it reflects the cache just set
        // above.
        if (_CurrentNotifications.Count == 0)
        {
          noNotificationsLabel.Visible = true;
        }
        else
        {
          noNotificationsLabel.Visible = false;
        }

        if (addedOnes.Count > 0 || deletedOnes.Count > 0)
        {
          SetNavigationMessage(true);
          rightPanel.Invalidate();
        }
      }
    }
    /// <summary>
    /// Binds the command to the matching notification header item.
    /// </summary>
    /// <param name="notification">The notification.</param>
    /// <param name="command">The command.</param>
		private void HandleNotificationBind(DONotification notification, string command)
		{
			// There is no break, so every header item with a matching NotificationId receives the
			// command.
			foreach(Control control in rightPanel.Controls)
			{
				NotificationHeaderItem notificationHeaderItem = control as NotificationHeaderItem;

				if(notificationHeaderItem != null
					&& notification.NotificationId == notificationHeaderItem.CurrentNotification.NotificationId)
				{
					notificationHeaderItem.Bind(notification, command);
				}
			}
		}

    /// <summary>
    /// Adds the notification header items.
    /// </summary>
    /// <param name="notifications">The notifications.</param>
    private void AddNotificationHeaderItems(DOBaseCollection notifications)
    {
      foreach (DONotification notification in notifications)
      {
        AddNotificationHeaderItem(notification);
      }
    }
    /// <summary>
    /// Adds the notification header item.
    /// </summary>
    /// <param name="notification">The notification.</param>
    private void AddNotificationHeaderItem(DONotification notification)
    {
      // SendToBack moves the new item to the end of Controls. With Top docking, that places it
      // above the items already in the panel. Each header item handler attached here is detached
      // in DeleteNotificationHeaderItem.
      NotificationHeaderItem notificationHeaderItem = new NotificationHeaderItem(CurrentUserContext);
      notificationHeaderItem.Bind(notification);
      notificationHeaderItem.Dock = DockStyle.Top;
      notificationHeaderItem.TabStop = false;
      notificationHeaderItem.CommandInvoked += HandleCommandInvoked;
      this.rightPanel.Controls.Add(notificationHeaderItem);
      notificationHeaderItem.RefreshSize();
      notificationHeaderItem.SizeChanged += new EventHandler(OnHeaderSizeChanged);
      notificationHeaderItem.SendToBack();       
            
      
    }

		/// <summary>
		/// Recomputes an item's layout whenever its size changes, for example when the panel is
		/// resized.
		/// </summary>
		private void OnHeaderSizeChanged(object sender, EventArgs e)
		{
			NotificationHeaderItem notificationHeaderItem = sender as NotificationHeaderItem;
			if(notificationHeaderItem != null)
			{
				notificationHeaderItem.RefreshSize();
			}
		}
    /// <summary>
    /// Deletes the notification header items.
    /// </summary>
    /// <param name="notifications">The notifications.</param>
    private void DeleteNotificationHeaderItems(DOBaseCollection notifications)
    {
      foreach (DONotification notification in notifications)
      {
        DeleteNotificationHeaderItem(notification);
      }
    }
    /// <summary>
    /// Deletes the notification header item.
    /// </summary>
    /// <param name="notification">The notification.</param>
    private void DeleteNotificationHeaderItem(DONotification notification)
    {
      // The loop runs backwards because Remove shifts later indices. It removes every item with
      // the given NotificationId, not only the first.
      for (int index = this.rightPanel.Controls.Count - 1; index >= 0; index--)
      {
        NotificationHeaderItem notificationHeaderItem = this.rightPanel.Controls[index] as NotificationHeaderItem;
        if (notificationHeaderItem != null && notificationHeaderItem.CurrentNotification.NotificationId == notification.NotificationId)
        {
          this.rightPanel.Controls.Remove(notificationHeaderItem);
          notificationHeaderItem.CommandInvoked -= HandleCommandInvoked;
          // A new delegate built from the same method and target matches the one added, so -=
          // removes the subscription.
          notificationHeaderItem.SizeChanged -= new EventHandler(OnHeaderSizeChanged);
          notificationHeaderItem.Dispose();
        }
      }
    }
    /// <summary>
    /// Handles the command invoked.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="Welvorio.Utilities.BusinessUtilities.Events.CommandEventArgs"/> instance containing the event data.</param>
    private void HandleCommandInvoked(object sender, Welvorio.Utilities.BusinessUtilities.Events.CommandEventArgs e)
    {
      DONotification notification = e.DataObject as DONotification;
      if (notification != null)
      {
        // These three commands are forwarded with fresh arguments and this view as sender. The
        // notification stays in the panel.
        if (e.Command == Commands.ConsumeContainer ||
          e.Command == Commands.RecordAdHocIVInfusion ||          
          e.Command == Commands.RecordAdHocOralAdmin)
        {
          Welvorio.Utilities.BusinessUtilities.Events.CommandEventArgs args = new Welvorio.Utilities.BusinessUtilities.Events.CommandEventArgs(e.Command, notification);
          OnCommandInvoked(this, args);
        }
        else
        {
          //remove notification from this tab
          Welvorio.Utilities.BusinessUtilities.Events.CommandEventArgs eventArgs1 = 
            new Welvorio.Utilities.BusinessUtilities.Events.CommandEventArgs(
            Commands.DeleteUnconsumedNotification,
            notification);
          // Other commands raise two events in order: DeleteUnconsumedNotification for this
          // notification, then the original arguments with the original sender.
          this.OnCommandInvoked(this, eventArgs1);
          //notify the app controller of the escalated command
          this.OnCommandInvoked(sender, e);
        }        
      }
    }
    /// <summary>
    /// Releases the unmanaged resources used by the <see cref="T:System.Windows.Forms.Control"/> and its child controls and optionally releases the managed resources.
    /// </summary>
    /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
    protected override void Dispose(bool disposing)
    {
      // Designer components are disposed here. The schedule timer field is not part of that
      // container, so it is disposed on its own.
      if (disposing && components != null)
        components.Dispose();
      // The field is cleared before the timer is disposed. A tick still running then sees null and
      // skips calling Change on a disposed timer.
      if (disposing && this.BFRefreshTimer != null)
      {
        Timer timer = this.BFRefreshTimer;
        this.BFRefreshTimer = null;
        timer.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary>
    /// The right-docked, auto-scrolling rightPanel holds the header items and the no-notifications
    /// label. The watermark panel fills the rest and carries the title bar and the navigation hint.
    /// </summary>
    private void InitializeComponent()
    {
      this.appPanel = new AppPanel();
      this.leftPanel = new System.Windows.Forms.Panel();
      this.rightSpacer = new System.Windows.Forms.Panel();
      this.titleBar = new AppPanel();
      this.leftCaption = new AppLabel();
      this.navigationLabel = new AppLabel();
      this.rightPanel = new System.Windows.Forms.Panel();
      this.noNotificationsLabel = new AppLabel();
      this.appPanel.SuspendLayout();
      this.rightSpacer.SuspendLayout();
      this.titleBar.SuspendLayout();
      this.rightPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // appPanel
      // 
      this.appPanel.BackColor = System.Drawing.Color.White;
      this.appPanel.BorderColor = System.Drawing.Color.DimGray;
      this.appPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.appPanel.Controls.Add(this.leftPanel);
      this.appPanel.Controls.Add(this.rightSpacer);
      this.appPanel.Controls.Add(this.rightPanel);
      this.appPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.appPanel.Location = new System.Drawing.Point(0, 0);
      this.appPanel.Name = "appPanel";
      this.appPanel.Padding = new System.Windows.Forms.Padding(6);
      this.appPanel.Size = new System.Drawing.Size(709, 445);
      this.appPanel.TabIndex = 4;
      // 
      // leftPanel
      // 
      this.leftPanel.Dock = System.Windows.Forms.DockStyle.Right;
      this.leftPanel.Location = new System.Drawing.Point(397, 6);
      this.leftPanel.Name = "leftPanel";
      this.leftPanel.Size = new System.Drawing.Size(6, 433);
      this.leftPanel.TabIndex = 1;
      // 
      // rightSpacer
      // 
      this.rightSpacer.BackgroundImage = global::MC3RCResources.Logo_Watermark;
      this.rightSpacer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
      this.rightSpacer.Controls.Add(this.navigationLabel);
      this.rightSpacer.Controls.Add(this.titleBar);
      this.rightSpacer.Dock = System.Windows.Forms.DockStyle.Fill;
      this.rightSpacer.Location = new System.Drawing.Point(6, 6);
      this.rightSpacer.Name = "rightSpacer";
      this.rightSpacer.Size = new System.Drawing.Size(397, 433);
      this.rightSpacer.TabIndex = 0;
      // 
      // titleBar
      // 
      this.titleBar.BackColor = System.Drawing.Color.DimGray;
      this.titleBar.BorderColor = System.Drawing.Color.DimGray;
      this.titleBar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.titleBar.Controls.Add(this.leftCaption);
      this.titleBar.Dock = System.Windows.Forms.DockStyle.Top;
      this.titleBar.Location = new System.Drawing.Point(0, 0);
      this.titleBar.Name = "titleBar";
      this.titleBar.Size = new System.Drawing.Size(397, 32);
      this.titleBar.TabIndex = 4;
      // 
      // leftCaption
      // 
      this.leftCaption.AutoSize = true;
      this.leftCaption.BackColor = System.Drawing.Color.Transparent;
      this.leftCaption.Caption = "Notifications";
      this.leftCaption.ForeColor = System.Drawing.Color.White;
      this.leftCaption.Location = new System.Drawing.Point(4, 6);
      this.leftCaption.Name = "leftCaption";
      this.leftCaption.Size = new System.Drawing.Size(136, 24);
      this.leftCaption.TabIndex = 0;
      this.leftCaption.TabStop = false;
      // 
      // navigationLabel
      // 
      this.navigationLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.navigationLabel.AutoSize = true;
      this.navigationLabel.BackColor = System.Drawing.Color.Transparent;
      this.navigationLabel.Caption = "Double-click a notification for more info.";
      this.navigationLabel.Location = new System.Drawing.Point(4, 258);
      this.navigationLabel.Name = "navigationLabel";
      this.navigationLabel.Size = new System.Drawing.Size(381, 59);
      this.navigationLabel.TabIndex = 5;
      this.navigationLabel.TabStop = false;
      this.navigationLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // rightPanel
      // 
      this.rightPanel.AutoScroll = true;
      this.rightPanel.BackColor = System.Drawing.Color.Gainsboro;
      this.rightPanel.Controls.Add(this.noNotificationsLabel);
      this.rightPanel.Dock = System.Windows.Forms.DockStyle.Right;
      this.rightPanel.Location = new System.Drawing.Point(403, 6);
      this.rightPanel.Name = "rightPanel";
      this.rightPanel.Padding = new System.Windows.Forms.Padding(7);
      this.rightPanel.Size = new System.Drawing.Size(300, 433);
      this.rightPanel.TabIndex = 4;
      // 
      // noNotificationsLabel
      // 
      this.noNotificationsLabel.BackColor = System.Drawing.Color.Transparent;
      this.noNotificationsLabel.Caption = "No notifications are present.";
      this.noNotificationsLabel.Dock = System.Windows.Forms.DockStyle.Top;
      this.noNotificationsLabel.ForeColor = System.Drawing.Color.DimGray;
      this.noNotificationsLabel.Location = new System.Drawing.Point(7, 7);
      this.noNotificationsLabel.Name = "noNotificationsLabel";
      this.noNotificationsLabel.Size = new System.Drawing.Size(286, 60);
      this.noNotificationsLabel.TabIndex = 0;
      this.noNotificationsLabel.TabStop = false;
      this.noNotificationsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // TabHome
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.appPanel);
      this.Name = "TabHome";
      this.Size = new System.Drawing.Size(709, 445);
      this.appPanel.ResumeLayout(false);
      this.rightSpacer.ResumeLayout(false);
      this.rightSpacer.PerformLayout();
      this.titleBar.ResumeLayout(false);
      this.titleBar.PerformLayout();
      this.rightPanel.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    #endregion

	}
}
