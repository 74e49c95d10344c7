/*
 * A read-only view that shows one vehicle record as label captions, up to six image thumbnails and
 * a link to an auction sheet. Bind fills everything from a DOVehicleImpHold: SetImage gives each
 * picture box a qualified file location, and the auction-sheet label gets its location in Tag.
 * Clicking a thumbnail turns its ImageLocation into an attachment, collects the attachments from
 * all six boxes and opens them in a VehicleImageViewerDialog. The auction-sheet handler reads back
 * the Tag that Bind stored and opens that one file. Bind must run first, because the click
 * handlers only read what it set.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

using GarveRo.Core.DataObjects;
using GarveRo.Core.Common;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.Dialog;

using Welvorio.Utilities.BusinessUtilities.Events;

namespace Welvorio.RichClient.MC3Controls.View.Tools
{
    public class EditPurchasedVehicles : AppViewBase
    {
        private AppGroupBox grpQuickView;
        private Panel pnlVehicleRoot;
        private Panel pnlVehicleValuesRoot;
        private AppLabel lblReference;
        private AppLabel lblRegYear;
        private AppLabel txtReference;
        private AppLabel txtRegYear;
        private AppLabel txtManuModel;
        private AppLabel lblManuModel;
        private AppLabel txtExtColor;
        private AppLabel lblExtColor;
        private AppLabel txtChassisNo;
        private AppLabel lblChassisNo;
        private AppLabel txtEngineSize;
        private AppLabel lblEngineSize;
        private AppLabel txtOdometer;
        private AppLabel lblOdometer;
        private AppLabel txtTransmission;
        private AppLabel lblTransmission;
        private AppLabel txtVesselName;
        private AppLabel lblVesselName;
        private AppLabel txtDeliveryPort;
        private AppLabel lblDeliveryPort;
        private AppLabel txtPurchasePrice;
        private AppLabel lblPurchasePrice;
        private AppLabel txtVesselDepartDate;
        private AppLabel lblVesselDepartDate;
        private AppLabel txtFeatures;
        private AppLabel lblFeatures;
        private AppLabel txtDescription;
        private AppLabel lblDescription;
        private PictureBox picImage5;
        private PictureBox picImage4;
        private PictureBox picImage3;
        private PictureBox picImage2;
        private PictureBox picImage1;
        private PictureBox picImage0;
        private Panel pnlImagesRoot;
        private AppGroupBox grpImages;
        private AppLabel lblComment;
        private AppLabel txtComment;
        private AppLabel lblAuctionSheet;
        private System.ComponentModel.IContainer components;
        public EditPurchasedVehicles()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpQuickView = new AppGroupBox();
            this.pnlVehicleValuesRoot = new System.Windows.Forms.Panel();
            this.txtComment = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.lblComment = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.txtDescription = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.lblDescription = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.txtFeatures = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.lblFeatures = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.txtPurchasePrice = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.lblPurchasePrice = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.txtVesselDepartDate = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.lblVesselDepartDate = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.txtDeliveryPort = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.lblDeliveryPort = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.txtVesselName = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.lblVesselName = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.txtOdometer = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.lblOdometer = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.txtTransmission = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.lblTransmission = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.txtEngineSize = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.lblEngineSize = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.txtChassisNo = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.lblChassisNo = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.txtExtColor = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.lblExtColor = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.txtManuModel = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.lblManuModel = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.txtRegYear = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.txtReference = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.lblRegYear = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.lblReference = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.picImage5 = new System.Windows.Forms.PictureBox();
            this.picImage4 = new System.Windows.Forms.PictureBox();
            this.picImage3 = new System.Windows.Forms.PictureBox();
            this.picImage2 = new System.Windows.Forms.PictureBox();
            this.picImage1 = new System.Windows.Forms.PictureBox();
            this.picImage0 = new System.Windows.Forms.PictureBox();
            this.pnlVehicleRoot = new System.Windows.Forms.Panel();
            this.pnlImagesRoot = new System.Windows.Forms.Panel();
            this.grpImages = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
            this.lblAuctionSheet = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.grpQuickView.SuspendLayout();
            this.pnlVehicleValuesRoot.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picImage5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImage4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImage3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImage2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImage1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImage0)).BeginInit();
            this.pnlVehicleRoot.SuspendLayout();
            this.pnlImagesRoot.SuspendLayout();
            this.grpImages.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpQuickView
            // 
            this.grpQuickView.Controls.Add(this.pnlVehicleValuesRoot);
            this.grpQuickView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpQuickView.Location = new System.Drawing.Point(0, 0);
            this.grpQuickView.Name = "grpQuickView";
            this.grpQuickView.Size = new System.Drawing.Size(654, 206);
            this.grpQuickView.TabIndex = 1;
            this.grpQuickView.TabStop = false;
            this.grpQuickView.Text = "Quick View";
            // 
            // pnlVehicleValuesRoot
            // 
            this.pnlVehicleValuesRoot.Controls.Add(this.txtComment);
            this.pnlVehicleValuesRoot.Controls.Add(this.lblComment);
            this.pnlVehicleValuesRoot.Controls.Add(this.txtDescription);
            this.pnlVehicleValuesRoot.Controls.Add(this.lblDescription);
            this.pnlVehicleValuesRoot.Controls.Add(this.txtFeatures);
            this.pnlVehicleValuesRoot.Controls.Add(this.lblFeatures);
            this.pnlVehicleValuesRoot.Controls.Add(this.txtPurchasePrice);
            this.pnlVehicleValuesRoot.Controls.Add(this.lblPurchasePrice);
            this.pnlVehicleValuesRoot.Controls.Add(this.txtVesselDepartDate);
            this.pnlVehicleValuesRoot.Controls.Add(this.lblVesselDepartDate);
            this.pnlVehicleValuesRoot.Controls.Add(this.txtDeliveryPort);
            this.pnlVehicleValuesRoot.Controls.Add(this.lblDeliveryPort);
            this.pnlVehicleValuesRoot.Controls.Add(this.txtVesselName);
            this.pnlVehicleValuesRoot.Controls.Add(this.lblVesselName);
            this.pnlVehicleValuesRoot.Controls.Add(this.txtOdometer);
            this.pnlVehicleValuesRoot.Controls.Add(this.lblOdometer);
            this.pnlVehicleValuesRoot.Controls.Add(this.txtTransmission);
            this.pnlVehicleValuesRoot.Controls.Add(this.lblTransmission);
            this.pnlVehicleValuesRoot.Controls.Add(this.txtEngineSize);
            this.pnlVehicleValuesRoot.Controls.Add(this.lblEngineSize);
            this.pnlVehicleValuesRoot.Controls.Add(this.txtChassisNo);
            this.pnlVehicleValuesRoot.Controls.Add(this.lblChassisNo);
            this.pnlVehicleValuesRoot.Controls.Add(this.txtExtColor);
            this.pnlVehicleValuesRoot.Controls.Add(this.lblExtColor);
            this.pnlVehicleValuesRoot.Controls.Add(this.txtManuModel);
            this.pnlVehicleValuesRoot.Controls.Add(this.lblManuModel);
            this.pnlVehicleValuesRoot.Controls.Add(this.txtRegYear);
            this.pnlVehicleValuesRoot.Controls.Add(this.txtReference);
            this.pnlVehicleValuesRoot.Controls.Add(this.lblRegYear);
            this.pnlVehicleValuesRoot.Controls.Add(this.lblReference);
            this.pnlVehicleValuesRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlVehicleValuesRoot.Location = new System.Drawing.Point(3, 18);
            this.pnlVehicleValuesRoot.Name = "pnlVehicleValuesRoot";
            this.pnlVehicleValuesRoot.Padding = new System.Windows.Forms.Padding(3);
            this.pnlVehicleValuesRoot.Size = new System.Drawing.Size(648, 185);
            this.pnlVehicleValuesRoot.TabIndex = 0;
            // 
            // txtComment
            // 
            this.txtComment.HelpTopic = null;
            this.txtComment.Location = new System.Drawing.Point(112, 160);
            this.txtComment.Name = "txtComment";
            this.txtComment.Size = new System.Drawing.Size(512, 20);
            this.txtComment.TabIndex = 29;
            this.txtComment.TabStop = false;
            // 
            // lblComment
            // 
            this.lblComment.Caption = "Comment:";
            this.lblComment.HelpTopic = null;
            this.lblComment.Location = new System.Drawing.Point(6, 160);
            this.lblComment.Name = "lblComment";
            this.lblComment.Size = new System.Drawing.Size(100, 20);
            this.lblComment.TabIndex = 28;
            this.lblComment.TabStop = false;
            // 
            // txtDescription
            // 
            this.txtDescription.HelpTopic = null;
            this.txtDescription.Location = new System.Drawing.Point(424, 138);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(200, 20);
            this.txtDescription.TabIndex = 27;
            this.txtDescription.TabStop = false;
            // 
            // lblDescription
            // 
            this.lblDescription.Caption = "Description:";
            this.lblDescription.HelpTopic = null;
            this.lblDescription.Location = new System.Drawing.Point(318, 138);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(100, 20);
            this.lblDescription.TabIndex = 26;
            this.lblDescription.TabStop = false;
            // 
            // txtFeatures
            // 
            this.txtFeatures.HelpTopic = null;
            this.txtFeatures.Location = new System.Drawing.Point(112, 138);
            this.txtFeatures.Name = "txtFeatures";
            this.txtFeatures.Size = new System.Drawing.Size(200, 20);
            this.txtFeatures.TabIndex = 25;
            this.txtFeatures.TabStop = false;
            // 
            // lblFeatures
            // 
            this.lblFeatures.Caption = "Features:";
            this.lblFeatures.HelpTopic = null;
            this.lblFeatures.Location = new System.Drawing.Point(6, 138);
            this.lblFeatures.Name = "lblFeatures";
            this.lblFeatures.Size = new System.Drawing.Size(100, 20);
            this.lblFeatures.TabIndex = 24;
            this.lblFeatures.TabStop = false;
            // 
            // txtPurchasePrice
            // 
            this.txtPurchasePrice.HelpTopic = null;
            this.txtPurchasePrice.Location = new System.Drawing.Point(424, 116);
            this.txtPurchasePrice.Name = "txtPurchasePrice";
            this.txtPurchasePrice.Size = new System.Drawing.Size(200, 20);
            this.txtPurchasePrice.TabIndex = 23;
            this.txtPurchasePrice.TabStop = false;
            // 
            // lblPurchasePrice
            // 
            this.lblPurchasePrice.Caption = "Purchase Price:";
            this.lblPurchasePrice.HelpTopic = null;
            this.lblPurchasePrice.Location = new System.Drawing.Point(318, 116);
            this.lblPurchasePrice.Name = "lblPurchasePrice";
            this.lblPurchasePrice.Size = new System.Drawing.Size(100, 20);
            this.lblPurchasePrice.TabIndex = 22;
            this.lblPurchasePrice.TabStop = false;
            // 
            // txtVesselDepartDate
            // 
            this.txtVesselDepartDate.HelpTopic = null;
            this.txtVesselDepartDate.Location = new System.Drawing.Point(112, 116);
            this.txtVesselDepartDate.Name = "txtVesselDepartDate";
            this.txtVesselDepartDate.Size = new System.Drawing.Size(200, 20);
            this.txtVesselDepartDate.TabIndex = 21;
            this.txtVesselDepartDate.TabStop = false;
            // 
            // lblVesselDepartDate
            // 
            this.lblVesselDepartDate.Caption = "Vessel Depart Date:";
            this.lblVesselDepartDate.HelpTopic = null;
            this.lblVesselDepartDate.Location = new System.Drawing.Point(6, 116);
            this.lblVesselDepartDate.Name = "lblVesselDepartDate";
            this.lblVesselDepartDate.Size = new System.Drawing.Size(100, 20);
            this.lblVesselDepartDate.TabIndex = 20;
            this.lblVesselDepartDate.TabStop = false;
            // 
            // txtDeliveryPort
            // 
            this.txtDeliveryPort.HelpTopic = null;
            this.txtDeliveryPort.Location = new System.Drawing.Point(424, 94);
            this.txtDeliveryPort.Name = "txtDeliveryPort";
            this.txtDeliveryPort.Size = new System.Drawing.Size(200, 20);
            this.txtDeliveryPort.TabIndex = 19;
            this.txtDeliveryPort.TabStop = false;
            // 
            // lblDeliveryPort
            // 
            this.lblDeliveryPort.Caption = "Delivery Port:";
            this.lblDeliveryPort.HelpTopic = null;
            this.lblDeliveryPort.Location = new System.Drawing.Point(318, 94);
            this.lblDeliveryPort.Name = "lblDeliveryPort";
            this.lblDeliveryPort.Size = new System.Drawing.Size(100, 20);
            this.lblDeliveryPort.TabIndex = 18;
            this.lblDeliveryPort.TabStop = false;
            // 
            // txtVesselName
            // 
            this.txtVesselName.HelpTopic = null;
            this.txtVesselName.Location = new System.Drawing.Point(112, 94);
            this.txtVesselName.Name = "txtVesselName";
            this.txtVesselName.Size = new System.Drawing.Size(200, 20);
            this.txtVesselName.TabIndex = 17;
            this.txtVesselName.TabStop = false;
            // 
            // lblVesselName
            // 
            this.lblVesselName.Caption = "Vessel Name:";
            this.lblVesselName.HelpTopic = null;
            this.lblVesselName.Location = new System.Drawing.Point(6, 94);
            this.lblVesselName.Name = "lblVesselName";
            this.lblVesselName.Size = new System.Drawing.Size(100, 20);
            this.lblVesselName.TabIndex = 16;
            this.lblVesselName.TabStop = false;
            // 
            // txtOdometer
            // 
            this.txtOdometer.HelpTopic = null;
            this.txtOdometer.Location = new System.Drawing.Point(424, 72);
            this.txtOdometer.Name = "txtOdometer";
            this.txtOdometer.Size = new System.Drawing.Size(200, 20);
            this.txtOdometer.TabIndex = 15;
            this.txtOdometer.TabStop = false;
            // 
            // lblOdometer
            // 
            this.lblOdometer.Caption = "Odometer:";
            this.lblOdometer.HelpTopic = null;
            this.lblOdometer.Location = new System.Drawing.Point(318, 72);
            this.lblOdometer.Name = "lblOdometer";
            this.lblOdometer.Size = new System.Drawing.Size(100, 20);
            this.lblOdometer.TabIndex = 14;
            this.lblOdometer.TabStop = false;
            // 
            // txtTransmission
            // 
            this.txtTransmission.HelpTopic = null;
            this.txtTransmission.Location = new System.Drawing.Point(112, 72);
            this.txtTransmission.Name = "txtTransmission";
            this.txtTransmission.Size = new System.Drawing.Size(200, 20);
            this.txtTransmission.TabIndex = 13;
            this.txtTransmission.TabStop = false;
            // 
            // lblTransmission
            // 
            this.lblTransmission.Caption = "Transmission:";
            this.lblTransmission.HelpTopic = null;
            this.lblTransmission.Location = new System.Drawing.Point(6, 72);
            this.lblTransmission.Name = "lblTransmission";
            this.lblTransmission.Size = new System.Drawing.Size(100, 20);
            this.lblTransmission.TabIndex = 12;
            this.lblTransmission.TabStop = false;
            // 
            // txtEngineSize
            // 
            this.txtEngineSize.HelpTopic = null;
            this.txtEngineSize.Location = new System.Drawing.Point(424, 50);
            this.txtEngineSize.Name = "txtEngineSize";
            this.txtEngineSize.Size = new System.Drawing.Size(200, 20);
            this.txtEngineSize.TabIndex = 11;
            this.txtEngineSize.TabStop = false;
            // 
            // lblEngineSize
            // 
            this.lblEngineSize.Caption = "Engine Size:";
            this.lblEngineSize.HelpTopic = null;
            this.lblEngineSize.Location = new System.Drawing.Point(318, 50);
            this.lblEngineSize.Name = "lblEngineSize";
            this.lblEngineSize.Size = new System.Drawing.Size(100, 20);
            this.lblEngineSize.TabIndex = 10;
            this.lblEngineSize.TabStop = false;
            // 
            // txtChassisNo
            // 
            this.txtChassisNo.HelpTopic = null;
            this.txtChassisNo.Location = new System.Drawing.Point(112, 50);
            this.txtChassisNo.Name = "txtChassisNo";
            this.txtChassisNo.Size = new System.Drawing.Size(200, 20);
            this.txtChassisNo.TabIndex = 9;
            this.txtChassisNo.TabStop = false;
            // 
            // lblChassisNo
            // 
            this.lblChassisNo.Caption = "Chassis No:";
            this.lblChassisNo.HelpTopic = null;
            this.lblChassisNo.Location = new System.Drawing.Point(6, 50);
            this.lblChassisNo.Name = "lblChassisNo";
            this.lblChassisNo.Size = new System.Drawing.Size(100, 20);
            this.lblChassisNo.TabIndex = 8;
            this.lblChassisNo.TabStop = false;
            // 
            // txtExtColor
            // 
            this.txtExtColor.HelpTopic = null;
            this.txtExtColor.Location = new System.Drawing.Point(424, 28);
            this.txtExtColor.Name = "txtExtColor";
            this.txtExtColor.Size = new System.Drawing.Size(200, 20);
            this.txtExtColor.TabIndex = 7;
            this.txtExtColor.TabStop = false;
            // 
            // lblExtColor
            // 
            this.lblExtColor.Caption = "Ext. Color:";
            this.lblExtColor.HelpTopic = null;
            this.lblExtColor.Location = new System.Drawing.Point(318, 28);
            this.lblExtColor.Name = "lblExtColor";
            this.lblExtColor.Size = new System.Drawing.Size(100, 20);
            this.lblExtColor.TabIndex = 6;
            this.lblExtColor.TabStop = false;
            // 
            // txtManuModel
            // 
            this.txtManuModel.HelpTopic = null;
            this.txtManuModel.Location = new System.Drawing.Point(424, 6);
            this.txtManuModel.Name = "txtManuModel";
            this.txtManuModel.Size = new System.Drawing.Size(200, 20);
            this.txtManuModel.TabIndex = 5;
            this.txtManuModel.TabStop = false;
            // 
            // lblManuModel
            // 
            this.lblManuModel.Caption = "Manu/Model:";
            this.lblManuModel.HelpTopic = null;
            this.lblManuModel.Location = new System.Drawing.Point(318, 6);
            this.lblManuModel.Name = "lblManuModel";
            this.lblManuModel.Size = new System.Drawing.Size(100, 20);
            this.lblManuModel.TabIndex = 4;
            this.lblManuModel.TabStop = false;
            // 
            // txtRegYear
            // 
            this.txtRegYear.HelpTopic = null;
            this.txtRegYear.Location = new System.Drawing.Point(112, 28);
            this.txtRegYear.Name = "txtRegYear";
            this.txtRegYear.Size = new System.Drawing.Size(200, 20);
            this.txtRegYear.TabIndex = 3;
            this.txtRegYear.TabStop = false;
            // 
            // txtReference
            // 
            this.txtReference.HelpTopic = null;
            this.txtReference.Location = new System.Drawing.Point(112, 6);
            this.txtReference.Name = "txtReference";
            this.txtReference.Size = new System.Drawing.Size(200, 20);
            this.txtReference.TabIndex = 2;
            this.txtReference.TabStop = false;
            // 
            // lblRegYear
            // 
            this.lblRegYear.Caption = "Reg. Year:";
            this.lblRegYear.HelpTopic = null;
            this.lblRegYear.Location = new System.Drawing.Point(6, 28);
            this.lblRegYear.Name = "lblRegYear";
            this.lblRegYear.Size = new System.Drawing.Size(100, 20);
            this.lblRegYear.TabIndex = 1;
            this.lblRegYear.TabStop = false;
            // 
            // lblReference
            // 
            this.lblReference.Caption = "Reference:";
            this.lblReference.HelpTopic = null;
            this.lblReference.Location = new System.Drawing.Point(6, 6);
            this.lblReference.Name = "lblReference";
            this.lblReference.Size = new System.Drawing.Size(100, 20);
            this.lblReference.TabIndex = 0;
            this.lblReference.TabStop = false;
            // 
            // picImage5
            // 
            this.picImage5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picImage5.InitialImage = null;
            this.picImage5.Location = new System.Drawing.Point(150, 90);
            this.picImage5.Name = "picImage5";
            this.picImage5.Size = new System.Drawing.Size(64, 64);
            this.picImage5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picImage5.TabIndex = 5;
            this.picImage5.TabStop = false;
            this.picImage5.Tag = "ImageNames5";
            this.picImage5.Click += new EventHandler(this.picImage_Click);
            // 
            // picImage4
            // 
            this.picImage4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picImage4.InitialImage = null;
            this.picImage4.Location = new System.Drawing.Point(81, 90);
            this.picImage4.Name = "picImage4";
            this.picImage4.Size = new System.Drawing.Size(64, 64);
            this.picImage4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picImage4.TabIndex = 4;
            this.picImage4.TabStop = false;
            this.picImage4.Tag = "ImageNames4";
            this.picImage4.Click += new EventHandler(this.picImage_Click);
            // 
            // picImage3
            // 
            this.picImage3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picImage3.InitialImage = null;
            this.picImage3.Location = new System.Drawing.Point(12, 90);
            this.picImage3.Name = "picImage3";
            this.picImage3.Size = new System.Drawing.Size(64, 64);
            this.picImage3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picImage3.TabIndex = 3;
            this.picImage3.TabStop = false;
            this.picImage3.Tag = "ImageNames3";
            this.picImage3.Click += new EventHandler(this.picImage_Click);
            // 
            // picImage2
            // 
            this.picImage2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picImage2.InitialImage = null;
            this.picImage2.Location = new System.Drawing.Point(150, 20);
            this.picImage2.Name = "picImage2";
            this.picImage2.Size = new System.Drawing.Size(64, 64);
            this.picImage2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picImage2.TabIndex = 2;
            this.picImage2.TabStop = false;
            this.picImage2.Tag = "ImageNames2";
            this.picImage2.Click += new EventHandler(this.picImage_Click);
            // 
            // picImage1
            // 
            this.picImage1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picImage1.InitialImage = null;
            this.picImage1.Location = new System.Drawing.Point(81, 20);
            this.picImage1.Name = "picImage1";
            this.picImage1.Size = new System.Drawing.Size(64, 64);
            this.picImage1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picImage1.TabIndex = 1;
            this.picImage1.TabStop = false;
            this.picImage1.Tag = "ImageNames1";
            this.picImage1.Click += new EventHandler(this.picImage_Click);
            // 
            // picImage0
            // 
            this.picImage0.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picImage0.InitialImage = null;
            this.picImage0.Location = new System.Drawing.Point(12, 20);
            this.picImage0.Name = "picImage0";
            this.picImage0.Size = new System.Drawing.Size(64, 64);
            this.picImage0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picImage0.TabIndex = 0;
            this.picImage0.TabStop = false;
            this.picImage0.Tag = "ImageNames0";
            this.picImage0.Click += new EventHandler(this.picImage_Click);
            // 
            // pnlVehicleRoot
            // 
            this.pnlVehicleRoot.Controls.Add(this.grpQuickView);
            this.pnlVehicleRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlVehicleRoot.Location = new System.Drawing.Point(0, 0);
            this.pnlVehicleRoot.Name = "pnlVehicleRoot";
            this.pnlVehicleRoot.Size = new System.Drawing.Size(654, 206);
            this.pnlVehicleRoot.TabIndex = 0;
            // 
            // pnlImagesRoot
            // 
            this.pnlImagesRoot.Controls.Add(this.grpImages);
            this.pnlImagesRoot.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlImagesRoot.Location = new System.Drawing.Point(654, 0);
            this.pnlImagesRoot.Name = "pnlImagesRoot";
            this.pnlImagesRoot.Size = new System.Drawing.Size(224, 206);
            this.pnlImagesRoot.TabIndex = 2;
            // 
            // grpImages
            // 
            this.grpImages.Controls.Add(this.lblAuctionSheet);
            this.grpImages.Controls.Add(this.picImage5);
            this.grpImages.Controls.Add(this.picImage4);
            this.grpImages.Controls.Add(this.picImage0);
            this.grpImages.Controls.Add(this.picImage3);
            this.grpImages.Controls.Add(this.picImage1);
            this.grpImages.Controls.Add(this.picImage2);
            this.grpImages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpImages.Location = new System.Drawing.Point(0, 0);
            this.grpImages.Name = "grpImages";
            this.grpImages.Size = new System.Drawing.Size(224, 206);
            this.grpImages.TabIndex = 0;
            this.grpImages.TabStop = false;
            this.grpImages.Text = "Attachments";
            // 
            // lblAuctionSheet
            // 
            this.lblAuctionSheet.Caption = "Click here for auction sheet.";
            this.lblAuctionSheet.HelpTopic = null;
            this.lblAuctionSheet.Location = new System.Drawing.Point(12, 160);
            this.lblAuctionSheet.Name = "lblAuctionSheet";
            this.lblAuctionSheet.Size = new System.Drawing.Size(202, 20);
            this.lblAuctionSheet.TabIndex = 6;
            this.lblAuctionSheet.TabStop = false;
            this.lblAuctionSheet.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.lblAuctionSheet_CommandInvoked);
            // 
            // EditPreApproveVehicle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.Controls.Add(this.pnlVehicleRoot);
            this.Controls.Add(this.pnlImagesRoot);
            this.Name = "EditPreApproveVehicle";
            this.Size = new System.Drawing.Size(878, 206);
            this.Controls.SetChildIndex(this.pnlImagesRoot, 0);
            this.Controls.SetChildIndex(this.pnlVehicleRoot, 0);
            this.grpQuickView.ResumeLayout(false);
            this.pnlVehicleValuesRoot.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picImage5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImage4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImage3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImage2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImage1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImage0)).EndInit();
            this.pnlVehicleRoot.ResumeLayout(false);
            this.pnlImagesRoot.ResumeLayout(false);
            this.grpImages.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Checks the boxes in the fixed order 0 to 5 and skips any box without an image. For
        /// example, if boxes 0, 1 and 3 hold images and selected came from box 1, the result has
        /// three items, and the second is the same selected instance rather than a copy.
        /// </summary>
        private DOBaseCollection GetAttachments(DOVehicleAttachment selected)
        {
            DOBaseCollection attachments = new DOBaseCollection();
            DOVehicleAttachment attachment0 = GetAttachment(picImage0, selected);
            if (attachment0 != null)
            {
                attachments.Add(attachment0);
            }
            DOVehicleAttachment attachment1 = GetAttachment(picImage1, selected);
            if (attachment1 != null)
            {
                attachments.Add(attachment1);
            }
            DOVehicleAttachment attachment2 = GetAttachment(picImage2, selected);
            if (attachment2 != null)
            {
                attachments.Add(attachment2);
            }
            DOVehicleAttachment attachment3 = GetAttachment(picImage3, selected);
            if (attachment3 != null)
            {
                attachments.Add(attachment3);
            }
            DOVehicleAttachment attachment4 = GetAttachment(picImage4, selected);
            if (attachment4 != null)
            {
                attachments.Add(attachment4);
            }
            DOVehicleAttachment attachment5 = GetAttachment(picImage5, selected);
            if (attachment5 != null)
            {
                attachments.Add(attachment5);
            }
            return attachments;
        }

        /// <summary>
        /// Returns null when the box is null or its ImageLocation is null or empty. When existing
        /// has exactly the same file name (an ordinal, case-sensitive string compare), existing
        /// itself is returned. Otherwise the result is a new attachment with only FileName set.
        /// </summary>
        private DOVehicleAttachment GetAttachment(PictureBox pictureBox, DOVehicleAttachment existing)
        {
            DOVehicleAttachment attachment = null;
            if (pictureBox != null && !string.IsNullOrEmpty(pictureBox.ImageLocation))
            {
                if (existing != null && existing.FileName == pictureBox.ImageLocation)
                {
                    attachment = existing;
                }
                else
                {
                    attachment = new DOVehicleAttachment();
                    attachment.FileName = pictureBox.ImageLocation;
                }
            }
            return attachment;
        }

        /// <summary>
        /// Any argument that is not a DOVehicleImpHold, including null, takes the else branch. That
        /// branch blanks every caption and hides the thumbnails and the auction-sheet link.
        /// </summary>
        public override void Bind(DOBase doBase)
        {
            DOVehicleImpHold me = doBase as DOVehicleImpHold;

            if (me != null)
            {
                BFEnvironment env = GetBFEnvironment(CurrentUserContext);
                txtReference.Caption = me.Reference;
                txtManuModel.Caption = me.ManuModelCaption;
                // RegYear is formatted with its default ToString, so no check is made here for a
                // missing or zero year.
                txtRegYear.Caption = me.RegYear.ToString();
                txtExtColor.Caption = me.ExtColorCaption;
                txtChassisNo.Caption = me.ChassisNo;
                txtEngineSize.Caption = me.EngineSizeCaption;
                txtTransmission.Caption = me.TransmissionCaption;
                // Builds an optional suffix for the transmission caption. With TransGears 5 and a
                // set TransTypeId, it holds the gears text, then ", ", then the looked-up caption.
                // With zero gears and an empty id, the caption stays as TransmissionCaption alone.
                string transDetails = string.Empty;
                if (me.TransGears > 0)
                {
                    transDetails += string.Format(Strings.EditPreApproveVehicle_Bind_gears_, me.TransGears);
                }
                if (me.TransTypeId != Guid.Empty)
                {
                    if (transDetails.Length > 0)
                    {
                        transDetails += ", ";
                    }
                    // The lookup result is cast to DOBase. A result of any other type throws
                    // InvalidCastException.
                    transDetails += ((DOBase)env.SelectLookupInternal(me.TransTypeId)).Caption;
                }
                if (transDetails.Length > 0)
                {
                    txtTransmission.Caption += string.Format(Strings.EditPreApproveVehicle_Bind__0_, transDetails);
                }
                txtOdometer.Caption = me.OdometerCaption;
                txtVesselName.Caption = me.VesselName;
                txtDeliveryPort.Caption = me.DeliveryPort;
                // ToShortDateString follows the current culture, so the shown format depends on
                // the user's settings.
                txtVesselDepartDate.Caption = me.VesselDepartDate.ToShortDateString();
                txtPurchasePrice.Caption = me.PurchasePriceDisplay;
                txtFeatures.Caption = me.Features;
                txtDescription.Caption = me.Description;
                txtComment.Caption = me.Comment;

                // This number must always correspond to the images on the form
                // that are captured and inserted.
                SetImage(env, picImage0, me.ImageNames, 0);
                SetImage(env, picImage1, me.ImageNames, 1);
                SetImage(env, picImage2, me.ImageNames, 2);
                SetImage(env, picImage3, me.ImageNames, 3);
                SetImage(env, picImage4, me.ImageNames, 4);
                SetImage(env, picImage5, me.ImageNames, 5);

                // AuctionSheet must not be null, because Length is read directly. The qualified
                // location stored in Tag is what lblAuctionSheet_CommandInvoked later opens.
                if (me.AuctionSheet.Length > 0)
                {
                    lblAuctionSheet.Enabled = true;
                    lblAuctionSheet.Tag = env.QualifyFileLocation(me.AuctionSheet);
                    lblAuctionSheet.LinkTarget = "_blank";
                }
                else
                {
                    lblAuctionSheet.Enabled = false;
                    // An empty Tag makes the command handler do nothing.
                    lblAuctionSheet.Tag = string.Empty;
                    lblAuctionSheet.LinkTarget = string.Empty;
                }

                // The boxes and the link are made visible on every successful bind, because an
                // earlier bind with no record may have hidden them.
                picImage0.Visible = true;
                picImage1.Visible = true;
                picImage2.Visible = true;
                picImage3.Visible = true;
                picImage4.Visible = true;
                picImage5.Visible = true;
                lblAuctionSheet.Visible = true;
            }
            else
            {
                txtReference.Caption = string.Empty;
                txtManuModel.Caption = string.Empty;
                txtRegYear.Caption = string.Empty;
                txtExtColor.Caption = string.Empty;
                txtChassisNo.Caption = string.Empty;
                txtEngineSize.Caption = string.Empty;
                txtTransmission.Caption = string.Empty;
                txtOdometer.Caption = string.Empty;
                txtVesselName.Caption = string.Empty;
                txtDeliveryPort.Caption = string.Empty;
                txtVesselDepartDate.Caption = string.Empty;
                txtPurchasePrice.Caption = string.Empty;
                txtFeatures.Caption = string.Empty;
                txtDescription.Caption = string.Empty;
                txtComment.Caption = string.Empty;

                picImage0.Visible = false;
                picImage1.Visible = false;
                picImage2.Visible = false;
                picImage3.Visible = false;
                picImage4.Visible = false;
                picImage5.Visible = false;
                lblAuctionSheet.Visible = false;
            }
        }

        /// <summary>
        /// folderName is used only as an index into imageNames. If the array is shorter, the box's
        /// ImageLocation is cleared, so GetAttachment later skips it. For example, four names leave
        /// boxes 4 and 5 empty. A null imageNames throws.
        /// </summary>
        private void SetImage(BFEnvironment environment, PictureBox imageControl, string[] imageNames, int folderName)
        {
            if (imageNames.Length > folderName)
            {
                // The stored names are qualified through the environment before use, and the
                // picture box loads from that location.
                imageControl.ImageLocation = environment.QualifyFileLocation(imageNames[folderName]);
            }
            else
            {
                imageControl.ImageLocation = null;
            }
        }
        /// <summary>
        /// Shared by all six thumbnails; the sender tells which box was clicked.
        /// </summary>
        private void picImage_Click(object sender, EventArgs e)
        {
            // Passing null makes this a new attachment. GetAttachments then reuses this very
            // instance for the box whose location matches, so the selected item sits inside the
            // list given to the viewer.
            DOVehicleAttachment attachment = this.GetAttachment(sender as PictureBox, null);
            // A click on a box with no image location gives null, and no dialog opens.
            if (attachment != null)
            {
                VehicleImageViewerDialog viewer = new VehicleImageViewerDialog(CurrentUserContext, attachment, GetAttachments(attachment));
                // Shown modally with this view as owner, so the view waits until the viewer
                // closes.
                viewer.ShowDialog(this);
            }
        }
        private void lblAuctionSheet_CommandInvoked(
            object sender,
            CommandEventArgs e)
        {
            AppLabel sendingControl = sender as AppLabel;

            // Tag is read with ToString, so it must be non-null. Bind sets it to a string in both
            // of its branches.
            if (sendingControl != null && !string.IsNullOrEmpty(sendingControl.Tag.ToString()))
            {
                DOVehicleAttachment doAttachment = new DOVehicleAttachment();
                doAttachment.FileName = sendingControl.Tag.ToString();

                // Uses the constructor without a list of other attachments, so only the auction
                // sheet is passed to the viewer.
                VehicleImageViewerDialog viewer = new VehicleImageViewerDialog(CurrentUserContext, doAttachment);
                viewer.ShowDialog(this);
            }
        }
    }
}
