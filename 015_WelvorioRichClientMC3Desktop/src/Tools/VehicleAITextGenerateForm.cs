using System;
using System.Drawing;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Desktop.Tools
{
    /// <summary>
    /// Writes a vehicle's advert description with the dealership's AI text provider (the vehicle
    /// form's export tab): Generate asks BFIntelligence for a description of the vehicle as it is on
    /// the form; the text can be edited, and on OK it is GeneratedText, which the form inserts.
    /// </summary>
    public class VehicleAITextGenerateForm : AppFormBase
    {
        private readonly DOVehicle vehicle;
        private readonly AppTextBox txtGenerated;
        private readonly AppButton btnGenerate;

        public VehicleAITextGenerateForm(ApplicationUserContext userContext, DOVehicle vehicle)
            : base(userContext, vehicle)
        {
            this.vehicle = vehicle;
            txtGenerated = new AppTextBox { Caption = "Description", Multiline = true, TextBoxHeight = 300, Dock = DockStyle.Fill, Name = "txtGenerated" };
            btnGenerate = new AppButton { Caption = "Generate", Anchor = AnchorStyles.Top | AnchorStyles.Left, Location = new Point(6, 3), Size = new Size(93, 28), Name = "btnGenerate" };
            btnGenerate.Click += OnGenerateClick;
            var okButton = new AppButton { Caption = "OK", DialogResult = DialogResult.OK, Anchor = AnchorStyles.Top | AnchorStyles.Right, Location = new Point(418, 3), Size = new Size(93, 28), Name = "okButton" };
            var cancelButton = new AppButton { Caption = "Cancel", DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Top | AnchorStyles.Right, Location = new Point(518, 3), Size = new Size(93, 28), Name = "cancelButton" };
            var bottomPanel = new Panel { Dock = DockStyle.Bottom, Size = new Size(624, 35), Name = "bottomPanel" };
            bottomPanel.Controls.AddRange(new Control[] { btnGenerate, okButton, cancelButton });
            AcceptButton = okButton;
            CancelButton = cancelButton;
            Controls.Add(txtGenerated);
            Controls.Add(bottomPanel);
            ClientSize = new Size(624, 400);
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Write Description";
            InitializeComponentApp();
            // Only a vehicle that the provider can describe may be sent to it.
            btnGenerate.Enabled = new BFIntelligence(userContext).VehicleQualifiesForAi(vehicle);
        }

        /// <summary>The description as it stands in the dialog.</summary>
        public string GeneratedText
        {
            get { return txtGenerated.Value; }
        }

        protected override string GetFormCaption(DOBase dataObject)
        {
            return Text;
        }

        private void OnGenerateClick(object sender, EventArgs e)
        {
            var bfIntelligence = new BFIntelligence(CurrentUserContext);
            var previousCursor = Cursor.Current;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                txtGenerated.Value = bfIntelligence.GenerateVehicleDescription(vehicle, bfIntelligence.GetVehicleAiProvider(vehicle));
            }
            catch (Exception exception)
            {
                ShowMessage(Text, exception.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = previousCursor;
            }
        }
    }
}
