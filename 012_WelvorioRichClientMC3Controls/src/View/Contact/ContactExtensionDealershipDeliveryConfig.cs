/*
 * A view that copies two integer fields of a dealership extension into two decimal boxes on Bind
 * and writes them back on Fill. Either method does nothing when handed anything other than a
 * DOContactExtDealership.
 */
namespace Welvorio.RichClient.MC3Controls.View.Contact
{
    using GarveRo.Core.DataObjects;
    using Welvorio.Package.Core.DataObjects;
    using Welvorio.RichClient.MC3Controls.View.Base;

    /// <summary>
    /// The dealership's delivery settings that its configuration form hosts: the start and end of
    /// the delivery run range (DOContactExtDealership DeliveryFrom and DeliveryTo), whole numbers.
    /// </summary>
    public class ContactExtensionDealershipDeliveryConfig : AppViewBase
    {
        private AppDecimalBox deliveryFromBox;
        private AppDecimalBox deliveryToBox;

        public ContactExtensionDealershipDeliveryConfig()
        {
            InitializeComponent();
        }

        public override void Bind(DOBase dataObject)
        {
            DOContactExtDealership dealership = dataObject as DOContactExtDealership;
            if (dealership != null)
            {
                this.deliveryFromBox.Value = dealership.DeliveryFrom;
                this.deliveryToBox.Value = dealership.DeliveryTo;
            }
        }

        public override void Fill(DOBase dataObject)
        {
            DOContactExtDealership dealership = dataObject as DOContactExtDealership;
            if (dealership != null)
            {
                // The int cast drops any fraction toward zero, so a box holding 12.9 is stored as
                // 12.
                dealership.DeliveryFrom = (int)this.deliveryFromBox.Value;
                dealership.DeliveryTo = (int)this.deliveryToBox.Value;
            }
        }

        /// <summary>
        /// The two boxes sit 28 pixels apart, at y 3 and 31, with tab order matching that
        /// top-to-bottom order.
        /// </summary>
        private void InitializeComponent()
        {
            this.deliveryFromBox = new AppDecimalBox();
            this.deliveryToBox = new AppDecimalBox();
            this.SuspendLayout();

            this.deliveryFromBox.Caption = "Delivery from:";
            this.deliveryFromBox.Location = new System.Drawing.Point(3, 3);
            this.deliveryFromBox.Name = "deliveryFromBox";
            this.deliveryFromBox.Precision = 0;
            this.deliveryFromBox.Size = new System.Drawing.Size(300, 22);
            this.deliveryFromBox.TabIndex = 0;

            this.deliveryToBox.Caption = "Delivery to:";
            this.deliveryToBox.Location = new System.Drawing.Point(3, 31);
            this.deliveryToBox.Name = "deliveryToBox";
            this.deliveryToBox.Precision = 0;
            this.deliveryToBox.Size = new System.Drawing.Size(300, 22);
            this.deliveryToBox.TabIndex = 1;

            this.Controls.Add(this.deliveryFromBox);
            this.Controls.Add(this.deliveryToBox);
            this.Name = "ContactExtensionDealershipDeliveryConfig";
            this.Size = new System.Drawing.Size(532, 454);
            this.ResumeLayout(false);
        }
    }
}
