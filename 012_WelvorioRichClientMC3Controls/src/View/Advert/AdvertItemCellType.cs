/*
 * Shows and edits one advert slot as a card that either prompts for a vehicle or displays the
 * chosen vehicle's thumbnail, stock number, price and description. Bind chooses which panel is
 * visible from the item's VehicleId. Each change of vehicle writes onto the bound item and then
 * calls Bind again to redraw, whether it comes from the search dialog, the stock number box or the
 * clear action. Fill copies the edited price and description back onto that same item. The remove
 * button raises a command to the host through OnCommandInvoked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GarveRo.Core.Common;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.Dialog;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.Common.Resources;
using Welvorio.Utilities.Common.Text;

namespace Welvorio.RichClient.MC3Controls.View.Advert
{
	public class AdvertItemCellType : AppViewBase
	{
		#region Constants
		#endregion //Constants

		#region Designer Defined Variables
        private System.Windows.Forms.Panel m_primaryPanel;
        private System.Windows.Forms.Panel m_textPanel;
        private AppLabel m_captionAdType;
        private System.Windows.Forms.Panel m_borderPanel;
        private AppLabel m_captionStockNo;
        private AppTextBox m_textBestPrice;
        private AppButton m_btnEditAll;
        private System.Windows.Forms.Panel m_imagePanel;
        private System.Windows.Forms.PictureBox m_imageBox;
        private AppTextBox m_AdText;
        private AppButton m_btnRemove;
        private AppLabel m_captionPrice;
        private System.Windows.Forms.Panel m_registerPanel;
        private AppButton m_btnSearchVehicle;
        private AppTextBox m_textStockNo;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Item stored by the last Bind that received a DOAdvertItem; Fill and every handler act on
        /// this object, and Fill ignores its own argument.
        /// </summary>
        private DOAdvertItem m_advertItem;
        /// <summary>
        /// Holds the form's AcceptButton while the stock number box has focus, so Leave can put it
        /// back.
        /// </summary>
        private IButtonControl m_oldContainerButton;

		#endregion

		#region Constructors

		/// <summary>
		/// Constructor
		/// </summary>
		public AdvertItemCellType()
		{
			InitializeComponent();
            m_btnSearchVehicle.SetImage(ClientImages.IconSearch);
		}

		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if ((this.components != null))
					this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Designer Defined Code

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.m_primaryPanel = new System.Windows.Forms.Panel();
            this.m_textPanel = new System.Windows.Forms.Panel();
            this.m_captionPrice = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.m_btnRemove = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.m_AdText = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            this.m_imagePanel = new System.Windows.Forms.Panel();
            this.m_imageBox = new System.Windows.Forms.PictureBox();
            this.m_btnEditAll = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.m_textBestPrice = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            this.m_captionStockNo = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.m_borderPanel = new System.Windows.Forms.Panel();
            this.m_registerPanel = new System.Windows.Forms.Panel();
            this.m_btnSearchVehicle = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.m_textStockNo = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            this.m_captionAdType = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.m_primaryPanel.SuspendLayout();
            this.m_textPanel.SuspendLayout();
            this.m_imagePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_imageBox)).BeginInit();
            this.m_borderPanel.SuspendLayout();
            this.m_registerPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_primaryPanel
            // 
            this.m_primaryPanel.BackColor = System.Drawing.Color.White;
            this.m_primaryPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_primaryPanel.Controls.Add(this.m_textPanel);
            this.m_primaryPanel.Controls.Add(this.m_borderPanel);
            this.m_primaryPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_primaryPanel.Location = new System.Drawing.Point(0, 0);
            this.m_primaryPanel.Name = "m_primaryPanel";
            this.m_primaryPanel.Padding = new System.Windows.Forms.Padding(3);
            this.m_primaryPanel.Size = new System.Drawing.Size(240, 297);
            this.m_primaryPanel.TabIndex = 0;
            // 
            // m_textPanel
            // 
            this.m_textPanel.BackColor = System.Drawing.Color.White;
            this.m_textPanel.Controls.Add(this.m_captionPrice);
            this.m_textPanel.Controls.Add(this.m_btnRemove);
            this.m_textPanel.Controls.Add(this.m_AdText);
            this.m_textPanel.Controls.Add(this.m_imagePanel);
            this.m_textPanel.Controls.Add(this.m_btnEditAll);
            this.m_textPanel.Controls.Add(this.m_textBestPrice);
            this.m_textPanel.Controls.Add(this.m_captionStockNo);
            this.m_textPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_textPanel.Location = new System.Drawing.Point(3, 3);
            this.m_textPanel.Name = "m_textPanel";
            this.m_textPanel.Size = new System.Drawing.Size(232, 289);
            this.m_textPanel.TabIndex = 0;
            // 
            // m_captionPrice
            // 
            this.m_captionPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_captionPrice.Caption = "$";
            this.m_captionPrice.Location = new System.Drawing.Point(109, 119);
            this.m_captionPrice.Name = "m_captionPrice";
            this.m_captionPrice.Size = new System.Drawing.Size(33, 22);
            this.m_captionPrice.TabIndex = 6;
            this.m_captionPrice.TabStop = false;
            // 
            // m_btnRemove
            // 
            this.m_btnRemove.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnRemove.Caption = "Remove Vehicle Information";
            this.m_btnRemove.Location = new System.Drawing.Point(109, 265);
            this.m_btnRemove.Name = "m_btnRemove";
            this.m_btnRemove.Size = new System.Drawing.Size(119, 22);
            this.m_btnRemove.TabIndex = 5;
            this.m_btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // m_AdText
            // 
            this.m_AdText.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_AdText.Caption = "Description";
            this.m_AdText.CaptionWidth = 360;
            this.m_AdText.DescriptionWidth = 220;
            this.m_AdText.DockDescription = System.Windows.Forms.DockStyle.Right;
            this.m_AdText.Location = new System.Drawing.Point(3, 147);
            this.m_AdText.Multiline = true;
            this.m_AdText.Name = "m_AdText";
            this.m_AdText.ShowCaption = false;
            this.m_AdText.Size = new System.Drawing.Size(225, 112);
            this.m_AdText.TabIndex = 3;
            this.m_AdText.TextBoxHeight = 112;
            // 
            // m_imagePanel
            // 
            this.m_imagePanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_imagePanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.m_imagePanel.Controls.Add(this.m_imageBox);
            this.m_imagePanel.ForeColor = System.Drawing.Color.Black;
            this.m_imagePanel.Location = new System.Drawing.Point(3, 3);
            this.m_imagePanel.Name = "m_imagePanel";
            this.m_imagePanel.Padding = new System.Windows.Forms.Padding(1);
            this.m_imagePanel.Size = new System.Drawing.Size(226, 111);
            this.m_imagePanel.TabIndex = 0;
            // 
            // m_imageBox
            // 
            this.m_imageBox.BackColor = System.Drawing.Color.White;
            this.m_imageBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.m_imageBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_imageBox.Location = new System.Drawing.Point(1, 1);
            this.m_imageBox.Name = "m_imageBox";
            this.m_imageBox.Padding = new System.Windows.Forms.Padding(1);
            this.m_imageBox.Size = new System.Drawing.Size(224, 109);
            this.m_imageBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.m_imageBox.TabIndex = 0;
            this.m_imageBox.TabStop = false;
            // 
            // m_btnEditAll
            // 
            this.m_btnEditAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_btnEditAll.Caption = "Edit all fields";
            this.m_btnEditAll.Location = new System.Drawing.Point(3, 264);
            this.m_btnEditAll.Name = "m_btnEditAll";
            this.m_btnEditAll.Size = new System.Drawing.Size(100, 22);
            this.m_btnEditAll.TabIndex = 4;
            this.m_btnEditAll.Click += new System.EventHandler(this.btnEditAll_Click);
            // 
            // m_textBestPrice
            // 
            this.m_textBestPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBestPrice.Caption = "Description";
            this.m_textBestPrice.Location = new System.Drawing.Point(148, 119);
            this.m_textBestPrice.Name = "m_textBestPrice";
            this.m_textBestPrice.ShowCaption = false;
            this.m_textBestPrice.Size = new System.Drawing.Size(80, 22);
            this.m_textBestPrice.TabIndex = 2;
            // 
            // m_captionStockNo
            // 
            this.m_captionStockNo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_captionStockNo.Caption = "Vehicle";
            this.m_captionStockNo.Location = new System.Drawing.Point(4, 119);
            this.m_captionStockNo.Name = "m_captionStockNo";
            this.m_captionStockNo.Size = new System.Drawing.Size(99, 22);
            this.m_captionStockNo.TabIndex = 1;
            this.m_captionStockNo.TabStop = false;
            // 
            // m_borderPanel
            // 
            this.m_borderPanel.BackColor = System.Drawing.Color.White;
            this.m_borderPanel.Controls.Add(this.m_registerPanel);
            this.m_borderPanel.Controls.Add(this.m_captionAdType);
            this.m_borderPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_borderPanel.Location = new System.Drawing.Point(3, 3);
            this.m_borderPanel.Name = "m_borderPanel";
            this.m_borderPanel.Padding = new System.Windows.Forms.Padding(40);
            this.m_borderPanel.Size = new System.Drawing.Size(232, 289);
            this.m_borderPanel.TabIndex = 0;
            // 
            // m_registerPanel
            // 
            this.m_registerPanel.Controls.Add(this.m_btnSearchVehicle);
            this.m_registerPanel.Controls.Add(this.m_textStockNo);
            this.m_registerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_registerPanel.Location = new System.Drawing.Point(40, 114);
            this.m_registerPanel.Name = "m_registerPanel";
            this.m_registerPanel.Size = new System.Drawing.Size(152, 26);
            this.m_registerPanel.TabIndex = 0;
            // 
            // m_btnSearchVehicle
            // 
            this.m_btnSearchVehicle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnSearchVehicle.Location = new System.Drawing.Point(125, 2);
            this.m_btnSearchVehicle.Name = "m_btnSearchVehicle";
            this.m_btnSearchVehicle.Size = new System.Drawing.Size(22, 22);
            this.m_btnSearchVehicle.TabIndex = 1;
            this.m_btnSearchVehicle.Click += new System.EventHandler(this.btnSearchVehicle_Click);
            // 
            // m_textStockNo
            // 
            this.m_textStockNo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textStockNo.Caption = "Description";
            this.m_textStockNo.Location = new System.Drawing.Point(3, 3);
            this.m_textStockNo.Name = "m_textStockNo";
            this.m_textStockNo.ShowCaption = false;
            this.m_textStockNo.Size = new System.Drawing.Size(116, 22);
            this.m_textStockNo.TabIndex = 0;
            this.m_textStockNo.TextBoxHeight = 20;
            this.m_textStockNo.Enter += new System.EventHandler(this.m_textStockNo_Enter);
            this.m_textStockNo.KeyUp += new System.Windows.Forms.KeyEventHandler(this.m_textStockNo_KeyUp);
            this.m_textStockNo.Leave += new System.EventHandler(this.m_textStockNo_Leave);
            // 
            // m_captionAdType
            // 
            this.m_captionAdType.Caption = "Click Here To Register A Vehicle";
            this.m_captionAdType.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_captionAdType.Location = new System.Drawing.Point(40, 40);
            this.m_captionAdType.Name = "m_captionAdType";
            this.m_captionAdType.Size = new System.Drawing.Size(152, 74);
            this.m_captionAdType.TabIndex = 0;
            this.m_captionAdType.TabStop = false;
            this.m_captionAdType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // AdvertItemCellType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.m_primaryPanel);
            this.Name = "AdvertItemCellType";
            this.Size = new System.Drawing.Size(240, 297);
            this.m_primaryPanel.ResumeLayout(false);
            this.m_textPanel.ResumeLayout(false);
            this.m_imagePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_imageBox)).EndInit();
            this.m_borderPanel.ResumeLayout(false);
            this.m_registerPanel.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		#region Properties

        private DOAdvertItem AdvertItem
        {
			get { return m_advertItem;}
            set { m_advertItem = value; }
		}
		#endregion Properties

		#region Methods

		#region Base Class Overrides

		/// <summary>
		/// Only a DOAdvertItem is accepted; any other object, or null, leaves the cell as it was.
		/// </summary>
		public override void Bind(DOBase doBase)
		{
            DOAdvertItem bindingObject = doBase as DOAdvertItem;
            if (bindingObject != null)
			{
				// The finally block clears IsBinding even when building the thumbnail or reading
				// vehicle data throws.
				try
				{
					IsBinding = true;
                    AdvertItem = bindingObject;

                    // An item with no vehicle shows the prompt panel holding the stock number box;
                    // any vehicle id swaps in the panel that shows the vehicle's details.
                    if (bindingObject.VehicleId == Guid.Empty)
                    {
                        m_textPanel.Visible = false;
                        m_borderPanel.Visible = true;
                    }
                    else
                    {
                        m_textPanel.Visible = true;
                        m_borderPanel.Visible = false;

                        // With a vehicle id but no loaded Vehicle, the earlier thumbnail and
                        // caption stay as they were, and only price and description are refreshed.
                        if (bindingObject.Vehicle != null)
                        {
                            ImageHelper imageHelper = new ImageHelper();
                            // Two pixels smaller than the box on each axis, so the box's initial
                            // 224 by 109 gives a 222 by 107 thumbnail.
                            Size thumbnailSize = new Size(m_imageBox.Width - 2, m_imageBox.Height - 2);
                            Image oldImage = m_imageBox.Image;

                            if (bindingObject.Vehicle.VehiclePrimaryImage != null)
                            {
                                m_imageBox.Image = imageHelper.CreateThumbnail(bindingObject.Vehicle.VehiclePrimaryImage.FullAttachment.ApplicableAttachment, thumbnailSize);
                            }
                            else
                            {
                                m_imageBox.Image = imageHelper.CreateThumbnail(ClientImages.No_Picture_Generic, thumbnailSize);
                            }

                            // The replaced image is disposed only after the new one is assigned,
                            // and not when the same object comes back, so the box is never left
                            // showing a disposed image.
                            if (oldImage != null && oldImage != m_imageBox.Image)
                            {
                                oldImage.Dispose();
                            }

                            m_captionStockNo.Caption = bindingObject.Vehicle.StockNo.ToString();
                            // Clearing the box here means that after a lookup has just bound a
                            // vehicle, the Leave handler finds no text and does not look it up
                            // again.
                            m_textStockNo.Value = String.Empty;
                        }

                        m_textBestPrice.Value = bindingObject.RetailPrice;
                        m_AdText.Value = bindingObject.Description;
                    }
				}
				finally
				{
					IsBinding = false;
				}
			}
		}

        /// <summary>
        /// Does nothing before the first bind.
        /// </summary>
        public override void Fill(DOBase doBase)
        {
            if (AdvertItem != null)
            {
                this.AdvertItem.RetailPrice = m_textBestPrice.Value;
                this.AdvertItem.Description = m_AdText.Value;
            }
        }

		#endregion Base Class Overrides

        private void btnSearchVehicle_Click(object sender, EventArgs e)
        {
            // The dialog starts with whatever is typed in the stock number box, only the first
            // selected vehicle id is used, and the using block disposes the dialog however it
            // closes.
            using (VehicleSearchDialog vehicleSearch = new VehicleSearchDialog(CurrentUserContext))
            {
            vehicleSearch.SearchQuery = m_textStockNo.Value;

            if (vehicleSearch.ShowDialog(this) == DialogResult.OK && vehicleSearch.SelectedVehicleIds.Length > 0)
            {
                DOVehicle vehicle = GetBFVehicle(CurrentUserContext).SelectVehicle(vehicleSearch.SelectedVehicleIds[0], false);
                this.UpdateVehicleData(vehicle);
            }
            }
        }

        private void btnEditAll_Click(object sender, EventArgs e)
        {
            // Answering Yes empties the item's vehicle, price and description and rebinds, which
            // brings back the vehicle prompt.
            if (ShowMessage(Strings.ReplaceVehicleData, Strings.ReplaceAdData, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                this.ClearData();
            }
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            // Fill runs first so the command carries the price and description typed so far; the
            // description box's caret position travels as text in CustomField1.
            this.Fill(this.AdvertItem);
            CommandEventArgs commandArgs = new CommandEventArgs(Commands.EmptyAdvertItem, this.AdvertItem);
            commandArgs.CustomField1 = m_AdText.SelectionStart.ToString();
            OnCommandInvoked(this, commandArgs);
        }

        private IButtonControl ContainerButton
        {
            get { return m_oldContainerButton; }
            set { m_oldContainerButton = value; }
        }

        /// <summary>
        /// Detaching the form's AcceptButton lets Enter reach the KeyUp handler below instead of
        /// also pressing the form's default button.
        /// </summary>
        private void m_textStockNo_Enter(object sender, EventArgs e)
        {
            if (this.FindForm() != null)
            {
                ContainerButton = this.FindForm().AcceptButton;
                this.FindForm().AcceptButton = null;
            }
        }

        private void m_textStockNo_Leave(object sender, EventArgs e)
        {
            if (this.FindForm() != null)
            {
                this.FindForm().AcceptButton = this.ContainerButton;
            }

            // Leaving with text looks the stock number up; an unknown number leaves both the item
            // and the typed text unchanged.
            if (m_textStockNo.Value.Length > 0)
            {
                DOVehicle vehicle = this.GetBFVehicle(CurrentUserContext).SelectVehicle(m_textStockNo.Value, false);
                if (vehicle != null)
                {
                    this.UpdateVehicleData(vehicle);
                }
            }
        }

        private void m_textStockNo_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter with text looks the stock number up and, on a match, rebinds and moves focus
            // on; Enter on an empty box clears the vehicle from the item.
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                if (m_textStockNo.Value.Length > 0)
                {
                    DOVehicle vehicle = this.GetBFVehicle(CurrentUserContext).SelectVehicle(m_textStockNo.Value, false);
                    if (vehicle != null)
                    {
                        this.UpdateVehicleData(vehicle);
                        // Moving focus away runs the Leave handler, which restores the form's
                        // AcceptButton.
                        SendKeys.Send("{TAB}");
                    }
                }
                else
                {
                    this.ClearData();
                }
            }
        }

        /// <summary>
        /// Overwrites any typed price and description. The price becomes the vehicle's effective
        /// retail price with no decimal places, and the description is the advert spec's
        /// description passed through ReplaceWildCards with this vehicle. The primary image is
        /// populated before Bind, which reads VehiclePrimaryImage to build the thumbnail.
        /// </summary>
        private void UpdateVehicleData(DOVehicle vehicle)
        {
            if (vehicle != null)
            {
                this.AdvertItem.Vehicle = vehicle;
                this.AdvertItem.VehicleId = vehicle.VehicleId;
                this.GetBFVehicle(CurrentUserContext).PopulateVehiclePrimaryImage(vehicle);
                AdvertItem.RetailPrice = vehicle.EffectiveRetailPriceAmount.ToString("F0");
                BFInterface bfInterface = this.GetBFInterface(CurrentUserContext);
                AdvertItem.Description = bfInterface.ReplaceWildCards(null, vehicle, this.AdvertItem.Advert.AdvertSpec.Description, ExportVehicleField.VehicleDescription);

                Bind(AdvertItem);
            }
        }

        /// <summary>
        /// The rebind shows the prompt panel again because VehicleId is now Guid.Empty.
        /// </summary>
        private void ClearData()
        {
            this.AdvertItem.Vehicle = null;
            this.AdvertItem.VehicleId = Guid.Empty;
            this.AdvertItem.RetailPrice = String.Empty;
            this.AdvertItem.Description = String.Empty;
            Bind(AdvertItem);
        }
		#endregion Methods
	}
}
