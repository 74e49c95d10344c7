/*
 * Edits a DOLookupExternal as an advert: a single-line title bound to Name and a multiline advert
 * text bound to Description, copied in by Bind and written back by Fill.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Events;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.RichClient.MC3Controls.View.Administration
{
    public class VehicleAdvertText : AppViewBase
    {
        private Welvorio.RichClient.MC3Controls.View.Base.AppTextBox textBoxTitle;
        private Welvorio.RichClient.MC3Controls.View.Base.AppTextBox textBoxAdvertText;
        private System.ComponentModel.IContainer components;

        public VehicleAdvertText()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
  
        /// <summary>
        /// Places the 24-pixel title box above a 174-pixel multiline box whose caption is docked on
        /// top; the two SetChildIndex calls leave the advert text box first in the control
        /// collection.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBoxTitle = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            this.textBoxAdvertText = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            this.SuspendLayout();

            //
            // textBoxTitle
            // 
            this.textBoxTitle.Caption = "Title";
            this.textBoxTitle.Location = new System.Drawing.Point(3, 3);
            this.textBoxTitle.Name = "TitleName";
            this.textBoxTitle.Size = new System.Drawing.Size(420, 24);
            this.textBoxTitle.TabIndex = 0;
            this.textBoxTitle.TextBoxHeight = 24;
            // 
            // textBoxAdvertText
            // 
            this.textBoxAdvertText.Caption = "Advert Text";
            this.textBoxAdvertText.CaptionHeight = 26;
            this.textBoxAdvertText.CaptionWidth = 420;
            this.textBoxAdvertText.DockCaption = System.Windows.Forms.DockStyle.Top;
            this.textBoxAdvertText.Location = new System.Drawing.Point(3, 33);
            this.textBoxAdvertText.Multiline = true;
            this.textBoxAdvertText.Name = "TitleDescription";
            this.textBoxAdvertText.Size = new System.Drawing.Size(420, 174);
            this.textBoxAdvertText.TabIndex = 3;
            this.textBoxAdvertText.TextBoxHeight = 148;
            // 
            // VehicleAdvertText
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.Controls.Add(this.textBoxAdvertText);
            this.Controls.Add(this.textBoxTitle);
            this.Name = "AdminConfigAppVehicleAdvertText";
            this.Size = new System.Drawing.Size(560, 313);
            this.Controls.SetChildIndex(this.textBoxTitle, 0);
            this.Controls.SetChildIndex(this.textBoxAdvertText, 0);
            this.ResumeLayout(false);
        }
        
        public override void Bind(DOBase doBase)
        {
            DOLookupExternal doLookupExternal = doBase as DOLookupExternal;
            if (doLookupExternal != null)
            {
                this.textBoxTitle.Value = doLookupExternal.Name;
                this.textBoxAdvertText.Value = doLookupExternal.Description;
            }
        }

        /// <summary>
        /// Writes both boxes back; like Bind, it ignores any object that is not a DOLookupExternal.
        /// </summary>
        public override void Fill(DOBase doBase)
        {
            DOLookupExternal doLookupExternal = doBase as DOLookupExternal;
            if (doLookupExternal != null)
            {
                doLookupExternal.Name = this.textBoxTitle.Value;
                doLookupExternal.Description = this.textBoxAdvertText.Value;
            }
        }
    }
}
