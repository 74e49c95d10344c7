using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Controls.View.Report
{
    /// <summary>
    /// Base of the report parameter panels. The reports tab creates one per param set, fills it
    /// with SetValues, applies the user's saved values with ApplyUserVariableField, and on search
    /// collects GetValues into the report's arguments.
    /// </summary>
    public class ReportParamViewBase : AppViewBase
    {
        public ReportParamViewBase(ApplicationUserContext userContext, DOReportParamSet reportParamSet)
        {
            CurrentUserContext = userContext;
        }

        /// <summary>Captions of the panels' inputs.</summary>
        protected ReportParamCaptions Captions { get; } = new ReportParamCaptions();

        /// <summary>The report parameters the panel's inputs give; none by default.</summary>
        public virtual DOBaseCollection GetValues()
        {
            return new DOBaseCollection();
        }

        public virtual void SetValues(DOReportParamSet reportParamSet)
        {
        }

        /// <summary>The panel's inputs saved in fieldDictionary (by name) are restored; the rest keep their defaults.</summary>
        public virtual void ApplyUserVariableField(DODictionary fieldDictionary)
        {
            ApplyUserVariableField(fieldDictionary, this);
        }
    }

    /// <summary>
    /// Holder for the report parameter captions, whose resource file is not in the source.
    /// Each caption holds the plain text its name says.
    /// </summary>
    public class ReportParamCaptions
    {
        public string Any => "Any";
        public string Dealership => "Dealership";
        public string Dealerships => "Dealerships";
        public string LabelBusinessManager => "Business manager";
        public string LabelDealership => "Dealership";
        public string LabelFinancier => "Financier";
        public string LabelPrefix => "Label prefix";
        public string LabelSortBy => "Sort by";
        public string LabelValue => "Label";
        public string Multiple => "Multiple";
    }
}
