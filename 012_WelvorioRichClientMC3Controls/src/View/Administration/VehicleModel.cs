/*
 * Edits a vehicle-model lookup entry: only the model name can be changed, while the name of the
 * entry's Tree parent is shown in a disabled manufacturer box. Fill writes the model name into
 * Name and Reference and leaves Tree untouched, so the parent link is not edited from this view.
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
    public class VehicleModel : AppViewBase
    {
        #region visual

        #region constructor + clear resources	//---------------------

        public VehicleModel()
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

        /// <summary>
        /// The disabled manufacturer box sits at the top (y 3, tab index 0) and the editable model
        /// box below it at y 33, six pixels under the 24-pixel-high box above.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBoxModel = new AppTextBox();
            this.textBoxManufacturer = new AppTextBox();
            this.SuspendLayout();
            // 
            // textBoxModel
            // 
            this.textBoxModel.Caption = "Model";
            this.textBoxModel.Location = new System.Drawing.Point(0, 33);
            this.textBoxModel.Name = "textBoxModel";
            this.textBoxModel.Size = new System.Drawing.Size(420, 24);
            this.textBoxModel.TabIndex = 1;
            // 
            // textBoxManufacturer
            // 
            this.textBoxManufacturer.Caption = "Manufacturer";
            this.textBoxManufacturer.Enabled = false;
            this.textBoxManufacturer.Location = new System.Drawing.Point(0, 3);
            this.textBoxManufacturer.Name = "textBoxManufacturer";
            this.textBoxManufacturer.Size = new System.Drawing.Size(420, 24);
            this.textBoxManufacturer.TabIndex = 0;
            // 
            // VehicleModel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.textBoxManufacturer);
            this.Controls.Add(this.textBoxModel);
            this.Name = "VehicleModel";
            this.Size = new System.Drawing.Size(560, 291);
            this.Controls.SetChildIndex(this.textBoxModel, 0);
            this.Controls.SetChildIndex(this.textBoxManufacturer, 0);
            this.ResumeLayout(false);

        }


        private AppTextBox textBoxModel;
        private AppTextBox textBoxManufacturer;
        private System.ComponentModel.IContainer components = null;

        #endregion // initialization

        #endregion // visual

        public override void Bind(DOBase doBase)
        {
            DOLookupExternal doLookupExternal = doBase as DOLookupExternal;
            if (doLookupExternal != null)
            {
                textBoxModel.Value = doLookupExternal.Name;
                // Without a Tree parent the manufacturer box keeps whatever value it already had.
                if (doLookupExternal.Tree != null)
                {
                    textBoxManufacturer.Value = doLookupExternal.Tree.Name;
                }
            }
        }

        public override void Fill(DOBase doBase)
        {
            DOLookupExternal doLookupExternal = doBase as DOLookupExternal;
            if (doLookupExternal != null)
            {
                doLookupExternal.Name = textBoxModel.Value;
                doLookupExternal.Reference = doLookupExternal.Name;
            }
        }
    }
}
