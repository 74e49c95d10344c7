using System;
using System.Drawing;
using System.Threading;
using System.Reflection;
using System.Windows.Forms;
using System.ComponentModel;
using Welvorio.Utilities.Common;
using Welvorio.Utilities.Common.Events;
using GarveRo.Core.DataObjects;
using GarveRo.Core.Common;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Package.Core.BusinessRules;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.RichClient.MC3Controls.Properties;
using Welvorio.Utilities.Common.Text;
using GarveRo.Core.Common.Exceptions;

namespace Welvorio.RichClient.MC3Controls.Dialog
{
	public class SplashDialog : AppFormBase
	{
		private Label lblVersion;
		private Panel pnlVersion;
		private Panel pnlCopyright;
		private Label lblCopyright;
		private ProgressBar progressBar;
		private Panel pnlProgress;
		private Label lblProgress;
		private Container components;
		private static SplashDialog _splash;
		private ProgressEventHandler _progressEvent;
		private readonly object _closeLock = new object();
		private bool _closeRequested;

		private delegate void UIOperation();

		private static SplashDialog Splash
		{
			get { return _splash; }
			set { _splash = value; }
		}

		private ProgressEventHandler MyProgressEvent
		{
			get { return _progressEvent; }
			set { _progressEvent = value; }
		}

		#region Designer
		private void InitializeComponent()
		{
			this.lblVersion = new Label();
			this.pnlProgress = new Panel();
			this.lblProgress = new Label();
			this.progressBar = new ProgressBar();
			this.pnlCopyright = new Panel();
			this.lblCopyright = new Label();
			this.pnlVersion = new Panel();
			this.pnlProgress.SuspendLayout();
			this.pnlCopyright.SuspendLayout();
			this.pnlVersion.SuspendLayout();
			this.SuspendLayout();
			// 
			// form
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.BackgroundImage = global::Welvorio.RichClient.MC3Controls.Properties.Resources.TBMC3_Logo;
			this.BackgroundImageLayout = ImageLayout.Stretch;
			this.ClientSize = new System.Drawing.Size(480, 320);
			this.ControlBox = false;
			this.Controls.Add(this.pnlProgress);
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.pnlCopyright);
			this.Controls.Add(this.pnlVersion);
			this.DoubleBuffered = true;
			this.FormBorderStyle = FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = @"Splash";
			this.RightToLeft = RightToLeft.No;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			// 
			// pnlProgress
			// 
			this.pnlProgress.BackColor = Color.Transparent;
			this.pnlProgress.Controls.Add(this.lblProgress);
			this.pnlProgress.Location = new Point(63, 213);
			this.pnlProgress.Name = "pnlProgress";
			this.pnlProgress.Size = new System.Drawing.Size(343, 17);
			this.pnlProgress.TabIndex = 14;
			// 
			// lblProgress
			// 
			this.lblProgress.AutoSize = true;
			this.lblProgress.BackColor = Color.Transparent;
			this.lblProgress.Dock = DockStyle.Left;
			this.lblProgress.Font = new Font("Arial", 7F);
			this.lblProgress.ForeColor = Color.Black;
			this.lblProgress.Location = new Point(0, 0);
			this.lblProgress.Name = "lblProgress";
			this.lblProgress.Size = new System.Drawing.Size(0, 12);
			this.lblProgress.TabIndex = 10;
			this.lblProgress.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// progressBar
			// 
			this.progressBar.Location = new Point(65, 201);
			this.progressBar.MarqueeAnimationSpeed = 35;
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(342, 7);
			this.progressBar.Step = 8;
			this.progressBar.Style = ProgressBarStyle.Marquee;
			this.progressBar.TabIndex = 14;
			// 
			// pnlCopyright
			// 
			this.pnlCopyright.BackColor = Color.Transparent;
			this.pnlCopyright.Controls.Add(this.lblCopyright);
			this.pnlCopyright.Location = new Point(13, 291);
			this.pnlCopyright.Name = "pnlCopyright";
			this.pnlCopyright.Size = new System.Drawing.Size(224, 17);
			this.pnlCopyright.TabIndex = 13;
			// 
			// lblCopyright
			// 
			this.lblCopyright.AutoSize = true;
			this.lblCopyright.BackColor = Color.Transparent;
			this.lblCopyright.Dock = DockStyle.Left;
			this.lblCopyright.Font = new Font("Arial", 7F);
			this.lblCopyright.ForeColor = Color.Black;
			this.lblCopyright.Location = new Point(0, 0);
			this.lblCopyright.Name = "lblCopyright";
			this.lblCopyright.Size = new System.Drawing.Size(217, 12);
			this.lblCopyright.TabIndex = 10;
			this.lblCopyright.Text = @"©2010-2019 Example Software. All rights reserved.";
			this.lblCopyright.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// pnlVersion
			// 
			this.pnlVersion.BackColor = Color.Transparent;
			this.pnlVersion.Controls.Add(this.lblVersion);
			this.pnlVersion.Location = new Point(13, 273);
			this.pnlVersion.Name = "pnlVersion";
			this.pnlVersion.Size = new System.Drawing.Size(68, 17);
			this.pnlVersion.TabIndex = 11;
			// 
			// lblVersion
			// 
			this.lblVersion.AutoSize = true;
			this.lblVersion.BackColor = Color.Transparent;
			this.lblVersion.Dock = DockStyle.Left;
			this.lblVersion.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, (Byte)(0));
			this.lblVersion.ForeColor = Color.Black;
			this.lblVersion.Location = new Point(0, 0);
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.Size = new System.Drawing.Size(58, 15);
			this.lblVersion.TabIndex = 10;
			this.lblVersion.Text = @"Version";
			this.lblVersion.TextAlign = ContentAlignment.MiddleLeft;
			this.pnlProgress.ResumeLayout(false);
			this.pnlProgress.PerformLayout();
			this.pnlCopyright.ResumeLayout(false);
			this.pnlCopyright.PerformLayout();
			this.pnlVersion.ResumeLayout(false);
			this.pnlVersion.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
		#region Constructor(s)

