/*
 * Edits one free-text setting, the TelvaRex public id override of a dealership contact extension
 * record. Bind copies the record's value into the text box, and Fill copies the text box value
 * back to the record. Both skip any data object that is not a DOContactExtDealership. Initialize
 * runs the base initialization and gets the business facade, but loads no lookup items, because
 * this field has no list of choices.
 */
using Framework = GarveRo;
using System.Drawing;
using System.Windows.Forms;
using Welvorio.RichClient.MC3Controls.View.Base;

namespace Welvorio.RichClient.MC3Controls.View.Contact
{
	/// <summary>
	/// Summary description for ContactExtensionDealershipTelvaRexConfig.
	/// </summary>
	public class ContactExtensionDealershipTelvaRexConfig : AppViewBase
    {
        private Panel panel1;
        private AppGroupBox appGroupBox1;
        /// <summary>
        /// Holds the public id override text, which is carried unchanged between the record and the
        /// control.
        /// </summary>
        private AppTextBox publicIdOverrideTextBox;
        private System.ComponentModel.IContainer components;

        #region Constructor

		public ContactExtensionDealershipTelvaRexConfig()
		{
			InitializeComponent();
		}

		#endregion

		#region Methods

		/// <summary>
		/// Disposes the component container only when called from Dispose(true), then always hands
		/// over to the base class.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.panel1 = new Panel();
            this.appGroupBox1 = new AppGroupBox();
            this.publicIdOverrideTextBox = new AppTextBox();
            this.panel1.SuspendLayout();
            this.appGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.appGroupBox1);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(438, 100);
            this.panel1.TabIndex = 1;
            // 
            // appGroupBox1
            // 
            this.appGroupBox1.Controls.Add(this.publicIdOverrideTextBox);
            this.appGroupBox1.Dock = DockStyle.Fill;
            this.appGroupBox1.Location = new Point(0, 0);
            this.appGroupBox1.Name = "appGroupBox1";
            this.appGroupBox1.Size = new Size(438, 100);
            this.appGroupBox1.TabIndex = 1;
            this.appGroupBox1.TabStop = false;
            this.appGroupBox1.Text = " TelvaRex Configuration ";
            // 
            // publicIdOverrideTextBox
            // 
            this.publicIdOverrideTextBox.Caption = "Public Id Override";
            this.publicIdOverrideTextBox.Location = new Point(19, 19);
            this.publicIdOverrideTextBox.Name = "publicIdOverrideTextBox";
            this.publicIdOverrideTextBox.Size = new Size(399, 32);
            this.publicIdOverrideTextBox.TabIndex = 2;
            // 
            // ContactExtensionDealershipTelvaRexConfig
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "ContactExtensionDealershipTelvaRexConfig";
            this.Size = new Size(438, 100);
            this.panel1.ResumeLayout(false);
            this.appGroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region Base Class Overrides
        public override void Initialize(Utilities.BusinessUtilities.Session.ApplicationUserContext userContext)
        {
            base.Initialize(userContext);
            Package.Core.BusinessFacade.BFEnvironment bfEnvironment = GetBFEnvironment(this.CurrentUserContext);
        }

        public override void Bind(Framework.Core.DataObjects.DOBase doBase)
        {
            // The as cast gives null for a null argument or a different data object type, so
            // nothing is shown then.
            Package.Core.DataObjects.DOContactExtDealership dealerExtDO = doBase as Package.Core.DataObjects.DOContactExtDealership;
            if (dealerExtDO != null)
            {
                this.publicIdOverrideTextBox.Value = dealerExtDO.TelvaRexPublicIdOverride;
            }
        }

        public override void Fill(Framework.Core.DataObjects.DOBase doBase)
        {
            Package.Core.DataObjects.DOContactExtDealership dealerExtDO = doBase as Package.Core.DataObjects.DOContactExtDealership;
            if (dealerExtDO != null)
            {
                // Copies the text box Value straight onto the record, with no trimming or
                // validation here.
                dealerExtDO.TelvaRexPublicIdOverride = this.publicIdOverrideTextBox.Value;
            }
        }
        #endregion
    }
}
