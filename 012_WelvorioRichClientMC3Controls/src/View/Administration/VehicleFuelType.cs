/*
 * Edits an external fuel-type lookup: a name, a two-character short code, and an entry picked from
 * the internal fuel-type list. Bind loads that list and selects the entry whose Member text equals
 * the record's Code. Fill stores the chosen entry's Member text as Code and the typed short code
 * as Reference. Both methods do nothing when the object passed in is not a DOLookupExternal.
 */
using System;
using Welvorio.RichClient.MC3Controls.View.Base;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using GarveRo.Core.Common;
using Welvorio.Package.Core.BusinessRules;

namespace Welvorio.RichClient.MC3Controls.View.Administration
{
    /// <summary>
    /// Used to create up new external lookups for the use of vehicle fuel type
    /// </summary>
    public class VehicleFuelType : AppViewBase
    {
        private AppTextBox appTextBox1;
        private AppComboBox appComboBox1;
        /// <summary>
        /// Holds Reference, which MaxLength limits to two characters; it is filled independently of
        /// the name.
        /// </summary>
        private AppTextBox appTextBox2;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Control for the creation of new external lookups for the use of vehicle fuel type
        /// </summary>
        public VehicleFuelType()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer Code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.appTextBox1 = new AppTextBox();
            this.appComboBox1 = new AppComboBox();
            this.appTextBox2 = new AppTextBox();
            this.SuspendLayout();
            // 
            // appTextBox1
            // 
            this.appTextBox1.Caption = TextResources.GetString(TextStrings.ID_MC3_CONTROLS_GLOBAL_HEADER_NAME);
            this.appTextBox1.Location = new System.Drawing.Point(3, 3);
            this.appTextBox1.Name = TextResources.GetString(TextStrings.ID_MC3_CONTROLS_GLOBAL_NAME);
            this.appTextBox1.Size = new System.Drawing.Size(420, 24);
            this.appTextBox1.TabIndex = 0;
            // 
            // appComboBox1
            // 
            this.appComboBox1.Caption = TextResources.GetString(TextStrings.ID_MC3_MC3_CONTROLS_FUEL_TYPE_HEAD);
            this.appComboBox1.Location = new System.Drawing.Point(3, 79);
            this.appComboBox1.Name = TextResources.GetString(TextStrings.ID_MC3_MC3_CONTROLS_FUEL_TYPE);
            this.appComboBox1.Size = new System.Drawing.Size(420, 24);
            this.appComboBox1.TabIndex = 2;
            // 
            // appTextBox2
            // 
            this.appTextBox2.Caption = TextResources.GetString(TextStrings.ID_MC3_CONTROLS_GLOBAL_CODE);
            this.appTextBox2.Description = TextResources.GetString(TextStrings.ID_MC3_CONTROLS_VEHICLE_FUEL_TYPE_INFOTEXT);
            this.appTextBox2.Location = new System.Drawing.Point(3, 33);
            this.appTextBox2.MaxLength = 2;
            this.appTextBox2.Name = TextResources.GetString(TextStrings.ID_MC3_CONTROLS_GLOBAL_CODE_2);
            this.appTextBox2.ShowDescription = true;
            this.appTextBox2.Size = new System.Drawing.Size(420, 40);
            this.appTextBox2.TabIndex = 1;
            // 
            // VehicleFuelType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.appTextBox2);
            this.Controls.Add(this.appComboBox1);
            this.Controls.Add(this.appTextBox1);
            this.Name = TextResources.GetString(TextStrings.ID_MC3_MC3_CONTROLS_FUEL_TYPE_SCREEN);
            this.Size = new System.Drawing.Size(560, 291);
            this.Controls.SetChildIndex(this.appTextBox1, 0);
            this.Controls.SetChildIndex(this.appComboBox1, 0);
            this.Controls.SetChildIndex(this.appTextBox2, 0);
            this.ResumeLayout(false);
        }

        #endregion

        #region " Functions "
        /// <summary>
        /// Bind the inbound object to the data on the 
        /// retrieved data objects
        /// </summary>
        public override void Bind(DOBase doBase)
        {
            DOLookupExternal qc = doBase as DOLookupExternal;

            if (qc != null)
            {
                DOBaseCollection collection = GetBFEnvironment(this.CurrentUserContext).SelectLookupInternalCollection(LookupInternalCollection.EZFuelType, Guid.Empty, true);

                // The items must be loaded before selection, because SelectedGuid is then set to
                // ids taken from this same collection.
                appComboBox1.SetItems(collection);
                foreach (DOLookupInternal look in collection)
                {
                    // Exact text match: a Member of 3 gives "3", which matches a Code of "3". If
                    // several entries match, the last one stays selected. If none match, the loop
                    // selects nothing.
                    if (look.Member.ToString().Equals(qc.Code))
                    {
                        appComboBox1.SelectedGuid = look.Id;
                    }
                }
                appTextBox1.Value = qc.Name;
                appTextBox2.Value = qc.Reference;
            }
        }

        /// <summary>
        /// Fill the data objects from the data in the form
        /// </summary>
        public override void Fill(DOBase doBase)
        {
            DOLookupExternal doc = doBase as DOLookupExternal;
            if (doc != null)
            {
                DOLookupInternal internalLook = (DOLookupInternal)appComboBox1.SelectedValue;
                // Stores the same Member text that Bind matches on, so saving and reloading
                // reselects this entry.
                doc.Code = internalLook.Member.ToString();
                doc.Name = appTextBox1.Value;
                doc.Reference = appTextBox2.Value;
            }
        }
        #endregion

    }
}