		public SplashDialog()
			: base(null, null)
		{
			InitializeComponent();
			InitializeComponentApp();
			this.Shown += new EventHandler(SplashShown);

			GetBFEnvironment(CurrentUserContext);

			// Shows the version of the assembly containing this code.
			lblVersion.Text = Assembly.GetExecutingAssembly().GetName().Version.ToString();
			lblCopyright.Text = StringHelper.GetCopyrightLabel(DateTime.Now);
		}

		#endregion

		#region Dispose

		protected override void Dispose(bool isDisposing)
		{
			if (isDisposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(isDisposing);
		}

		#endregion

		#region Threaded Operations
		private void DoOpenStartUpSplash()
		{
			// If the handle already lives on another thread, the call is posted there. Otherwise
			// ShowDialog runs here, and its message loop keeps this background thread busy until
			// the form closes.
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new UIOperation(DoOpenStartUpSplash));
			}
			else
			{
				if (!Visible)
				{
					ShowDialog();
				}
			}
		}

		/// <summary>
		/// A close that arrived before the handle existed could not call Close, so the first Shown
		/// event finishes it here.
		/// </summary>
		private void SplashShown(object sender, EventArgs e)
		{
			bool closeRequested;
			lock (_closeLock)
			{
				closeRequested = _closeRequested;
			}
			if (closeRequested)
			{
				Close();
			}
		}

		private void DoCloseStartUpSplash()
		{
			// The flag is set before the handle check, so a close racing with the show is not
			// lost. Either Close runs now, or SplashShown sees the flag later.
			lock (_closeLock)
			{
				_closeRequested = true;
			}
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new UIOperation(DoCloseStartUpSplash));
			}
			else if (this.IsHandleCreated)
			{
				Close();
			}
		}

		public static void OpenSplash()
		{
			if (Splash == null)
			{
				Splash = new SplashDialog();
			}

			ThreadStart fadeOutLogoPageDelegate = new ThreadStart(Splash.DoOpenStartUpSplash);
			Thread fadeOutLogoPageThread = new Thread(fadeOutLogoPageDelegate);
			// As a background thread, it does not keep the process alive if the splash is never
			// closed.
			fadeOutLogoPageThread.IsBackground = true;
			fadeOutLogoPageThread.Start();
		}

		public static void CloseSplash()
		{
			if (Splash != null)
			{
				// The static reference is cleared right away, so a later OpenSplash builds a fresh
				// instance.
				Splash.DoCloseStartUpSplash();              // Close down the Start up Page
				if (Splash.MyProgressEvent != null)
				{
					Splash.MyProgressEvent = null;    // Unregister event.
				}
				Splash = null;                          // Release for garbage collection.
			}
		}

		#region Progress bar

		/// <summary>
		/// One handler is created lazily and cached on the current splash. It returns null when no
		/// splash is open, so callers must check before raising progress.
		/// </summary>
		public static ProgressEventHandler GetProgressEventHandler()
		{
			if ((Splash != null) && (Splash.MyProgressEvent == null))
			{
				Splash.MyProgressEvent = new ProgressEventHandler(Splash.DoUpdateProgress);
			}
			return Splash != null ? Splash.MyProgressEvent : null;
		}

		private void DoUpdateProgress(object sender, ProgressEventArgs evt)
		{
			if (progressBar.InvokeRequired)
			{
				ProgressEventHandler d = new ProgressEventHandler(DoUpdateProgress);
				progressBar.BeginInvoke(d, new object[] { sender, evt });
			}
			else
			{
				lblProgress.Text = evt.Message;
				// Positions below Minimum update only the message. For example, with Minimum 0, a
				// position of -1 changes the label text but not the bar.
				if (evt.Position >= progressBar.Minimum)
				{
					progressBar.Value = evt.Position;
				}
			}
		}

		#endregion

		#endregion
	}
}
