/*
 * Lays out one advert's items as editable cells inside a scrolling panel and passes the cells'
 * commands on to its own listeners. Bind disposes any earlier cells and loads every item's vehicle
 * with its primary image in one call. It then places one cell per item, either on a fixed
 * four-column grid or at positions read from a page lookup, depending on the advert spec's edit
 * template. For the page layout, CreatePages walks the pages, CreatePageItems takes the next run
 * of items for each page, and CreatePageItem turns percentage positions into pixels.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Events;

namespace Welvorio.RichClient.MC3Controls.View.Advert
{
	public class AdvertItems : AppViewBase
	{
		#region Constants
        /// <summary>
        /// Number of cells per row in the grid used by the Blank template.
        /// </summary>
        private const int AdColumns = 4;
		#endregion //Constants

		#region Designer Defined Variables
        private AppGroupBox groupBoxItems;
        private System.Windows.Forms.Panel panelBorder;
        private System.Windows.Forms.Panel panelContainer;
		private System.ComponentModel.IContainer components;
        private DOAdvert m_advert;
		#endregion

		#region Constructors

		/// <summary>
		/// Constructor
		/// </summary>
		public AdvertItems()
		{
		    InitializeComponent();
		}

		#endregion

		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if (components != null) 
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Designer Defined Code

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.groupBoxItems = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
            this.panelContainer = new System.Windows.Forms.Panel();
            this.panelBorder = new System.Windows.Forms.Panel();
            this.groupBoxItems.SuspendLayout();
            this.panelBorder.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxItems
            // 
            this.groupBoxItems.Controls.Add(this.panelContainer);
            this.groupBoxItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxItems.Location = new System.Drawing.Point(0, 0);
            this.groupBoxItems.Name = "groupBoxItems";
            this.groupBoxItems.Size = new System.Drawing.Size(790, 184);
            this.groupBoxItems.TabIndex = 0;
            this.groupBoxItems.TabStop = false;
            // 
            // panelContainer
            // 
            this.panelContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelContainer.AutoScroll = true;
            this.panelContainer.BackColor = System.Drawing.Color.White;
            this.panelContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelContainer.Location = new System.Drawing.Point(6, 12);
            this.panelContainer.Name = "panelContainer";
            this.panelContainer.Size = new System.Drawing.Size(778, 169);
            this.panelContainer.TabIndex = 5;
            // 
            // panelBorder
            // 
            this.panelBorder.Controls.Add(this.groupBoxItems);
            this.panelBorder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBorder.Location = new System.Drawing.Point(0, 0);
            this.panelBorder.Name = "panelBorder";
            this.panelBorder.Size = new System.Drawing.Size(790, 184);
            this.panelBorder.TabIndex = 0;
            // 
            // AdvertItems
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.Controls.Add(this.panelBorder);
            this.Name = "AdvertItems";
            this.Size = new System.Drawing.Size(790, 184);
            this.groupBoxItems.ResumeLayout(false);
            this.panelBorder.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		#region Properties

        private DOAdvert Advert
        {
			get { return m_advert;}
            set { m_advert = value; }
		}
		#endregion

		#region Methods

		#region Base Class Overrides
		
		/// <summary>
		/// Only a DOAdvert is accepted; anything else leaves the existing cells in place.
		/// </summary>
		public override void Bind(DOBase doBase)
		{
            DOAdvert bindingObject = doBase as DOAdvert;
            if (bindingObject != null)
			{
				try
				{
					IsBinding = true;
					this.Advert = bindingObject;

                    // The cells are copied out before Clear so they can still be disposed after
                    // they have left the panel.
                    Control[] oldCells = new Control[this.panelContainer.Controls.Count];
                    this.panelContainer.Controls.CopyTo(oldCells, 0);
                    this.panelContainer.Controls.Clear();
                    foreach (Control oldCell in oldCells)
                        oldCell.Dispose();

                    BFVehicle bfVehicle = GetBFVehicle(CurrentUserContext);
                    // The vehicles of all items are populated in one call before any cell binds,
                    // so each cell's Bind can find the primary image for its thumbnail.
                    DOBaseCollection doVehicles = bindingObject.AdvertItems.GetDataObjects<DOAdvertItem>((doAdvertItem) => doAdvertItem.Vehicle);
                    bfVehicle.PopulateVehicles(doVehicles, VehicleData.ImagePrimary);

                    if (bindingObject.AdvertSpec.EditTemplate == AdvertEditTemplate.Blank)
                    {
                        foreach (DOAdvertItem advertItem in bindingObject.AdvertItems)
                        {
                            AdvertItemCellType advertItemCell = new AdvertItemCellType();
                            advertItemCell.Initialize(CurrentUserContext);
                            advertItemCell.CommandInvoked += new CommandInvokedEventHandler(AdvertItemCell_CommandInvoked);

                            // Sequence fills rows left to right: with the cell's initial 240 by
                            // 297 size, Sequence 5 lands in column 1 of row 1 at (240, 297).
                            int x = (advertItem.Sequence % AdColumns) * advertItemCell.Width;
                            int y = (advertItem.Sequence / AdColumns) * advertItemCell.Height;
                            advertItemCell.Location = new Point(x, y);

                            // Tab order follows Sequence.
                            advertItemCell.TabIndex = advertItem.Sequence;
                            advertItemCell.Bind(advertItem);
                            panelContainer.Controls.Add(advertItemCell);
                        }
                    }
                    else if (bindingObject.AdvertSpec.EditTemplate == AdvertEditTemplate.Autofind || bindingObject.AdvertSpec.EditTemplate == AdvertEditTemplate.Classified ||
                        bindingObject.AdvertSpec.EditTemplate == AdvertEditTemplate.ReallyClassified || bindingObject.AdvertSpec.EditTemplate == AdvertEditTemplate.LPEZ)
                    {
                        // These templates take free positions from the lookup; any template not
                        // listed here leaves the panel empty once the old cells are cleared.
                        this.CreatePages(bindingObject.AdvertItems, bindingObject.AdvertSpec.EditTemplateLookup);
                    }
				}
				finally
				{
					IsBinding = false;
				}
			}
		}

        /// <summary>
        /// Writes nothing back; this view only creates and places cells.
        /// </summary>
        public override void Fill(DOBase doBase)
        {
        }

		#endregion Base Class Overrides
		
		/// <summary>
		/// Passes a cell's command on unchanged, keeping the cell as sender.
		/// </summary>
		private void AdvertItemCell_CommandInvoked(object sender, CommandEventArgs e)
		{
			OnCommandInvoked(sender, e);
		}

        #region Create Pages

        /// <summary>
        /// Nothing is created when either argument is null or when the lookup reports no pages.
        /// </summary>
        private void CreatePages(DOBaseCollection doAdvertItems, DOLookupInternal doLookup)
        {
            if (doAdvertItems != null && doLookup != null)
            {
                int pageCount = doLookup.GetAdvertPageCount();
                if (pageCount > 0)
                {
                    Size imageSize = new Size(960, 1358);
                    // Running count of the items used by earlier pages. If page 0 holds 3 vehicles
                    // and page 1 holds 2, page 1 reads items 3 and 4, so the collection must list
                    // the items page by page.
                    int pageOffset = 0;
                    for (int page = 0; page < pageCount; page++)
                    {
                        pageOffset += this.CreatePageItems(doAdvertItems, doLookup, page, imageSize, this.panelContainer, pageOffset);
                    }
                }
            }
        }

        private int CreatePageItems(DOBaseCollection doAdvertItems, DOLookupInternal doLookup, int page, Size imageSize, Panel panelContainer, int pageOffset)
        {
            int vehicleCount = doLookup.GetAdvertVehicleCount(page);

            if (vehicleCount > 0)
            {
                for (int vehicle = 0; vehicle < vehicleCount; vehicle++)
                {
                    // The index is the page's starting offset plus the slot number on that page.
                    DOAdvertItem advertItem = (DOAdvertItem)doAdvertItems[pageOffset + vehicle];
                    this.CreatePageItem(advertItem, doLookup, page, vehicle, imageSize, this.panelContainer);
                }
            }

            // Also returned when zero, so an empty page leaves the offset where it was.
            return vehicleCount;
        }

        private void CreatePageItem(DOAdvertItem doItem, DOLookupInternal doLookup, int page, int vehicle, Size imageSize, Panel panelContainer)
        {
            try
            {
                // Location and size come from the lookup as percentages of one page image.
                PointF point = doLookup.GetAdvertVehicleLocation(page, vehicle);
                SizeF size = doLookup.GetAdvertVehicleSize(page, vehicle);

                // Pages are stacked vertically. A point 25 percent across and 10 percent down on
                // page 1 lands at x 240 and y 1358 + 136 = 1494.
                int x = (int)Math.Round(imageSize.Width * (point.X / 100));
                int y = (imageSize.Height * page) + (int)Math.Round(imageSize.Height * (point.Y / 100));
                int width = (int)Math.Round(imageSize.Width * (size.Width / 100));
                int height = (int)Math.Round(imageSize.Height * (size.Height / 100));

                this.CreatePageItem(doItem, new Point(x, y), new Size(width, height), this.panelContainer);
            }
            catch
            {
                // Any failure in the lookup calls or the arithmetic is replaced by this one
                // exception, and the original exception is not kept.
                throw new Exception("Internal error while adding item. AutoFindConfig data is probably not written correctly.");
            }
        }

        /// <summary>
        /// Unlike the grid branch, this sets the cell's size from the layout, replacing its initial
        /// 240 by 297.
        /// </summary>
        private void CreatePageItem(DOAdvertItem doItem, Point location, Size size, Panel panelContainer)
        {
            AdvertItemCellType advertItemCell = new AdvertItemCellType();
            advertItemCell.Initialize(CurrentUserContext);
            advertItemCell.CommandInvoked += new CommandInvokedEventHandler(AdvertItemCell_CommandInvoked);
            advertItemCell.Location = location;
            advertItemCell.Size = size;
            advertItemCell.TabIndex = doItem.Sequence;
            advertItemCell.Bind(doItem);
            this.panelContainer.Controls.Add(advertItemCell);
        }

        #endregion

        #endregion Methods
    }
}
