using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.WebViews;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.Common.Events;

namespace Welvorio.RichClient.MC3Controls.View.Base
{
	/// <summary>
	/// A thin host that forwards initialization and every bind overload to the embedded web view;
	/// the tab itself keeps no bound record.
	/// </summary>
	public class TabDorsaFen : AppViewBase
	{
		// DO Association
		private DOBase _doBase;
		/// <summary>
		/// Neither the record field nor the store id is read or written by any shown method, so the
		/// bound state lives only in the web view.
		/// </summary>
		private int _curStoreId;

		// Container class to allow dispose
		private System.ComponentModel.IContainer components;
		private DorsaFenWebView _dorsaFenWebView;

		public TabDorsaFen()
		{
			InitializeComponent();
		}

		private DOBase DOBase
		{
			get { return _doBase; }
			set { _doBase = value; }
		}

		private int CurStoreId
		{
			get { return _curStoreId; }
			set { _curStoreId = value; }
		}

		#region Overrides

		public override void Initialize(ApplicationUserContext userContext)
		{
			base.Initialize(userContext);
			// The base view is initialized first so this tab holds the user context before the web
			// view is given the same context.
			_dorsaFenWebView.Initialize(userContext);
		}

		public override async Task BindAsync(DOBase doBase)
		{
			// The tab adds no logic of its own; awaiting here lets callers observe completion and
			// exceptions from the web view's bind.
			await _dorsaFenWebView.BindAsync(doBase);
		}

		public override async Task BindAsync(DOBase doBase, string command)
		{
			await _dorsaFenWebView.BindAsync(doBase, command);
		}

		/// <summary>
		/// Bind to the specified DO.  Also used to set implicit inputs.
		/// </summary>
		/// <param name="doBase">DO to be bound, may be null</param>
		public override void Bind(DOBase doBase)
		{
			// A null record is passed through unchanged; the web view decides what a null bind
			// shows.
			_dorsaFenWebView.Bind(doBase);
		}

		/// <summary>
		/// Bind to the specified DO and pass a command to the WebView.  Also used to set implicit inputs.
		/// </summary>
		/// <param name="doBase">DO to be bound, may be null</param>
		/// <param name="command">JSON string for DoCommand on the screen</param>
		public override void Bind(DOBase doBase, string command)
		{
			_dorsaFenWebView.Bind(doBase, command);
		}

		/// <summary>
		/// Only defers to the base scaling; the anchored web view resizes with the tab.
		/// </summary>
		protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
		{
			base.ScaleControl(factor, specified);
		}

		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Dispose method
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this._dorsaFenWebView = new DorsaFenWebView();
			this.SuspendLayout();
			// 
			// _dorsaFenWebView
			// 
			this._dorsaFenWebView.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom)
													| AnchorStyles.Left)
													| AnchorStyles.Right;
			this._dorsaFenWebView.Location = new Point(0, 0);
			this._dorsaFenWebView.Margin = new Padding(0);
			this._dorsaFenWebView.Name = $"_{nameof(_dorsaFenWebView)}";
			this._dorsaFenWebView.Size = new Size(892, 400);
			this._dorsaFenWebView.TabIndex = 0;
			// 
			// TabDorsaFen
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this._dorsaFenWebView);
			this.Name = $"{nameof(TabDorsaFen)}";
			this.Size = new Size(892, 400);
			this.ResumeLayout(false);
		}

		#endregion
	}

	/// <summary>
	/// Same shape as the finance tab, except that initializing it also clears the status bar.
	/// </summary>
	public class TabTelvaRex : AppViewBase
	{
		// DO Association
		private DOBase _doBase;
		private int _curStoreId;

		// Container class to allow dispose
		private System.ComponentModel.IContainer components;
		private TelvaRexWebView _telvaRexWebView;

		public TabTelvaRex()
		{
			InitializeComponent();
		}

		private DOBase DOBase
		{
			get { return _doBase; }
			set { _doBase = value; }
		}

		private int CurStoreId
		{
			get { return _curStoreId; }
			set { _curStoreId = value; }
		}

		#region Overrides

		public override void Initialize(ApplicationUserContext userContext)
		{
			base.Initialize(userContext);
			_telvaRexWebView.Initialize(userContext);
			// Blank Status Bar.
			var textEventArgs = new TextEventArgs(String.Empty);
			// The status text is raised only after the web view is initialized, so the empty
			// message replaces whatever a previous tab left in the bar; without it the old status
			// would stay visible on this tab.
			this.OnStatusChanged(this, textEventArgs);
		}

		/// <summary>
		/// Bind to the specified DO.  Also used to set implicit inputs.
		/// </summary>
		/// <param name="doBase">DO to be bound, may be null</param>
		public override void Bind(DOBase doBase)
		{
			_telvaRexWebView.Bind(doBase);
		}

		/// <summary>
		/// Bind to the specified DO and pass a command to the WebView.  Also used to set implicit inputs.
		/// </summary>
		/// <param name="doBase">DO to be bound, may be null</param>
		/// <param name="command">JSON string for DoCommand on the screen</param>
		public override void Bind(DOBase doBase, string command)
		{
			_telvaRexWebView.Bind(doBase, command);
		}
		public override async Task BindAsync(DOBase doBase)
		{
			// Exceptions from the web view's bind surface to the caller through the awaited task.
			await _telvaRexWebView.BindAsync(doBase);
		}

		public override async Task BindAsync(DOBase doBase, string command)
		{
			await _telvaRexWebView.BindAsync(doBase, command);
		}


		protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
		{
			base.ScaleControl(factor, specified);
		}

		#endregion
		#region Component Designer generated code

		/// <summary>
		/// Dispose method
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this._telvaRexWebView = new TelvaRexWebView();
			this.SuspendLayout();
			// 
			// _telvaRexWebView
			// 
			this._telvaRexWebView.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom)
													| AnchorStyles.Left)
													| AnchorStyles.Right;
			this._telvaRexWebView.Location = new Point(0, 0);
			this._telvaRexWebView.Margin = new Padding(0);
			this._telvaRexWebView.Name = $"_{nameof(_telvaRexWebView)}";
			this._telvaRexWebView.Size = new Size(892, 400);
			this._telvaRexWebView.TabIndex = 0;
			// 
			// TabTelvaRex
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this._telvaRexWebView);
			this.Name = $"{nameof(TabTelvaRex)}";
			this.Size = new Size(892, 400);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
