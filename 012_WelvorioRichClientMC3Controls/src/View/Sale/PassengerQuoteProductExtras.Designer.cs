namespace Welvorio.RichClient.MC3Controls.View.Sale
{
	partial class PassengerQuoteProductExtras
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Component Designer generated code

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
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
			this._panel = new global::System.Windows.Forms.Panel();
			this._gbxPassengerProductExtras = new global::Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
			this._btnEdit = new global::Welvorio.RichClient.MC3Controls.View.Base.AppButton();
			this._btnNew = new global::Welvorio.RichClient.MC3Controls.View.Base.AppButton();
			this._passengerProductExtrasViewContainer = new global::Welvorio.RichClient.MC3Controls.View.Administration.ViewContainer();
			this._panel.SuspendLayout();
			this._gbxPassengerProductExtras.SuspendLayout();
			this.SuspendLayout();
			// 
			// _panel
			// 
			this._panel.Controls.Add(this._gbxPassengerProductExtras);
			this._panel.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this._panel.Location = new global::System.Drawing.Point(0, 0);
			this._panel.Name = "_panel";
			this._panel.Size = new global::System.Drawing.Size(686, 144);
			this._panel.TabIndex = 0;
			// 
			// _gbxPassengerProductExtras
			// 
			this._gbxPassengerProductExtras.Controls.Add(this._btnEdit);
			this._gbxPassengerProductExtras.Controls.Add(this._btnNew);
			this._gbxPassengerProductExtras.Controls.Add(this._passengerProductExtrasViewContainer);
			this._gbxPassengerProductExtras.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this._gbxPassengerProductExtras.Location = new global::System.Drawing.Point(0, 0);
			this._gbxPassengerProductExtras.Name = "_gbxPassengerProductExtras";
			this._gbxPassengerProductExtras.Size = new global::System.Drawing.Size(686, 144);
			this._gbxPassengerProductExtras.TabIndex = 0;
			this._gbxPassengerProductExtras.TabStop = false;
			this._gbxPassengerProductExtras.Text = "Passenger Product Extras";
			// 
			// _btnEdit
			// 
			this._btnEdit.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right)));
			this._btnEdit.Caption = "&Edit";
			this._btnEdit.Location = new global::System.Drawing.Point(516, 24);
			this._btnEdit.Name = "_btnEdit";
			this._btnEdit.Size = new global::System.Drawing.Size(140, 22);
			this._btnEdit.TabIndex = 1;
			this._btnEdit.Click += new global::System.EventHandler(this.OnEditClick);
			// 
			// _btnNew
			// 
			this._btnNew.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right)));
			this._btnNew.Caption = "&New";
			this._btnNew.Location = new global::System.Drawing.Point(516, 52);
			this._btnNew.Name = "_btnNew";
			this._btnNew.Size = new global::System.Drawing.Size(140, 22);
			this._btnNew.TabIndex = 2;
			this._btnNew.Click += new global::System.EventHandler(this.OnNewClick);
			// 
			// _passengerProductExtrasViewContainer
			// 
			this._passengerProductExtrasViewContainer.Anchor = ((global::System.Windows.Forms.AnchorStyles)((((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom) 
            | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right)));
			this._passengerProductExtrasViewContainer.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
			this._passengerProductExtrasViewContainer.Location = new global::System.Drawing.Point(20, 24);
			this._passengerProductExtrasViewContainer.Name = "_passengerProductExtrasViewContainer";
			this._passengerProductExtrasViewContainer.Size = new global::System.Drawing.Size(490, 114);
			this._passengerProductExtrasViewContainer.TabIndex = 0;
			this._passengerProductExtrasViewContainer.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.InvokeCommand);
			this._passengerProductExtrasViewContainer.CommandMenuCreated += new Welvorio.RichClient.MC3Controls.View.Base.CommandMenuCreatedEventHandler(this.OnCommandMenuCreated);
			// 
			// PassengerQuoteProductExtras
			// 
			this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this._panel);
			this.Name = "PassengerQuoteProductExtras";
			this.Size = new global::System.Drawing.Size(686, 144);
			this._panel.ResumeLayout(false);
			this._gbxPassengerProductExtras.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private global::System.Windows.Forms.Panel _panel;
		private global::Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox _gbxPassengerProductExtras;
		private global::Welvorio.RichClient.MC3Controls.View.Administration.ViewContainer _passengerProductExtrasViewContainer;
		private global::Welvorio.RichClient.MC3Controls.View.Base.AppButton _btnEdit;
		private global::Welvorio.RichClient.MC3Controls.View.Base.AppButton _btnNew;
	}
}
