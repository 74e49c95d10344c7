/*
 * Lets a task plan pick an email-design report spec, stored as a Guid string in the plan's first
 * custom field. Bind parses that field, lists the EmailDesign report specs from the environment
 * facade and selects the parsed id when there is one. Fill clears the custom fields and writes the
 * selected Guid back, which Bind can read again.
 */
#region

using System;
using GarveRo.Core.Common;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;

#endregion

namespace Welvorio.RichClient.MC3Controls.View.Administration
{


    public class TaskPlanSendEmail : AppViewBase
    {
        /// <summary>
        /// Despite its name, this combo is filled with EmailDesign report specs and labelled Email
        /// Spec.
        /// </summary>
        private AppComboBox cboRecipient;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Constructor
        /// </summary>
        public TaskPlanSendEmail()
        {
            this.InitializeComponent();
        } //end Administration.TaskPlanSendEmail
        #region Cleanup inquired

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">Indicates if disposing is to occur.</param>
        protected override void Dispose(Boolean disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                } //if
            } //if
            base.Dispose(disposing);
        } //end Administration.TaskPlanSendEmail.Dispose
        #endregion

        #region Designer code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cboRecipient = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.SuspendLayout();
            // 
            // cboRecipient
            // 
            this.cboRecipient.Caption = "Email Spec:";
            this.cboRecipient.Location = new System.Drawing.Point(3, 3);
            this.cboRecipient.Name = "cboRecipient";
            this.cboRecipient.Size = new System.Drawing.Size(420, 26);
            this.cboRecipient.TabIndex = 18;
            // 
            // TaskPlanSendEmail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.Controls.Add(this.cboRecipient);
            this.Name = "TaskPlanSendEmail";
            this.Size = new System.Drawing.Size(560, 313);
            this.Controls.SetChildIndex(this.cboRecipient, 0);
            this.ResumeLayout(false);

        } //end InitializeComponent
        #endregion

        public override void Bind(DOBase doBase)
        {
            var doTaskPlan = doBase as DOTaskPlan;
            if (doTaskPlan != null)
            {
                var bfEnvironment = GetBFEnvironment(CurrentUserContext);
                var guidReportSpec = Guid.Empty;
                try
                {
                    // Parsing is attempted only for a 36-character value, the length of a
                    // default-format Guid string. Shorter text, a malformed Guid or a null field
                    // all leave Guid.Empty.
                    if (doTaskPlan.CustomField1.Length == Guid.Empty.ToString().Length)
                    {
                        guidReportSpec = new Guid(doTaskPlan.CustomField1);
                    } 
                }
                catch { } //try, catch

                // The current id is passed into the query as well as being selected below.
                cboRecipient.SetItems(bfEnvironment.SelectReportSpecs(ReportSpecType.EmailDesign, guidReportSpec, false));
                if (guidReportSpec != Guid.Empty)
                {
                    cboRecipient.SelectedGuid = guidReportSpec;
                }
            } //if
        } //end Bind

        public override void Fill(DOBase doBase)
        {
            var doTaskPlan = doBase as DOTaskPlan;
            if (doTaskPlan != null)
            {
                // Other custom fields are wiped before field 1 is set.
                doTaskPlan.ClearCustomFields();
                doTaskPlan.CustomField1 = cboRecipient.SelectedGuid.ToString();
            } //if
        } //end Fill
    } //end Administration.TaskPlanSendEmail
} //end namespace
