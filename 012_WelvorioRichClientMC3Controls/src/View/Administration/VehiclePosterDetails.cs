/*
 * Edits a DOLookupExternal poster record. Bind shows its name, description and FileSize and keeps
 * the object in ContactBase, and Fill writes the name and description back. The designer button
 * edits the record's Comment through a modal VehiclePosterDesignerForm. The button handler works
 * on the object stored by Bind, so Bind must run before the button is clicked.
 */
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.View.Tools;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Welvorio.RichClient.MC3Controls.View.Administration
{
    public class VehiclePosterDetails : AppViewBase
    {
        public VehiclePosterDetails()
        {
            InternalInitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InternalInitializeComponent()
        {
            _textBoxName = new AppTextBox();
            _textBoxPoster = new AppTextBox();
            _buttonLaunchDesigner = new AppButton();
            _fileSizeLabel = new AppLabel();
            _usedByLabel = new AppLabel();

            SuspendLayout();

            // _textBoxName
            _textBoxName.Caption = Provider.LayoutManager.Field_Name;
            _textBoxName.Location = new Point(3, 3);
            _textBoxName.Name = "_textBoxName";
            _textBoxName.Size = new Size(420, 24);
            _textBoxName.TabIndex = 0;

            // _textBoxPoster
            _textBoxPoster.Caption = Provider.LayoutManager.Field_Comment;
            _textBoxPoster.Location = new Point(3, 33);
            _textBoxPoster.Multiline = true;
            _textBoxPoster.Name = "_textBoxPoster";
            _textBoxPoster.Size = new Size(420, 144);
            _textBoxPoster.TabIndex = 1;
            _textBoxPoster.TextBoxHeight = 144;

            // _buttonLaunchDesigner
            _buttonLaunchDesigner.Caption = Provider.LayoutManager.Action_LaunchDesigner;
            _buttonLaunchDesigner.Location = new Point(283, 183);
            _buttonLaunchDesigner.Name = "_textBoxIcon";
            _buttonLaunchDesigner.Size = new Size(140, 24);
            _buttonLaunchDesigner.TabIndex = 8;
            _buttonLaunchDesigner.Click += LaunchDesigner_Click;

            // _fileSizeLabel
            _fileSizeLabel.Caption = Provider.LayoutManager.Transaction_FileSize;
            _fileSizeLabel.Location = new Point(3, 183);
            _fileSizeLabel.Name = "_labelFileSize";
            _fileSizeLabel.Size = new Size(134, 24);
            _fileSizeLabel.TabIndex = 11;
            _fileSizeLabel.TabStop = false;

            // _usedByLabel
            _usedByLabel.Location = new Point(143, 183);
            _usedByLabel.Name = "_usedByLabel";
            _usedByLabel.Size = new Size(134, 24);
            _usedByLabel.TabIndex = 12;
            _usedByLabel.TabStop = false;

            AutoScaleDimensions = new SizeF(6F, 13F);

            Controls.Add(_usedByLabel);
            Controls.Add(_fileSizeLabel);
            Controls.Add(_buttonLaunchDesigner);
            Controls.Add(_textBoxPoster);
            Controls.Add(_textBoxName);
            Name = "VehiclePosterDetails";
            Size = new Size(560, 291);
            ResumeLayout(false);
        }

        /// <summary>
        /// Only a DOLookupExternal is stored; any other type leaves ContactBase and the fields as
        /// they were.
        /// </summary>
        public override void Bind(DOBase doBase)
        {
            if (doBase is DOLookupExternal acrVehiclePoster)
            {
                ContactBase = acrVehiclePoster;
                _textBoxName.Value = acrVehiclePoster.Name;
                _textBoxPoster.Value = acrVehiclePoster.Description;
                _usedByLabel.Caption = acrVehiclePoster.FileSize;
            }
        }

        public override void Fill(DOBase doBase)
        {
            if (doBase is DOLookupExternal acrDocumentType)
            {
                doBase.Name = _textBoxName.Value;
                doBase.Description = _textBoxPoster.Value;
                
            }

        }

        /// <summary>
        /// The designer starts from the current Comment. Only an OK result writes its
        /// PosterTemplate back into Comment and refreshes the label from FileSize, so Cancel leaves
        /// the record unchanged.
        /// </summary>
        private void LaunchDesigner_Click(object sender, EventArgs e)
        {
            var posterDesigner =
                new VehiclePosterDesignerForm(CurrentUserContext,ContactBase.Comment);

            if (posterDesigner.ShowDialog(this) == DialogResult.OK)
            {
                ContactBase.Comment = posterDesigner.PosterTemplate;
                _usedByLabel.Caption = ContactBase.FileSize;
            }
        }
        private DOLookupExternal ContactBase { get; set; }
        private IContainer components;
        private AppTextBox _textBoxName;
        private AppTextBox _textBoxPoster;
        private AppButton _buttonLaunchDesigner;
        private AppLabel _fileSizeLabel;
        private AppLabel _usedByLabel;
    }
}
