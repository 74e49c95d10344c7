/*
 * Lets a user configure listing options for one dealership record under one of three product
 * types, showing only the matching panel. Bind keeps the record, fills every combo from lookup
 * collections and the record's stored values, and sets status labels from dealership details
 * fetched through the business interface. Picking a package size prices it into a fee label. Fill
 * turns the chosen package codes into counts, asks for confirmation, and then adds to the stored
 * limits. CurrentProductType must be set before Bind and Fill, since both branch on it, and Fill
 * writes to the record kept by Bind rather than to its own argument.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.DataObjects.PribeLia;
using Welvorio.RichClient.MC3Controls.View.Base;

namespace Welvorio.RichClient.MC3Controls.View.Contact
{
	public class ContactExtensionDealershipAutobaseListingConfig : AppViewBase
	{
		/// <summary>
		/// Visible only when CurrentProductType is FeaturedListing; it holds the package group and
		/// the listing option group.
		/// </summary>
		private AppPanel pnlFeaturedOption;

		private AppGroupBox gpbFeaturedPackage;

		/// <summary>
		/// Lists package-type lookups; Fill parses the selected item's Code as the number of
		/// listings to add to the featured limit.
		/// </summary>
		private AppComboBox cbAutobaseFeaturedlimit;

		/// <summary>
		/// Written by ShowProductLimitFee, and its Caption is copied into the confirmation text
		/// built in Fill.
		/// </summary>
		private AppLabel lblTMFeaturedLimitFee;

		private AppLabel lblTMFeaturedLimitTITLE;

		/// <summary>
		/// Starts with the unit-price-unavailable text until ShowProductLimit replaces it with a
		/// coloured status.
		/// </summary>
		private AppLabel lblTMFeaturedLimitRemain;

		private AppLabel lblTMFeaturedLimitRemainTITLE;

		private AppGroupBox gpbFeaturedListingOption;

		/// <summary>
		/// Its title label reads "Mode:"; when its SelectedMember is 0 the handler disables
		/// cmbTMFeaturedListingMode.
		/// </summary>
		private AppComboBox cmbTMFeaturedListingType;

		private AppLabel lblTMFeaturedListingTypeTITLE;

		private AppComboBox cmbTMFeaturedListingMode;

		private AppLabel lblTMFeaturedListingModeTITLE;

		private AppPanel pnlSuperFeaturedOption;

		private AppGroupBox gpbSuperFeaturedPackage;

		/// <summary>
		/// Same role as the featured package combo, but it lists premium-type lookups and feeds the
		/// super featured limit.
		/// </summary>
		private AppComboBox cbAutobaseSuperfeaturedLimit;

		private AppLabel lblTMSuperFeaturedLimitFee;

		private AppLabel lblTMSuperFeaturedLimitTITLE;

		private AppLabel lblTMSuperFeaturedLimitRemain;

		private AppLabel lblTMSuperFeaturedLimitRemainTITLE;

		private AppGroupBox gpbSuperFeaturedListingOption;

		private AppComboBox cmbTMSuperFeaturedListingType;

		private AppLabel lblTMSuperFeaturedListingTypeTITLE;

		private AppComboBox cmbTMSuperFeaturedListingMode;

		private AppLabel lblTMSuperFeaturedListingModeTITLE;

		private AppPanel pnlTopPicksListingOption;

		private AppGroupBox gpbTopPicksListingOption;

		private AppComboBox cmbTMTopPicksListingType;

		private AppLabel lblTMTopPicksListingTypeTITLE;

		private AppComboBox cmbTMTopPicksListingMode;

		private AppLabel lblTMTopPicksListingModeTITLE;

		/// <summary>
		/// Shows the stored TMProductFeaturedLimit through FormatCountLimit; it is set only in
		/// Bind.
		/// </summary>
		private AppLabel lblTMFeaturedLimitValue;

		private AppLabel lblTMFeaturedLimitValueTITLE;

		private AppLabel lblTMSuperFeaturedLimitValue;

		private AppLabel lblTMSuperFeaturedLimitValueTITLE;

		private IContainer components;

		/// <summary>
		/// Assigned in Bind and mutated in Fill, so Bind must run before Fill.
		/// </summary>
		private DOContactExtDealership _doContactExtDealership;

		/// <summary>
		/// Chooses the visible panel in Bind and the branch taken in Fill.
		/// </summary>
		private PribeLiaProductType _currentProductType;

		private DOContactExtDealership CurrentDoContactExtDealership
		{
			get
			{
				return this._doContactExtDealership;
			}
			set
			{
				this._doContactExtDealership = value;
			}
		}

		public PribeLiaProductType CurrentProductType
		{
			get
			{
				return this._currentProductType;
			}
			set
			{
				this._currentProductType = value;
			}
		}

		public ContactExtensionDealershipAutobaseListingConfig()
		{
			this.InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Panels dock Top and are added in the order TopPicks, Super, Featured, so Featured ends
		/// up uppermost. With AutoSize GrowAndShrink, the panels Bind hides take no height.
		/// </summary>
		private void InitializeComponent()
		{
			this.pnlTopPicksListingOption = new Welvorio.RichClient.MC3Controls.View.Base.AppPanel();
			this.gpbTopPicksListingOption = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
			this.cmbTMTopPicksListingType = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
			this.lblTMTopPicksListingTypeTITLE = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.cmbTMTopPicksListingMode = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
			this.lblTMTopPicksListingModeTITLE = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.pnlSuperFeaturedOption = new Welvorio.RichClient.MC3Controls.View.Base.AppPanel();
			this.gpbSuperFeaturedPackage = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
			this.cbAutobaseSuperfeaturedLimit = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
			this.lblTMSuperFeaturedLimitFee = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.lblTMSuperFeaturedLimitTITLE = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.lblTMSuperFeaturedLimitRemain = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.lblTMSuperFeaturedLimitRemainTITLE = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.gpbSuperFeaturedListingOption = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
			this.cmbTMSuperFeaturedListingType = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
			this.lblTMSuperFeaturedListingTypeTITLE = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.cmbTMSuperFeaturedListingMode = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
			this.lblTMSuperFeaturedListingModeTITLE = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.pnlFeaturedOption = new Welvorio.RichClient.MC3Controls.View.Base.AppPanel();
			this.gpbFeaturedPackage = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
			this.lblTMFeaturedLimitValue = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.lblTMFeaturedLimitValueTITLE = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.cbAutobaseFeaturedlimit = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
			this.lblTMFeaturedLimitFee = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.lblTMFeaturedLimitTITLE = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.lblTMFeaturedLimitRemain = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.lblTMFeaturedLimitRemainTITLE = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.gpbFeaturedListingOption = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
			this.cmbTMFeaturedListingType = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
			this.lblTMFeaturedListingTypeTITLE = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.cmbTMFeaturedListingMode = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
			this.lblTMFeaturedListingModeTITLE = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.lblTMSuperFeaturedLimitValue = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.lblTMSuperFeaturedLimitValueTITLE = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.pnlTopPicksListingOption.SuspendLayout();
			this.gpbTopPicksListingOption.SuspendLayout();
			this.pnlSuperFeaturedOption.SuspendLayout();
			this.gpbSuperFeaturedPackage.SuspendLayout();
			this.gpbSuperFeaturedListingOption.SuspendLayout();
			this.pnlFeaturedOption.SuspendLayout();
			this.gpbFeaturedPackage.SuspendLayout();
			this.gpbFeaturedListingOption.SuspendLayout();
			this.SuspendLayout();
			this.pnlTopPicksListingOption.Controls.Add(this.gpbTopPicksListingOption);
			this.pnlTopPicksListingOption.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlTopPicksListingOption.Location = new System.Drawing.Point(0, 400);
			this.pnlTopPicksListingOption.Name = "pnlTopPicksListingOption";
			this.pnlTopPicksListingOption.Size = new System.Drawing.Size(352, 86);
			this.pnlTopPicksListingOption.TabIndex = 32;
			this.gpbTopPicksListingOption.Controls.Add(this.cmbTMTopPicksListingType);
			this.gpbTopPicksListingOption.Controls.Add(this.lblTMTopPicksListingTypeTITLE);
			this.gpbTopPicksListingOption.Controls.Add(this.cmbTMTopPicksListingMode);
			this.gpbTopPicksListingOption.Controls.Add(this.lblTMTopPicksListingModeTITLE);
			this.gpbTopPicksListingOption.Dock = System.Windows.Forms.DockStyle.Top;
			this.gpbTopPicksListingOption.Location = new System.Drawing.Point(0, 0);
			this.gpbTopPicksListingOption.Name = "gpbTopPicksListingOption";
			this.gpbTopPicksListingOption.Size = new System.Drawing.Size(352, 91);
			this.gpbTopPicksListingOption.TabIndex = 30;
			this.gpbTopPicksListingOption.TabStop = false;
			this.gpbTopPicksListingOption.Text = "Top Picks Listing";
			this.cmbTMTopPicksListingType.Caption = "";
			this.cmbTMTopPicksListingType.Location = new System.Drawing.Point(145, 19);
			this.cmbTMTopPicksListingType.Name = "cmbTMTopPicksListingType";
			this.cmbTMTopPicksListingType.ShowCaption = false;
			this.cmbTMTopPicksListingType.Size = new System.Drawing.Size(147, 22);
			this.cmbTMTopPicksListingType.TabIndex = 31;
			this.cmbTMTopPicksListingType.ValueChanged += new System.EventHandler(this.cmbTMTopPicksListingType_ValueChanged);
			this.lblTMTopPicksListingTypeTITLE.Caption = "Mode:";
			this.lblTMTopPicksListingTypeTITLE.Location = new System.Drawing.Point(6, 23);
			this.lblTMTopPicksListingTypeTITLE.Name = "lblTMTopPicksListingTypeTITLE";
			this.lblTMTopPicksListingTypeTITLE.Size = new System.Drawing.Size(120, 18);
			this.lblTMTopPicksListingTypeTITLE.TabIndex = 30;
			this.lblTMTopPicksListingTypeTITLE.TabStop = false;
			this.cmbTMTopPicksListingMode.Caption = "";
			this.cmbTMTopPicksListingMode.Location = new System.Drawing.Point(145, 43);
			this.cmbTMTopPicksListingMode.Name = "cmbTMTopPicksListingMode";
			this.cmbTMTopPicksListingMode.ShowCaption = false;
			this.cmbTMTopPicksListingMode.Size = new System.Drawing.Size(147, 22);
			this.cmbTMTopPicksListingMode.TabIndex = 29;
			this.lblTMTopPicksListingModeTITLE.Caption = "Type:";
			this.lblTMTopPicksListingModeTITLE.Location = new System.Drawing.Point(6, 47);
			this.lblTMTopPicksListingModeTITLE.Name = "lblTMTopPicksListingModeTITLE";
			this.lblTMTopPicksListingModeTITLE.Size = new System.Drawing.Size(120, 18);
			this.lblTMTopPicksListingModeTITLE.TabIndex = 28;
			this.lblTMTopPicksListingModeTITLE.TabStop = false;
			this.pnlSuperFeaturedOption.Controls.Add(this.gpbSuperFeaturedPackage);
			this.pnlSuperFeaturedOption.Controls.Add(this.gpbSuperFeaturedListingOption);
			this.pnlSuperFeaturedOption.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlSuperFeaturedOption.Location = new System.Drawing.Point(0, 200);
			this.pnlSuperFeaturedOption.Name = "pnlSuperFeaturedOption";
			this.pnlSuperFeaturedOption.Size = new System.Drawing.Size(352, 200);
			this.pnlSuperFeaturedOption.TabIndex = 31;
			this.gpbSuperFeaturedPackage.Controls.Add(this.lblTMSuperFeaturedLimitValue);
			this.gpbSuperFeaturedPackage.Controls.Add(this.lblTMSuperFeaturedLimitValueTITLE);
			this.gpbSuperFeaturedPackage.Controls.Add(this.cbAutobaseSuperfeaturedLimit);
			this.gpbSuperFeaturedPackage.Controls.Add(this.lblTMSuperFeaturedLimitFee);
			this.gpbSuperFeaturedPackage.Controls.Add(this.lblTMSuperFeaturedLimitTITLE);
			this.gpbSuperFeaturedPackage.Controls.Add(this.lblTMSuperFeaturedLimitRemain);
			this.gpbSuperFeaturedPackage.Controls.Add(this.lblTMSuperFeaturedLimitRemainTITLE);
			this.gpbSuperFeaturedPackage.Dock = System.Windows.Forms.DockStyle.Top;
			this.gpbSuperFeaturedPackage.Location = new System.Drawing.Point(0, 0);
			this.gpbSuperFeaturedPackage.Name = "gpbSuperFeaturedPackage";
			this.gpbSuperFeaturedPackage.Size = new System.Drawing.Size(352, 115);
			this.gpbSuperFeaturedPackage.TabIndex = 31;
			this.gpbSuperFeaturedPackage.TabStop = false;
			this.gpbSuperFeaturedPackage.Text = "Super Featured Package";
			this.cbAutobaseSuperfeaturedLimit.Caption = "";
			this.cbAutobaseSuperfeaturedLimit.Location = new System.Drawing.Point(142, 65);
			this.cbAutobaseSuperfeaturedLimit.Name = "cbAutobaseSuperfeaturedLimit";
			this.cbAutobaseSuperfeaturedLimit.ShowCaption = false;
			this.cbAutobaseSuperfeaturedLimit.Size = new System.Drawing.Size(147, 22);
			this.cbAutobaseSuperfeaturedLimit.TabIndex = 27;
			this.cbAutobaseSuperfeaturedLimit.ValueChanged += new System.EventHandler(this.cbAutobaseSuperfeaturedLimit_ValueChanged);
			this.lblTMSuperFeaturedLimitFee.Caption = "";
			this.lblTMSuperFeaturedLimitFee.Location = new System.Drawing.Point(139, 93);
			this.lblTMSuperFeaturedLimitFee.Name = "lblTMSuperFeaturedLimitFee";
			this.lblTMSuperFeaturedLimitFee.Size = new System.Drawing.Size(215, 18);
			this.lblTMSuperFeaturedLimitFee.TabIndex = 25;
			this.lblTMSuperFeaturedLimitFee.TabStop = false;
			this.lblTMSuperFeaturedLimitTITLE.Caption = "Listing Mode:";
			this.lblTMSuperFeaturedLimitTITLE.Location = new System.Drawing.Point(3, 69);
			this.lblTMSuperFeaturedLimitTITLE.Name = "lblTMSuperFeaturedLimitTITLE";
			this.lblTMSuperFeaturedLimitTITLE.Size = new System.Drawing.Size(120, 18);
			this.lblTMSuperFeaturedLimitTITLE.TabIndex = 17;
			this.lblTMSuperFeaturedLimitTITLE.TabStop = false;
			this.lblTMSuperFeaturedLimitRemain.Caption = SSystem.SSystemLanguage.LabelWarningUnitPriceInformationNotVailable;
			this.lblTMSuperFeaturedLimitRemain.Location = new System.Drawing.Point(139, 46);
			this.lblTMSuperFeaturedLimitRemain.Name = "lblTMSuperFeaturedLimitRemain";
			this.lblTMSuperFeaturedLimitRemain.Size = new System.Drawing.Size(215, 18);
			this.lblTMSuperFeaturedLimitRemain.TabIndex = 15;
			this.lblTMSuperFeaturedLimitRemain.TabStop = false;
			this.lblTMSuperFeaturedLimitRemainTITLE.Caption = "Remaining package:";
			this.lblTMSuperFeaturedLimitRemainTITLE.Location = new System.Drawing.Point(3, 46);
			this.lblTMSuperFeaturedLimitRemainTITLE.Name = "lblTMSuperFeaturedLimitRemainTITLE";
			this.lblTMSuperFeaturedLimitRemainTITLE.Size = new System.Drawing.Size(120, 18);
			this.lblTMSuperFeaturedLimitRemainTITLE.TabIndex = 0;
			this.lblTMSuperFeaturedLimitRemainTITLE.TabStop = false;
			this.gpbSuperFeaturedListingOption.Controls.Add(this.cmbTMSuperFeaturedListingType);
			this.gpbSuperFeaturedListingOption.Controls.Add(this.lblTMSuperFeaturedListingTypeTITLE);
			this.gpbSuperFeaturedListingOption.Controls.Add(this.cmbTMSuperFeaturedListingMode);
			this.gpbSuperFeaturedListingOption.Controls.Add(this.lblTMSuperFeaturedListingModeTITLE);
			this.gpbSuperFeaturedListingOption.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.gpbSuperFeaturedListingOption.Location = new System.Drawing.Point(0, 112);
			this.gpbSuperFeaturedListingOption.Name = "gpbSuperFeaturedListingOption";
			this.gpbSuperFeaturedListingOption.Size = new System.Drawing.Size(352, 88);
			this.gpbSuperFeaturedListingOption.TabIndex = 30;
			this.gpbSuperFeaturedListingOption.TabStop = false;
			this.gpbSuperFeaturedListingOption.Text = "Super Featured Listing";
			this.cmbTMSuperFeaturedListingType.Caption = "";
			this.cmbTMSuperFeaturedListingType.Location = new System.Drawing.Point(145, 26);
			this.cmbTMSuperFeaturedListingType.Name = "cmbTMSuperFeaturedListingType";
			this.cmbTMSuperFeaturedListingType.ShowCaption = false;
			this.cmbTMSuperFeaturedListingType.Size = new System.Drawing.Size(147, 22);
			this.cmbTMSuperFeaturedListingType.TabIndex = 31;
			this.cmbTMSuperFeaturedListingType.ValueChanged += new System.EventHandler(this.cmbTMSuperFeaturedListingType_ValueChanged);
			this.lblTMSuperFeaturedListingTypeTITLE.Caption = "Mode:";
			this.lblTMSuperFeaturedListingTypeTITLE.Location = new System.Drawing.Point(6, 30);
			this.lblTMSuperFeaturedListingTypeTITLE.Name = "lblTMSuperFeaturedListingTypeTITLE";
			this.lblTMSuperFeaturedListingTypeTITLE.Size = new System.Drawing.Size(120, 18);
			this.lblTMSuperFeaturedListingTypeTITLE.TabIndex = 30;
			this.lblTMSuperFeaturedListingTypeTITLE.TabStop = false;
			this.cmbTMSuperFeaturedListingMode.Caption = "";
			this.cmbTMSuperFeaturedListingMode.Location = new System.Drawing.Point(145, 50);
			this.cmbTMSuperFeaturedListingMode.Name = "cmbTMSuperFeaturedListingMode";
			this.cmbTMSuperFeaturedListingMode.ShowCaption = false;
			this.cmbTMSuperFeaturedListingMode.Size = new System.Drawing.Size(147, 22);
			this.cmbTMSuperFeaturedListingMode.TabIndex = 29;
			this.lblTMSuperFeaturedListingModeTITLE.Caption = "Type:";
			this.lblTMSuperFeaturedListingModeTITLE.Location = new System.Drawing.Point(6, 54);
			this.lblTMSuperFeaturedListingModeTITLE.Name = "lblTMSuperFeaturedListingModeTITLE";
			this.lblTMSuperFeaturedListingModeTITLE.Size = new System.Drawing.Size(120, 18);
			this.lblTMSuperFeaturedListingModeTITLE.TabIndex = 28;
			this.lblTMSuperFeaturedListingModeTITLE.TabStop = false;
			this.pnlFeaturedOption.Controls.Add(this.gpbFeaturedPackage);
			this.pnlFeaturedOption.Controls.Add(this.gpbFeaturedListingOption);
			this.pnlFeaturedOption.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlFeaturedOption.Location = new System.Drawing.Point(0, 0);
			this.pnlFeaturedOption.Name = "pnlFeaturedOption";
			this.pnlFeaturedOption.Size = new System.Drawing.Size(352, 200);
			this.pnlFeaturedOption.TabIndex = 30;
			this.gpbFeaturedPackage.Controls.Add(this.lblTMFeaturedLimitValue);
			this.gpbFeaturedPackage.Controls.Add(this.lblTMFeaturedLimitValueTITLE);
			this.gpbFeaturedPackage.Controls.Add(this.cbAutobaseFeaturedlimit);
			this.gpbFeaturedPackage.Controls.Add(this.lblTMFeaturedLimitFee);
			this.gpbFeaturedPackage.Controls.Add(this.lblTMFeaturedLimitTITLE);
			this.gpbFeaturedPackage.Controls.Add(this.lblTMFeaturedLimitRemain);
			this.gpbFeaturedPackage.Controls.Add(this.lblTMFeaturedLimitRemainTITLE);
			this.gpbFeaturedPackage.Dock = System.Windows.Forms.DockStyle.Top;
			this.gpbFeaturedPackage.Location = new System.Drawing.Point(0, 0);
			this.gpbFeaturedPackage.Name = "gpbFeaturedPackage";
			this.gpbFeaturedPackage.Size = new System.Drawing.Size(352, 115);
			this.gpbFeaturedPackage.TabIndex = 31;
			this.gpbFeaturedPackage.TabStop = false;
			this.gpbFeaturedPackage.Text = "Featured Package";
			this.lblTMFeaturedLimitValue.Location = new System.Drawing.Point(139, 22);
			this.lblTMFeaturedLimitValue.Name = "lblTMFeaturedLimitValue";
			this.lblTMFeaturedLimitValue.Size = new System.Drawing.Size(215, 18);
			this.lblTMFeaturedLimitValue.TabIndex = 29;
			this.lblTMFeaturedLimitValue.TabStop = false;
			this.lblTMFeaturedLimitValueTITLE.Caption = "Featured Limit";
			this.lblTMFeaturedLimitValueTITLE.Location = new System.Drawing.Point(3, 22);
			this.lblTMFeaturedLimitValueTITLE.Name = "lblTMFeaturedLimitValueTITLE";
			this.lblTMFeaturedLimitValueTITLE.Size = new System.Drawing.Size(120, 18);
			this.lblTMFeaturedLimitValueTITLE.TabIndex = 28;
			this.lblTMFeaturedLimitValueTITLE.TabStop = false;
			this.cbAutobaseFeaturedlimit.Caption = "";
			this.cbAutobaseFeaturedlimit.Location = new System.Drawing.Point(142, 64);
			this.cbAutobaseFeaturedlimit.Name = "cbAutobaseFeaturedlimit";
			this.cbAutobaseFeaturedlimit.ShowCaption = false;
			this.cbAutobaseFeaturedlimit.Size = new System.Drawing.Size(147, 22);
			this.cbAutobaseFeaturedlimit.TabIndex = 27;
			this.cbAutobaseFeaturedlimit.ValueChanged += new System.EventHandler(this.cbAutobaseFeaturedlimit_ValueChanged);
			this.lblTMFeaturedLimitFee.Caption = "";
			this.lblTMFeaturedLimitFee.Location = new System.Drawing.Point(139, 92);
			this.lblTMFeaturedLimitFee.Name = "lblTMFeaturedLimitFee";
			this.lblTMFeaturedLimitFee.Size = new System.Drawing.Size(215, 18);
			this.lblTMFeaturedLimitFee.TabIndex = 25;
			this.lblTMFeaturedLimitFee.TabStop = false;
			this.lblTMFeaturedLimitTITLE.Caption = "Listing Mode:";
			this.lblTMFeaturedLimitTITLE.Location = new System.Drawing.Point(3, 68);
			this.lblTMFeaturedLimitTITLE.Name = "lblTMFeaturedLimitTITLE";
			this.lblTMFeaturedLimitTITLE.Size = new System.Drawing.Size(120, 18);
			this.lblTMFeaturedLimitTITLE.TabIndex = 17;
			this.lblTMFeaturedLimitTITLE.TabStop = false;
			this.lblTMFeaturedLimitRemain.Caption = SSystem.SSystemLanguage.LabelWarningUnitPriceInformationNotVailable;
			this.lblTMFeaturedLimitRemain.Location = new System.Drawing.Point(139, 45);
			this.lblTMFeaturedLimitRemain.Name = "lblTMFeaturedLimitRemain";
			this.lblTMFeaturedLimitRemain.Size = new System.Drawing.Size(215, 18);
			this.lblTMFeaturedLimitRemain.TabIndex = 15;
			this.lblTMFeaturedLimitRemain.TabStop = false;
			this.lblTMFeaturedLimitRemainTITLE.Caption = "Remaining package:";
			this.lblTMFeaturedLimitRemainTITLE.Location = new System.Drawing.Point(3, 45);
			this.lblTMFeaturedLimitRemainTITLE.Name = "lblTMFeaturedLimitRemainTITLE";
			this.lblTMFeaturedLimitRemainTITLE.Size = new System.Drawing.Size(120, 18);
			this.lblTMFeaturedLimitRemainTITLE.TabIndex = 0;
			this.lblTMFeaturedLimitRemainTITLE.TabStop = false;
			this.gpbFeaturedListingOption.Controls.Add(this.cmbTMFeaturedListingType);
			this.gpbFeaturedListingOption.Controls.Add(this.lblTMFeaturedListingTypeTITLE);
			this.gpbFeaturedListingOption.Controls.Add(this.cmbTMFeaturedListingMode);
			this.gpbFeaturedListingOption.Controls.Add(this.lblTMFeaturedListingModeTITLE);
			this.gpbFeaturedListingOption.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.gpbFeaturedListingOption.Location = new System.Drawing.Point(0, 112);
			this.gpbFeaturedListingOption.Name = "gpbFeaturedListingOption";
			this.gpbFeaturedListingOption.Size = new System.Drawing.Size(352, 88);
			this.gpbFeaturedListingOption.TabIndex = 30;
			this.gpbFeaturedListingOption.TabStop = false;
			this.gpbFeaturedListingOption.Text = "Featured Listing";
			this.cmbTMFeaturedListingType.Caption = "";
			this.cmbTMFeaturedListingType.Location = new System.Drawing.Point(145, 24);
			this.cmbTMFeaturedListingType.Name = "cmbTMFeaturedListingType";
			this.cmbTMFeaturedListingType.ShowCaption = false;
			this.cmbTMFeaturedListingType.Size = new System.Drawing.Size(147, 22);
			this.cmbTMFeaturedListingType.TabIndex = 31;
			this.cmbTMFeaturedListingType.ValueChanged += new System.EventHandler(this.cmbTMFeaturedListingType_ValueChanged);
			this.lblTMFeaturedListingTypeTITLE.Caption = "Mode:";
			this.lblTMFeaturedListingTypeTITLE.Location = new System.Drawing.Point(6, 28);
			this.lblTMFeaturedListingTypeTITLE.Name = "lblTMFeaturedListingTypeTITLE";
			this.lblTMFeaturedListingTypeTITLE.Size = new System.Drawing.Size(120, 18);
			this.lblTMFeaturedListingTypeTITLE.TabIndex = 30;
			this.lblTMFeaturedListingTypeTITLE.TabStop = false;
			this.cmbTMFeaturedListingMode.Caption = "";
			this.cmbTMFeaturedListingMode.Location = new System.Drawing.Point(145, 48);
			this.cmbTMFeaturedListingMode.Name = "cmbTMFeaturedListingMode";
			this.cmbTMFeaturedListingMode.ShowCaption = false;
			this.cmbTMFeaturedListingMode.Size = new System.Drawing.Size(147, 22);
			this.cmbTMFeaturedListingMode.TabIndex = 29;
			this.lblTMFeaturedListingModeTITLE.Caption = "Type:";
			this.lblTMFeaturedListingModeTITLE.Location = new System.Drawing.Point(6, 52);
			this.lblTMFeaturedListingModeTITLE.Name = "lblTMFeaturedListingModeTITLE";
			this.lblTMFeaturedListingModeTITLE.Size = new System.Drawing.Size(120, 18);
			this.lblTMFeaturedListingModeTITLE.TabIndex = 28;
			this.lblTMFeaturedListingModeTITLE.TabStop = false;
			this.lblTMSuperFeaturedLimitValue.Location = new System.Drawing.Point(139, 23);
			this.lblTMSuperFeaturedLimitValue.Name = "lblTMSuperFeaturedLimitValue";
			this.lblTMSuperFeaturedLimitValue.Size = new System.Drawing.Size(215, 18);
			this.lblTMSuperFeaturedLimitValue.TabIndex = 31;
			this.lblTMSuperFeaturedLimitValue.TabStop = false;
			this.lblTMSuperFeaturedLimitValueTITLE.Caption = "Featured Limit";
			this.lblTMSuperFeaturedLimitValueTITLE.Location = new System.Drawing.Point(3, 23);
			this.lblTMSuperFeaturedLimitValueTITLE.Name = "lblTMSuperFeaturedLimitValueTITLE";
			this.lblTMSuperFeaturedLimitValueTITLE.Size = new System.Drawing.Size(120, 18);
			this.lblTMSuperFeaturedLimitValueTITLE.TabIndex = 30;
			this.lblTMSuperFeaturedLimitValueTITLE.TabStop = false;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Controls.Add(this.pnlTopPicksListingOption);
			this.Controls.Add(this.pnlSuperFeaturedOption);
			this.Controls.Add(this.pnlFeaturedOption);
			this.MinimumSize = new System.Drawing.Size(352, 0);
			this.Name = "ContactExtensionDealershipAutobaseListingConfig";
			this.Size = new System.Drawing.Size(352, 486);
			this.pnlTopPicksListingOption.ResumeLayout(false);
			this.gpbTopPicksListingOption.ResumeLayout(false);
			this.pnlSuperFeaturedOption.ResumeLayout(false);
			this.gpbSuperFeaturedPackage.ResumeLayout(false);
			this.gpbSuperFeaturedListingOption.ResumeLayout(false);
			this.pnlFeaturedOption.ResumeLayout(false);
			this.gpbFeaturedPackage.ResumeLayout(false);
			this.gpbFeaturedListingOption.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Order matters: the record is stored before GetAutobaseDealershipDetails and
		/// ShowProductLimit read it. The mode and type collections are loaded once and shared by
		/// all three panels. The package combos get items but no selection, so their fee labels
		/// stay empty until the user picks one.
		/// </summary>
		public override void Bind(DOBase doBase)
		{
			DOContactExtDealership dOContactExtDealership = doBase as DOContactExtDealership;
			this.CurrentDoContactExtDealership = dOContactExtDealership;
			BFEnvironment bFEnvironment = base.GetBFEnvironment(base.CurrentUserContext);
			base.GetBFInterface(base.CurrentUserContext);
			this.pnlFeaturedOption.Visible = this.CurrentProductType == PribeLiaProductType.FeaturedListing;
			this.pnlSuperFeaturedOption.Visible = this.CurrentProductType == PribeLiaProductType.SuperListing;
			this.pnlTopPicksListingOption.Visible = this.CurrentProductType == PribeLiaProductType.AutotraderHomepageFeature;
			// Null when the service call throws; ShowProductLimit then leaves both remain labels
			// at their designer text.
			DOPribeLiaDealershipDetail autobaseDealershipDetails = this.GetAutobaseDealershipDetails();
			DOBaseCollection doBaseCollection = bFEnvironment.SelectLookupInternalCollection(LookupInternalCollection.PribeLiaListingModeAutobase, Guid.Empty, false);
			DOBaseCollection doBaseCollection2 = bFEnvironment.SelectLookupInternalCollection(LookupInternalCollection.PribeLiaListingTypeAutobase, Guid.Empty, false);
			DOBaseCollection doBaseCollection3 = bFEnvironment.SelectLookupExternalCollection(VehicleClass.None, LookupExternalCollection.PribeLiaPackageType, Guid.Empty, true);
			this.cbAutobaseFeaturedlimit.SetItems(doBaseCollection3);
			this.cmbTMFeaturedListingMode.SetItems(doBaseCollection);
			// Enum values are cast to int here and cast back in Fill, so they must match the
			// lookup members in doBaseCollection.
			this.cmbTMFeaturedListingMode.SelectedMember = (int)this.CurrentDoContactExtDealership.TMFeatureListingMode;
			this.cmbTMFeaturedListingType.SetItems(doBaseCollection2);
			this.cmbTMFeaturedListingType.SelectedMember = (int)this.CurrentDoContactExtDealership.TMFeatureListingType;
			// Example: stored limit 0 gives the red select-option text whatever the dealership
			// details hold.
			this.ShowProductLimit(this.lblTMFeaturedLimitRemain, autobaseDealershipDetails, PribeLiaProductType.FeaturedListing, this.CurrentDoContactExtDealership.TMProductFeaturedLimit);
			this.lblTMFeaturedLimitValue.Caption = string.Format(SSystem.SSystemLanguage.FormatCountLimit, this.CurrentDoContactExtDealership.TMProductFeaturedLimit);
			DOBaseCollection doBaseCollection4 = bFEnvironment.SelectLookupExternalCollection(VehicleClass.None, LookupExternalCollection.PribeLiaPremiumType, Guid.Empty, true);
			this.cbAutobaseSuperfeaturedLimit.SetItems(doBaseCollection4);
			this.cmbTMSuperFeaturedListingMode.SetItems(doBaseCollection);
			this.cmbTMSuperFeaturedListingMode.SelectedMember = (int)this.CurrentDoContactExtDealership.TMSuperFeatureListingMode;
			this.cmbTMSuperFeaturedListingType.SetItems(doBaseCollection2);
			this.cmbTMSuperFeaturedListingType.SelectedMember = (int)this.CurrentDoContactExtDealership.TMSuperFeatureListingType;
			this.ShowProductLimit(this.lblTMSuperFeaturedLimitRemain, autobaseDealershipDetails, PribeLiaProductType.SuperListing, this.CurrentDoContactExtDealership.TMProductSuperFeaturedLimit);
			this.lblTMSuperFeaturedLimitValue.Caption = string.Format(SSystem.SSystemLanguage.FormatCountLimit, this.CurrentDoContactExtDealership.TMProductSuperFeaturedLimit);
			this.cmbTMTopPicksListingMode.SetItems(doBaseCollection);
			this.cmbTMTopPicksListingMode.SelectedMember = (int)this.CurrentDoContactExtDealership.TMTopPicksListingMode;
			this.cmbTMTopPicksListingType.SetItems(doBaseCollection2);
			this.cmbTMTopPicksListingType.SelectedMember = (int)this.CurrentDoContactExtDealership.TMTopPicksListingType;
		}

		/// <summary>
		/// Example: a package with Code "5" and a stored featured limit of 10 gives num = 5, a
		/// message using the plural suffix and the fee caption, and after Yes a stored limit of 15.
		/// After No, the featured and super values stay as they were.
		/// </summary>
		public override void Fill(DOBase doBase)
		{
			bool flag = false;
			string text = string.Empty;
			DOLookupExternal dOLookupExternal = this.cbAutobaseFeaturedlimit.SelectedValue as DOLookupExternal;
			int num = 0;
			// A null selection or an item whose Id equals Guid.Empty leaves the count at 0. A
			// non-numeric Code makes Convert.ToInt32 throw.
			if (dOLookupExternal != null && dOLookupExternal.Id != Guid.Empty)
			{
				num = Convert.ToInt32(dOLookupExternal.Code);
			}
			int num2 = 0;
			DOLookupExternal dOLookupExternal2 = this.cbAutobaseSuperfeaturedLimit.SelectedValue as DOLookupExternal;
			if (dOLookupExternal2 != null && dOLookupExternal2.Id != Guid.Empty)
			{
				num2 = Convert.ToInt32(dOLookupExternal2.Code);
			}
			// Only the featured and super types build a message; any other product type leaves
			// flag false.
			switch (this.CurrentProductType)
			{
			case PribeLiaProductType.FeaturedListing:
				if (num > 0)
				{
					flag = true;
					// The arguments are the count, a suffix used only when the count is above 1 (a
					// count of 1 gets none), and the fee label text.
					text = string.Format(SSystem.SSystemLanguage.MessageFormatAutobaseListingConfig, num, (num > 1) ? SSystem.SSystemLanguage.StringSuffixMultipleItem : string.Empty, this.lblTMFeaturedLimitFee.Caption);
				}
				break;
			case PribeLiaProductType.SuperListing:
				if (num2 > 0)
				{
					flag = true;
					text = string.Format(SSystem.SSystemLanguage.MessageFormatAutobaseListingConfig, num2, (num2 > 1) ? SSystem.SSystemLanguage.StringSuffixMultipleItem : string.Empty, this.lblTMSuperFeaturedLimitFee.Caption);
				}
				break;
			}
			// doBase is only type-checked; all writes go to CurrentDoContactExtDealership.
			if (doBase is DOContactExtDealership)
			{
				// With no package count above 0 the dialog is skipped. Featured and super mode and
				// type are then not saved either, because they are written only inside this block.
				if (flag && base.ShowMessage(SSystem.SSystemLanguage.MessageWarningApplyLimit, text + Environment.NewLine + SSystem.SSystemLanguage.MessageWarningContinue, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
				{
					base.GetBFEnvironment(base.CurrentUserContext);
					base.GetBFInterface(base.CurrentUserContext);
					if (this.CurrentProductType == PribeLiaProductType.FeaturedListing)
					{
						// Adds to the existing limit rather than replacing it, so confirming twice
						// adds the count twice.
						this.CurrentDoContactExtDealership.TMProductFeaturedLimit += num;
						this.CurrentDoContactExtDealership.TMFeatureListingMode = (PribeLiaListingMode)this.cmbTMFeaturedListingMode.SelectedMember;
						this.CurrentDoContactExtDealership.TMFeatureListingType = (PribeLiaListingType)this.cmbTMFeaturedListingType.SelectedMember;
					}
					if (this.CurrentProductType == PribeLiaProductType.SuperListing)
					{
						this.CurrentDoContactExtDealership.TMProductSuperFeaturedLimit += num2;
						this.CurrentDoContactExtDealership.TMSuperFeatureListingMode = (PribeLiaListingMode)this.cmbTMSuperFeaturedListingMode.SelectedMember;
						this.CurrentDoContactExtDealership.TMSuperFeatureListingType = (PribeLiaListingType)this.cmbTMSuperFeaturedListingType.SelectedMember;
					}
				}
				// Top picks mode and type are saved without any confirmation.
				if (this.CurrentProductType == PribeLiaProductType.AutotraderHomepageFeature)
				{
					this.CurrentDoContactExtDealership.TMTopPicksListingMode = (PribeLiaListingMode)this.cmbTMTopPicksListingMode.SelectedMember;
					this.CurrentDoContactExtDealership.TMTopPicksListingType = (PribeLiaListingType)this.cmbTMTopPicksListingType.SelectedMember;
				}
			}
		}

		/// <summary>
		/// A type value of 0 disables the matching mode combo; the two handlers below do the same
		/// for their panels.
		/// </summary>
		private void cmbTMFeaturedListingType_ValueChanged(object sender, EventArgs e)
		{
			this.cmbTMFeaturedListingMode.Enabled = (this.cmbTMFeaturedListingType.SelectedMember != 0);
		}

		private void cmbTMSuperFeaturedListingType_ValueChanged(object sender, EventArgs e)
		{
			this.cmbTMSuperFeaturedListingMode.Enabled = (this.cmbTMSuperFeaturedListingType.SelectedMember != 0);
		}

		private void cmbTMTopPicksListingType_ValueChanged(object sender, EventArgs e)
		{
			this.cmbTMTopPicksListingMode.Enabled = (this.cmbTMTopPicksListingType.SelectedMember != 0);
		}

		/// <summary>
		/// A null, empty-Id or zero selection passes 0, which blanks the fee label.
		/// </summary>
		private void cbAutobaseFeaturedlimit_ValueChanged(object sender, EventArgs e)
		{
			base.GetBFInterface(base.CurrentUserContext);
			DOLookupExternal dOLookupExternal = this.cbAutobaseFeaturedlimit.SelectedValue as DOLookupExternal;
			int num = 0;
			if (dOLookupExternal != null && dOLookupExternal.Id != Guid.Empty)
			{
				num = Convert.ToInt32(dOLookupExternal.Code);
			}
			this.ShowProductLimitFee(this.lblTMFeaturedLimitFee, PribeLiaProductType.FeaturedListing, num);
		}

		private void cbAutobaseSuperfeaturedLimit_ValueChanged(object sender, EventArgs e)
		{
			base.GetBFInterface(base.CurrentUserContext);
			DOLookupExternal dOLookupExternal = this.cbAutobaseSuperfeaturedLimit.SelectedValue as DOLookupExternal;
			int num = 0;
			if (dOLookupExternal != null && dOLookupExternal.Id != Guid.Empty)
			{
				num = Convert.ToInt32(dOLookupExternal.Code);
			}
			this.ShowProductLimitFee(this.lblTMSuperFeaturedLimitFee, PribeLiaProductType.SuperListing, num);
		}

		/// <summary>
		/// Catches any exception, shows it to the user and returns null instead of rethrowing.
		/// </summary>
		private DOPribeLiaDealershipDetail GetAutobaseDealershipDetails()
		{
			DOPribeLiaDealershipDetail currentAutobaseDealershipDetails = null;
			BFInterface bFInterface = base.GetBFInterface(base.CurrentUserContext);
			try
			{
				currentAutobaseDealershipDetails = bFInterface.GetAutobaseDealershipDetails(this.CurrentDoContactExtDealership);
			}
			catch (Exception ex)
			{
				base.ShowMessage(ex);
			}
			return currentAutobaseDealershipDetails;
		}

		/// <summary>
		/// Matches the dealership product whose ProductCode equals the interface's code for this
		/// product type, then compares its ProductCapacity with the stored limit. Example: capacity
		/// 20 with a stored limit of 20 is green, 15 is orange, and 0 is red. A missing product is
		/// treated as unequal.
		/// </summary>
		private void ShowProductLimit(AppLabel lblRemain, DOPribeLiaDealershipDetail currentTMDealershipDetail, PribeLiaProductType currentProduct, int optionProductLimit)
		{
			if (currentTMDealershipDetail != null)
			{
				BFInterface bFInterface = base.GetBFInterface(base.CurrentUserContext);
				string currentProductCode = bFInterface.GetAutobaseProductCode(this.CurrentDoContactExtDealership, currentProduct);
				DOPribeLiaDealershipDetail.DOPribeLiaProduct dOPribeLiaProduct = currentTMDealershipDetail.Products.FirstOrDefault((DOPribeLiaDealershipDetail.DOPribeLiaProduct x) => x.ProductCode == currentProductCode);
				this.ShowProductLimit(lblRemain, (dOPribeLiaProduct != null) && dOPribeLiaProduct.ProductCapacity == optionProductLimit, optionProductLimit == 0);
			}
		}

		/// <summary>
		/// isNotSelected takes priority over isEqualProductLimit; the order of the checks sets
		/// which colour wins.
		/// </summary>
		private void ShowProductLimit(AppLabel lblRemain, bool isEqualProductLimit, bool isNotSelected)
		{
			if (!isNotSelected)
			{
				if (isEqualProductLimit)
				{
					lblRemain.Caption = SSystem.SSystemLanguage.LabelUnlimited;
					lblRemain.ForeColor = Color.Green;
				}
				else
				{
					lblRemain.Caption = SSystem.SSystemLanguage.LabelWarningLimitNotSame;
					lblRemain.ForeColor = Color.Orange;
				}
			}
			else
			{
				lblRemain.Caption = SSystem.SSystemLanguage.StringVlaidationSelectOption;
				lblRemain.ForeColor = Color.Red;
			}
		}

		private void FillExpandableComboBox(AppComboBox cmb, LookupExternalCollection collectionID, int optionValue)
		{
			Func<DOLookupExternal, bool> predicate = (DOLookupExternal e) => e.Code == optionValue.ToString();
			DOBaseCollection doBaseCollection = base.GetBFEnvironment(base.CurrentUserContext).SelectLookupExternalCollection(VehicleClass.None, collectionID, Guid.Empty, true);
			cmb.SetItems(doBaseCollection);
			if (optionValue != 0)
			{
				DOLookupExternal dOLookupExternal = doBaseCollection.GetFirstItem(predicate);
				if (dOLookupExternal != null)
				{
					cmb.SelectedGuid = dOLookupExternal.Id;
					return;
				}
				string name = string.Empty;
				switch (collectionID)
				{
				case LookupExternalCollection.PribeLiaPackageType:
					name = string.Format(SSystem.SSystemLanguage.FormatCountLimit, optionValue);
					break;
				case LookupExternalCollection.PribeLiaPremiumType:
					name = string.Format(SSystem.SSystemLanguage.FormatCountLimit, optionValue);
					break;
				}
				dOLookupExternal = new DOLookupExternal(true)
				{
					Code = optionValue.ToString(),
					Name = name
				};
				cmb.InsertItem(cmb.CountItems(), dOLookupExternal);
				cmb.SelectedGuid = dOLookupExternal.Id;
			}
		}

		/// <summary>
		/// Zero leaves an empty caption. Any other value starts with the unavailable text, which is
		/// replaced only by a price above 0. Example: a price of 12.5 gives LabelIncGSTPrice, then
		/// 12.5 formatted with FormatDecimalPale, then StringSuffixEach. A thrown exception is
		/// shown and the unavailable text is kept.
		/// </summary>
		private void ShowProductLimitFee(AppLabel lblFee, PribeLiaProductType productType, int purchaseLimit)
		{
			BFInterface bFInterface = base.GetBFInterface(base.CurrentUserContext);
			string text = string.Empty;
			if (purchaseLimit != 0)
			{
				text = SSystem.SSystemLanguage.LabelWarningUnitPriceInformationNotVailable;
				try
				{
					DOPribeLiaProductPrice autobasePackagePrice = bFInterface.GetAutobasePackagePrice(productType, purchaseLimit);
					if (autobasePackagePrice != null && autobasePackagePrice.Price > 0.0m)
					{
						text = SSystem.SSystemLanguage.LabelIncGSTPrice + autobasePackagePrice.Price.ToString(SSystem.SSystemLanguage.FormatDecimalPale) + SSystem.SSystemLanguage.StringSuffixEach;
					}
				}
				catch (Exception ex)
				{
					base.ShowMessage(ex);
				}
			}
			lblFee.Caption = text;
		}
	}
}
