/*
 * Edits the name and description of a DOLookupExternal record: Bind copies the two properties into
 * two text boxes, and Fill writes the box values back. Both methods ignore any other DOBase type
 * and leave the view and the object untouched.
 */
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Welvorio.RichClient.MC3Controls.View.Administration
{
    public class SaleSpecialCondition : AppViewBase
    {
        public SaleSpecialCondition()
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
            _textBoxDescription = new AppTextBox();

            SuspendLayout();

            // _textBoxName
            _textBoxName.Caption = Provider.LayoutManager.Field_Name;
            _textBoxName.Location = new Point(3, 3);
            _textBoxName.Name = "_textBoxName";
            _textBoxName.Size = new Size(420, 22);
            _textBoxName.TabIndex = 0;

            // _textBoxDescription
            _textBoxDescription.Caption = Provider.LayoutManager.Field_Description;
            _textBoxDescription.CaptionHeight = 24;
            _textBoxDescription.CaptionWidth = 420;
            _textBoxDescription.Location = new Point(3, 31);
            _textBoxDescription.DockCaption = DockStyle.Top;
            _textBoxDescription.Multiline = true;
            _textBoxDescription.Name = "_textBoxDescription";
            _textBoxDescription.Size = new Size(420, 162);
            _textBoxDescription.TabIndex = 3;
            _textBoxDescription.TextBoxHeight = 137;

            AutoScaleDimensions = new SizeF(6F, 13F);

            Controls.Add(_textBoxDescription);
            Controls.Add(_textBoxName);
            Name = "SaleSpecialCondition";
            Size = new Size(560, 291);
            ResumeLayout(false);
        }

        /// <summary>
        /// Bind and Fill mirror each other over the same two properties, so a field added to one
        /// needs a matching line in the other.
        /// </summary>
        public override void Bind(DOBase doBase)
        {
            if (doBase is DOLookupExternal doContact)
            {
                _textBoxName.Value = doContact.Name;
                _textBoxDescription.Value = doContact.Description;
            }

        }

        public override void Fill(DOBase doBase)
        {
            if (doBase is DOLookupExternal doContact)
            {

                doContact.Name = _textBoxName.Value;
                doContact.Description = _textBoxDescription.Value;
            }
        }

        private IContainer components;

        private AppTextBox _textBoxName;

        private AppTextBox _textBoxDescription;
    }
}
