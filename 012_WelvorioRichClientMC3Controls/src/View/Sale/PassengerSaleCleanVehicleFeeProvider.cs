using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.BusinessRules;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.Common;

namespace Welvorio.RichClient.MC3Controls.View.Sale
{
    public class PassengerSaleCleanVehicleFeeProvider : AppViewBase
    {
        private Panel m_panelFill;
        private Panel m_panelSupplier;
        private AppComboBox m_appComboBoxSupplier;
        private IContainer components;

        private DOSaleProduct m_currentSaleProduct;
        private DOSaleVehicle m_currentSaleVehicle;

        /// <summary>
        /// Create an instance of this class.
        /// </summary>
        public PassengerSaleCleanVehicleFeeProvider()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Release resources held by this component.
        /// </summary>
        protected override void Dispose(
            bool disposing)
        {
            // The components container is only created by designer code, so it can be null here.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            //Let the base class communicate with controls above.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Build the controls of this view.
        /// </summary>
        private void InitializeComponent()
        {
            m_panelFill = new Panel();
            m_panelSupplier = new Panel();
            m_appComboBoxSupplier = new AppComboBox();
            m_panelFill.SuspendLayout();
            m_panelSupplier.SuspendLayout();
            SuspendLayout();

            m_panelFill.AutoScroll = true;
            m_panelFill.Controls.Add(m_panelSupplier);
            m_panelFill.Dock = DockStyle.Fill;
            m_panelFill.Location = new Point(0, 0);
            m_panelFill.Name = nameof(m_panelFill);
            m_panelFill.Padding = new Padding(8);
            m_panelFill.Size = new Size(406, 54);
            m_panelFill.TabIndex = 0;
            m_panelFill.TabStop = true;

            m_panelSupplier.Controls.Add(m_appComboBoxSupplier);
            m_panelSupplier.Dock = DockStyle.Fill;
            m_panelSupplier.Location = new Point(8, 8);
            m_panelSupplier.Name = nameof(m_panelSupplier);
            m_panelSupplier.Size = new Size(390, 38);
            m_panelSupplier.TabIndex = 1;

            m_appComboBoxSupplier.Caption = "";
            m_appComboBoxSupplier.CaptionWidth = 150;
            m_appComboBoxSupplier.DescriptionWidth = 250;
            m_appComboBoxSupplier.DockDescription = DockStyle.Right;
            m_appComboBoxSupplier.Location = new Point(5, 0);
            m_appComboBoxSupplier.Name = nameof(m_appComboBoxSupplier);
            m_appComboBoxSupplier.Size = new Size(373, 38);
            m_appComboBoxSupplier.TabIndex = 4;

            AutoScaleDimensions = new SizeF(6f, 13f);
            Controls.Add(m_panelFill);
            Name = nameof(PassengerSaleCleanVehicleFeeProvider);
            Size = new Size(406, 54);
            m_panelFill.ResumeLayout(false);
            m_panelSupplier.ResumeLayout(false);
            ResumeLayout(false);
        }

        #region Instance Properties

        /// <summary>
        /// The current sale product being edited.
        /// </summary>
        public DOSaleProduct CurrentSaleProduct
        {
            get { return m_currentSaleProduct; }
            set { m_currentSaleProduct = value; }
        }

        /// <summary>
        /// The current sale vehicle being edited.
        /// </summary>
        public DOSaleVehicle CurrentSaleVehicle
        {
            get { return m_currentSaleVehicle; }
            set { m_currentSaleVehicle = value; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// This method binds a table of Company Sales Management Fees associated to the Supplier Company to the form.
        /// </summary>
        /// <param name="doBase">Contains the combination of Supply Company for which Company Sales Management Fees are to be populated.</param>
        public override void Bind(DOBase doBase)
        {
            try
            {
                // Image of Product Code and Property Code is already in the form
                // Just add the combo box with the corresponding COmpanies.
                DOSaleProduct doSaleProduct = doBase as DOSaleProduct;

                // IsBinding stays set while the combo box is loaded and selected, and the finally
                // block clears it even if the lookup throws.
                IsBinding = true;

                BFCompany bfCompany = GetBFCompany(CurrentUserContext);

                // The supplier list is loaded before the selection is set, so that the current
                // supplier id can be matched against an item.
                m_appComboBoxSupplier.SetItems(
                    bfCompany.SelectSuppliers(
                        SalesStatus.CleanVehicleFee,
                        doSaleProduct.SupplierId,
                        true));

                // The combo box shows the sale product's current supplier as the starting choice.
                m_appComboBoxSupplier.SelectedGuid = doSaleProduct.SupplierId;
            }
            finally
            {
                IsBinding = false;
            }
        }

        /// <summary>
        /// This method fills back a single Company Sales Management Fee associated to the Supplier Company in the form
        /// to a DO Object and back to data.
        /// </summary>
        /// <param name="doBase">Contains the combination of Supply Company for which Company Sales Management Fees are to be populated.</param>
        public override void Fill(DOBase doBase)
        {
            // The argument is cast with "as", so any object other than a sale product arrives as
            // null and fails when its supplier is written.
            DOSaleProduct doSaleProduct = doBase as DOSaleProduct;
            // The chosen supplier id is written back as it stands, and it replaces whatever the
            // sale product held before.
            doSaleProduct.SupplierId = m_appComboBoxSupplier.SelectedGuid;
        }

        /// <summary>
        /// No resizing is needed for this view.
        /// </summary>
        public void ResizeControls()
        {
        }

        /// <summary>
        /// Resizes each group box depending on the visible controls in it.
        /// </summary>
        /// <param name="groupBox">Contains a reference to the group box that is to be resized.</param>
        /// <param name="panel">Contains a reference to the panel within the group box that has its visibility on
        /// and off based on the selected product.</param>
        private void SetGroupBox(
            GroupBox groupBox,
            Panel panel)
        {
            int maxBottom = 0;

            foreach (Control panelControl in panel.Controls)
            {
                Panel innerPanel = panelControl as Panel;

                // Only direct child panels that are visible count; other control types and hidden
                // panels never move the bottom edge.
                if (innerPanel != null &&
                    innerPanel.Visible &&
                    maxBottom < innerPanel.Bottom)
                {
                    maxBottom = innerPanel.Bottom;
                }
            }

            // When no inner panel is visible, or each visible one ends at 0, the group box is
            // hidden rather than resized.
            if (maxBottom == 0)
            {
                groupBox.Visible = false;
            }
            else
            {
                groupBox.Visible = true;

                // resize the height of the group box based upon the "offset" of the visible bottom of the inner panel to the
                // height the inner panel.  This will keep the inner panel visually contained in the group box on resizes.
                groupBox.Height += maxBottom - panel.Size.Height;
            }
        }

        /// <summary>
        /// Set focus to this control, including the container.
        /// </summary>
        public void FocusControls()
        {
            // Focus goes to the outer panel, which is a tab stop, rather than to the combo box
            // itself.
            m_panelFill.Focus();
        }

        #endregion
    }
}
