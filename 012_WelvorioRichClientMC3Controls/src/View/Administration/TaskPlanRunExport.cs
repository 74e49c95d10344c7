/*
 * Lets a task plan pick an export spec and an addressee, kept as Guid strings in custom fields 1
 * and 2. Bind parses both fields and loads export specs from the interface facade, keeping only
 * those whose ExportFlagsAllowAuctions is false. It loads addressee lookups from the environment
 * facade and then selects the parsed ids. Fill clears the custom fields and writes both selected
 * Guids back as strings in the same slots, so the pair round-trips through Bind.
 */
#region

using System;
using GarveRo.Core.Common;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;

#endregion

namespace Welvorio.RichClient.MC3Controls.View.Administration
{
    public class TaskPlanRunExport : AppViewBase
    {
        private AppComboBox cboExportSpec;

        private System.ComponentModel.IContainer components = null;
        private AppComboBox cboAddressee;

        /// <summary>
        /// Constructor
        /// </summary>
        public TaskPlanRunExport()
        {
            this.InitializeComponent();
        } //end Administration.TaskPlanRunExport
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
        } //end Administration.TaskPlanRunExport.Dispose
        #endregion

        #region Designer code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cboExportSpec = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.cboAddressee = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.SuspendLayout();
            // 
            // cboExportSpec
            // 
            this.cboExportSpec.Caption = "Export Spec";
            this.cboExportSpec.Location = new System.Drawing.Point(3, 3);
            this.cboExportSpec.Name = "cboExportSpec";
            this.cboExportSpec.Size = new System.Drawing.Size(420, 22);
            this.cboExportSpec.TabIndex = 18;
            // 
            // cboAddressee
            // 
            this.cboAddressee.Caption = "Addressee";
            this.cboAddressee.Location = new System.Drawing.Point(3, 31);
            this.cboAddressee.Name = "cboAddressee";
            this.cboAddressee.Size = new System.Drawing.Size(420, 22);
            this.cboAddressee.TabIndex = 19;
            // 
            // TaskPlanRunExport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.cboAddressee);
            this.Controls.Add(this.cboExportSpec);
            this.Name = "TaskPlanRunExport";
            this.Size = new System.Drawing.Size(560, 291);
            this.Controls.SetChildIndex(this.cboExportSpec, 0);
            this.Controls.SetChildIndex(this.cboAddressee, 0);
            this.ResumeLayout(false);

        } //end InitializeComponent
        #endregion

        public override void Bind(DOBase doBase)
        {
            var doTaskPlan = doBase as DOTaskPlan;
            if (doTaskPlan != null)
            {
                var bfEnvironment = GetBFEnvironment(CurrentUserContext);
                var bfInterface = GetBFInterface(CurrentUserContext);
                var guidExportSpec = Guid.Empty;
                var guidAddressee = Guid.Empty;
                try
                {
                    // Each field is parsed on its own: a value that is not 36 characters long, is
                    // not a valid Guid, or is null leaves that id as Guid.Empty without affecting
                    // the other one.
                    if (doTaskPlan.CustomField1.Length == Guid.Empty.ToString().Length)
                    {
                        guidExportSpec = new Guid(doTaskPlan.CustomField1);
                    }   
                }
                catch { } //try, catch

                try
                {
                    if (doTaskPlan.CustomField2.Length == Guid.Empty.ToString().Length)
                    {
                        guidAddressee = new Guid(doTaskPlan.CustomField2);
                    } 
                }
                catch { } //try, catch

                // The parsed export spec id is passed to SelectExportSpecs as well as being
                // selected afterwards.
                cboExportSpec.SetItems(bfInterface.SelectExportSpecs(guidExportSpec).GetItems<DOExportSpec>(c => !c.ExportFlagsAllowAuctions));
                cboAddressee.SetItems(bfEnvironment.SelectLookupInternalCollection(LookupInternalCollection.TaskPlanAddressee, Guid.Empty, false));
                // Unlike the letter and email views, both ids are assigned even when they are
                // Guid.Empty.
                cboExportSpec.SelectedGuid = guidExportSpec;
                cboAddressee.SelectedGuid = guidAddressee;
            } //if
        } //end Bind

        public override void Fill(DOBase doBase)
        {
            var doTaskPlan = doBase as DOTaskPlan;
            if (doTaskPlan != null)
            {
                var bfEnvironment = GetBFEnvironment(CurrentUserContext);
                var bfInterface = GetBFInterface(CurrentUserContext);
                // All custom fields are cleared before fields 1 and 2 are rewritten, so any others
                // on the plan are lost.
                doTaskPlan.ClearCustomFields();
                bfInterface.SelectExportSpec(cboExportSpec.SelectedGuid);
                bfEnvironment.SelectLookupInternal(cboAddressee.SelectedGuid);
                // Slot order must match Bind: export spec in field 1, addressee in field 2.
                doTaskPlan.CustomField1 = cboExportSpec.SelectedGuid.ToString();
                doTaskPlan.CustomField2 = cboAddressee.SelectedGuid.ToString();
            } //if
        } //end Fill
    } //end Administration.TaskPlanRunExport
} //end namespace
