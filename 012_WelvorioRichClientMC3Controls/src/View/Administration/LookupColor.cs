/*
 * Edits a colour lookup entry: Bind copies the entry's Name into a description text box and its
 * CustomField1 into a colour-definition box, and Fill writes both back. The colour code therefore
 * lives in CustomField1 as that box's value. Both methods do nothing when the object passed is not
 * a DOLookupExternal.
 */
using System.Drawing;
using System.Windows.Forms;
using Welvorio.RichClient.MC3Controls.View.Base;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using System.Linq;

namespace Welvorio.RichClient.MC3Controls.View.Administration
{
    /// <summary>
    /// View for item - Lookup table.
    /// </summary>
    public class LookupColor : AppViewBase
    {
        #region visual

        #region constructor + clear resources	//---------------------

        public LookupColor()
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

        #endregion // constructor + clear resources


        #region initialization	//-------------------------------------

        private void InitializeComponent()
        {
            this.textBoxColorName = new AppTextBox();
            this.appColorDefinitionBoxColor = new AppColorDefinitionBox();
            this.SuspendLayout();
            // 
            // textBoxColorName
            // 
            this.textBoxColorName.Caption = "Description";
            this.textBoxColorName.Location = new System.Drawing.Point(3, 3);
            this.textBoxColorName.Name = "textBoxColorName";
            this.textBoxColorName.Size = new System.Drawing.Size(420, 24);
            this.textBoxColorName.TabIndex = 1;
            // 
            // appColorDefinitionBoxColor
            // 
            this.appColorDefinitionBoxColor.Caption = "Color Code";
            this.appColorDefinitionBoxColor.Location = new System.Drawing.Point(3, 33);
            this.appColorDefinitionBoxColor.Name = "appColorDefinitionBoxColor";
            this.appColorDefinitionBoxColor.ShowDescription = true;
            this.appColorDefinitionBoxColor.Size = new System.Drawing.Size(420, 24);
            this.appColorDefinitionBoxColor.TabIndex = 2;
            // 
            // LookupColors
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.appColorDefinitionBoxColor);
            this.Controls.Add(this.textBoxColorName);
            this.Name = "LookupColors";
            this.Size = new System.Drawing.Size(560, 291);
            this.ResumeLayout(false);
        }

        private AppTextBox textBoxColorName;
        private AppColorDefinitionBox appColorDefinitionBoxColor;
        private System.ComponentModel.IContainer components = null;

        #endregion // initialization

        #endregion // visual


        /// <summary>
        /// Bind only reads the entry; nothing is written back until Fill is called with the same
        /// kind of object.
        /// </summary>
        public override void Bind(DOBase doBase)
        {
            DOLookupExternal doLookupExternal = doBase as DOLookupExternal;
            if (doLookupExternal != null)
            {
                textBoxColorName.Value = doLookupExternal.Name;
                appColorDefinitionBoxColor.Value = doLookupExternal.CustomField1;
            }
        }

        public override void Fill(DOBase doBase)
        {
            DOLookupExternal doLookupExternal = doBase as DOLookupExternal;
            if (doLookupExternal != null)
            {
                doLookupExternal.Name = textBoxColorName.Value;
                // Reference is kept equal to Name, so both hold the description typed in the box.
                doLookupExternal.Reference = doLookupExternal.Name;
                doLookupExternal.CustomField1 = appColorDefinitionBoxColor.Value;
            }
        }
    }
}
