/*
 * Shows a small fixed-size dialog for one sale product. It hosts the view of the same name from
 * the controls library, with a header label above and OK and Cancel buttons docked below. The
 * runtime constructor hooks Load to size the view's controls and Shown to focus them. Commands
 * raised by the view are relayed to InvokeCommand. OK and Cancel close the dialog through their
 * DialogResult values, and AcceptButton and CancelButton map Enter and Esc to them.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.View.Sale;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Package.Core.DataObjects.DTI;


namespace Welvorio.RichClient.MC3Desktop.Sale
{
    public class PassengerSaleCleanVehicleFeeProvider : AppFormBase
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.Panel panel1;
    private Welvorio.RichClient.MC3Controls.View.Base.AppButton appCancel;
    private Welvorio.RichClient.MC3Controls.View.Base.AppButton appOk;
    /// <summary>
    /// Docked Fill and added to Controls before the bottom panel and top header, so WinForms lays
    /// out the header and panel edges first and the view takes the remaining space.
    /// </summary>
    private Welvorio.RichClient.MC3Controls.View.Sale.PassengerSaleCleanVehicleFeeProvider appPassengerSaleCleanVehicleFeeView;
    private Panel appCustomHeader;
    private Welvorio.RichClient.MC3Controls.View.Base.AppLabel appLabel;

        /// <summary>
        /// This constructor only builds the controls; Load and Shown are not hooked, so the view is
        /// neither resized nor focused.
        /// </summary>
        public PassengerSaleCleanVehicleFeeProvider() : base()
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();
    }

    /// <summary>
    /// InitializeComponent runs before the handlers are attached because both handlers use the view
    /// field it creates.
    /// </summary>
    public PassengerSaleCleanVehicleFeeProvider(ApplicationUserContext userContext, DOSaleProduct saleProduct):base(userContext, saleProduct)
      {
            InitializeComponent();
            InitializeComponentApp();
            Load += new EventHandler(PassengerSaleCleanVehicleFeeProvider_Load);
            Shown += new EventHandler(PassengerSaleCleanVehicleFeeProvider_Shown);
      }

      /// <summary>
      /// Returns the same literal that InitializeComponent assigns to Text, so the title is
      /// identical whichever one sets it.
      /// </summary>
      protected override string GetFormCaption(DOBase dataObject)
      {
          return "Utility Assigment Fee";
      }

        #region Event Handlers

        private void PassengerSaleCleanVehicleFeeProvider_Load(object sender, EventArgs e) => appPassengerSaleCleanVehicleFeeView.ResizeControls();

        /// <summary>
        /// Shown fires after Load, so focus is given to the view only after its controls have been
        /// resized.
        /// </summary>
        private void PassengerSaleCleanVehicleFeeProvider_Shown(object sender, EventArgs e) => appPassengerSaleCleanVehicleFeeView.FocusControls();

        #endregion
        #region Form Events

        protected override void Persist(DOBase originalDataObject, DOBase currentDataObject)
        {
            return;
        }

        #endregion

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            DialogResult dr = base.DialogResult;
        }

        #region Command Handling
        protected void InvokeCommand(object sender, Utilities.BusinessUtilities.Events.CommandEventArgs e)
        {
            DOSaleProduct saleProduct = CurrentDataObject as DOSaleProduct;
        }
        private void CallParentCommandInvoked(object sender, CommandEventArgs e)
        {
            // Commands from the hosted view arrive here through the CommandInvoked subscription
            // made in InitializeComponent.
            InvokeCommand(sender, e);
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit dispose, not during
            // finalization.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
    private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.appCancel = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.appOk = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.appPassengerSaleCleanVehicleFeeView = new Welvorio.RichClient.MC3Controls.View.Sale.PassengerSaleCleanVehicleFeeProvider();
            this.appCustomHeader = new System.Windows.Forms.Panel();
            this.appLabel = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.panel1.SuspendLayout();
            this.appCustomHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.appCancel);
            this.panel1.Controls.Add(this.appOk);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(3, 72);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(459, 36);
            this.panel1.TabIndex = 0;
            // 
            // appCancel
            // 
            this.appCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.appCancel.Caption = "Cancel";
            this.appCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.appCancel.Location = new System.Drawing.Point(358, 3);
            this.appCancel.Name = "appCancel";
            this.appCancel.Size = new System.Drawing.Size(93, 28);
            this.appCancel.TabIndex = 1;
            // 
            // appOk
            // 
            this.appOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.appOk.Caption = "OK";
            this.appOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.appOk.Location = new System.Drawing.Point(258, 3);
            this.appOk.Name = "appOk";
            this.appOk.Size = new System.Drawing.Size(93, 28);
            this.appOk.TabIndex = 0;
            // 
            // appPassengerSaleCleanVehicleFeeView
            // 
            this.appPassengerSaleCleanVehicleFeeView.CurrentSaleProduct = null;
            this.appPassengerSaleCleanVehicleFeeView.CurrentSaleVehicle = null;
            this.appPassengerSaleCleanVehicleFeeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.appPassengerSaleCleanVehicleFeeView.Location = new System.Drawing.Point(3, 27);
            this.appPassengerSaleCleanVehicleFeeView.Name = "appPassengerSaleCleanVehicleFeeView";
            this.appPassengerSaleCleanVehicleFeeView.Size = new System.Drawing.Size(459, 45);
            this.appPassengerSaleCleanVehicleFeeView.TabIndex = 1;
            this.appPassengerSaleCleanVehicleFeeView.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.CallParentCommandInvoked);
            // 
            // appCustomHeader
            // 
            this.appCustomHeader.Controls.Add(this.appLabel);
            this.appCustomHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.appCustomHeader.Location = new System.Drawing.Point(3, 3);
            this.appCustomHeader.Name = "appCustomHeader";
            this.appCustomHeader.Padding = new System.Windows.Forms.Padding(20, 10, 20, 10);
            this.appCustomHeader.Size = new System.Drawing.Size(459, 24);
            this.appCustomHeader.TabIndex = 0;
            // 
            // appLabel
            // 
            this.appLabel.Caption = "Tire disposal is available based on your program.";
            this.appLabel.Location = new System.Drawing.Point(15, 3);
            this.appLabel.Name = "appLabel";
            this.appLabel.Size = new System.Drawing.Size(309, 16);
            this.appLabel.TabIndex = 1;
            this.appLabel.TabStop = false;
            // 
            // PassengerSaleCleanVehicleFeeProvider
            // 
            this.AcceptButton = this.appOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.appCancel;
            this.ClientSize = new System.Drawing.Size(465, 111);
            this.Controls.Add(this.appPassengerSaleCleanVehicleFeeView);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.appCustomHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(500, 150);
            this.MinimizeBox = false;
            this.Name = "PassengerSaleCleanVehicleFeeProvider";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Utility Assigment Fee";
            this.panel1.ResumeLayout(false);
            this.appCustomHeader.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
