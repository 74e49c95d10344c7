/*
 * An editor for a marketing list condition on contact groups: an "all groups" check box above a
 * checked list inside a panel. Checking the box selects every list entry and disables the panel;
 * unchecking it re-enables the panel. SetValues keys both controls to the condition's Sequence and
 * loads the contact groups. GetValues returns two report parameters, the flag and the selected
 * Guids, both tagged with that Sequence.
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

    public class MarketingListConditionCustomerGroup : MarketingListConditionViewBase
    {
        private Panel selectionPanel;
        private AppLabel selectionLabel;
        private AppCheckedListBox customerGroupListBox;
        private AppCheckBox allGroupsCheckBox;
        private AppGroupBox groupBox;
        private IContainer components;

        public MarketingListConditionCustomerGroup(ApplicationUserContext userContext, DOLookupExternal marketingList) : base(userContext, marketingList)
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Unchecking only re-enables the panel. The entries selected by SelectAll stay selected
        /// until the user changes them.
        /// </summary>
        private void OnAllGroupsValueChanged(object sender, EventArgs e)
        {
            if (this.allGroupsCheckBox.Value)
            {
                this.customerGroupListBox.SelectAll();
                this.selectionPanel.Enabled = false;
            }
            else
            {
                this.selectionPanel.Enabled = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The check box sits at y 9 and is 0x12 (18) high, so the selection panel starts below it
        /// at 0x21 (33). Inside the panel, the list starts at 0x18 (24), directly under the 24-high
        /// label.
        /// </summary>
        private void InitializeComponent()
        {
            this.selectionPanel = new Panel();
            this.selectionLabel = new AppLabel();
            this.customerGroupListBox = new AppCheckedListBox();
            this.allGroupsCheckBox = new AppCheckBox();
            this.groupBox = new AppGroupBox();
            this.selectionPanel.SuspendLayout();
            this.groupBox.SuspendLayout();
            base.SuspendLayout();
            this.selectionPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.selectionPanel.Controls.Add(this.selectionLabel);
            this.selectionPanel.Controls.Add(this.customerGroupListBox);
            this.selectionPanel.Location = new Point(6, 0x21);
            this.selectionPanel.Name = baa.bij.Gx();
            this.selectionPanel.Size = new Size(340, 0x63);
            this.selectionPanel.TabIndex = 5;
            this.selectionLabel.Caption = baa.bij.BsD();
            this.selectionLabel.Location = new Point(0, 0);
            this.selectionLabel.Name = baa.bij.FS();
            this.selectionLabel.Size = new Size(340, 0x18);
            this.selectionLabel.TabIndex = 2;
            this.selectionLabel.TabStop = false;
            this.customerGroupListBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.customerGroupListBox.Location = new Point(0, 0x18);
            this.customerGroupListBox.Name = baa.bij.Bsa();
            this.customerGroupListBox.Size = new Size(340, 0x4b);
            this.customerGroupListBox.SuppressExceptions = true;
            this.customerGroupListBox.TabIndex = 1;
            this.allGroupsCheckBox.Caption = baa.bij.Bsd();
            this.allGroupsCheckBox.Location = new Point(6, 9);
            this.allGroupsCheckBox.Name = baa.bij.Gz();
            this.allGroupsCheckBox.Size = new Size(340, 0x12);
            this.allGroupsCheckBox.TabIndex = 4;
            this.allGroupsCheckBox.ValueChanged += new EventHandler(this.OnAllGroupsValueChanged);
            this.groupBox.Controls.Add(this.allGroupsCheckBox);
            this.groupBox.Controls.Add(this.selectionPanel);
            this.groupBox.Dock = DockStyle.Fill;
            this.groupBox.Location = new Point(0, 0);
            this.groupBox.Name = baa.bij.BSY();
            this.groupBox.Size = new Size(560, 0x84);
            this.groupBox.TabIndex = 6;
            this.groupBox.TabStop = false;
            base.AutoScaleDimensions = new SizeF(6f, 14f);
            base.Controls.Add(this.groupBox);
            base.Name = baa.bij.BsE();
            base.Size = new Size(560, 0x84);
            this.selectionPanel.ResumeLayout(false);
            this.groupBox.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// The check box is applied first because its resulting value decides whether the list is
        /// applied at all. When it ends up checked, the list keeps what SelectAll gave it.
        /// </summary>
        public override void ApplyUserVariableField(DODictionary fieldDictionary)
        {
            this.ApplyUserVariableField(fieldDictionary, this.allGroupsCheckBox);
            if (!this.allGroupsCheckBox.Value)
            {
                this.ApplyUserVariableField(fieldDictionary, this.customerGroupListBox);
            }
        }

        /// <summary>
        /// Both parameters are always emitted, whatever the flag's value. Their names match the key
        /// suffixes set in SetValues. CurrentMarketingListCondition must be set before this runs,
        /// because its Sequence is read.
        /// </summary>
        public override DOBaseCollection GetValues()
        {
            DOBaseCollection values = new DOBaseCollection();
            DOReportParam param = new DOReportParam();
            param.Name = baa.bij.BsC();
            param.ParamSequence = base.CurrentMarketingListCondition.Sequence;
            param.ParamValue = this.allGroupsCheckBox.Value;
            values.Add(param);
            DOReportParam param2 = new DOReportParam();
            param2.Name = baa.bij.Bsc();
            param2.ParamSequence = base.CurrentMarketingListCondition.Sequence;
            param2.ParamValue = this.customerGroupListBox.SelectedGuids;
            values.Add(param2);
            return values;
        }

        /// <summary>
        /// A null condition is ignored. Each key is a shared prefix, the condition's Sequence and
        /// that control's parameter name, so keys stay distinct across conditions with different
        /// sequences. Groups are loaded with VehicleClass.None and an empty Guid.
        /// </summary>
        public override void SetValues(DOLookupExternal marketingListCondition)
        {
            if (marketingListCondition != null)
            {
                base.CurrentMarketingListCondition = marketingListCondition;
                this.allGroupsCheckBox.Key = baa.bij.BQo() + marketingListCondition.Sequence + baa.bij.BsC();
                this.customerGroupListBox.Key = baa.bij.BQo() + marketingListCondition.Sequence + baa.bij.Bsc();
                BFEnvironment bFEnvironment = base.GetBFEnvironment(base.CurrentUserContext);
                this.customerGroupListBox.SetItems(bFEnvironment.SelectLookupExternalCollection(VehicleClass.None, LookupExternalCollection.ContactGroups, Guid.Empty, false));
            }
        }

        /// <summary>
        /// This maps directly to the group box's HideGroupHeader, so true hides the header.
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
