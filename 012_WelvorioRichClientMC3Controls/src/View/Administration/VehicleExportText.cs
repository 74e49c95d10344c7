/*
 * Edits the name and description of an external lookup entry. Bind copies DOLookupExternal.Name
 * and Description into two text boxes, and Fill copies the boxes back into the same properties.
 * Any other data object type passed to either method is ignored.
 */
#region

using GarveRo.Core.Common;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;

#endregion

namespace Welvorio.RichClient.MC3Controls.View.Administration
{

    public class VehicleExportText : AppViewBase
    {
        private AppTextBox txtMemberText;
        /// <summary>
        /// The description box is 174 high, split into a 26-high caption docked on top and a
        /// 148-high text area (26 + 148 = 174).
        /// </summary>
        private AppTextBox txtMemberDescription;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Constructor
        /// </summary>
        public VehicleExportText()
        {
            this.InitializeComponent();
        } //end Administration.VehicleExportText
        #region Cleanup inquired
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">Indicates if disposing is to occur.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if( components != null ) 
                {
                    components.Dispose();
                }
            } //if
            base.Dispose( disposing );
        } //end Administration.VehicleExportText.Dispose
        #endregion

        #region Designer code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtMemberText = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            this.txtMemberDescription = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            this.SuspendLayout();
            // 
            // txtMemberText
            // 
            this.txtMemberText.Caption = "Name";
            this.txtMemberText.Location = new System.Drawing.Point(3, 3);
            this.txtMemberText.Name = "txtMemberText";
            this.txtMemberText.Size = new System.Drawing.Size(420, 24);
            this.txtMemberText.TabIndex = 0;
            this.txtMemberText.TextBoxHeight = 24;
            // 
            // txtMemberDescription
            // 
            this.txtMemberDescription.Caption = "Description";
            this.txtMemberDescription.CaptionHeight = 26;
            this.txtMemberDescription.CaptionWidth = 420;
            this.txtMemberDescription.DockCaption = System.Windows.Forms.DockStyle.Top;
            this.txtMemberDescription.Location = new System.Drawing.Point(3, 33);
            this.txtMemberDescription.Multiline = true;
            this.txtMemberDescription.Name = "txtMemberDescription";
            this.txtMemberDescription.Size = new System.Drawing.Size(420, 174);
            this.txtMemberDescription.TabIndex = 3;
            this.txtMemberDescription.TextBoxHeight = 148;
            // 
            // VehicleExportText
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.Controls.Add(this.txtMemberDescription);
            this.Controls.Add(this.txtMemberText);
            this.Name = "VehicleExportText";
            this.Size = new System.Drawing.Size(560, 313);
            this.Controls.SetChildIndex(this.txtMemberText, 0);
            this.Controls.SetChildIndex(this.txtMemberDescription, 0);
            this.ResumeLayout(false);

        } //end InitializeComponent
        #endregion

        public override void Bind(DOBase doBase)
        {
            // Bind and Fill touch only these two properties, so the lookup's other fields keep
            // whatever values they had.
            var doLookupExternal = doBase as DOLookupExternal;
            if (doLookupExternal != null)
            {
                txtMemberText.Value = doLookupExternal.Name;
                txtMemberDescription.Value = doLookupExternal.Description;
            } //end if
        } //end Bind

        public override void Fill(DOBase doBase)
        {
            // Same type test as Bind, so an object of any other type passes through unchanged.
            var doLookupExternal = doBase as DOLookupExternal;
            if (doLookupExternal != null)
            {
                doLookupExternal.Name = txtMemberText.Value;
                doLookupExternal.Description = txtMemberDescription.Value;
            } //end if
        } //end Fill
    } //end Administration.VehicleExportText
} //end namespace
