/*
 * Shows a fixed-size training quiz dialog with seven Yes/No questions, each answered by a pair of
 * radio buttons in its own panel. The Submit button runs btncreateemail_Click, which accepts only
 * one specific combination of selections. On a match the dialog closes with DialogResult.OK;
 * otherwise an error message is shown and the form stays open. Cancel closes the dialog with
 * DialogResult.Cancel, and Escape does the same because that button is the form's CancelButton.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.RichClient.MC3Desktop.Tools
{
    public class CarCheckTrainingForm : AppFormBase
    {        
        private IContainer components;
        private Panel pnlbutton;
        private AppButton button3;
        private Panel pnlCarCheck;
        private AppGroupBox groupBox1;
        private AppGroupBox groupBox2;
        private AppLabel lbltitle;
        private AppLabel lbladvice;
        private AppLabel label12;
        private AppLabel label11;
        private AppLabel label10;
        private AppLabel label9;
        private AppLabel label24;
        private AppLabel label32;
        /// <summary>
        /// panel1 to panel7 each hold exactly one Yes/No pair, and btncreateemail_Click checks one
        /// button from each of them.
        /// </summary>
        private Panel panel1;
        private AppRadioButton rbAdviceYes;
        private AppRadioButton rbAdviceNo;
        private Panel panel2;
        private AppRadioButton rbBarProturCert;
        private AppRadioButton rbMimicCert;
        private Panel panel3;
        private AppRadioButton rbParkingModeCert;
        private AppRadioButton rbNosWheelProturCert;
        private Panel panel4;
        private AppRadioButton rbPneumaticCert;
        private AppRadioButton rbEnvMeterCert;
        private Panel panel5;
        private AppRadioButton rbVoiceModCert;
        private AppRadioButton rbLaserermometerCert;
        private Panel panel6;
        private AppRadioButton rbAMAMode;
        private AppRadioButton rbLCFSTMode;
        private Panel panel7;
        private AppRadioButton rbAdjUpMode;
        private AppRadioButton rbGrillaMode;
        private AppButton appButton1;
        private AppLabel appLabel1;
        private AppLabel appLabel2;
        private AppLabel appLabel3;

        public CarCheckTrainingForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs InitializeComponentApp after the designer layout; the parameterless constructor
        /// does not call it.
        /// </summary>
        public CarCheckTrainingForm(ApplicationUserContext userContext, DOContactBase contact
          ) :
                base(userContext, contact)
        {
            InitializeComponent();
            InitializeComponentApp();

        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
        }

        #region AppFormBase implemented methods

        /// <summary>
        /// Returns the same caption whatever dataObject is passed, including null.
        /// </summary>
        protected override string GetFormCaption(DOBase dataObject)
        {
            return "Car Check Training";
        }

        #endregion

        #region Event Handlers

        #endregion

        #region Events        

        /// <summary>
        /// All seven listed buttons must be selected. rbMimicCert and rbLaserermometerCert are the
        /// "No" buttons of their pairs, and the other five are "Yes". For example, answering Yes to
        /// every question fails, because panel2 and panel5 require No.
        /// </summary>
        private void btncreateemail_Click(object sender, EventArgs e)
        {
            if(rbMimicCert.Value == true && rbAdviceYes.Value == true && rbParkingModeCert.Value == true
                && rbPneumaticCert.Value == true && rbAdjUpMode.Value == true && rbAMAMode.Value ==  true
                && rbLaserermometerCert.Value == true)
            {
                // OK is set before Close so that the caller reads a passed result.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                // The form stays open so the user can change answers and submit again.
                this.ShowMessage("Car Check Training", "Required Answers Incorrect", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }  
        }

        #endregion

        #region Custom Code

        #endregion
        #region Methods

        
        #endregion
      
        /// <summary>
        /// Releases the designer components container, if it was created, before the base form
        /// cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Visual Studio .Net WinForms Code  
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CarCheckTrainingForm));
            pnlbutton = new System.Windows.Forms.Panel();
            appButton1 = new AppButton();
            button3 = new AppButton();
            lbltitle = new AppLabel();
            pnlCarCheck = new Panel();
            groupBox1 = new AppGroupBox();
            appLabel3 = new AppLabel();
            appLabel2 = new AppLabel();
            appLabel1 = new AppLabel();
            panel7 = new Panel();
            rbAdjUpMode = new AppRadioButton();
            rbGrillaMode = new AppRadioButton();
            panel6 = new Panel();
            rbAMAMode = new AppRadioButton();
            rbLCFSTMode = new AppRadioButton();
            panel4 = new Panel();
            rbPneumaticCert = new AppRadioButton();
            rbEnvMeterCert = new AppRadioButton();
            panel5 = new Panel();
            rbVoiceModCert = new AppRadioButton();
            rbLaserermometerCert = new AppRadioButton();
            panel3 = new Panel();
            rbParkingModeCert = new AppRadioButton();
            rbNosWheelProturCert = new AppRadioButton();
            panel2 = new Panel();
            rbBarProturCert = new AppRadioButton();
            rbMimicCert = new AppRadioButton();
            panel1 = new Panel();
            rbAdviceYes = new AppRadioButton();
            rbAdviceNo = new AppRadioButton();
            label12 = new AppLabel();
            label11 = new AppLabel();
            label10 = new AppLabel();
            label9 = new AppLabel();
            label24 = new AppLabel();
            label32 = new AppLabel();
            lbladvice = new AppLabel();
            groupBox2 = new AppGroupBox();
            pnlbutton.SuspendLayout();
            pnlCarCheck.SuspendLayout();
            groupBox1.SuspendLayout();
            panel7.SuspendLayout();
            panel6.SuspendLayout();
            panel4.SuspendLayout();
            panel5.SuspendLayout();
            panel3.SuspendLayout();
            panel2.SuspendLayout();
            panel1.SuspendLayout();
            groupBox2.SuspendLayout();
            SuspendLayout();
            // 
            // pnlbutton
            // 
            pnlbutton.Controls.Add(appButton1);
            pnlbutton.Controls.Add(button3);
            pnlbutton.Dock = System.Windows.Forms.DockStyle.Bottom;
            pnlbutton.Location = new System.Drawing.Point(3, 483);
            pnlbutton.Name = "pnlbutton";
            pnlbutton.Size = new System.Drawing.Size(955, 35);
            pnlbutton.TabIndex = 0;
            // 
            // appButton1
            // 
            appButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appButton1.Caption = "Submit";
            appButton1.Location = new System.Drawing.Point(748, 3);
            appButton1.Name = "appButton1";
            appButton1.Size = new System.Drawing.Size(93, 28);
            appButton1.TabIndex = 0;
            appButton1.Click += btncreateemail_Click;
            // 
            // button3
            // 
            button3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            button3.Caption = "Cancel";
            button3.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            button3.Location = new System.Drawing.Point(848, 3);
            button3.Name = "button3";
            button3.Size = new System.Drawing.Size(93, 28);
            button3.TabIndex = 1;
            // 
            // lbltitle
            // 
            lbltitle.Caption = resources.GetString("lbltitle.Caption");
            lbltitle.Location = new System.Drawing.Point(23, 32);
            lbltitle.Name = "lbltitle";
            lbltitle.Size = new System.Drawing.Size(898, 58);
            lbltitle.TabIndex = 0;
            lbltitle.TabStop = false;
            // 
            // pnlCarCheck
            // 
            pnlCarCheck.Controls.Add(groupBox1);
            pnlCarCheck.Controls.Add(groupBox2);
            pnlCarCheck.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlCarCheck.Location = new System.Drawing.Point(3, 3);
            pnlCarCheck.Name = "pnlCarCheck";
            pnlCarCheck.Size = new System.Drawing.Size(955, 480);
            pnlCarCheck.TabIndex = 1;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(appLabel3);
            groupBox1.Controls.Add(appLabel2);
            groupBox1.Controls.Add(appLabel1);
            groupBox1.Controls.Add(panel7);
            groupBox1.Controls.Add(panel6);
            groupBox1.Controls.Add(panel4);
            groupBox1.Controls.Add(panel5);
            groupBox1.Controls.Add(panel3);
            groupBox1.Controls.Add(panel2);
            groupBox1.Controls.Add(panel1);
            groupBox1.Controls.Add(label12);
            groupBox1.Controls.Add(label11);
            groupBox1.Controls.Add(label10);
            groupBox1.Controls.Add(label9);
            groupBox1.Controls.Add(label24);
            groupBox1.Controls.Add(label32);
            groupBox1.Controls.Add(lbladvice);
            groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            groupBox1.Location = new System.Drawing.Point(0, 96);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(955, 384);
            groupBox1.TabIndex = 2;
            groupBox1.TabStop = false;
            groupBox1.Text = "Questions";
            // 
            // appLabel3
            // 
            appLabel3.Caption = "Which Adjustable Touring mode is not designed for urban driving?";
            appLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appLabel3.Location = new System.Drawing.Point(20, 259);
            appLabel3.Name = "appLabel3";
            appLabel3.Size = new System.Drawing.Size(852, 28);
            appLabel3.TabIndex = 17;
            appLabel3.TabStop = false;
            // 
            // appLabel2
            // 
            appLabel2.Caption = "What type of cert is required for smart obstruction park assist?";
            appLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appLabel2.Location = new System.Drawing.Point(20, 193);
            appLabel2.Name = "appLabel2";
            appLabel2.Size = new System.Drawing.Size(852, 28);
            appLabel2.TabIndex = 16;
            appLabel2.TabStop = false;
            // 
            // appLabel1
            // 
            appLabel1.Caption = "*Regardless of what technician says or claims, program per cert needed*";
            appLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appLabel1.Location = new System.Drawing.Point(20, 32);
            appLabel1.Name = "appLabel1";
            appLabel1.Size = new System.Drawing.Size(852, 28);
            appLabel1.TabIndex = 15;
            appLabel1.TabStop = false;
            // 
            // panel7
            // 
            panel7.Controls.Add(rbAdjUpMode);
            panel7.Controls.Add(rbGrillaMode);
            panel7.Location = new System.Drawing.Point(709, 322);
            panel7.Name = "panel7";
            panel7.Size = new System.Drawing.Size(163, 26);
            panel7.TabIndex = 13;
            // 
            // rbAdjUpMode
            // 
            rbAdjUpMode.Caption = "Yes";
            rbAdjUpMode.Location = new System.Drawing.Point(3, 3);
            rbAdjUpMode.Name = "rbAdjUpMode";
            rbAdjUpMode.Size = new System.Drawing.Size(70, 19);
            rbAdjUpMode.TabIndex = 0;
            // 
            // rbGrillaMode
            // 
            rbGrillaMode.Caption = "No";
            rbGrillaMode.Location = new System.Drawing.Point(80, 3);
            rbGrillaMode.Name = "rbGrillaMode";
            rbGrillaMode.Size = new System.Drawing.Size(70, 19);
            rbGrillaMode.TabIndex = 1;
            // 
            // panel6
            // 
            panel6.Controls.Add(rbAMAMode);
            panel6.Controls.Add(rbLCFSTMode);
            panel6.Location = new System.Drawing.Point(709, 290);
            panel6.Name = "panel6";
            panel6.Size = new System.Drawing.Size(163, 26);
            panel6.TabIndex = 11;
            // 
            // rbAMAMode
            // 
            rbAMAMode.Caption = "Yes";
            rbAMAMode.Location = new System.Drawing.Point(3, 3);
            rbAMAMode.Name = "rbAMAMode";
            rbAMAMode.Size = new System.Drawing.Size(70, 19);
            rbAMAMode.TabIndex = 0;
            // 
            // rbLCFSTMode
            // 
            rbLCFSTMode.Caption = "No";
            rbLCFSTMode.Location = new System.Drawing.Point(80, 3);
            rbLCFSTMode.Name = "rbLCFSTMode";
            rbLCFSTMode.Size = new System.Drawing.Size(70, 19);
            rbLCFSTMode.TabIndex = 1;
            // 
            // panel4
            // 
            panel4.Controls.Add(rbPneumaticCert);
            panel4.Controls.Add(rbEnvMeterCert);
            panel4.Location = new System.Drawing.Point(709, 227);
            panel4.Name = "panel4";
            panel4.Size = new System.Drawing.Size(163, 26);
            panel4.TabIndex = 9;
            // 
            // rbPneumaticCert
            // 
            rbPneumaticCert.Caption = "Yes";
            rbPneumaticCert.Location = new System.Drawing.Point(3, 3);
            rbPneumaticCert.Name = "rbPneumaticCert";
            rbPneumaticCert.Size = new System.Drawing.Size(70, 19);
            rbPneumaticCert.TabIndex = 0;
            // 
            // rbEnvMeterCert
            // 
            rbEnvMeterCert.Caption = "No";
            rbEnvMeterCert.Location = new System.Drawing.Point(80, 3);
            rbEnvMeterCert.Name = "rbEnvMeterCert";
            rbEnvMeterCert.Size = new System.Drawing.Size(70, 19);
            rbEnvMeterCert.TabIndex = 1;
            // 
            // panel5
            // 
            panel5.Controls.Add(rbVoiceModCert);
            panel5.Controls.Add(rbLaserermometerCert);
            panel5.Location = new System.Drawing.Point(709, 161);
            panel5.Name = "panel5";
            panel5.Size = new System.Drawing.Size(163, 26);
            panel5.TabIndex = 7;
            // 
            // rbVoiceModCert
            // 
            rbVoiceModCert.Caption = "Yes";
            rbVoiceModCert.Location = new System.Drawing.Point(3, 3);
            rbVoiceModCert.Name = "rbVoiceModCert";
            rbVoiceModCert.Size = new System.Drawing.Size(70, 19);
            rbVoiceModCert.TabIndex = 0;
            // 
            // rbLaserermometerCert
            // 
            rbLaserermometerCert.Caption = "No";
            rbLaserermometerCert.Location = new System.Drawing.Point(80, 3);
            rbLaserermometerCert.Name = "rbLaserermometerCert";
            rbLaserermometerCert.Size = new System.Drawing.Size(70, 19);
            rbLaserermometerCert.TabIndex = 1;
            // 
            // panel3
            // 
            panel3.Controls.Add(rbParkingModeCert);
            panel3.Controls.Add(rbNosWheelProturCert);
            panel3.Location = new System.Drawing.Point(709, 129);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(163, 26);
            panel3.TabIndex = 5;
            // 
            // rbParkingModeCert
            // 
            rbParkingModeCert.Caption = "Yes";
            rbParkingModeCert.Location = new System.Drawing.Point(3, 3);
            rbParkingModeCert.Name = "rbParkingModeCert";
            rbParkingModeCert.Size = new System.Drawing.Size(70, 19);
            rbParkingModeCert.TabIndex = 0;
            // 
            // rbNosWheelProturCert
            // 
            rbNosWheelProturCert.Caption = "No";
            rbNosWheelProturCert.Location = new System.Drawing.Point(80, 3);
            rbNosWheelProturCert.Name = "rbNosWheelProturCert";
            rbNosWheelProturCert.Size = new System.Drawing.Size(70, 19);
            rbNosWheelProturCert.TabIndex = 1;
            // 
            // panel2
            // 
            panel2.Controls.Add(rbBarProturCert);
            panel2.Controls.Add(rbMimicCert);
            panel2.Location = new System.Drawing.Point(709, 96);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(163, 26);
            panel2.TabIndex = 3;
            // 
            // rbBarProturCert
            // 
            rbBarProturCert.Caption = "Yes";
            rbBarProturCert.Location = new System.Drawing.Point(3, 3);
            rbBarProturCert.Name = "rbBarProturCert";
            rbBarProturCert.Size = new System.Drawing.Size(70, 19);
            rbBarProturCert.TabIndex = 0;
            // 
            // rbMimicCert
            // 
            rbMimicCert.Caption = "No";
            rbMimicCert.Location = new System.Drawing.Point(80, 3);
            rbMimicCert.Name = "rbMimicCert";
            rbMimicCert.Size = new System.Drawing.Size(70, 19);
            rbMimicCert.TabIndex = 1;
            // 
            // panel1
            // 
            panel1.Controls.Add(rbAdviceYes);
            panel1.Controls.Add(rbAdviceNo);
            panel1.Location = new System.Drawing.Point(709, 64);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(163, 26);
            panel1.TabIndex = 1;
            // 
            // rbAdviceYes
            // 
            rbAdviceYes.Caption = "Yes";
            rbAdviceYes.Location = new System.Drawing.Point(3, 3);
            rbAdviceYes.Name = "rbAdviceYes";
            rbAdviceYes.Size = new System.Drawing.Size(70, 19);
            rbAdviceYes.TabIndex = 0;
            // 
            // rbAdviceNo
            // 
            rbAdviceNo.Caption = "No";
            rbAdviceNo.Location = new System.Drawing.Point(80, 3);
            rbAdviceNo.Name = "rbAdviceNo";
            rbAdviceNo.Size = new System.Drawing.Size(70, 19);
            rbAdviceNo.TabIndex = 1;
            // 
            // label12
            // 
            label12.Caption = resources.GetString("label12.Caption");
            label12.Location = new System.Drawing.Point(23, 322);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(680, 52);
            label12.TabIndex = 12;
            label12.TabStop = false;
            // 
            // label11
            // 
            label11.Caption = "Where can True Touring mode configure?";
            label11.Location = new System.Drawing.Point(23, 290);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(680, 26);
            label11.TabIndex = 10;
            label11.TabStop = false;
            // 
            // label10
            // 
            label10.Caption = "Which type of cert is required for Anti-roll control?";
            label10.Location = new System.Drawing.Point(24, 161);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(679, 26);
            label10.TabIndex = 6;
            label10.TabStop = false;
            // 
            // label9
            // 
            label9.Caption = "Which type of cert is required for dual screen locations?";
            label9.Location = new System.Drawing.Point(24, 227);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(679, 26);
            label9.TabIndex = 8;
            label9.TabStop = false;
            // 
            // label24
            // 
            label24.Caption = "What type of cert is required for turbo low idle?";
            label24.Location = new System.Drawing.Point(24, 96);
            label24.Name = "label24";
            label24.Size = new System.Drawing.Size(679, 26);
            label24.TabIndex = 2;
            label24.TabStop = false;
            // 
            // label32
            // 
            label32.Caption = "What type of cert is required for video viewing while driving?";
            label32.Location = new System.Drawing.Point(24, 129);
            label32.Name = "label32";
            label32.Size = new System.Drawing.Size(679, 26);
            label32.TabIndex = 4;
            label32.TabStop = false;
            // 
            // lbladvice
            // 
            lbladvice.Caption = "";
            lbladvice.Location = new System.Drawing.Point(24, 64);
            lbladvice.Name = "lbladvice";
            lbladvice.Size = new System.Drawing.Size(679, 26);
            lbladvice.TabIndex = 0;
            lbladvice.TabStop = false;
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(lbltitle);
            groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            groupBox2.Location = new System.Drawing.Point(0, 0);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(955, 96);
            groupBox2.TabIndex = 0;
            groupBox2.TabStop = false;
            groupBox2.Text = "Heading";
            // 
            // CarCheckTrainingForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = button3;
            ClientSize = new System.Drawing.Size(961, 521);
            Controls.Add(pnlCarCheck);
            Controls.Add(pnlbutton);
            MaximumSize = new System.Drawing.Size(977, 560);
            MinimumSize = new System.Drawing.Size(977, 560);
            Name = "CarCheckTrainingForm";
            Padding = new System.Windows.Forms.Padding(3);
            Text = "Car Check Training";
            pnlbutton.ResumeLayout(false);
            pnlCarCheck.ResumeLayout(false);
            groupBox1.ResumeLayout(false);
            panel7.ResumeLayout(false);
            panel6.ResumeLayout(false);
            panel4.ResumeLayout(false);
            panel5.ResumeLayout(false);
            panel3.ResumeLayout(false);
            panel2.ResumeLayout(false);
            panel1.ResumeLayout(false);
            groupBox2.ResumeLayout(false);
            ResumeLayout(false);

        }

        #region Variables

        #endregion
    }
}
