/*
 * Supplies the report specification wizard with up to four steps: a list, an edit page and two
 * settings pages. CreateStep builds each step fresh, and all of them share this context's
 * CurrentEntity. HasReportSettings1 and HasReportSettings2 decide whether the edit step and the
 * first settings step save at once or move on, so together they set the length of the path through
 * the wizard.
 */
using System;

using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.Common.Constants;


namespace Welvorio.RichClient.MC3Desktop.Administration.Report
{
  [Serializable]
  public class WizardContextReport : AppWizardContextBase<DOReportSpec>
  {
    public WizardContextReport( ApplicationUserContext userContext, VehicleClass vehicleClass ) : base( userContext, vehicleClass )
    {}

    protected override AppWizardStepBase<DOReportSpec> CreateStep( int stepId )
    {
      switch (stepId)
      {
        case (int)StepId.EntityList:
          return new WizardStepReportList(base.CurrentUserContext,  this);
        case (int)StepId.EntityEdit:
          return new WizardStepReportEdit(base.CurrentUserContext,  this);
        case (int)StepId.EntitySettings1:
          return new WizardStepReportSettings1(base.CurrentUserContext,  this);
        case (int)StepId.EntitySettings2:
          return new WizardStepReportSettings2(base.CurrentUserContext,  this);
        default:
          // Ids outside StepId yield null.
          return null;
      }
    }

    protected override int FirstStepId
    {
      get { return (int)StepId.EntityList; }
    }

    public bool HasReportSettings1
    {
      get
      {
        // Returns true when the spec's SpecFunc matches one of six function values or its
        // ReportSpecId matches one of seven constants. For example, a spec whose ReportSpecId
        // equals ExternalConstants.ReportSpecId_AccStatement gives true, so the edit step leads on
        // to EntitySettings1; any other spec is saved directly from the edit step. CurrentEntity
        // is read without a null check, so it must be set.
        return
          (int)this.CurrentEntity.SpecFunc == (int)ReportSpec9120.VehicleLabelFunc ||  // Vehicle Label Specification
          (int)this.CurrentEntity.SpecFunc == (int)ReportSpec9120.WindowLabelFunc ||   // Window Label Specification
          (int)this.CurrentEntity.SpecFunc == (int)ReportSpecFunc.CertifiedAftermarketWarrantyRegistrationForm ||  // CAR W/C
          (int)this.CurrentEntity.SpecFunc == (int)ReportSpecFunc.CpoWarrantyRegisteration ||  // CPO W/C
          (int)this.CurrentEntity.SpecFunc == (int)ReportSpecFunc.SaleDealWarranty ||  // SALEDWAR
          (int)this.CurrentEntity.SpecFunc == (int)ReportSpecFunc.VehicleFullDetailsSpecification || // Vehicle Full Details
          this.CurrentEntity.ReportSpecId == ExternalConstants.ReportSpecId_CINTextOnly || // CIN
          this.CurrentEntity.ReportSpecId == ExternalConstants.ReportSpecId_MR13BTextOnly || // MR-13B
          this.CurrentEntity.ReportSpecId == ExternalConstants.ReportSpecId_MR1BTextOnly || // MR-1B
          this.CurrentEntity.ReportSpecId == ExternalConstants.ReportSpecId_AccSaleInvoice || // ACCSLINV
          this.CurrentEntity.ReportSpecId == ExternalConstants.ReportSpecId_AccStatement || // ACCSTMT
          this.CurrentEntity.ReportSpecId == ExternalConstants.ReportSpecId_SalePaymentReceipt || // SALEPRCT
          this.CurrentEntity.ReportSpecId == ExternalConstants.ReportSpecId_FuelAndSafetyLabel; // LABELFS
      }
    }

    public bool HasReportSettings2
    {
      get
      {
        // Returns false for every spec, so the first settings step always saves and
        // EntitySettings2 is never reached from it.
        return false;
      }
    }

    #region #Enums
    public enum OperationId
    {
      Add = 0,
      Edit = 1,
      Settings = 2
    }

    public enum StepId
    {
      EntityList = 0, 
      EntityEdit = 1,
      EntitySettings1 = 2,
      EntitySettings2 = 3
    }
    #endregion
  }
}
