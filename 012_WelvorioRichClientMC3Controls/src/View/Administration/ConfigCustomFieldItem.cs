/*
 * Edits one custom field stored in a DOLookupExternal. The data type is kept as its numeric value
 * in Reference, and CustomField1 holds a type-dependent setting: a max length for Decimal, list
 * values for List, and empty for any other type. CustomField2 holds the inheritance flag as a
 * Boolean string. Sequence and Active are mapped directly. Initialize must run before Bind,
 * because it loads the data-type list that Bind selects from. Bind stores the object for Fill plus
 * a copy for the data-type change warning, and it raises IsBinding so the change handlers stay
 * quiet while values load. The active check box enables or disables the editing panel.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Welvorio.Utilities.BusinessUtilities;
using Welvorio.Utilities.BusinessUtilities.Session;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.BusinessRules;
using Welvorio.RichClient.MC3Controls.View.Base;

namespace Welvorio.RichClient.MC3Controls.View.Administration
{
	/// <summary>
	///	Mercury Component to configure a Custom Field Item
	/// </summary>
	public class ConfigCustomFieldItem : AppViewBase
	{
		#region Design Declaration

		private Welvorio.RichClient.MC3Controls.View.Base.AppComboBox cbFieldDataType;
		private Welvorio.RichClient.MC3Controls.View.Base.AppTextBox edFieldName;
		private Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox groupBox1;
		private Welvorio.RichClient.MC3Controls.View.Base.AppTextBox edCustomField1;
        private Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox edMaxLength;
		private Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox chkEdit;
		private System.Windows.Forms.Panel pnEdit;
		private System.ComponentModel.IContainer components = null;
        private Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox edFieldOrder;
		#endregion

        #region Private Members

        /// <summary>
        /// The object passed to Bind, which Fill writes into. If Fill runs before a successful
        /// Bind, the getter returns null and Fill throws NullReferenceException.
        /// </summary>
        private DOLookupExternal lookupExternalImage;
        private Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox chkParentInheritance;
        /// <summary>
        /// A copy taken at Bind time. Later Fill calls change only the bound object, so the
        /// data-type warning always compares against the values as they were loaded.
        /// </summary>
        private DOLookupExternal originalLookupExternal;
        #endregion        
        #region Public interface
        public ConfigCustomFieldItem()
		{
			InitializeComponent();
		}
		
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Components

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.cbFieldDataType = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.edFieldName = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            this.groupBox1 = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
            this.pnEdit = new System.Windows.Forms.Panel();
            this.chkParentInheritance = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
            this.edMaxLength = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this.edCustomField1 = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            this.edFieldOrder = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this.chkEdit = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
            this.groupBox1.SuspendLayout();
            this.pnEdit.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbFieldDataType
            // 
            this.cbFieldDataType.Caption = "Data Type";
            this.cbFieldDataType.CaptionWidth = 100;
            this.cbFieldDataType.Location = new System.Drawing.Point(10, 28);
            this.cbFieldDataType.Name = "cbFieldDataType";
            this.cbFieldDataType.Size = new System.Drawing.Size(240, 22);
            this.cbFieldDataType.TabIndex = 2;
            this.cbFieldDataType.ValueChanged += new System.EventHandler(this.edFieldDataType_ValueChanged);
            // 
            // edFieldName
            // 
            this.edFieldName.Caption = "Field Name";
            this.edFieldName.CaptionWidth = 100;
            this.edFieldName.Location = new System.Drawing.Point(10, 2);
            this.edFieldName.Name = "edFieldName";
            this.edFieldName.Size = new System.Drawing.Size(240, 22);
            this.edFieldName.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.pnEdit);
            this.groupBox1.Controls.Add(this.chkEdit);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(600, 90);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Field Item";
            // 
            // pnEdit
            // 
            this.pnEdit.Controls.Add(this.chkParentInheritance);
            this.pnEdit.Controls.Add(this.edFieldName);
            this.pnEdit.Controls.Add(this.cbFieldDataType);
            this.pnEdit.Controls.Add(this.edMaxLength);
            this.pnEdit.Controls.Add(this.edCustomField1);
            this.pnEdit.Controls.Add(this.edFieldOrder);
            this.pnEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnEdit.Location = new System.Drawing.Point(3, 16);
            this.pnEdit.Name = "pnEdit";
            this.pnEdit.Size = new System.Drawing.Size(594, 71);
            this.pnEdit.TabIndex = 1;
            // 
            // chkParentInheritance
            // 
            this.chkParentInheritance.Caption = "Available for Inventory";
            this.chkParentInheritance.Location = new System.Drawing.Point(110, 54);
            this.chkParentInheritance.Name = "chkParentInheritance";
            this.chkParentInheritance.Size = new System.Drawing.Size(140, 17);
            this.chkParentInheritance.TabIndex = 3;
            this.chkParentInheritance.Visible = false;
            // 
            // edMaxLength
            // 
            this.edMaxLength.BlankValue = 0;
            this.edMaxLength.Caption = "Max Length";
            this.edMaxLength.CaptionWidth = 100;
            this.edMaxLength.Location = new System.Drawing.Point(256, 3);
            this.edMaxLength.Name = "edMaxLength";
            this.edMaxLength.Precision = 0;
            this.edMaxLength.Size = new System.Drawing.Size(320, 22);
            this.edMaxLength.TabIndex = 1;
            // 
            // edCustomField1
            // 
            this.edCustomField1.Caption = "List Values";
            this.edCustomField1.CaptionWidth = 100;
            this.edCustomField1.Location = new System.Drawing.Point(256, 3);
            this.edCustomField1.Multiline = true;
            this.edCustomField1.Name = "edCustomField1";
            this.edCustomField1.Size = new System.Drawing.Size(320, 47);
            this.edCustomField1.TabIndex = 3;
            this.edCustomField1.TextBoxHeight = 46;
            // 
            // edFieldOrder
            // 
            this.edFieldOrder.BlankValue = 0;
            this.edFieldOrder.Caption = "Field Order";
            this.edFieldOrder.CaptionWidth = 100;
            this.edFieldOrder.Location = new System.Drawing.Point(10, 54);
            this.edFieldOrder.Name = "edFieldOrder";
            this.edFieldOrder.Precision = 0;
            this.edFieldOrder.Size = new System.Drawing.Size(240, 22);
            this.edFieldOrder.TabIndex = 4;
            this.edFieldOrder.Visible = false;
            // 
            // chkEdit
            // 
            this.chkEdit.Caption = "Field Item";
            this.chkEdit.Location = new System.Drawing.Point(0, 0);
            this.chkEdit.Name = "chkEdit";
            this.chkEdit.Size = new System.Drawing.Size(100, 17);
            this.chkEdit.TabIndex = 0;
            this.chkEdit.ValueChanged += new System.EventHandler(this.EditStatus_ValueChanged);
            // 
            // ConfigCustomFieldItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.groupBox1);
            this.Name = "ConfigCustomFieldItem";
            this.Size = new System.Drawing.Size(600, 90);
            this.groupBox1.ResumeLayout(false);
            this.pnEdit.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// Gets or sets the flag to control the visibility of the field Inbox Column 
        /// </summary>
        [Browsable(true)]
        [DefaultValue(false)]
        [Category("Application")]
        [Description("Gets or sets the flag to control the visibility of the field Inbox Column.")]
        public bool ShowInboxColumn
        {
            // Shows or hides the inheritance check box, the one captioned "Available for
            // Inventory".
            get { return chkParentInheritance.Visible; }
            set { chkParentInheritance.Visible = value; }
        }

        /// <summary>
        /// Gets or sets the flag to control the visibility of the field Field Order 
        /// </summary>
        [Browsable(true)]
        [DefaultValue(false)]
        [Category("Application")]
        [Description("Gets or sets the flag to control the visibility of the field Field Order.")]
        public bool ShowFieldOrder
        {
            get { return edFieldOrder.Visible; }
            set { edFieldOrder.Visible = value; }
        }

		#endregion

        #region Public Override Methods

        public override void Initialize(ApplicationUserContext userContext)
        {
            base.Initialize(userContext);

            try
            {
                // Raised so the ValueChanged handlers ignore the list load. The finally block
                // clears it even on failure.
                IsBinding = true;
                BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);
                cbFieldDataType.SetItems(bfEnvironment.SelectLookupInternalCollection(LookupInternalCollection.FieldDataType, 
                                            System.Guid.Empty, false));
                                           
                // Brings the panel's enabled state in line with the active check box before any
                // data is bound.
                ResetPnEdit();          
            }
            finally
            {
                IsBinding = false;
            }
        }
		
		public override void Bind(DOBase doBase)
        {
            DOLookupExternal lookupExternal = doBase as DOLookupExternal;
            if (lookupExternal != null)
            {
                try
                {
                    this.IsBinding = true;

                    this.SetLookupExternalImage(lookupExternal);
                    this.originalLookupExternal = (DOLookupExternal)((DOBase)lookupExternal).Copy();

                    edFieldName.Value = lookupExternal.Name;

                    FieldType fieldType = FieldType.String;
                    int intFieldType;
                    // An empty or non-numeric Reference keeps the String default. For example,
                    // "abc" shows the field as String.
                    if (int.TryParse(lookupExternal.Reference, out intFieldType))
                    {
                        fieldType = (FieldType)intFieldType;
                    }

                    cbFieldDataType.SelectedMember = (int)fieldType;
                   
                    // Called here directly, because the data-type ValueChanged handler skips its
                    // work while IsBinding is set.
                    SetEdCustomField1Visibility();

                    if (cbFieldDataType.SelectedMember == (int)FieldType.Decimal)
                    {
                        int maxLength = 0;
                        // A CustomField1 value that is not an integer leaves the max length box
                        // unchanged.
                        if (int.TryParse(lookupExternal.CustomField1, out maxLength))
                        {
                            edMaxLength.Value = maxLength;
                        }
                    }
                    else if (cbFieldDataType.SelectedMember == (int)FieldType.List)
                    {
                        edCustomField1.Value = lookupExternal.CustomField1;
                    }
                                                            
                    // The box is checked only when the text exactly matches Boolean.TrueString
                    // ("True"). Fill stores bool.ToString(), so the value round-trips.
                    chkParentInheritance.Value = (lookupExternal.CustomField2 == Boolean.TrueString);

                    edFieldOrder.Value = lookupExternal.Sequence;

                    // The caption is one-based. For example, Sequence 0 gives "Field Item 1".
                    chkEdit.Caption = String.Format("Field Item {0}", lookupExternal.Sequence + 1);
                    chkEdit.Value = lookupExternal.Active;
                    // Needed for the same reason as the visibility call: the active check box's
                    // handler is suppressed while binding.
                    ResetPnEdit();
                }
                finally
                {
                    this.IsBinding = false;
                } 
            }
        }		

        /// <summary>
        /// Ignores its argument and writes every value into the object stored by Bind.
        /// </summary>
        public override void Fill(DOBase doBase)
        {	
            this.GetLookupExternalImage().Name = edFieldName.Value;
            this.GetLookupExternalImage().Reference = cbFieldDataType.SelectedMember.ToString();
           
            if (cbFieldDataType.SelectedMember == (int)FieldType.Decimal)
            {
                this.GetLookupExternalImage().CustomField1 = edMaxLength.Value.ToString();
            }
            else if (cbFieldDataType.SelectedMember == (int)FieldType.List)
            {
                this.GetLookupExternalImage().CustomField1 = edCustomField1.Value;
            }
            else
            {
                // Types other than Decimal and List clear CustomField1, so a max length or list
                // text from a previously chosen type is not kept.
                this.GetLookupExternalImage().CustomField1 = String.Empty;
            }

            this.GetLookupExternalImage().CustomField2 = chkParentInheritance.Value.ToString();
            // The cast drops any fractional part of the decimal box value.
            this.GetLookupExternalImage().Sequence = (int)edFieldOrder.Value;

            this.GetLookupExternalImage().Active = chkEdit.Value;
        }

        #endregion

        #region Private Methods

        private void ResetPnEdit()
        {
            pnEdit.Enabled = chkEdit.Value;
        }

		private void SetEdCustomField1Visibility()
		{
			// Both boxes are hidden first, so types other than Decimal and List show neither. The
			// two boxes share one location, and at most one is shown.
			edCustomField1.Visible = false;
			edMaxLength.Visible = false;

            if (cbFieldDataType.SelectedMember == (int)FieldType.Decimal)
            {
                edMaxLength.Caption = "Max Length";
                edMaxLength.Visible = true;
            }
            if (cbFieldDataType.SelectedMember == (int)FieldType.List)
            {
                edCustomField1.Caption = "List Values";
                edCustomField1.Visible = true;
            }			
		}

        private DOLookupExternal GetLookupExternalImage()
        {
            return lookupExternalImage;
        }

        private void SetLookupExternalImage(DOLookupExternal lookupExternalImage)
        {
            this.lookupExternalImage = lookupExternalImage;
        }

        private DOLookupExternal GetOriginalLookupExternal()
        {
            return this.originalLookupExternal;
        }
        #endregion
        #region Events Handler Methods

        private void EditStatus_ValueChanged(object sender, EventArgs e)
		{
            if (!this.IsBinding)
			{
                ResetPnEdit();
            }
        }

        private void edFieldDataType_ValueChanged(object sender, EventArgs e)
        {
            if (!this.IsBinding)
            {
                SetEdCustomField1Visibility();

                // Warns only when the field was loaded as active, is already persisted, and the
                // newly chosen type differs from the stored Reference text. For example, switching
                // away and back to the original type shows no warning on the return.
                if (this.GetOriginalLookupExternal().Active &&
                    this.GetOriginalLookupExternal().PersistenceStatus != ObjectPersistenceStatus.New &&
                    cbFieldDataType.SelectedMember.ToString() != this.GetOriginalLookupExternal().Reference)
                {
                    ShowMessage("Field Item",
                        "Changing field data type will impact existing data, verify the current field data is valid.",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                }
            }
        }
		#endregion
	}
}
