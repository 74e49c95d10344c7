/*
 * The shared base for condition editors: it stores the user context and the condition being
 * edited. Its virtual members give defaults that subclasses override. User variable fields apply
 * to the whole control, GetValues returns an empty collection, SetValues does nothing and
 * FirstCondition is a plain field.
 */
namespace Welvorio.RichClient.MC3Controls.View.Tools.MarketingListCondition
{
    using System.Windows.Forms;
    using GarveRo.Core.DataObjects;
    using Welvorio.RichClient.MC3Controls.View.Base;
    using Welvorio.Package.Core.DataObjects;
    using Welvorio.Utilities.BusinessUtilities.Session;

    public class MarketingListConditionViewBase : AppViewBase
    {
        private DOLookupExternal currentMarketingListCondition;
        private bool firstCondition;

        /// <summary>
        /// Leaves both the user context and the condition unset.
        /// </summary>
        protected MarketingListConditionViewBase()
        {
        }

        protected MarketingListConditionViewBase(ApplicationUserContext userContext, DOLookupExternal marketingListCondition)
        {
            base.CurrentUserContext = userContext;
            this.CurrentMarketingListCondition = marketingListCondition;
        }

        /// <summary>
        /// The cast selects the inherited overload that takes a Control, so the entire editor is
        /// handled.
        /// </summary>
        public virtual void ApplyUserVariableField(DODictionary fieldDictionary)
        {
            this.ApplyUserVariableField(fieldDictionary, (Control)this);
        }

        public virtual DOBaseCollection GetValues()
        {
            return new DOBaseCollection();
        }

        public virtual void SetValues(DOLookupExternal marketingListCondition)
        {
        }

        /// <summary>
        /// Subclasses replace this in SetValues and read its Sequence to tag their report
        /// parameters.
        /// </summary>
        protected DOLookupExternal CurrentMarketingListCondition
        {
            get
            {
                return this.currentMarketingListCondition;
            }
            set
            {
                this.currentMarketingListCondition = value;
            }
        }

        /// <summary>
        /// Subclasses override this to drive their group header instead of this field.
        /// </summary>
        public virtual bool FirstCondition
        {
            get
            {
                return this.firstCondition;
            }
            set
            {
                this.firstCondition = value;
            }
        }
    }
}
