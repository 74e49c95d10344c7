/*
 * Edits a DOLookupExternal that maps an external name onto one internal vehicle construction type.
 * Bind fills the combo box from the internal lookup collection and selects the entry whose Member
 * text equals the external Code. Fill writes the selected entry's Member text back into Code, so
 * the two methods round-trip through that string. The name is copied to and from Name directly.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Events;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.Common.Cryptography;

namespace Welvorio.RichClient.MC3Controls.View.Administration
{
    public class VehicleConstructionType : AppViewBase
    {
        private AppTextBox textBoxName;
        private AppComboBox comboBoxConstructionType;
        private System.ComponentModel.IContainer components;

        public VehicleConstructionType()
        {
            Initialize();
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
        /// Stacks the name box and the construction type combo box 33 pixels apart at the top left.
        /// </summary>
        private void Initialize()
        {
            textBoxName = new AppTextBox();
            comboBoxConstructionType = new AppComboBox();
            SuspendLayout();

            ///textBoxName
            textBoxName.Caption = "Name";
            textBoxName.Size = new Size(420, 26);
            textBoxName.Location = new Point(3, 3);
            textBoxName.Name = "Name";
            textBoxName.TabIndex = 0;
            textBoxName.TextBoxHeight = 24;
            textBoxName.WatermarkText = null;

            ///comboBoxConstructionType
            comboBoxConstructionType.Caption = "Construction Type";
            comboBoxConstructionType.Size = new Size(420, 26);
            comboBoxConstructionType.Location = new Point(3, 36);
            comboBoxConstructionType.Name = "ConstructionTypeId";
            comboBoxConstructionType.TabIndex = 2;

            /////Container
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            Controls.Add(comboBoxConstructionType);
            Controls.Add(textBoxName);
            Name = "AdminConfigAppVehicleConstructionType";
            Size = new System.Drawing.Size(560, 313);
            ResumeLayout(false);
        }
        
        public override void Bind(DOBase doBase)
        {
            DOLookupExternal doLookupExternal = doBase as DOLookupExternal;
            if (doLookupExternal != null)
            {
                // The combo box items are reloaded on every Bind, so the selection below refers to
                // the collection just loaded.
                var listLookups = GetBFEnvironment(CurrentUserContext).SelectLookupInternalCollection(LookupInternalCollection.VehicleConstructionType, Guid.Empty, true);
                comboBoxConstructionType.SetItems(listLookups);
                // The loop does not stop at a match, so if several entries share the Code text the
                // last one wins. If none match, or Code is null, the selection stays as SetItems
                // left it. string.Equals here is ordinal and case-sensitive.
                foreach (DOLookupInternal item in listLookups)
                {
                    if (item.Member.ToString().Equals(doLookupExternal.Code))
                    {
                        comboBoxConstructionType.SelectedGuid = item.Id;
                    }
                }

                this.textBoxName.Value = doLookupExternal.Name;
            }
        }

        public override void Fill(DOBase doBase)
        {
            DOLookupExternal doLookupExternal = doBase as DOLookupExternal;
            if (doLookupExternal != null)
            {
                // Fill expects a construction type to be selected, since the selected value is
                // cast and dereferenced without a null check.
                DOLookupInternal internalSelected = (DOLookupInternal)comboBoxConstructionType.SelectedValue;
                
                doLookupExternal.Code = internalSelected.Member.ToString();                
                doLookupExternal.Name = this.textBoxName.Value;
            }
        }
    }
}
