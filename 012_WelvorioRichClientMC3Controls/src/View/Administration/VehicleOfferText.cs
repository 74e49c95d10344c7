/*
 * Edits a DOLookupExternal as an offer text, showing its name in a single-line box and its
 * description in a multi-line box with its caption docked above it. Bind fills the two boxes from
 * the object and Fill writes them back. An object of any other type is ignored by both methods.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;

namespace Welvorio.RichClient.MC3Controls.View.Administration
{
    /// <summary>
    /// Summary description for VehicleOfferText.
    /// </summary>
    public class VehicleOfferText : AppViewBase
    {
        //  Constructor ***************************************************************************
        //****************************************************************************************//
        public VehicleOfferText()
        {
            InitializeComponent();
        }


        //  Private Members ***********************************************************************
        //****************************************************************************************//
        AppTextBox mileName;
        /// <summary>
        /// Multi-line editor for the Description, with its caption docked above the text area.
        /// </summary>
        AppTextBox mileText;
        private System.ComponentModel.IContainer components = null;

        //  Dispose Method ************************************************************************
        //****************************************************************************************//
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        //  Private Methods ***********************************************************************
        //****************************************************************************************//
		#region Component Designer generated code
        private void InitializeComponent()
        {
            this.mileName = new AppTextBox();
            this.mileText = new AppTextBox();
            this.SuspendLayout();
            // 
            // mileName
            // 
            this.mileName.Caption = "Mile Offer";
            this.mileName.Location = new System.Drawing.Point(3, 3);
            this.mileName.Name = "mileName";
            this.mileName.Size = new System.Drawing.Size(420, 24);
            this.mileName.TabIndex = 0;
            this.mileName.TextBoxHeight = 24;
            // 
            // mileText
            // 
            this.mileText.Caption = "Text";
            this.mileText.CaptionHeight = 26;
            this.mileText.CaptionWidth = 420;
            this.mileText.DockCaption = DockStyle.Top;
            this.mileText.Location = new System.Drawing.Point(3, 33);
            this.mileText.Multiline = true;
            this.mileText.Name = "mileText";
            this.mileText.Size = new System.Drawing.Size(420, 174);
            this.mileText.TabIndex = 3;
            this.mileText.TextBoxHeight = 148;
            // 
            // VehicleOfferText
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.Controls.Add(this.mileText);
            this.Controls.Add(this.mileName);
            this.Name = "MileOffer";
            this.Size = new System.Drawing.Size(560, 313);
            this.Controls.SetChildIndex(this.mileName, 0);
            this.Controls.SetChildIndex(this.mileText, 0);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// When the cast fails, neither box is touched, so earlier values stay on screen.
        /// </summary>
        public override void Bind(DOBase doBase)
        {
            DOLookupExternal doLookupExternal = doBase as DOLookupExternal;

            if (doLookupExternal != null)
            {
                this.mileName.Value = doLookupExternal.Name;
                this.mileText.Value = doLookupExternal.Description;
            }
        }

        /// <summary>
        /// Mirrors Bind: Name is taken from the name box and Description from the text box, and
        /// nothing is written when the object is not a DOLookupExternal.
        /// </summary>
        public override void Fill(DOBase doBase)
        {
            DOLookupExternal doLookupExternal = doBase as DOLookupExternal;

            if (doLookupExternal != null)
            {
                doLookupExternal.Name = this.mileName.Value;
                doLookupExternal.Description = this.mileText.Value;
            }
        }
    }
}
