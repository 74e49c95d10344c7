/*
 * Edits a report specification: Bind loads the type and function lookups and copies a DOReportSpec
 * into the controls, and Fill writes the name and description back, plus type, function and
 * finance scope only for custom specs. For custom specs, the Set button loads a chosen file
 * straight into the bound spec. The filename label is rebuilt from the spec after each bind, each
 * function change and each file load.
 */
using System;
using System.Windows.Forms;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities;
using Welvorio.Utilities.BusinessUtilities.Session;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using System.IO;

namespace Welvorio.RichClient.MC3Controls.View.Administration
{
    public partial class ReportDetails : AppViewBase
    {
        public ReportDetails()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing
                && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The spec last bound; _btnSet_Click and _UpdateFilenameLabel both read it, so Bind must
        /// run before either.
        /// </summary>
        private DOReportSpec CurrentDOReportSpec {get; set;}

        public override void Bind(DOBase doBase)
        {
            DOReportSpec doSpec = doBase as DOReportSpec;
            if (doSpec != null)
            {
                try
                {
                    IsBinding = true;
                    this.CurrentDOReportSpec = doSpec;

                    BFEnvironment bfEnvironment = this.GetBFEnvironment(this.CurrentUserContext);
                    _type.SetItems(
                        bfEnvironment.SelectLookupInternalCollection(
                        LookupInternalCollection.ReportSpecType, Guid.Empty, true));
                    _specFunc.SetItems(
                        bfEnvironment.SelectLookupInternalCollection(
                        LookupInternalCollection.ReportSpecFunction, Guid.Empty, true));

                    _name.Value = doSpec.Name;
                    _description.Value = doSpec.ShortDesc;
                    // The enum values are cast to int to select a lookup member, and Fill casts
                    // them back the same way.
                    _type.SelectedMember = (int) doSpec.SpecType;
                    _specFunc.SelectedMember = (int) doSpec.SpecFunc;
                    _specScopeFlagsFinance.Value = doSpec.SpecScopeFlagsFinance;

                    BFCompany bfCompany = this.GetBFCompany(this.CurrentUserContext);
                    // Loading a file requires both a custom spec and an internal support login,
                    // while editing type, function and scope requires only a custom spec.
                    _btnSet.Enabled = doSpec.IsCustom
                        && bfCompany.IsInternalSupportLogin()
                    ;
                    _type.Enabled = doSpec.IsCustom;
                    _specFunc.Enabled = doSpec.IsCustom;
                    _specScopeLabel.Enabled = doSpec.IsCustom;
                    _specScopeFlagsFinance.Enabled = doSpec.IsCustom;

                    this._UpdateFilenameLabel();
                }
                finally
                {
                    IsBinding = false;
                }
            }
        }


        public override void Fill(DOBase doBase)
        {
            DOReportSpec doSpec = doBase as DOReportSpec;
            if (doSpec != null)
            {
                doSpec.Name = _name.Value;
                doSpec.ShortDesc = _description.Value;
                // Non-custom specs keep their stored type, function and scope, which matches the
                // controls that Bind disabled for them.
                if (doSpec.IsCustom)
                {
                    doSpec.SpecType = (ReportSpecType) _type.SelectedMember;
                    doSpec.SpecFunc = (ReportSpecFunction) _specFunc.SelectedMember;
                    doSpec.SpecScopeFlagsFinance = _specScopeFlagsFinance.Value;
                }
            }
        }

        /// <summary>
        /// Handler for the function combo; it skips the refresh during Bind, which refreshes the
        /// label once at its end.
        /// </summary>
        void _selectedCommodity_ValueChanged(object sender, EventArgs e)
        {
            if (!this.IsBinding)
            {
                this._UpdateFilenameLabel();
            }
        }

        /// <summary>
        /// Writes into the bound spec directly rather than through Fill: the file's bare name goes
        /// to Reference and its whole text to Comment.
        /// </summary>
        void _btnSet_Click(object sender, EventArgs e)
        {
            if (this.CurrentDOReportSpec.IsCustom
                && _openFileDlg.ShowDialog(this) == DialogResult.OK)
            {
                this.CurrentDOReportSpec.Reference = Path.GetFileName(_openFileDlg.FileName);
                this.CurrentDOReportSpec.Comment = File.ReadAllText(_openFileDlg.FileName);
                this._UpdateFilenameLabel();
            }
        }

        private void _UpdateFilenameLabel()
        {
            // The resource format string receives the spec's Reference and FileSize, in that
            // order.
            _lblFilename.Caption = string.Format(
                Properties.Resources.inventory_ReportDetailsFilenameLabel,
                this.CurrentDOReportSpec.Reference,
                this.CurrentDOReportSpec.FileSize);
        }
    }
}
