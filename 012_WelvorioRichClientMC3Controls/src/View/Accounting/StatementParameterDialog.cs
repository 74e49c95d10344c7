/*
 * Dialog that edits a DOStatementParam: a statement date, a choice between two creation modes, and
 * a from/to date range. BindFormData copies the object's values into the controls and FillFormData
 * writes them back. FillFormData maps btnParamByDate to OutstandingBalance and every other state
 * to TransactionsBetweenDates. After each bind and whenever either radio button changes,
 * HandleControlStatusNGraying sets whether the two range boxes can be edited.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Controls.View.Accounting {
    public class StatementParameterDialog : AppFormBase {
        # region Attributes

        private AppButton btnOK;
        private AppButton btnCancel;
        private Panel pnlField;
        private AppDateTimeBox datStatement;
        private Panel pnlParams;
        private AppRadioButton btnParamByDate;
        private AppRadioButton btnParamByRange;
        private AppDateTimeBox m_oDatParamRangeFrom;
        private AppDateTimeBox m_oDatParamRangeTo;
        private Container components;

        # endregion Attributes

        # region Constructors/Destructors

        /// <summary>
        /// Builds the controls only; the other constructor also hands the user context and
        /// parameter object to the base form.
        /// </summary>
        public StatementParameterDialog() {
            InitializeComponent();
            InitializeComponentApp();
        }

        public StatementParameterDialog(ApplicationUserContext userContext, DOStatementParam statementParam) : base(userContext, statementParam) {
            InitializeComponent();
            InitializeComponentApp();
        }

        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion Constructors/Destructors

        # region Methods

        private void InitializeComponent() {
            this.btnOK = new AppButton();
            this.btnCancel = new AppButton();
            this.pnlField = new Panel();
            this.pnlParams = new Panel();
            this.datStatement = new AppDateTimeBox();
            this.m_oDatParamRangeTo = new AppDateTimeBox();
            this.btnParamByDate = new AppRadioButton();
            this.btnParamByRange = new AppRadioButton();
            this.m_oDatParamRangeFrom = new AppDateTimeBox();
            this.pnlField.SuspendLayout();
            this.pnlParams.SuspendLayout();
            this.SuspendLayout();

            this.btnOK.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Right));
            this.btnOK.Caption = "OK";
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(236, 116);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 27);
            this.btnOK.TabIndex = 2;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.btnCancel.Caption = "Cancel";
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(322, 116);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 27);
            this.btnCancel.TabIndex = 3;

            this.pnlField.Controls.Add(this.pnlParams);
            this.pnlField.Controls.Add(this.datStatement);
            this.pnlField.Controls.Add(this.btnCancel);
            this.pnlField.Controls.Add(this.btnOK);
            this.pnlField.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlField.Location = new System.Drawing.Point(0, 0);
            this.pnlField.Name = "pnlField";
            this.pnlField.Size = new System.Drawing.Size(414, 152);
            this.pnlField.TabIndex = 0;

            // 
            // datStatement
            // 
            this.datStatement.Caption = "Statement Date";
            this.datStatement.CaptionWidth = 145;
            this.datStatement.CustomFormat = null;
            this.datStatement.Location = new System.Drawing.Point(12, 6);
            this.datStatement.Name = "datStatement";
            this.datStatement.Size = new System.Drawing.Size(251, 24);
            this.datStatement.TabIndex = 0;

            this.pnlParams.Controls.Add(this.m_oDatParamRangeTo);
            this.pnlParams.Controls.Add(this.m_oDatParamRangeFrom);
            this.pnlParams.Controls.Add(this.btnParamByDate);
            this.pnlParams.Controls.Add(this.btnParamByRange);
            this.pnlParams.Location = new System.Drawing.Point(12, 36);
            this.pnlParams.Name = "pnlParams";
            this.pnlParams.Size = new System.Drawing.Size(390, 65);
            this.pnlParams.TabIndex = 1;

            this.btnParamByDate.Caption = "Statement Creation Mode";
            this.btnParamByDate.Location = new System.Drawing.Point(3, 4);
            this.btnParamByDate.Name = "btnParamByDate";
            this.btnParamByDate.Size = new System.Drawing.Size(16, 18);
            this.btnParamByDate.TabIndex = 0;
            this.btnParamByDate.ValueChanged += new System.EventHandler(this.OnValueChanged);

            this.btnParamByRange.Caption = "Statement Creation for Range";
            this.btnParamByRange.Location = new System.Drawing.Point(3, 28);
            this.btnParamByRange.Name = "btnParamByRange";
            this.btnParamByRange.Size = new System.Drawing.Size(380, 18);
            this.btnParamByRange.TabIndex = 3;
            this.btnParamByRange.ValueChanged += new System.EventHandler(this.OnValueChanged);

            this.m_oDatParamRangeFrom.Caption = "From";
            this.m_oDatParamRangeFrom.CaptionWidth = 120;
            this.m_oDatParamRangeFrom.CustomFormat = null;
            this.m_oDatParamRangeFrom.Location = new System.Drawing.Point(25, 3);
            this.m_oDatParamRangeFrom.Name = "dtpParamFrom";
            this.m_oDatParamRangeFrom.Size = new System.Drawing.Size(226, 24);
            this.m_oDatParamRangeFrom.TabIndex = 1;

            this.m_oDatParamRangeTo.Caption = "To";
            this.m_oDatParamRangeTo.CaptionWidth = 20;
            this.m_oDatParamRangeTo.CustomFormat = null;
            this.m_oDatParamRangeTo.Location = new System.Drawing.Point(257, 3);
            this.m_oDatParamRangeTo.Name = "dtpParamTo";
            this.m_oDatParamRangeTo.Size = new System.Drawing.Size(126, 24);
            this.m_oDatParamRangeTo.TabIndex = 2;

            this.AcceptButton = this.btnOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 15);
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(414, 152);
            this.Controls.Add(this.pnlField);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StatementParameterDialog";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Create Statements";
            this.pnlField.ResumeLayout(false);
            this.pnlParams.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Any mode other than OutstandingBalance selects the range button. The range dates are loaded
        /// whatever the mode is.
        /// </summary>
        protected override void BindFormData(DOBase doBase) {
            DOStatementParam oDOParam = doBase as DOStatementParam;
            if (oDOParam != null) {
                datStatement.Value = oDOParam.StatementDate;
                if (oDOParam.CreationMode == StatementCreationMode.OutstandingBalance) {
                    btnParamByDate.Value = true;
                } else {
                    btnParamByRange.Value = true;
                }
                m_oDatParamRangeFrom.Value = oDOParam.StatementFrom;
                m_oDatParamRangeTo.Value = oDOParam.StatementTo;
                // Runs after the radio buttons and dates are set, so the range boxes match the
                // mode just loaded even if no ValueChanged event fired.
                HandleControlStatusNGraying();
            }
        }

        protected override void FillFormData(DOBase doBase) {
            var oDOParam = doBase as DOStatementParam;
            if (oDOParam != null) {
                oDOParam.StatementDate = datStatement.Value;
                // Only btnParamByDate decides the mode, so if neither button is checked the result
                // is TransactionsBetweenDates.
                if (btnParamByDate.Value) {
                    oDOParam.CreationMode = StatementCreationMode.OutstandingBalance;
                } else {
                    oDOParam.CreationMode = StatementCreationMode.TransactionsBetweenDates;
                }
                // The range is written back in both modes, so an OutstandingBalance parameter
                // still carries whatever dates the boxes hold.
                oDOParam.StatementFrom = m_oDatParamRangeFrom.Value;
                oDOParam.StatementTo = m_oDatParamRangeTo.Value;
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e) {
        }

        # endregion Methods

        # region Properties

        /// <summary>
        /// Gives code that opens the dialog read access to the base form's user context.
        /// </summary>
        public ApplicationUserContext DialogUserContext {
            get { return CurrentUserContext; }
        }
        # endregion Properties

        # region Overriden Methods

        /// <summary>
        /// The caption is fixed and does not depend on the data object.
        /// </summary>
        protected override string GetFormCaption(DOBase dataObject) {
            return "Create Statements";
        }
        #endregion Overriden Methods

        #region Event Handlers

        /// <summary>
        /// Both radio buttons share this handler, so switching in either direction refreshes the
        /// range boxes.
        /// </summary>
        private void OnValueChanged(object sender, EventArgs e) {
            HandleControlStatusNGraying();
        }

        /// <summary>
        /// The enabled state depends only on btnParamByDate, and both range boxes always change
        /// together.
        /// </summary>
        private void HandleControlStatusNGraying() {
            if (btnParamByDate.Value) {
                m_oDatParamRangeFrom.Enabled = true;
                m_oDatParamRangeTo.Enabled = true;
            } else {
                m_oDatParamRangeFrom.Enabled = false;
                m_oDatParamRangeTo.Enabled = false;
            }
        }
        #endregion Event Handlers
    }
}
