/*
 * An editor for one marketing list condition that picks a single activity type from a combo box.
 * SetValues stores the condition, keys the combo box to the condition's Sequence, loads the
 * opportunity activity types and puts an entry with an empty Guid first. GetValues then returns
 * one report parameter holding the selected Guid, tagged with that same Sequence.
 */
namespace Welvorio.RichClient.MC3Controls.View.Tools.MarketingListCondition
{
    using baa;
    using GarveRo.Core.DataObjects;
    using Welvorio.RichClient.MC3Controls.View.Base;
    using Welvorio.Package.Core.BusinessFacade;
    using Welvorio.Package.Core.DataObjects;
    using Welvorio.Utilities.BusinessUtilities.Session;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class MarketingListConditionActivityType : MarketingListConditionViewBase
    {
        private AppComboBox activityTypeComboBox;
        private AppGroupBox groupBox;
        private IContainer components;

        /// <summary>
        /// The base constructor stores the user context and condition before the controls are
        /// built.
        /// </summary>
        public MarketingListConditionActivityType(ApplicationUserContext userContext, DOLookupExternal marketingList) : base(userContext, marketingList)
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.activityTypeComboBox = new AppComboBox();
            this.groupBox = new AppGroupBox();
            this.groupBox.SuspendLayout();
            base.SuspendLayout();
            this.activityTypeComboBox.Caption = baa.bij.BSX();
            this.activityTypeComboBox.Location = new Point(6, 9);
            this.activityTypeComboBox.Name = baa.bij.BSx();
            this.activityTypeComboBox.Size = new Size(340, 0x18);
            this.activityTypeComboBox.TabIndex = 0;
            this.groupBox.Controls.Add(this.activityTypeComboBox);
            this.groupBox.Dock = DockStyle.Fill;
            this.groupBox.Location = new Point(0, 0);
            this.groupBox.Name = baa.bij.BSY();
            this.groupBox.Size = new Size(560, 0x20);
            this.groupBox.TabIndex = 7;
            this.groupBox.TabStop = false;
            base.AutoScaleDimensions = new SizeF(6f, 14f);
            base.Controls.Add(this.groupBox);
            base.Name = baa.bij.BSy();
            base.Size = new Size(560, 0x20);
            this.groupBox.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Only the combo box receives user variable fields, not the whole control as in the base
        /// version.
        /// </summary>
        public override void ApplyUserVariableField(DODictionary fieldDictionary)
        {
            this.ApplyUserVariableField(fieldDictionary, this.activityTypeComboBox);
        }

        /// <summary>
        /// CurrentMarketingListCondition must already be set, by the constructor or by SetValues,
        /// because its Sequence is read. Choosing the leading entry yields Guid.Empty.
        /// </summary>
        public override DOBaseCollection GetValues()
        {
            DOBaseCollection values = new DOBaseCollection();
            DOReportParam param = new DOReportParam();
            param.Name = baa.bij.BSZ();
            param.ParamSequence = base.CurrentMarketingListCondition.Sequence;
            param.ParamValue = this.activityTypeComboBox.SelectedGuid;
            values.Add(param);
            return values;
        }

        /// <summary>
        /// A null condition is ignored, and the previous state is kept. The key combines a shared
        /// prefix, the condition's Sequence and the same name used for the parameter in GetValues.
        /// The empty-Guid item is inserted after the lookup items are loaded so that it sits at
        /// index 0.
        /// </summary>
        public override void SetValues(DOLookupExternal marketingListCondition)
        {
            if (marketingListCondition != null)
            {
                base.CurrentMarketingListCondition = marketingListCondition;
                this.activityTypeComboBox.Key = baa.bij.BQo() + marketingListCondition.Sequence + baa.bij.BSZ();
                BFEnvironment bFEnvironment = base.GetBFEnvironment(base.CurrentUserContext);
                this.activityTypeComboBox.SetItems(bFEnvironment.SelectLookupInternalCollection(LookupInternalCollection.OpportunityActivityType, Guid.Empty, false));
                DOLookupInternal item = new DOLookupInternal();
                item.LookupInternalId = Guid.Empty;
                item.Name = baa.bij.BSz();
                item.Member = 0;
                this.activityTypeComboBox.InsertItem(0, item);
            }
        }

        /// <summary>
        /// This maps directly to the group box's HideGroupHeader, so true hides the header, and no
        /// separate field is kept.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public override bool FirstCondition
        {
            get
            {
                return this.groupBox.HideGroupHeader;
            }
            set
            {
                this.groupBox.HideGroupHeader = value;
            }
        }
    }
}
