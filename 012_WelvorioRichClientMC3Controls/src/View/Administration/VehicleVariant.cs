/*
 * Edits a vehicle-variant lookup entry: only the variant name is editable, while disabled boxes
 * show the names of its model and that model's manufacturer, found by walking up the Tree parents.
 * Fill writes the variant name into Name and Reference and does not read the two disabled boxes,
 * so the parent chain is not changed here.
 */
using System.Drawing;
using System.Windows.Forms;
using Welvorio.RichClient.MC3Controls.View.Base;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.RichClient.MC3Controls.View.Administration
{
    /// <summary>
    /// View for item - Lookup table.
    /// </summary>
    public class VehicleVariant : AppViewBase
    {
        #region visual

        #region constructor + clear resources	//---------------------

        public VehicleVariant()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Resources are released only when disposing is true; base disposal runs in both cases.
        /// </summary>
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

        /// <summary>
        /// The disabled model box is at the top (y 3, tab 0), the manufacturer below it at y 33,
        /// and the editable variant last at y 63, each 30 pixels apart, so the nearest parent comes
        /// first, above the make.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBoxVariant = new AppTextBox();
            this.textBoxModel = new AppTextBox();
            this.textBoxManufacturer = new AppTextBox();
            this.SuspendLayout();
            // 
            // textBoxVariant
            // 
            this.textBoxVariant.Caption = "Variant";
            this.textBoxVariant.Location = new System.Drawing.Point(0, 63);
            this.textBoxVariant.Name = "textBoxVariant";
            this.textBoxVariant.Size = new System.Drawing.Size(420, 24);
            this.textBoxVariant.TabIndex = 2;
            // 
            // textBoxModel
            // 
            this.textBoxModel.Caption = "Model";
            this.textBoxModel.Enabled = false;
            this.textBoxModel.Location = new System.Drawing.Point(0, 3);
            this.textBoxModel.Name = "textBoxModel";
            this.textBoxModel.Size = new System.Drawing.Size(420, 24);
            this.textBoxModel.TabIndex = 0;
            // 
            // textBoxManufacturer
            // 
            this.textBoxManufacturer.Caption = "Manufacturer";
            this.textBoxManufacturer.Enabled = false;
            this.textBoxManufacturer.Location = new System.Drawing.Point(0, 33);
            this.textBoxManufacturer.Name = "textBoxManufacturer";
            this.textBoxManufacturer.Size = new System.Drawing.Size(420, 24);
            this.textBoxManufacturer.TabIndex = 1;
            // 
            // VehicleVariant
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.textBoxManufacturer);
            this.Controls.Add(this.textBoxModel);
            this.Controls.Add(this.textBoxVariant);
            this.Name = "VehicleVariant";
            this.Size = new System.Drawing.Size(560, 291);
            this.Controls.SetChildIndex(this.textBoxVariant, 0);
            this.Controls.SetChildIndex(this.textBoxModel, 0);
            this.Controls.SetChildIndex(this.textBoxManufacturer, 0);
            this.ResumeLayout(false);

        }


        private AppTextBox textBoxVariant;
        private AppTextBox textBoxModel;
        private AppTextBox textBoxManufacturer;
        private System.ComponentModel.IContainer components = null;

        #endregion // initialization

        #endregion // visual


        /// <summary>
        /// A variant's Tree parent (its model) is shown in the model box, and that parent's own Tree
        /// (the make) in the manufacturer box; each level is skipped when its parent is missing.
        /// </summary>
        public override void Bind(DOBase doBase)
        {
            DOLookupExternal doLookupExternal = doBase as DOLookupExternal;
            if (doLookupExternal != null)
            {
                textBoxVariant.Value = doLookupExternal.Name;
                if (doLookupExternal.Tree != null)
                {
                    textBoxModel.Value = doLookupExternal.Tree.Name;
                    // The second level is read only when the parent is itself a DOLookupExternal;
                    // otherwise the manufacturer box is not updated.
                    DOLookupExternal doModel = doLookupExternal.Tree as DOLookupExternal;
                    if (doModel != null && doModel.Tree != null)
                    {
                        textBoxManufacturer.Value = doModel.Tree.Name;
                    }

                }
            }
        }

        /// <summary>
        /// Fill leaves Tree untouched and sets Reference equal to Name, the same pattern as the
        /// other lookup views.
        /// </summary>
        public override void Fill(DOBase doBase)
        {
            DOLookupExternal doLookupExternal = doBase as DOLookupExternal;
            if (doLookupExternal != null)
            {
                doLookupExternal.Name = textBoxVariant.Value;
                doLookupExternal.Reference = doLookupExternal.Name;
            }
        }
    }
}
