/*
 * Report parameter panels, each a ReportParamViewBase holding one input control that yields one
 * named report parameter. ReportParamInputBase<T> creates and places the input and names the panel
 * after its runtime type. It also keys the input from the param set in SetValues and reports the
 * input's current value from GetValues. ReportParamLookupInternalBase and ReportParamUserBase fill
 * combo boxes in SetValues, each headed by an "All" or "Any" entry with an empty id. The concrete
 * classes only pick the input type, parameter name and caption, or the lookup collection. Lists
 * are loaded in SetValues rather than in the constructors, so these panels query nothing until
 * SetValues receives a param set.
 */
using System;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Controls.View.Report
{
    // The report parameter panels that the reports tab (TabReports.CreateReportParamView) creates
    // and no file of the source holds. Each gives one report parameter, named after its param set
    // type, from one input; its saved input is keyed like the panels beside it (type, sequence).

    /// <summary>A panel with one input of type T, which gives the parameter ParamName.</summary>
    public class ReportParamInputBase<T> : ReportParamViewBase where T : AppEditibleControlBase, new()
    {
        /// <summary>
        /// The field initializer creates the input before the constructor body runs, so it already
        /// exists when the constructor sets its size and caption; the new() constraint allows this.
        /// </summary>
        protected readonly T Input = new T();

        public ReportParamInputBase(ApplicationUserContext userContext, DOReportParamSet reportParamSet, string paramName, string caption)
            : base(userContext, reportParamSet)
        {
            ParamName = paramName;
            Input.Location = new System.Drawing.Point(3, 3);
            Input.Size = new System.Drawing.Size(340, 24);
            // The prefix underscore gives, for example, "_AsAtDate" for the as-at date panel.
            Input.Name = "_" + paramName;
            // The caption is set by reflection because T need not expose Caption; when the control
            // type has no public Caption property, the ?. skips the call and no caption is set.
            Input.GetType().GetProperty("Caption")?.SetValue(Input, caption);
            Controls.Add(Input);
            // GetType() gives the runtime class, so each subclass panel gets its own name, such as
            // ReportParamSalesPerson, rather than the generic base's name.
            Name = GetType().Name;
            Size = new System.Drawing.Size(560, 30);
        }

        /// <summary>
        /// Subclasses can set this; ReportParamTaskCategory replaces the name that its base derives
        /// from the lookup collection.
        /// </summary>
        protected string ParamName { get; set; }

        /// <summary>
        /// By reflection, combo boxes are read through SelectedValue and every other input through
        /// Value, so a date box yields its date and a check box yields whatever its Value property
        /// holds.
        /// </summary>
        protected virtual object Value => Input.GetType().GetProperty(Input is AppComboBox ? "SelectedValue" : "Value").GetValue(Input);

        public override void SetValues(DOReportParamSet reportParamSet)
        {
            if (reportParamSet != null)
            {
                // The key joins the set type, its sequence and the parameter name. For example, a
                // set whose type prints as X, with sequence 2 and parameter SalesPerson, gives
                // "X2.SalesPerson". A null set changes nothing, so the key stays as it was.
                Input.Key = reportParamSet.ParamSetType.ToString() + reportParamSet.Sequence + "." + ParamName;
            }
        }

        public override DOBaseCollection GetValues()
        {
            DOBaseCollection values = new DOBaseCollection();
            // Each panel yields one DOReportParam, named ParamName and holding the input's value
            // at the moment GetValues is called.
            values.Add(new DOReportParam { Name = ParamName, ParamValue = Value });
            return values;
        }
    }

    /// <summary>A combo box of an internal lookup list, headed by an "All" entry (empty id, member -1).</summary>
    public class ReportParamLookupInternalBase : ReportParamInputBase<AppComboBox>
    {
        private readonly LookupInternalCollection collection;

        public ReportParamLookupInternalBase(ApplicationUserContext userContext, DOReportParamSet reportParamSet, LookupInternalCollection collection, string caption)
            : base(userContext, reportParamSet, collection.ToString(), caption)
        {
            this.collection = collection;
        }

        public override void SetValues(DOReportParamSet reportParamSet)
        {
            base.SetValues(reportParamSet);
            if (reportParamSet != null)
            {
                // The list is fetched on each SetValues call with a non-null set, so repeated
                // calls reload it.
                DOBaseCollection items = GetBFEnvironment(CurrentUserContext).SelectLookupInternalCollection(collection, Guid.Empty, false);
                // This entry is inserted at index 0, ahead of the fetched entries, with an empty
                // id and member -1 as its values.
                items.Insert(0, new DOLookupInternal { LookupInternalId = Guid.Empty, Name = "All", Member = -1 });
                Input.SetItems(items);
            }
        }
    }

    /// <summary>A combo box of the users, headed by an entry with an empty id for any user.</summary>
    public class ReportParamUserBase : ReportParamInputBase<AppComboBox>
    {
        public ReportParamUserBase(ApplicationUserContext userContext, DOReportParamSet reportParamSet, string paramName, string caption)
            : base(userContext, reportParamSet, paramName, caption)
        {
        }

        public override void SetValues(DOReportParamSet reportParamSet)
        {
            base.SetValues(reportParamSet);
            if (reportParamSet != null)
            {
                BFCompany bfCompany = GetBFCompany(CurrentUserContext);
                DOBaseCollection users = new DOBaseCollection();
                // The "Any" entry is a contact made by CreateContact with its id cleared to
                // Guid.Empty, and it is placed first, before the users that SelectUsers returns.
                DOContact any = bfCompany.CreateContact(ContactType.User);
                any.ContactId = Guid.Empty;
                any.Name = "Any";
                users.Add(any);
                users.Add(bfCompany.SelectUsers(Guid.Empty, false));
                Input.SetItems(users);
            }
        }
    }

    public class ReportParamAsAtDate : ReportParamInputBase<AppDateTimeBox>
    {
        /// <summary>
        /// The date starts at today until the user changes it.
        /// </summary>
        public ReportParamAsAtDate(ApplicationUserContext userContext, DOReportParamSet reportParamSet)
            : base(userContext, reportParamSet, "AsAtDate", "As At") { Input.Value = DateTime.Today; }
    }

    public class ReportParamSingleDate : ReportParamInputBase<AppDateTimeBox>
    {
        /// <summary>
        /// Like ReportParamAsAtDate, this starts at today, but it reports under SingleDate with the
        /// caption "Date".
        /// </summary>
        public ReportParamSingleDate(ApplicationUserContext userContext, DOReportParamSet reportParamSet)
            : base(userContext, reportParamSet, "SingleDate", "Date") { Input.Value = DateTime.Today; }
    }

    public class ReportParamExpiryDays : ReportParamInputBase<AppTextBox>
    {
        /// <summary>
        /// ExpiryDays comes from a text box, so GetValues passes on the box's Value without turning
        /// it into a number.
        /// </summary>
        public ReportParamExpiryDays(ApplicationUserContext userContext, DOReportParamSet reportParamSet)
            : base(userContext, reportParamSet, "ExpiryDays", "Expiry Days") { }
    }

    public class ReportParamBasicCheckBox : ReportParamInputBase<AppCheckBox>
    {
        /// <summary>
        /// The constructor reads reportParamSet.Name, so unlike most panels this one needs a
        /// non-null set when it is constructed; the set's name serves as both parameter name and
        /// caption.
        /// </summary>
        public ReportParamBasicCheckBox(ApplicationUserContext userContext, DOReportParamSet reportParamSet)
            : base(userContext, reportParamSet, reportParamSet.Name, reportParamSet.Name) { }
    }

    public class ReportParamBasicTextBox : ReportParamInputBase<AppTextBox>
    {
        /// <summary>
        /// As with the check box panel, the set's own Name is the parameter name and the caption,
        /// and it is read during construction.
        /// </summary>
        public ReportParamBasicTextBox(ApplicationUserContext userContext, DOReportParamSet reportParamSet)
            : base(userContext, reportParamSet, reportParamSet.Name, reportParamSet.Name) { }
    }

    public class ReportParamVehicleSelect : ReportParamInputBase<AppTextBox>
    {
        public ReportParamVehicleSelect(ApplicationUserContext userContext, DOReportParamSet reportParamSet)
            : base(userContext, reportParamSet, "StockNo", "Stock No") { }
    }

    public class ReportParamSale : ReportParamInputBase<AppTextBox>
    {
        /// <summary>
        /// This panel and ReportParamSaleSelect share the caption "Sale No" but report under SaleNo
        /// and SaleSelect respectively.
        /// </summary>
        public ReportParamSale(ApplicationUserContext userContext, DOReportParamSet reportParamSet)
            : base(userContext, reportParamSet, "SaleNo", "Sale No") { }
    }

    public class ReportParamSaleSelect : ReportParamInputBase<AppTextBox>
    {
        public ReportParamSaleSelect(ApplicationUserContext userContext, DOReportParamSet reportParamSet)
            : base(userContext, reportParamSet, "SaleSelect", "Sale No") { }
    }

    public class ReportParamCustomerKeyInfo : ReportParamInputBase<AppTextBox>
    {
        public ReportParamCustomerKeyInfo(ApplicationUserContext userContext, DOReportParamSet reportParamSet)
            : base(userContext, reportParamSet, "CustomerKeyInfo", "Customer") { }
    }

    public class ReportParamDealership : ReportParamDealership2
    {
        /// <summary>
        /// Adds nothing to ReportParamDealership2 beyond passing its arguments on, so the same
        /// panel is available under this type name.
        /// </summary>
        public ReportParamDealership(ApplicationUserContext userContext, DOReportParamSet reportParamSet)
            : base(userContext, reportParamSet) { }
    }

    public class ReportParamVehicleManufacturerModel : ReportParamVehicleManufacturer
    {
        /// <summary>
        /// Adds nothing to ReportParamVehicleManufacturer beyond passing its arguments on.
        /// </summary>
        public ReportParamVehicleManufacturerModel(ApplicationUserContext userContext, DOReportParamSet reportParamSet)
            : base(userContext, reportParamSet) { }
    }

    public class ReportParamSalesPerson : ReportParamUserBase
    {
        /// <summary>
        /// The user panels differ only in parameter name and caption; both get the same "Any" entry
        /// followed by all users.
        /// </summary>
        public ReportParamSalesPerson(ApplicationUserContext userContext, DOReportParamSet reportParamSet)
            : base(userContext, reportParamSet, "SalesPerson", "Sales Person") { }
    }

    public class ReportParamAppraisedBy : ReportParamUserBase
    {
        public ReportParamAppraisedBy(ApplicationUserContext userContext, DOReportParamSet reportParamSet)
            : base(userContext, reportParamSet, "AppraisedBy", "Appraised By") { }
    }

    public class ReportParamVehicleStatus : ReportParamLookupInternalBase
    {
        public ReportParamVehicleStatus(ApplicationUserContext userContext, DOReportParamSet reportParamSet)
            : base(userContext, reportParamSet, LookupInternalCollection.VehicleStatus, "Vehicle Status") { }
    }

    public class ReportParamSaleGroupBy : ReportParamLookupInternalBase
    {
        public ReportParamSaleGroupBy(ApplicationUserContext userContext, DOReportParamSet reportParamSet)
            : base(userContext, reportParamSet, LookupInternalCollection.SaleGroupBy, "Group By") { }
    }

    public class ReportParamTaxStatus : ReportParamInputBase<AppComboBox>
    {
        public ReportParamTaxStatus(ApplicationUserContext userContext, DOReportParamSet reportParamSet)
            : base(userContext, reportParamSet, "TaxStatus", "Tax Status") { }

        public override void SetValues(DOReportParamSet reportParamSet)
        {
            base.SetValues(reportParamSet);
            if (reportParamSet != null)
            {
                // Unlike the lookup panels, the tax statuses fill the combo with no added "All"
                // entry, and the list is reloaded on each SetValues call with a non-null set.
                Input.SetItems(GetBFEnvironment(CurrentUserContext).SelectTaxStatus(Guid.Empty, true));
            }
        }
    }

    public class ReportParamVehicleGroupBy : ReportParamLookupInternalBase
    {
        public ReportParamVehicleGroupBy(ApplicationUserContext userContext, DOReportParamSet reportParamSet)
            : base(userContext, reportParamSet, LookupInternalCollection.VehicleGroupBy, "Group By") { }
    }

    public class ReportParamVehicleOrderBy : ReportParamLookupInternalBase
    {
        public ReportParamVehicleOrderBy(ApplicationUserContext userContext, DOReportParamSet reportParamSet)
            : base(userContext, reportParamSet, LookupInternalCollection.VehicleOrderBy, "Sort By") { }
    }

    public class ReportParamVehicleExpensePriceMode : ReportParamLookupInternalBase
    {
        public ReportParamVehicleExpensePriceMode(ApplicationUserContext userContext, DOReportParamSet reportParamSet)
            : base(userContext, reportParamSet, LookupInternalCollection.VehicleExpensePriceMode, "Price Mode") { }
    }

    public class ReportParamVehicleExpenseGroupBy : ReportParamLookupInternalBase
    {
        public ReportParamVehicleExpenseGroupBy(ApplicationUserContext userContext, DOReportParamSet reportParamSet)
            : base(userContext, reportParamSet, LookupInternalCollection.VehicleExpenseGroupBy, "Group By") { }
    }

    public class ReportParamVehicleExpenseTypeCategory : ReportParamLookupInternalBase
    {
        public ReportParamVehicleExpenseTypeCategory(ApplicationUserContext userContext, DOReportParamSet reportParamSet)
            : base(userContext, reportParamSet, LookupInternalCollection.VehicleExpenseTypeCategory, "Expense Type") { }
    }

    public class ReportParamVehicleSoldState : ReportParamLookupInternalBase
    {
        public ReportParamVehicleSoldState(ApplicationUserContext userContext, DOReportParamSet reportParamSet)
            : base(userContext, reportParamSet, LookupInternalCollection.VehicleSoldState, "Sold State") { }
    }

    public class ReportParamMiscGroupBy : ReportParamLookupInternalBase
    {
        public ReportParamMiscGroupBy(ApplicationUserContext userContext, DOReportParamSet reportParamSet)
            : base(userContext, reportParamSet, LookupInternalCollection.MiscGroupBy, "Group By") { }
    }

    public class ReportParamVehicleAdvertTranGroupBy : ReportParamLookupInternalBase
    {
        public ReportParamVehicleAdvertTranGroupBy(ApplicationUserContext userContext, DOReportParamSet reportParamSet)
            : base(userContext, reportParamSet, LookupInternalCollection.VehicleAdvertTranGroupBy, "Group By") { }
    }

    public class ReportParamVehicleAdvertTranOrderBy : ReportParamLookupInternalBase
    {
        public ReportParamVehicleAdvertTranOrderBy(ApplicationUserContext userContext, DOReportParamSet reportParamSet)
            : base(userContext, reportParamSet, LookupInternalCollection.VehicleAdvertTranOrderBy, "Sort By") { }
    }

    public class ReportParamTaskStatus : ReportParamLookupInternalBase
    {
        public ReportParamTaskStatus(ApplicationUserContext userContext, DOReportParamSet reportParamSet)
            : base(userContext, reportParamSet, LookupInternalCollection.TaskStatus, "Task Status") { }
    }

    public class ReportParamTaskCategory : ReportParamLookupInternalBase
    {
        public ReportParamTaskCategory(ApplicationUserContext userContext, DOReportParamSet reportParamSet)
            : base(userContext, reportParamSet, LookupInternalCollection.TaskClass, "Task Category") { ParamName = "TaskCategory"; }
    }

    public class ReportParamAmpdTaskGroupBy : ReportParamLookupInternalBase
    {
        public ReportParamAmpdTaskGroupBy(ApplicationUserContext userContext, DOReportParamSet reportParamSet)
            : base(userContext, reportParamSet, LookupInternalCollection.AmpdTaskGroupBy, "Group By") { }
    }
}
