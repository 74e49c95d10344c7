/*
 * Shows one currency's name, lets the user edit its exchange rate to six decimal places, and sets
 * an auto-update flag. Bind copies the DOCurrency's name, rate and flag into the controls and
 * builds the rate's description from this currency's reference and the configured base currency's
 * reference. Fill writes back only the rate and the flag, so the name in the label is
 * display-only. Both methods do nothing when the object passed in is not a DOCurrency.
 */
using System.Drawing;
using System.Windows.Forms;
using Welvorio.RichClient.MC3Controls.View.Base;
using GarveRo.Core.DataObjects;
using GarveRo.Core.Common;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.RichClient.MC3Controls.View.Administration
{
    /// <summary>
    /// Used to maintain a currency and its exchange rate against the base currency
    /// </summary>
    public class Currency : AppViewBase
    {
        private AppLabel appLabel1;
        private AppLabel appLabel2;
        /// <summary>
        /// Rate input with six decimal places; Bind replaces the description the designer gave it.
        /// </summary>
        private AppDecimalBox appDecimalBox1;
        private AppCheckBox appCheckBox1;
        /// <summary>
        /// Stays null unless components are added to it, which is why Dispose checks it before
        /// disposing.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 	Control for maintaining a currency and its exchange rate against the base currency
        /// </summary>
        public Currency()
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.appLabel1 = new AppLabel();
            this.appLabel2 = new AppLabel();
            this.appDecimalBox1 = new AppDecimalBox();
            this.appCheckBox1 = new AppCheckBox();
            this.SuspendLayout();
            // 
            // appLabel1
            // 
            this.appLabel1.Location = new System.Drawing.Point(143, 3);
            this.appLabel1.Name = TextResources.GetString(TextStrings.ID_IDD_CURRENCY_CONTROL_GLOBAL_CODE_INFO_HDR_1);
            this.appLabel1.Size = new System.Drawing.Size(280, 24);
            this.appLabel1.TabIndex = 17;
            this.appLabel1.TabStop = false;
            // 
            // appLabel2
            // 
            this.appLabel2.Caption = TextResources.GetString(TextStrings.ID_IDD_CURRENCY_CONTROL_GLOBAL_CODE_INFO_HDR);
            this.appLabel2.Location = new System.Drawing.Point(3, 3);
            this.appLabel2.Name = TextResources.GetString(TextStrings.ID_IDC_INFO_1);
            this.appLabel2.Size = new System.Drawing.Size(140, 24);
            this.appLabel2.TabIndex = 16;
            this.appLabel2.TabStop = false;
            // 
            // appDecimalBox1
            // 
            this.appDecimalBox1.Caption = TextResources.GetString(TextStrings.ID_IDD_CURRENCY_CONTROL_GLOBAL_CODE_INFO_RATE);
            this.appDecimalBox1.Description = TextResources.GetString(TextStrings.ID_IDD_CURRENCY_CONTROL_GLOBAL_CODE_INFOTEXT_RATE);
            this.appDecimalBox1.Location = new System.Drawing.Point(3, 33);
            this.appDecimalBox1.Name = TextResources.GetString(TextStrings.ID_IDD_CURRENCYEXCHANGERATE_CONTROL_GLOBAL_CODE_CURRCEXCHANGERATE_LABEL);
            this.appDecimalBox1.Precision = 6;
            this.appDecimalBox1.ShowDescription = true;
            this.appDecimalBox1.Size = new System.Drawing.Size(360, 44);
            this.appDecimalBox1.TabIndex = 18;
            // 
            // appCheckBox1
            // 
            this.appCheckBox1.Caption = TextResources.GetString(TextStrings.ID_MC3_CONTROLS_DM_CURRENCY_2);
            this.appCheckBox1.Location = new System.Drawing.Point(0, 83);
            this.appCheckBox1.Name = TextResources.GetString(TextStrings.ID_MC3_CONTROLS_DM_CURRENCY_1);
            this.appCheckBox1.Size = new System.Drawing.Size(266, 24);
            this.appCheckBox1.TabIndex = 19;            
            // 
            // Currency
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.appCheckBox1);
            this.Controls.Add(this.appDecimalBox1);
            this.Controls.Add(this.appLabel1);
            this.Controls.Add(this.appLabel2);
            this.Name = TextResources.GetString(TextStrings.ID_IDD_CURRENCY_CONTROL_GLOBAL_CODE_INFO_SCREEN);
            this.Size = new System.Drawing.Size(560, 291);
            this.Controls.SetChildIndex(this.appLabel2, 0);
            this.Controls.SetChildIndex(this.appLabel1, 0);
            this.Controls.SetChildIndex(this.appDecimalBox1, 0);
            this.Controls.SetChildIndex(this.appCheckBox1, 0);            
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
            // The "as" cast gives null for any other data object type, so the bind is skipped
            // instead of throwing.
            DOCurrency qc = doBase as DOCurrency;

            if (qc != null)
            {
                DOConfigGeneral doConfigGeneral = GetBFEnvironment(this.CurrentUserContext).SelectConfigGeneral();

                appLabel1.Caption = qc.Name;
                appDecimalBox1.Value = qc.ExchangeRate;
                // The format string receives the currency's reference first and the base
                // currency's reference second.
                appDecimalBox1.Description = string.Format(EnterpriseConstants.SERIALID_RateDescription, qc.Reference, doConfigGeneral.BaseCurrency.Reference);
                appCheckBox1.Value = qc.AutoUpdate;
            }
        }

        /// <summary>
        /// Fill the data objects from the data in the form
        /// </summary>
        public override void Fill(DOBase doBase)
        {
            DOCurrency doc = doBase as DOCurrency;
            if (doc != null)
            {
                doc.ExchangeRate = (appDecimalBox1.Value);
                doc.AutoUpdate = appCheckBox1.Value;
            }
        }
        #endregion

    }
}
