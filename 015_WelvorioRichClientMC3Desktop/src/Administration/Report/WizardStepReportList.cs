/*
 * Runs a wizard step that lists Normal-type report specs and drives the add, edit, delete and
 * activate actions on them. Events raised by the list control are routed to a few private helpers.
 * Add and edit share state with the wizard by storing the entity and an operation id in
 * WizContext, then navigating to the EntityEdit step. Delete and activate go straight to
 * BFEnvironment. The grid is reloaded from the environment whenever the step opens or the list
 * asks to load.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using GarveRo.Core.Common;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.BusinessUtilities.Events;

namespace Welvorio.RichClient.MC3Desktop.Administration.Report
{
    public class WizardStepReportList : AppWizardStepBase<DOReportSpec>
    {
        /// <summary>
        /// The one list control of this step; all user actions reach the step through the handlers
        /// wired to its events.
        /// </summary>
        private ListAction hkLongView1;
        private System.ComponentModel.IContainer icBase;

        public WizardStepReportList()
        {
            InitializeComponent();
        }

        public WizardStepReportList(
                ApplicationUserContext userContext,
                WizardContextReport wizContextReport)
                : base(userContext, wizContextReport)
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && icBase != null)
            {
                icBase.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.hkLongView1 = new ListAction();
            SuspendLayout();

            hkLongView1.Dock = DockStyle.Fill;
            hkLongView1.Location = new Point(0, 0);
            hkLongView1.Name = abw.ado.Qy();
            hkLongView1.Size = new Size(400, 208);
            hkLongView1.TabIndex = 0;
            hkLongView1.ClickDelete += new DataObjectEventHandler(OnClickDelete);
            hkLongView1.ClickEdit += new DataObjectEventHandler(OnClickEdit);
            hkLongView1.LoadList += new DataObjectEventHandler(OnLoadList);
            hkLongView1.ClickActivate += new DataObjectEventHandler(OnClickActivate);
            hkLongView1.ClickAdd += new EventHandler(OnClickAdd);
            hkLongView1.CommandInvoked += new CommandInvokedEventHandler(OnCommandInvoked);
            Controls.Add(hkLongView1);
            Name = abw.ado.Sy();
            Size = new Size(400, 208);
            ResumeLayout(false);
        }

        public override string StepTitle
        {
            get
            {
                return abw.ado.Sw();
            }
        }

        public override void WizardOpening(AppWizardButton vizWizardButton)
        {
            // The view has to be initialized before RefreshDataGrid fills it with rows.
            hkLongView1.InitializeView(
                    CurrentUserContext,
                    ViewDefinitionSource.None,
                    abw.ado.SZ(),
                    null);
            RefreshDataGrid();
            // Selection is set after the rows are loaded, so the entity held in the wizard context
            // can be matched against the list.
            hkLongView1.SelectedObject = WizContext.CurrentEntity;
        }

        public override void WizardOpened(AppWizardButton vizWizardButton)
        {
            // In this list step, Back and Next are hidden; leaving the list goes only through the
            // edit actions or the relabelled Cancel button.
            WizContext.OnWizardButtonSetVisible(AppWizardButton.Back, false);
            WizContext.OnWizardButtonSetVisible(AppWizardButton.Next, false);
            WizContext.OnWizardButtonSetCaption(AppWizardButton.Cancel, abw.ado.fG());
        }

        private void RefreshDataGrid()
        {
            BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);
            // Fetches a fresh set of Normal report specs on every call instead of patching rows in
            // place.
            hkLongView1.RefreshView(bfEnvironment.SelectReportSpecs(
                    ReportSpecType.Normal, Guid.Empty, true));
        }

        private void AddReportSpec()
        {
            BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);
            // The new spec is created in memory and saved only by the edit step. The Add operation
            // id tells that step to treat the entity as new.
            WizContext.CurrentEntity = bfEnvironment.CreateReport(ReportSpecType.Normal);
            WizContext.CurrentOperationId = (int) WizardContextReport.OperationId.Add;
            WizContext.OnNavigateWizardStep((int) WizardContextReport.StepId.EntityEdit);
        }

        private void ShowRowInfo(DOReportSpec reportSpec)
        {
            // Same hand-off as AddReportSpec, except that the existing spec is passed with the
            // Edit operation id.
            WizContext.CurrentEntity = reportSpec;
            WizContext.CurrentOperationId = (int) WizardContextReport.OperationId.Edit;
            WizContext.OnNavigateWizardStep((int) WizardContextReport.StepId.EntityEdit);
        }

        private void OnDelete(DOReportSpec currentReportSpec)
        {
            // The spec's name is inserted into the confirmation text through String.Format.
            string message = String.Format(abw.ado.qA(), currentReportSpec.Name);
            if (ShowMessage(
                    abw.ado.az(),
                    message,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Warning)
                    == DialogResult.Yes)
            {
                // Deletes only after Yes; No leaves the spec untouched.
                GetBFEnvironment(CurrentUserContext).DeleteReportSpec(currentReportSpec);
            }
        }

        private void OnActivate(DOReportSpec currentReportSpec)
        {
            BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);
            // Flips the flag before saving so the new value is the one stored; for example, an
            // active spec is saved as inactive.
            currentReportSpec.Active = !currentReportSpec.Active;
            bfEnvironment.SaveReportSpec(null, currentReportSpec);
        }

        private void OnClickAdd(object sender, EventArgs args)
        {
            AddReportSpec();
        }

        private void OnClickEdit(object sender, DataObjectEventArgs args)
        {
            DOReportSpec rowInfo = args.DataObject as DOReportSpec;
            if (rowInfo != null)
            {
                ShowRowInfo(rowInfo);
            }
        }

        private void OnClickDelete(object sender, DataObjectEventArgs args)
        {
            DOReportSpec currentreportSpec = args.DataObject as DOReportSpec;
            if (currentreportSpec != null)
            {
                OnDelete(currentreportSpec);
            }
        }

        private void OnClickActivate(object sender, DataObjectEventArgs args)
        {
            DOReportSpec currentReportSpec = args.DataObject as DOReportSpec;
            if (currentReportSpec != null)
            {
                OnActivate(currentReportSpec);
            }
        }

        private void OnLoadList(object sender, DataObjectEventArgs args)
        {
            RefreshDataGrid();
        }

        private void OnCommandInvoked(object sender, CommandEventArgs args)
        {
            // The add command needs no selected row, so it is checked before the data object is
            // cast.
            if (args.Command.Equals(abw.ado.ij()))
            {
                AddReportSpec();
            }
            else
            {
                // Edit and delete need a DOReportSpec; any other data object, or null, makes those
                // commands do nothing.
                DOReportSpec currentReportSpec = args.DataObject as DOReportSpec;
                if (currentReportSpec != null)
                {
                    if (args.Command.Equals(abw.ado.LH()))
                    {
                        ShowRowInfo(currentReportSpec);
                    }
                    if (args.Command.Equals(abw.ado.qa()))
                    {
                        OnDelete(currentReportSpec);
                        // Reloads the grid after the delete prompt, whether or not the deletion
                        // was confirmed.
                        RefreshDataGrid();
                    }
                }
            }
        }
    }
}
