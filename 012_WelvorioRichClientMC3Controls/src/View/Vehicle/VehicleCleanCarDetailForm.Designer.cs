namespace Welvorio.RichClient.MC3Controls.View.Vehicle
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using Welvorio.RichClient.MC3Controls.View.Base;
    using Welvorio.Package.Core.DataObjects;
    using GarveRo.Core.DataObjects;
    using Welvorio.Utilities.BusinessUtilities.Session;

    public class VehicleCleanCarDetailForm : AppFormBase
    {
        #region Member Variables

        private IContainer _components;
        private Panel _panel;
        private VehicleCleanCarDetail _mainPanel;
        private Panel _mainPanelWrapper;
        private AppButton _saveButton;
        private AppButton _cancelButton;

        #endregion Member Variables

        #region Constructor

        public VehicleCleanCarDetailForm()
        {
            InitializeComponent();
        }

        public VehicleCleanCarDetailForm(ApplicationUserContext userContext, DOVehicle vehicle)
            : base(userContext, vehicle)
        {
            InitializeComponent();
            InitializeComponentApp();
        }

        #endregion Constructor

        #region Methods

        #region Overrides

        protected override string GetFormCaption(DOBase dataObject)
        {
            return Properties.Resources.VehicleCleanCarDetailFormCaption;
        }

        protected override void Persist(DOBase originalDataObject, DOBase currentDataObject)
        {
        }

        #endregion Overrides
        #endregion Methods

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (_components != null))
            {
                _components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            _panel = new Panel();
            _saveButton = new AppButton();
            _cancelButton = new AppButton();
            _mainPanel = new VehicleCleanCarDetail();
            _mainPanelWrapper = new Panel();
            _panel.SuspendLayout();
            _mainPanelWrapper.SuspendLayout();
            SuspendLayout();
            // 
            // _panel
            // 
            _panel.Controls.Add(_cancelButton);
            _panel.Controls.Add(_saveButton);
            _panel.Dock = DockStyle.Bottom;
            _panel.Location = new System.Drawing.Point(3, 482);
            _panel.Name = "_panel";
            _panel.Size = new System.Drawing.Size(617, 35);
            _panel.TabIndex = 1;
            // 
            // _saveButton
            // 
            _saveButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            _saveButton.Caption = Properties.Resources.VehicleCleanCarDetailFormSaveButtonCaption;
            _saveButton.DialogResult = DialogResult.OK;
            _saveButton.Location = new System.Drawing.Point(406, 4);
            _saveButton.Name = "_saveButton";
            _saveButton.Size = new System.Drawing.Size(96, 26);
            _saveButton.TabIndex = 3;
            // 
            // _cancelButton
            // 
            _cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            _cancelButton.Caption = Properties.Resources.VehicleCleanCarDetailFormCancelButtonCaption;
            _cancelButton.DialogResult = DialogResult.Cancel;
            _cancelButton.Location = new System.Drawing.Point(509, 4);
            _cancelButton.Name = "_cancelButton";
            _cancelButton.Size = new System.Drawing.Size(96, 26);
            _cancelButton.TabIndex = 4;
            // 
            // _mainPanel
            // 
            _mainPanel.CurrentVehicle = null;
            _mainPanel.Dock = DockStyle.Fill;
            _mainPanel.Location = new System.Drawing.Point(12, 12);
            _mainPanel.Name = "_mainPanel";
            _mainPanel.Size = new System.Drawing.Size(593, 455);
            _mainPanel.TabIndex = 0;
            // 
            // _mainPanelWrapper
            // 
            _mainPanelWrapper.Controls.Add(_mainPanel);
            _mainPanelWrapper.Dock = DockStyle.Fill;
            _mainPanelWrapper.Location = new System.Drawing.Point(3, 3);
            _mainPanelWrapper.Name = "_mainPanelWrapper";
            _mainPanelWrapper.Padding = new Padding(12);
            _mainPanelWrapper.Size = new System.Drawing.Size(617, 479);
            _mainPanelWrapper.TabIndex = 2;
            // 
            // VehicleCleanCarDetailForm
            // 
            AcceptButton = _saveButton;
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = _cancelButton;
            ClientSize = new System.Drawing.Size(623, 520);
            Controls.Add(_mainPanelWrapper);
            Controls.Add(_panel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MaximumSize = new System.Drawing.Size(639, 559);
            MinimizeBox = false;
            MinimumSize = new System.Drawing.Size(639, 559);
            Name = "VehicleCleanCarDetailForm";
            Padding = new Padding(3);
            ShowIcon = false;
            ShowInTaskbar = false;
            Text = Properties.Resources.VehicleCleanCarDetailFormCaption;
            _panel.ResumeLayout(false);
            _mainPanelWrapper.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion Component Designer generated code
    }
}
