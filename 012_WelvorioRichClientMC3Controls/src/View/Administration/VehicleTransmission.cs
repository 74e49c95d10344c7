/*
 * Edits a transmission lookup entry across four fields: a description, a two-character Code TOP
 * text, a type code chosen from an internal lookup list, and a gear count. Bind loads the list
 * into the combo box, selects the entry whose Member text equals Code, then shows Name, Reference
 * and CustomField1 parsed as a number. Fill writes the selected Member text to Code, the gear
 * count to CustomField1 as text, and the Code TOP text to Reference, so on this view Reference
 * carries Code TOP rather than the description.
 */
using System;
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
	public class VehicleTransmission : AppViewBase
	{
		#region visual

		#region constructor + clear resources	//---------------------

		public VehicleTransmission()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if ( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#endregion // constructor + clear resources


		#region initialization	//-------------------------------------

		private void InitializeComponent ()
		{
            this.textBoxTransmissionType = new AppTextBox();
            this.comboBoxTransmissionTypeCode = new AppComboBox();
            this.decimalBoxNumberOfGears = new AppDecimalBox();
            this.textBoxCodeTOP = new AppTextBox();
            this.SuspendLayout();
            // 
            // textBoxTransmissionType
            // 
            this.textBoxTransmissionType.Caption = "Description";
            this.textBoxTransmissionType.Location = new System.Drawing.Point(3, 3);
            this.textBoxTransmissionType.Name = "textBoxTransmissionType";
            this.textBoxTransmissionType.Size = new System.Drawing.Size(420, 24);
            this.textBoxTransmissionType.TabIndex = 0;
            // 
            // comboBoxTransmissionTypeCode
            // 
            this.comboBoxTransmissionTypeCode.Caption = "TransmissionTypeCode";
            this.comboBoxTransmissionTypeCode.Location = new System.Drawing.Point(3, 79);
            this.comboBoxTransmissionTypeCode.Name = "comboBoxTransmissionTypeCode";
            this.comboBoxTransmissionTypeCode.Size = new System.Drawing.Size(420, 24);
            this.comboBoxTransmissionTypeCode.TabIndex = 2;
            // 
            // decimalBoxNumberOfGears
            // 
            this.decimalBoxNumberOfGears.Caption = "NumberOfGears";
            this.decimalBoxNumberOfGears.Location = new System.Drawing.Point(3, 109);
            this.decimalBoxNumberOfGears.Name = "decimalBoxNumberOfGears";
            // Precision 0: the gear count is entered without decimal places.
            this.decimalBoxNumberOfGears.Precision = 0;
            this.decimalBoxNumberOfGears.Size = new System.Drawing.Size(420, 24);
            this.decimalBoxNumberOfGears.TabIndex = 3;
            // 
            // textBoxCodeTOP
            // 
            this.textBoxCodeTOP.Caption = "Code TOP";
            this.textBoxCodeTOP.Description = "Used for machinery with  transmission type 2, 6, 19, 24, 25\r\nValue 01 equals ma" +
    "nual start. ";
            // The Code TOP box is 40 pixels high for its shown description, so the controls below
            // start at y 79 (33 + 40 + 6) and y 109 (79 + 24 + 6), keeping the six-pixel gap used
            // above.
            this.textBoxCodeTOP.Location = new System.Drawing.Point(3, 33);
            // MaxLength 2 caps the Code TOP value at two characters.
            this.textBoxCodeTOP.MaxLength = 2;
            this.textBoxCodeTOP.Name = "textBoxCodeTOP";
            this.textBoxCodeTOP.ShowDescription = true;
            this.textBoxCodeTOP.Size = new System.Drawing.Size(420, 40);
            this.textBoxCodeTOP.TabIndex = 1;
            // 
            // VehicleTransmission
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.textBoxCodeTOP);
            this.Controls.Add(this.decimalBoxNumberOfGears);
            this.Controls.Add(this.comboBoxTransmissionTypeCode);
            this.Controls.Add(this.textBoxTransmissionType);
            this.Name = "VehicleTransmission";
            this.Size = new System.Drawing.Size(560, 291);
            // Each SetChildIndex(..., 0) moves a control to the front of the collection, so the
            // last call wins: the final order is Code TOP, gear count, type code, description.
            this.Controls.SetChildIndex(this.textBoxTransmissionType, 0);
            this.Controls.SetChildIndex(this.comboBoxTransmissionTypeCode, 0);
            this.Controls.SetChildIndex(this.decimalBoxNumberOfGears, 0);
            this.Controls.SetChildIndex(this.textBoxCodeTOP, 0);
            this.ResumeLayout(false);

		}


        private AppTextBox textBoxTransmissionType;
        private AppComboBox comboBoxTransmissionTypeCode;
        private AppDecimalBox decimalBoxNumberOfGears;
        private AppTextBox textBoxCodeTOP;
        private System.ComponentModel.IContainer components = null;

        #endregion // initialization

        #endregion // visual


        public override void Bind( DOBase doBase )
		{
			DOLookupExternal doLookupExternal = doBase as DOLookupExternal;
			if (doLookupExternal != null)
			{
				// The type code list is read again on every Bind and set on the combo box before
				// the matching loop runs.
				DOBaseCollection doCollection = GetBFEnvironment(CurrentUserContext).SelectLookupInternalCollection(LookupInternalCollection.L2020, System.Guid.Empty, true);
				comboBoxTransmissionTypeCode.SetItems(doCollection);
				foreach (DOLookupInternal lookupInternal in doCollection)
				{
					// No match means no selection is made here; with several matches the last one
					// wins.
					if (lookupInternal.Member.ToString().Equals(doLookupExternal.Code))
						comboBoxTransmissionTypeCode.SelectedGuid = lookupInternal.Id;
				}

				textBoxTransmissionType.Value = doLookupExternal.Name;
                textBoxCodeTOP.Value = doLookupExternal.Reference;
                decimal numberOfGears;
                // TryParse leaves 0 when CustomField1 is null, empty or not a number, so a record
                // with no stored gear count shows 0, while "6" shows 6; parsing uses the current
                // culture.
                decimal.TryParse(doLookupExternal.CustomField1, out numberOfGears);
                decimalBoxNumberOfGears.Value = numberOfGears;
            }
		}

		public override void Fill( DOBase doBase )
		{
			DOLookupExternal doLookupExternal = doBase as DOLookupExternal;
			if (doLookupExternal != null)
			{
				// Code gets the Member text of the chosen type, the same string form Bind compares
				// against.
				doLookupExternal.Code = ((DOLookupInternal) comboBoxTransmissionTypeCode.SelectedValue).Member.ToString();
                doLookupExternal.Name = textBoxTransmissionType.Value;
                // Reference is assigned twice: this copy of Name is replaced two lines down, so
                // the stored Reference is the Code TOP text that Bind reads back into its box.
                doLookupExternal.Reference = doLookupExternal.Name;
				// The gear count is stored as text in CustomField1, the field Bind parses.
				doLookupExternal.CustomField1 = decimalBoxNumberOfGears.Value.ToString();
				doLookupExternal.Reference = textBoxCodeTOP.Value;
			}
		}

    }
}
