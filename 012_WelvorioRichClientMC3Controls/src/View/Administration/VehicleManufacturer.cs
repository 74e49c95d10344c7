/*
 * Edits a vehicle-manufacturer lookup entry made of a name and a country taken from an internal
 * lookup list. Bind loads the list into the country combo box, selects the entry whose Member text
 * equals the record's Code, and shows Name. Fill stores the selected entry's Member text back into
 * Code and copies the name into both Name and Reference. Code and Member therefore share one
 * string form, and changing either side of that match breaks preselection.
 */
using System;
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
    public class VehicleManufacturer : AppViewBase
    {
        #region visual

        #region constructor + clear resources	//---------------------

        public VehicleManufacturer()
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
            this.textBoxManufacturer = new AppTextBox();
            this.comboBoxCountry = new AppComboBox();
            this.SuspendLayout();
            // 
            // textBoxManufacturer
            // 
            this.textBoxManufacturer.Caption = "Description";
            this.textBoxManufacturer.Location = new System.Drawing.Point(3, 3);
            this.textBoxManufacturer.Name = "textBoxManufacturer";
            this.textBoxManufacturer.Size = new System.Drawing.Size(420, 24);
            this.textBoxManufacturer.TabIndex = 0;
            // 
            // comboBoxCountry
            // 
            this.comboBoxCountry.Caption = "Country";
            this.comboBoxCountry.Location = new System.Drawing.Point(3, 33);
            this.comboBoxCountry.Name = "comboBoxCountry";
            this.comboBoxCountry.Size = new System.Drawing.Size(420, 24);
            this.comboBoxCountry.TabIndex = 1;
            // 
            // VehicleManufacturer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.comboBoxCountry);
            this.Controls.Add(this.textBoxManufacturer);
            this.Name = "VehicleManufacturer";
            this.Size = new System.Drawing.Size(560, 291);
            this.Controls.SetChildIndex(this.textBoxManufacturer, 0);
            this.Controls.SetChildIndex(this.comboBoxCountry, 0);
            this.ResumeLayout(false);
        }


        private AppTextBox textBoxManufacturer;
        private AppComboBox comboBoxCountry;
        private System.ComponentModel.IContainer components = null;

        #endregion // initialization

        #endregion // visual


        public override void Bind( DOBase doBase )
        {
            DOLookupExternal doLookupExternal = doBase as DOLookupExternal;
            if (doLookupExternal != null)
            {
                // The list is read again on every Bind and given to the combo box before the loop,
                // so the Guid set there refers to an item the box holds.
                DOBaseCollection doCollection = GetBFEnvironment(CurrentUserContext).SelectLookupInternalCollection(LookupInternalCollection.L2010, System.Guid.Empty, true);
                comboBoxCountry.SetItems(doCollection);
                foreach (DOLookupInternal lookupInternal in doCollection)
                {
                    // If no Member matches Code, no selection is made here; if several match, the
                    // last one wins.
                    if (lookupInternal.Member.ToString().Equals(doLookupExternal.Code))
                        comboBoxCountry.SelectedGuid = lookupInternal.Id;
                }

                textBoxManufacturer.Value = doLookupExternal.Name;
            }
        }

        public override void Fill( DOBase doBase )
        {
            DOLookupExternal doLookupExternal = doBase as DOLookupExternal;
            if ( doLookupExternal != null )
			{
				doLookupExternal.Code = ((DOLookupInternal)comboBoxCountry.SelectedValue).Member.ToString();
                doLookupExternal.Name = textBoxManufacturer.Value;
                doLookupExternal.Reference = doLookupExternal.Name;
            }
		}

    }
}
