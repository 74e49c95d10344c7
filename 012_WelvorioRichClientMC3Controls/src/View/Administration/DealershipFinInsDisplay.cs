/*
 * A Windows Forms view for editing a dealership's finance disclosure settings: two override check
 * boxes with their texts, plus registration and display contact fields. Bind copies values from a
 * DOContactBase's ContactExtDealership into the controls and then refreshes which controls are
 * enabled. Fill copies the same fields back, one to one. Each check box's ValueChanged event turns
 * its text box and merge-field button on or off. Each button opens a search dialog of lookup
 * entries and inserts every selected entry's wildcard into its text box at the caret.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.Dialog;
using Welvorio.RichClient.MC3Controls.View.Base;

#endregion

namespace Welvorio.RichClient.MC3Controls.View.Administration
{
	/// <summary>
	/// The finance disclosure settings display of a dealership
	/// </summary>
	public class DealershipFinInsDisplay : AppViewBase
	{
		private OpenFileDialog openFileDialog1;
		private AppButton fin2Btn;
		private AppTextBox finRepayableText;
		private AppTextBox finFooterText;
		private AppButton finBtn;
		private AppCheckBox finOverrideCheck;
        private AppCheckBox finFooterOverrideCheck;
		private AppLabel finLabel;
		private AppTextBox finRegText;
		private AppTextBox finRegNoText;
		private AppTextBox finSchemeText;
		private AppLabel appLabel1;
		private AppTextBox finPhoneText;
		private AppTextBox finWebText;
		private AppTextBox finAddressText;
		private System.ComponentModel.IContainer components;

		private DOContactBase doContact;

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the DealershipFinInsDisplay class.
		/// </summary>
		public DealershipFinInsDisplay()
		{
			// Creates every control and wires the check box and button events; the control fields
			// stay null until this runs.
			InitializeComponent();
		}

		#endregion

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}				
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Designer generated code
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.fin2Btn = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
			this.finRepayableText = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
			this.finFooterText = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
			this.finBtn = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
			this.finOverrideCheck = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
			this.finFooterOverrideCheck = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
			this.finLabel = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.finRegText = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
			this.finRegNoText = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
			this.finSchemeText = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
			this.appLabel1 = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.finPhoneText = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
			this.finWebText = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
			this.finAddressText = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
			this.SuspendLayout();
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.Filter = baa.bij.apB();
			// 
			// fin2Btn
			// 
			this.fin2Btn.Caption = baa.bij.wk();
			this.fin2Btn.Location = new System.Drawing.Point(285, 165);
			this.fin2Btn.Name = baa.bij.BFt();
			this.fin2Btn.Size = new System.Drawing.Size(138, 22);
			this.fin2Btn.TabIndex = 5;
			this.fin2Btn.Click += new System.EventHandler(this.OnFin2BtnClick);
			// 
			// finFooterText
			// 
			this.finFooterText.Caption = baa.bij.BFU();
			this.finFooterText.DockDescription = System.Windows.Forms.DockStyle.None;
			this.finFooterText.Location = new System.Drawing.Point(3, 105);
			this.finFooterText.Multiline = true;
			this.finFooterText.Name = baa.bij.BFu();
			this.finFooterText.Size = new System.Drawing.Size(420, 54);
			this.finFooterText.TabIndex = 4;
			this.finFooterText.TextBoxHeight = 54;
			// 
			// finRepayableText
			// 
			this.finRepayableText.Caption = baa.bij.BFV();
			this.finRepayableText.Location = new System.Drawing.Point(3, 26);
			this.finRepayableText.Name = baa.bij.BFv();
			this.finRepayableText.Size = new System.Drawing.Size(420, 22);
			this.finRepayableText.TabIndex = 1;
			// 
			// finBtn
			// 
			this.finBtn.Caption = baa.bij.wk();
			this.finBtn.Location = new System.Drawing.Point(285, 54);
			this.finBtn.Name = baa.bij.BFW();
			this.finBtn.Size = new System.Drawing.Size(138, 22);
			this.finBtn.TabIndex = 2;
			this.finBtn.Click += new System.EventHandler(this.OnFinBtnClick);
			// 
			// finOverrideCheck
			// 
			this.finOverrideCheck.Caption = baa.bij.BFw();
			this.finOverrideCheck.Location = new System.Drawing.Point(3, 3);
			this.finOverrideCheck.Name = baa.bij.BFX();
			this.finOverrideCheck.Size = new System.Drawing.Size(420, 17);
			this.finOverrideCheck.TabIndex = 0;
			this.finOverrideCheck.ValueChanged += new System.EventHandler(this.OnFinOverride);
			// 
			// finFooterOverrideCheck
			// 
			this.finFooterOverrideCheck.Caption = baa.bij.BFx();
			this.finFooterOverrideCheck.Location = new System.Drawing.Point(3, 82);
			this.finFooterOverrideCheck.Name = baa.bij.BFY();
			this.finFooterOverrideCheck.Size = new System.Drawing.Size(420, 17);
			this.finFooterOverrideCheck.TabIndex = 3;
			this.finFooterOverrideCheck.ValueChanged += new System.EventHandler(this.OnFooterOverride);
			// 
			// finLabel
			// 
			this.finLabel.Caption = baa.bij.BFy();
			this.finLabel.Location = new System.Drawing.Point(3, 193);
			this.finLabel.Name = baa.bij.BFZ();
			this.finLabel.Size = new System.Drawing.Size(420, 16);
			this.finLabel.TabIndex = 6;
			this.finLabel.TabStop = false;
			// 
			// finRegText
			// 
			this.finRegText.Caption = baa.bij.BFz();
			this.finRegText.CaptionWidth = 106;
			this.finRegText.Location = new System.Drawing.Point(3, 215);
			this.finRegText.Name = baa.bij.BfA();
			this.finRegText.Size = new System.Drawing.Size(207, 22);
			this.finRegText.TabIndex = 7;
			// 
			// finRegNoText
			// 
			this.finRegNoText.Caption = baa.bij.Bfa();
			this.finRegNoText.CaptionWidth = 106;
			this.finRegNoText.Location = new System.Drawing.Point(216, 215);
			this.finRegNoText.Name = baa.bij.BfB();
			this.finRegNoText.Size = new System.Drawing.Size(207, 22);
			this.finRegNoText.TabIndex = 8;
			// 
			// finSchemeText
			// 
			this.finSchemeText.Caption = baa.bij.Bfb();
			this.finSchemeText.CaptionWidth = 106;
			this.finSchemeText.Location = new System.Drawing.Point(3, 265);
			this.finSchemeText.Name = baa.bij.BfC();
			this.finSchemeText.Size = new System.Drawing.Size(207, 22);
			this.finSchemeText.TabIndex = 10;
			// 
			// appLabel1
			// 
			this.appLabel1.Caption = baa.bij.Bfc();
			this.appLabel1.Location = new System.Drawing.Point(3, 243);
			this.appLabel1.Name = baa.bij.Fe();
			this.appLabel1.Size = new System.Drawing.Size(420, 16);
			this.appLabel1.TabIndex = 9;
			this.appLabel1.TabStop = false;
			// 
			// finPhoneText
			// 
			this.finPhoneText.Caption = baa.bij.BfD();
			this.finPhoneText.CaptionWidth = 106;
			this.finPhoneText.Location = new System.Drawing.Point(216, 265);
			this.finPhoneText.Name = baa.bij.Bfd();
			this.finPhoneText.Size = new System.Drawing.Size(207, 22);
			this.finPhoneText.TabIndex = 11;
			// 
			// finAddressText
			// 
			this.finAddressText.Caption = baa.bij.BfE();
			this.finAddressText.CaptionWidth = 106;
			this.finAddressText.Location = new System.Drawing.Point(216, 293);
			this.finAddressText.Name = baa.bij.Bfe();
			this.finAddressText.Size = new System.Drawing.Size(207, 22);
			this.finAddressText.TabIndex = 13;
			// 
			// finWebText
			// 
			this.finWebText.Caption = baa.bij.BfF();
			this.finWebText.CaptionWidth = 106;
			this.finWebText.Location = new System.Drawing.Point(3, 293);
			this.finWebText.Name = baa.bij.Bff();
			this.finWebText.Size = new System.Drawing.Size(207, 22);
			this.finWebText.TabIndex = 12;
			// 
			// DealershipFinInsDisplay
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.finAddressText);
			this.Controls.Add(this.finWebText);
			this.Controls.Add(this.finPhoneText);
			this.Controls.Add(this.appLabel1);
			this.Controls.Add(this.finSchemeText);
			this.Controls.Add(this.finRegNoText);
			this.Controls.Add(this.finRegText);
			this.Controls.Add(this.finLabel);
			this.Controls.Add(this.finFooterOverrideCheck);
			this.Controls.Add(this.finOverrideCheck);
			this.Controls.Add(this.finBtn);
			this.Controls.Add(this.fin2Btn);
			this.Controls.Add(this.finFooterText);
			this.Controls.Add(this.finRepayableText);
			this.Name = baa.bij.BfG();
			this.Size = new System.Drawing.Size(560, 329);
			this.ResumeLayout(false);

		}
		#endregion

		#region Properties



		private DOContactBase DoContact
		{
			get { return doContact; }
			set { doContact = value; }
		}
		#endregion

		#region Bind / Fill
		/// <summary>
		/// Maps the specified DOBase object to this object. Derived classes
		/// must override this method and ensure that the passed in object
		/// gets mapped to the associated sub-controls</summary>
		/// <param name="doBase">The data object containing the values to be
		/// displayed. Derived classes must override this method and cast to
		/// the type that is relevant to the associated view</param>
		public override void Bind( DOBase doBase )
		{
			// If doBase is not a DOContactBase, nothing is bound and the controls keep their
			// previous values.
			DOContactBase doContact = doBase as DOContactBase;
			if(doContact != null)
			{
				finOverrideCheck.Value = doContact.ContactExtDealership.FinRepayableOverride;
				finRepayableText.Value = doContact.ContactExtDealership.FinRepayable;
				finFooterOverrideCheck.Value = doContact.ContactExtDealership.FinFooterOverride;
				finFooterText.Value = doContact.ContactExtDealership.FinFooter;
				finRegText.Value = doContact.ContactExtDealership.FinanceRegName;
				finRegNoText.Value = doContact.ContactExtDealership.FinanceRegNo;
				finSchemeText.Value = doContact.ContactExtDealership.FinanceDispScheme;
				finPhoneText.Value = doContact.ContactExtDealership.FinanceDispPhone;
				finWebText.Value = doContact.ContactExtDealership.FinanceDispWeb;
				finAddressText.Value = doContact.ContactExtDealership.FinanceDispAddress;

				// Runs after both override flags are loaded, so each text box and button pair
				// starts enabled or disabled to match its flag.
				OnFinOverride();
 
			}
		}

		/// <summary>
		/// Fills in the properties of the passed in DOBase object with the properties
		/// from this object. Derived classes must override this method and ensure that
		/// object properties are accurately filled in and then cast it to
		/// the type that is relevant to the associated view</summary>
		/// <param name="doBase">The data object that needs to be populated with
		/// data from the view. Derived classes must override this method and cast
		/// to the type that is relevant to the associated view</param>
		public override void Fill( DOBase doBase )
		{
			// Every field is written whatever the override flags are, so text in a disabled box is
			// still copied into the data object.
			DOContactBase doContact = doBase as DOContactBase;
			if(doContact != null)
			{
				doContact.ContactExtDealership.FinRepayableOverride = finOverrideCheck.Value;
				doContact.ContactExtDealership.FinRepayable = finRepayableText.Value;
				doContact.ContactExtDealership.FinFooterOverride = finFooterOverrideCheck.Value;
				doContact.ContactExtDealership.FinFooter = finFooterText.Value;
				doContact.ContactExtDealership.FinanceRegName = finRegText.Value;
				doContact.ContactExtDealership.FinanceRegNo = finRegNoText.Value;
				doContact.ContactExtDealership.FinanceDispScheme = finSchemeText.Value;
				doContact.ContactExtDealership.FinanceDispPhone = finPhoneText.Value;
				doContact.ContactExtDealership.FinanceDispWeb = finWebText.Value;
				doContact.ContactExtDealership.FinanceDispAddress = finAddressText.Value;

			}
		}



		#endregion

		
		private void OnFinOverride(object sender, EventArgs e)
		{
            OnFinOverride();
		}

        /// <summary>
        /// Both check boxes share one refresh, which updates both pairs, not only the pair whose
        /// box changed.
        /// </summary>
        private void OnFooterOverride(object sender, EventArgs e)
        {
            OnFinOverride();
        }

		

		private void OnFin2BtnClick(object sender, EventArgs e)
		{
			this.SelectMailMergeField(finFooterText);
		}

		private void OnFinBtnClick(object sender, EventArgs e)
		{
			this.SelectMailMergeField(finRepayableText);
		}

        /// <summary>
        /// With the override box checked and the footer box unchecked, the repayable text and
        /// finBtn are enabled, while the footer text and fin2Btn are disabled.
        /// </summary>
        private void OnFinOverride()
        {
            finRepayableText.Enabled = finOverrideCheck.Value;
            finBtn.Enabled = finOverrideCheck.Value;

            finFooterText.Enabled = finFooterOverrideCheck.Value;
            fin2Btn.Enabled = finFooterOverrideCheck.Value;
        }
		/// <summary>
		/// Select Mail Merge Field
		/// </summary>
		/// <param name="textBox">The text box that receives the selected merge fields</param>
		private void SelectMailMergeField(AppTextBox textBox)
		{
			// Loads the export vehicle field lookup entries that the user can pick from as merge
			// fields.
			DOBaseCollection objects = GetBFEnvironment(CurrentUserContext).SelectLookupInternalCollection(LookupInternalCollection.ExportVehicleFields, Guid.Empty, false);

			GeneralSearchDialog searchDialog = new GeneralSearchDialog(CurrentUserContext, null, baa.bij.BE(), objects);
			searchDialog.ShowSelectAll = false;

			// On cancel, or OK with nothing selected, the text box is left unchanged.
			if(searchDialog.ShowDialog(this) == DialogResult.OK && searchDialog.SelectedObjects.Count > 0) 
			{
				string rtfFooter = textBox.Value;

				int startIndex = textBox.SelectionStart;
				int length = textBox.SelectionLength;

				// Any selected text is replaced. With value "ABCDEF", SelectionStart 2 and
				// SelectionLength 2, this gives "ABEF", and insertion starts at index 2.
				rtfFooter = rtfFooter.Remove(startIndex,length);
				
				// startIndex moves past each inserted wildcard, so the wildcards appear in
				// selection order. With wildcards W1 and W2 in the example above, the result is
				// "AB" + W1 + W2 + "EF".
				foreach(DOLookupInternal doLookupInternal in searchDialog.SelectedObjects)
				{
					string wildCard = doLookupInternal.GetExportVehicleFieldWildcard();
					rtfFooter = rtfFooter.Insert(startIndex, wildCard);
					startIndex += wildCard.Length;
				}

				// The whole string is written back in one assignment, after all wildcards are
				// inserted.
				textBox.Value = rtfFooter;
			}
			// The dialog is disposed whether or not the user confirmed.
			searchDialog.Dispose();
		}
	}
}
