/*
 * Lets a task plan pick a letter report spec, storing the chosen spec's Guid as text in the plan's
 * first custom field. Bind parses that text back into a Guid, fills the combo with Letter report
 * specs from the environment facade and preselects the parsed id. Fill clears all custom fields
 * and writes the combo's selected Guid string, which Bind can parse again.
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


    public class TaskPlanPrintLetter : AppViewBase
    {
        private AppComboBox cboLetter;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Constructor
        /// </summary>
        public TaskPlanPrintLetter()
        {
            this.InitializeComponent();
        } //end Administration.TaskPlanPrintLetter
        #region Cleanup inquired
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">Indicates if disposing is to occur.</param>
        protected override void Dispose( Boolean disposing )
        {
            if( disposing )
            {
                if( components != null ) 
                {
                    components.Dispose();
                }
            } //if
            base.Dispose( disposing );
        } //end Administration.TaskPlanPrintLetter.Dispose
        #endregion

        #region Designer code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cboLetter = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.SuspendLayout();
            // 
            // cboLetter
            // 
            this.cboLetter.Caption = "Letter:";
            this.cboLetter.Location = new System.Drawing.Point(3, 3);
            this.cboLetter.Name = "cboLetter";
            this.cboLetter.Size = new System.Drawing.Size(420, 26);
            this.cboLetter.TabIndex = 18;
            // 
            // TaskPlanPrintLetter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.Controls.Add(this.cboLetter);
            this.Name = "TaskPlanPrintLetter";
            this.Size = new System.Drawing.Size(560, 313);
            this.Controls.SetChildIndex(this.cboLetter, 0);
            this.ResumeLayout(false);

        } //end InitializeComponent
        #endregion

        public override void Bind(DOBase doBase)
        {
            var doTaskPlan = doBase as DOTaskPlan;
            if (doTaskPlan != null)
            {
                var bfEnvironment = GetBFEnvironment(CurrentUserContext);
                var guidLetter = Guid.Empty;
                try
                {
                    // Parsing is attempted only for text as long as a default-format Guid string
                    // (36 characters); for example, an empty field is skipped and the letter id
                    // stays Guid.Empty. A 36-character value that is not a valid Guid, or a null
                    // field, throws inside the try, and the empty catch also leaves Guid.Empty.
                    if (doTaskPlan.CustomField1.Length == Guid.Empty.ToString().Length)
                    {
                        guidLetter = new Guid(doTaskPlan.CustomField1);
                    } 
                }
                catch { } //try, catch

                cboLetter.SetItems(bfEnvironment.SelectReportSpecs(ReportSpecType.Letter, guidLetter, false));
                // A selection is forced only when a letter id was actually parsed.
                if (guidLetter != Guid.Empty)
                {
                    cboLetter.SelectedGuid = guidLetter;
                }
            } //if
        } //end Bind

        public override void Fill(DOBase doBase)
        {
            var doTaskPlan = doBase as DOTaskPlan;
            if (doTaskPlan != null)
            {
                // Clearing first means any other custom field values on the plan are dropped.
                doTaskPlan.ClearCustomFields();
                doTaskPlan.CustomField1 = cboLetter.SelectedGuid.ToString();
            } //if
        } //end Fill
    } //end Administration.TaskPlanPrintLetter
} //end namespace
