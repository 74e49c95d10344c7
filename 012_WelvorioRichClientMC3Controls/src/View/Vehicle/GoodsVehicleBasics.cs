/*
 * A WinForms view for editing a goods vehicle's make, model, variant, registration, identifiers,
 * dimensions and weights, with a panel that shows fuel-economy, safety and CO2 star ratings. Bind
 * copies a DOVehicle into the controls and keeps it in currentVehicle, and Fill copies the
 * controls back; the add-new, stock-number, fuel-saver and message handlers all work on that same
 * stored vehicle. The manufacturer, model and variant boxes form a cascade: choosing a
 * manufacturer rebuilds the model list from its Branches, and choosing a model rebuilds the
 * variant list. The inherited IsBinding flag suppresses that cascade while values are set in code.
 * Leaving the registration, VIN or chassis box runs a fuel-saver lookup when no result is stored
 * yet, and BindFuelSaver and SetStars render the result. Adding lookups and copying from another
 * vehicle are raised to the host as commands through OnCommandInvoked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GarveRo.Core.Common.Constants;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.BusinessRules;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.Dialog;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.Common.Resources;

namespace Welvorio.RichClient.MC3Controls.View.Vehicle;

public class GoodsVehicleBasics : AppViewBase
{
    private AppGroupBox appGroupBox1;
    private AppGroupBox appGroupBox2;
    private Panel appPanel1;
    private Panel appPanel2;
    private AppComboBox cboManufacturer;
    private AppComboBox cboVariant;
    private AppComboBox cboModel;
    private AppGroupBox appGroupBox3;
    private AppDecimalBox dbxManuYear;
    private AppGroupBox appGroupBox4;
    private AppComboBox cboBodyStyle;
    private AppTextBox txtVIN;
    private AppTextBox txtChassisNo;
    private AppTextBox txtRegNo;
    private AppTextBox txtEngineNo;
    private AppGroupBox appGroupBox5;
    private AppLabel lblStockNo;
    private AppLabel appLabel3;
    private AppButton btnStockNoChange;
    private AppGroupBox appGroupBox6;
    private AppCheckBox chkAdminFlagsRegisteredLocal;
    private AppCheckBox chkAdminFlagsReRegisteredLocal;
    private AppDecimalBox dbxRegYearLocal;
    private AppDecimalBox dbxDeckLength;
    private AppDecimalBox dbxWheelBase;
    private AppTextBox txtChassisExtras;
    private AppTextBox txtChassisType;
    private AppGroupBox appGroupBox7;
    private AppDecimalBox dbxGLW;
    private AppDecimalBox dbxGCW;
    private AppDecimalBox dbxTare;
    private AppDecimalBox dbxGVM;
    private AppDecimalBox dbxDeckHeight;
    private AppDecimalBox dbxDeckWidth;
    private AppButton btnVinCopyFrom;
    private AppButton btnRegNoCopyFrom;
    private AppGroupBox gbxFuelSaver;
    private AppLabel lblFuelStarsReferenceCaption;
    private AppLabel lblFuelSaverDate;
    private AppLabel appLabel4;
    private AppLabel appLabel5;
    private AppButton btnFuelSaverReset;
    private AppButton btnFuelSaverRefresh;
    private AppSplitButton btnFuelSaverShowOnWeb;
    private ContextMenuStrip contextMenuStrip1;
    private ToolStripMenuItem mnuSendSMS;
    private ToolStripMenuItem mnuSendEmail;
    private AppButton btnPrimaryEmail;
    private AppButton btnSecondPhone;
    private AppLabel lblFuelStarsSpacer3;
    private AppLabel lblFuelStarsSpacer2;
    private PictureBox pbxStarCO210;
    private PictureBox pbxStarCO29;
    private PictureBox pbxStarCO28;
    private PictureBox pbxStarCO27;
    private PictureBox pbxStarCO26;
    private PictureBox pbxStarCO25;
    private AppLabel lblTestRegime;
    private AppLabel appLabel12;
    private AppLabel lblSafetyStars;
    private PictureBox pbxStarSafety5;
    private PictureBox pbxStarSafety4;
    private PictureBox pbxStarSafety3;
    private PictureBox pbxStarSafety2;
    private PictureBox pbxStarSafety1;
    private AppLabel lblSafetyStarsDescription;
    private AppLabel appLabel8;
    private AppLabel lblFuelStarsSpacer1;
    private AppLabel lblFuelEconomy;
    private PictureBox pbxStarFuel10;
    private PictureBox pbxStarFuel9;
    private PictureBox pbxStarFuel8;
    private PictureBox pbxStarFuel7;
    private PictureBox pbxStarFuel6;
    private PictureBox pbxStarFuel5;
    private AppLabel lblFuelStarsDescription;
    private AppLabel appLabel13;
    private AppGroupBox grpTrelaySettings;
    private AppTextBox txtHubSerialNo;
    private AppTextBox txtHubModelNo;
    private IContainer components;
    /// <summary>
    /// The vehicle last passed to Bind. Fill, the add-new handlers, the fuel-saver methods and the
    /// message buttons read and change this same object, and most handlers do nothing while it is
    /// null.
    /// </summary>
    private DOVehicle currentVehicle;

    public GoodsVehicleBasics()
    {
        InitializeComponent();
        // Button images are set after InitializeComponent because the buttons only exist once it
        // has run.
        btnRegNoCopyFrom.SetImage(ClientImages.ExtenDealerzoneIcon);
        btnVinCopyFrom.SetImage(ClientImages.ExtenDealerzoneIcon);
        btnSecondPhone.SetImage(ClientImages.IconMobilePhone);
        btnPrimaryEmail.SetImage(ClientImages.IconEmail);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the control tree and wires the events the handlers below depend on: the manufacturer
    /// and model ValueChanged cascade, the AddNewSelected handlers, Leave on the reg, VIN and
    /// chassis boxes, the registered check box, and the stock, fuel-saver and message buttons.
    /// Children docked to the top are stacked in reverse of the order they are added, so the group
    /// added last to a panel appears first; keep this in mind when reordering Add calls.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        appGroupBox1 = new Base.AppGroupBox();
        cboVariant = new Base.AppComboBox();
        cboModel = new Base.AppComboBox();
        cboManufacturer = new Base.AppComboBox();
        appGroupBox2 = new Base.AppGroupBox();
        btnVinCopyFrom = new Base.AppButton();
        txtEngineNo = new Base.AppTextBox();
        txtChassisNo = new Base.AppTextBox();
        txtVIN = new Base.AppTextBox();
        txtRegNo = new Base.AppTextBox();
        appPanel1 = new Panel();
        grpTrelaySettings = new Base.AppGroupBox();
        txtHubSerialNo = new Base.AppTextBox();
        txtHubModelNo = new Base.AppTextBox();
        appGroupBox6 = new Base.AppGroupBox();
        btnPrimaryEmail = new Base.AppButton();
        btnSecondPhone = new Base.AppButton();
        btnRegNoCopyFrom = new Base.AppButton();
        chkAdminFlagsReRegisteredLocal = new Base.AppCheckBox();
        dbxRegYearLocal = new Base.AppDecimalBox();
        chkAdminFlagsRegisteredLocal = new Base.AppCheckBox();
        appGroupBox4 = new Base.AppGroupBox();
        txtChassisExtras = new Base.AppTextBox();
        txtChassisType = new Base.AppTextBox();
        cboBodyStyle = new Base.AppComboBox();
        appGroupBox3 = new Base.AppGroupBox();
        dbxManuYear = new Base.AppDecimalBox();
        dbxDeckLength = new Base.AppDecimalBox();
        dbxWheelBase = new Base.AppDecimalBox();
        appPanel2 = new Panel();
        gbxFuelSaver = new Base.AppGroupBox();
        lblFuelStarsSpacer3 = new Base.AppLabel();
        lblFuelStarsSpacer2 = new Base.AppLabel();
        pbxStarCO210 = new PictureBox();
        pbxStarCO29 = new PictureBox();
        pbxStarCO28 = new PictureBox();
        pbxStarCO27 = new PictureBox();
        pbxStarCO26 = new PictureBox();
        pbxStarCO25 = new PictureBox();
        lblTestRegime = new Base.AppLabel();
        appLabel12 = new Base.AppLabel();
        lblSafetyStars = new Base.AppLabel();
        pbxStarSafety5 = new PictureBox();
        pbxStarSafety4 = new PictureBox();
        pbxStarSafety3 = new PictureBox();
        pbxStarSafety2 = new PictureBox();
        pbxStarSafety1 = new PictureBox();
        lblSafetyStarsDescription = new Base.AppLabel();
        appLabel8 = new Base.AppLabel();
        lblFuelStarsSpacer1 = new Base.AppLabel();
        lblFuelEconomy = new Base.AppLabel();
        pbxStarFuel10 = new PictureBox();
        pbxStarFuel9 = new PictureBox();
        pbxStarFuel8 = new PictureBox();
        pbxStarFuel7 = new PictureBox();
        pbxStarFuel6 = new PictureBox();
        pbxStarFuel5 = new PictureBox();
        lblFuelStarsDescription = new Base.AppLabel();
        appLabel13 = new Base.AppLabel();
        btnFuelSaverShowOnWeb = new Base.AppSplitButton();
        contextMenuStrip1 = new ContextMenuStrip(components);
        mnuSendSMS = new ToolStripMenuItem();
        mnuSendEmail = new ToolStripMenuItem();
        appLabel4 = new Base.AppLabel();
        lblFuelStarsReferenceCaption = new Base.AppLabel();
        appLabel5 = new Base.AppLabel();
        lblFuelSaverDate = new Base.AppLabel();
        btnFuelSaverReset = new Base.AppButton();
        btnFuelSaverRefresh = new Base.AppButton();
        appGroupBox7 = new Base.AppGroupBox();
        dbxDeckHeight = new Base.AppDecimalBox();
        dbxDeckWidth = new Base.AppDecimalBox();
        dbxGLW = new Base.AppDecimalBox();
        dbxGCW = new Base.AppDecimalBox();
        dbxTare = new Base.AppDecimalBox();
        dbxGVM = new Base.AppDecimalBox();
        appGroupBox5 = new Base.AppGroupBox();
        btnStockNoChange = new Base.AppButton();
        lblStockNo = new Base.AppLabel();
        appLabel3 = new Base.AppLabel();
        appGroupBox1.SuspendLayout();
        appGroupBox2.SuspendLayout();
        appPanel1.SuspendLayout();
        grpTrelaySettings.SuspendLayout();
        appGroupBox6.SuspendLayout();
        appGroupBox4.SuspendLayout();
        appGroupBox3.SuspendLayout();
        appPanel2.SuspendLayout();
        gbxFuelSaver.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)pbxStarCO210).BeginInit();
        ((System.ComponentModel.ISupportInitialize)pbxStarCO29).BeginInit();
        ((System.ComponentModel.ISupportInitialize)pbxStarCO28).BeginInit();
        ((System.ComponentModel.ISupportInitialize)pbxStarCO27).BeginInit();
        ((System.ComponentModel.ISupportInitialize)pbxStarCO26).BeginInit();
        ((System.ComponentModel.ISupportInitialize)pbxStarCO25).BeginInit();
        ((System.ComponentModel.ISupportInitialize)pbxStarSafety5).BeginInit();
        ((System.ComponentModel.ISupportInitialize)pbxStarSafety4).BeginInit();
        ((System.ComponentModel.ISupportInitialize)pbxStarSafety3).BeginInit();
        ((System.ComponentModel.ISupportInitialize)pbxStarSafety2).BeginInit();
        ((System.ComponentModel.ISupportInitialize)pbxStarSafety1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)pbxStarFuel10).BeginInit();
        ((System.ComponentModel.ISupportInitialize)pbxStarFuel9).BeginInit();
        ((System.ComponentModel.ISupportInitialize)pbxStarFuel8).BeginInit();
        ((System.ComponentModel.ISupportInitialize)pbxStarFuel7).BeginInit();
        ((System.ComponentModel.ISupportInitialize)pbxStarFuel6).BeginInit();
        ((System.ComponentModel.ISupportInitialize)pbxStarFuel5).BeginInit();
        contextMenuStrip1.SuspendLayout();
        appGroupBox7.SuspendLayout();
        appGroupBox5.SuspendLayout();
        SuspendLayout();
        // 
        // appGroupBox1
        // 
        appGroupBox1.Controls.Add(cboVariant);
        appGroupBox1.Controls.Add(cboModel);
        appGroupBox1.Controls.Add(cboManufacturer);
        appGroupBox1.Dock = DockStyle.Top;
        appGroupBox1.Location = new Point(0, 0);
        appGroupBox1.Name = "appGroupBox1";
        appGroupBox1.Size = new Size(435, 111);
        appGroupBox1.TabIndex = 0;
        appGroupBox1.TabStop = false;
        appGroupBox1.Text = "Common Stuff";
        // 
        // cboVariant
        // 
        cboVariant.Caption = "Variant";
        cboVariant.DropDownWidth = 200;
        cboVariant.IncludeAddNew = true;
        cboVariant.Location = new Point(20, 84);
        cboVariant.Name = "cboVariant";
        cboVariant.Size = new Size(340, 22);
        cboVariant.TabIndex = 2;
        cboVariant.AddNewSelected += cboVariant_AddNew;
        // 
        // cboModel
        // 
        cboModel.Caption = "Model";
        cboModel.DropDownWidth = 200;
        cboModel.IncludeAddNew = true;
        cboModel.Location = new Point(20, 56);
        cboModel.Name = "cboModel";
        cboModel.Size = new Size(340, 22);
        cboModel.TabIndex = 1;
        cboModel.AddNewSelected += cboModel_AddNew;
        cboModel.ValueChanged += cboModel_ValueChanged;
        // 
        // cboManufacturer
        // 
        cboManufacturer.Caption = "Manufacturer";
        cboManufacturer.DropDownWidth = 200;
        cboManufacturer.IncludeAddNew = true;
        cboManufacturer.Location = new Point(20, 28);
        cboManufacturer.Name = "cboManufacturer";
        cboManufacturer.Size = new Size(340, 22);
        cboManufacturer.TabIndex = 0;
        cboManufacturer.AddNewSelected += cboManufacturer_AddNew;
        cboManufacturer.ValueChanged += cboManufacturer_ValueChanged;
        // 
        // appGroupBox2
        // 
        appGroupBox2.Controls.Add(btnVinCopyFrom);
        appGroupBox2.Controls.Add(txtEngineNo);
        appGroupBox2.Controls.Add(txtChassisNo);
        appGroupBox2.Controls.Add(txtVIN);
        appGroupBox2.Dock = DockStyle.Top;
        appGroupBox2.Location = new Point(10, 56);
        appGroupBox2.Name = "appGroupBox2";
        appGroupBox2.Size = new Size(448, 111);
        appGroupBox2.TabIndex = 1;
        appGroupBox2.TabStop = false;
        appGroupBox2.Text = "Regn Info";
        // 
        // btnVinCopyFrom
        // 
        btnVinCopyFrom.Location = new Point(336, 27);
        btnVinCopyFrom.Name = "btnVinCopyFrom";
        btnVinCopyFrom.Size = new Size(24, 22);
        btnVinCopyFrom.TabIndex = 1;
        btnVinCopyFrom.Click += btnVinCopyFrom_Click;
        // 
        // txtEngineNo
        // 
        txtEngineNo.Caption = "Engine No.";
        txtEngineNo.Location = new Point(20, 84);
        txtEngineNo.Name = "txtEngineNo";
        txtEngineNo.Size = new Size(340, 22);
        txtEngineNo.TabIndex = 3;
        txtEngineNo.Transform = InputTransform.Uppercase;
        // 
        // txtChassisNo
        // 
        txtChassisNo.Caption = "Chassis No.";
        txtChassisNo.Location = new Point(20, 56);
        txtChassisNo.Name = "txtChassisNo";
        txtChassisNo.Size = new Size(340, 22);
        txtChassisNo.TabIndex = 2;
        txtChassisNo.Transform = InputTransform.Uppercase;
        txtChassisNo.Leave += txtChassisNo_Leave;
        // 
        // txtVIN
        // 
        txtVIN.Caption = "VIN";
        txtVIN.Location = new Point(20, 28);
        txtVIN.Name = "txtVIN";
        txtVIN.Size = new Size(310, 22);
        txtVIN.TabIndex = 0;
        txtVIN.Transform = InputTransform.Uppercase;
        txtVIN.Leave += txtVIN_Leave;
        // 
        // txtRegNo
        // 
        txtRegNo.Caption = "Reg. No.";
        txtRegNo.Location = new Point(20, 56);
        txtRegNo.Name = "txtRegNo";
        txtRegNo.Size = new Size(258, 22);
        txtRegNo.TabIndex = 1;
        txtRegNo.Transform = InputTransform.Uppercase;
        txtRegNo.Leave += txtRegNo_Leave;
        // 
        // appPanel1
        // 
        appPanel1.AutoScroll = true;
        appPanel1.Controls.Add(grpTrelaySettings);
        appPanel1.Controls.Add(appGroupBox6);
        appPanel1.Controls.Add(appGroupBox4);
        appPanel1.Controls.Add(appGroupBox3);
        appPanel1.Controls.Add(appGroupBox1);
        appPanel1.Dock = DockStyle.Left;
        appPanel1.Location = new Point(0, 0);
        appPanel1.Name = "appPanel1";
        appPanel1.Size = new Size(435, 527);
        appPanel1.TabIndex = 0;
        // 
        // grpTrelaySettings
        // 
        grpTrelaySettings.Controls.Add(txtHubSerialNo);
        grpTrelaySettings.Controls.Add(txtHubModelNo);
        grpTrelaySettings.Dock = DockStyle.Top;
        grpTrelaySettings.Location = new Point(0, 440);
        grpTrelaySettings.Name = "grpTrelaySettings";
        grpTrelaySettings.Size = new Size(435, 85);
        grpTrelaySettings.TabIndex = 4;
        grpTrelaySettings.TabStop = false;
        grpTrelaySettings.Text = "Trelay Settings";
        // 
        // txtHubSerialNo
        // 
        txtHubSerialNo.Caption = "Hub Serial No";
        txtHubSerialNo.Location = new Point(20, 28);
        txtHubSerialNo.Name = "txtHubSerialNo";
        txtHubSerialNo.Size = new Size(340, 22);
        txtHubSerialNo.TabIndex = 3;
        txtHubSerialNo.Transform = InputTransform.Uppercase;
        // 
        // txtHubModelNo
        // 
        txtHubModelNo.Caption = "Hub Model No";
        txtHubModelNo.Location = new Point(20, 56);
        txtHubModelNo.Name = "txtHubModelNo";
        txtHubModelNo.Size = new Size(340, 22);
        txtHubModelNo.TabIndex = 4;
        txtHubModelNo.Transform = InputTransform.Uppercase;
        // 
        // appGroupBox6
        // 
        appGroupBox6.Controls.Add(btnPrimaryEmail);
        appGroupBox6.Controls.Add(btnSecondPhone);
        appGroupBox6.Controls.Add(btnRegNoCopyFrom);
        appGroupBox6.Controls.Add(chkAdminFlagsReRegisteredLocal);
        appGroupBox6.Controls.Add(dbxRegYearLocal);
        appGroupBox6.Controls.Add(chkAdminFlagsRegisteredLocal);
        appGroupBox6.Controls.Add(txtRegNo);
        appGroupBox6.Dock = DockStyle.Top;
        appGroupBox6.Location = new Point(0, 306);
        appGroupBox6.Name = "appGroupBox6";
        appGroupBox6.Size = new Size(435, 134);
        appGroupBox6.TabIndex = 3;
        appGroupBox6.TabStop = false;
        appGroupBox6.Text = "Admin";
        // 
        // btnPrimaryEmail
        // 
        btnPrimaryEmail.Location = new Point(336, 55);
        btnPrimaryEmail.Name = "btnPrimaryEmail";
        btnPrimaryEmail.Size = new Size(24, 22);
        btnPrimaryEmail.TabIndex = 12;
        btnPrimaryEmail.Click += btnPrimaryEmail_Click;
        // 
        // btnSecondPhone
        // 
        btnSecondPhone.Location = new Point(310, 55);
        btnSecondPhone.Name = "btnSecondPhone";
        btnSecondPhone.Size = new Size(24, 22);
        btnSecondPhone.TabIndex = 11;
        btnSecondPhone.Click += btnSecondPhone_Click;
        // 
        // btnRegNoCopyFrom
        // 
        btnRegNoCopyFrom.Location = new Point(284, 55);
        btnRegNoCopyFrom.Name = "btnRegNoCopyFrom";
        btnRegNoCopyFrom.Size = new Size(24, 22);
        btnRegNoCopyFrom.TabIndex = 2;
        btnRegNoCopyFrom.Click += btnRegNoCopyFrom_Click;
        // 
        // chkAdminFlagsReRegisteredLocal
        // 
        chkAdminFlagsReRegisteredLocal.Caption = "Re-Registered?";
        chkAdminFlagsReRegisteredLocal.Location = new Point(20, 111);
        chkAdminFlagsReRegisteredLocal.Name = "chkAdminFlagsReRegisteredLocal";
        chkAdminFlagsReRegisteredLocal.Size = new Size(340, 17);
        chkAdminFlagsReRegisteredLocal.TabIndex = 4;
        // 
        // dbxRegYearLocal
        // 
        dbxRegYearLocal.BlankValue = 0;
        dbxRegYearLocal.Caption = "Year";
        dbxRegYearLocal.Location = new Point(20, 84);
        dbxRegYearLocal.Name = "dbxRegYearLocal";
        dbxRegYearLocal.Precision = 0;
        dbxRegYearLocal.Size = new Size(340, 22);
        dbxRegYearLocal.TabIndex = 3;
        // 
        // chkAdminFlagsRegisteredLocal
        // 
        chkAdminFlagsRegisteredLocal.Caption = "Registered?";
        chkAdminFlagsRegisteredLocal.Location = new Point(20, 28);
        chkAdminFlagsRegisteredLocal.Name = "chkAdminFlagsRegisteredLocal";
        chkAdminFlagsRegisteredLocal.Size = new Size(340, 17);
        chkAdminFlagsRegisteredLocal.TabIndex = 0;
        chkAdminFlagsRegisteredLocal.ValueChanged += chkRegistered_ValueChanged;
        // 
        // appGroupBox4
        // 
        appGroupBox4.Controls.Add(txtChassisExtras);
        appGroupBox4.Controls.Add(txtChassisType);
        appGroupBox4.Controls.Add(cboBodyStyle);
        appGroupBox4.Dock = DockStyle.Top;
        appGroupBox4.Location = new Point(0, 167);
        appGroupBox4.Name = "appGroupBox4";
        appGroupBox4.Size = new Size(435, 139);
        appGroupBox4.TabIndex = 2;
        appGroupBox4.TabStop = false;
        appGroupBox4.Text = "Exhibition stuff";
        // 
        // txtChassisExtras
        // 
        txtChassisExtras.Caption = "Body type";
        txtChassisExtras.Location = new Point(20, 84);
        txtChassisExtras.Multiline = true;
        txtChassisExtras.Name = "txtChassisExtras";
        txtChassisExtras.Size = new Size(340, 50);
        txtChassisExtras.TabIndex = 2;
        txtChassisExtras.TextBoxHeight = 50;
        // 
        // txtChassisType
        // 
        txtChassisType.Caption = "Chassis type";
        txtChassisType.Location = new Point(20, 56);
        txtChassisType.Name = "txtChassisType";
        txtChassisType.Size = new Size(340, 22);
        txtChassisType.TabIndex = 1;
        // 
        // cboBodyStyle
        // 
        cboBodyStyle.Caption = "Body Style";
        cboBodyStyle.DropDownWidth = 200;
        cboBodyStyle.IncludeAddNew = true;
        cboBodyStyle.Location = new Point(20, 28);
        cboBodyStyle.Name = "cboBodyStyle";
        cboBodyStyle.Size = new Size(340, 22);
        cboBodyStyle.TabIndex = 0;
        cboBodyStyle.AddNewSelected += cboBodyStyle_AddNew;
        // 
        // appGroupBox3
        // 
        appGroupBox3.Controls.Add(dbxManuYear);
        appGroupBox3.Dock = DockStyle.Top;
        appGroupBox3.Location = new Point(0, 111);
        appGroupBox3.Name = "appGroupBox3";
        appGroupBox3.Size = new Size(435, 56);
        appGroupBox3.TabIndex = 1;
        appGroupBox3.TabStop = false;
        appGroupBox3.Text = "Other";
        // 
        // dbxManuYear
        // 
        dbxManuYear.BlankValue = 0;
        dbxManuYear.Caption = "Manu Year";
        dbxManuYear.Location = new Point(20, 28);
        dbxManuYear.Name = "dbxManuYear";
        dbxManuYear.Precision = 0;
        dbxManuYear.Size = new Size(340, 22);
        dbxManuYear.TabIndex = 0;
        // 
        // dbxDeckLength
        // 
        dbxDeckLength.BlankValue = 0;
        dbxDeckLength.Caption = "Deck Length";
        dbxDeckLength.CaptionWidth = 100;
        dbxDeckLength.Location = new Point(193, 28);
        dbxDeckLength.Name = "dbxDeckLength";
        dbxDeckLength.Size = new Size(167, 22);
        dbxDeckLength.TabIndex = 1;
        // 
        // dbxWheelBase
        // 
        dbxWheelBase.BlankValue = 0;
        dbxWheelBase.Caption = "Wheelbase";
        dbxWheelBase.CaptionWidth = 100;
        dbxWheelBase.Location = new Point(20, 28);
        dbxWheelBase.Name = "dbxWheelBase";
        dbxWheelBase.Precision = 0;
        dbxWheelBase.Size = new Size(167, 22);
        dbxWheelBase.TabIndex = 0;
        // 
        // appPanel2
        // 
        appPanel2.AutoScroll = true;
        appPanel2.Controls.Add(gbxFuelSaver);
        appPanel2.Controls.Add(appGroupBox7);
        appPanel2.Controls.Add(appGroupBox2);
        appPanel2.Controls.Add(appGroupBox5);
        appPanel2.Dock = DockStyle.Fill;
        appPanel2.Location = new Point(435, 0);
        appPanel2.Name = "appPanel2";
        appPanel2.Padding = new Padding(10, 0, 0, 0);
        appPanel2.Size = new Size(458, 527);
        appPanel2.TabIndex = 1;
        // 
        // gbxFuelSaver
        // 
        gbxFuelSaver.Controls.Add(lblFuelStarsSpacer3);
        gbxFuelSaver.Controls.Add(lblFuelStarsSpacer2);
        gbxFuelSaver.Controls.Add(pbxStarCO210);
        gbxFuelSaver.Controls.Add(pbxStarCO29);
        gbxFuelSaver.Controls.Add(pbxStarCO28);
        gbxFuelSaver.Controls.Add(pbxStarCO27);
        gbxFuelSaver.Controls.Add(pbxStarCO26);
        gbxFuelSaver.Controls.Add(pbxStarCO25);
        gbxFuelSaver.Controls.Add(lblTestRegime);
        gbxFuelSaver.Controls.Add(appLabel12);
        gbxFuelSaver.Controls.Add(lblSafetyStars);
        gbxFuelSaver.Controls.Add(pbxStarSafety5);
        gbxFuelSaver.Controls.Add(pbxStarSafety4);
        gbxFuelSaver.Controls.Add(pbxStarSafety3);
        gbxFuelSaver.Controls.Add(pbxStarSafety2);
        gbxFuelSaver.Controls.Add(pbxStarSafety1);
        gbxFuelSaver.Controls.Add(lblSafetyStarsDescription);
        gbxFuelSaver.Controls.Add(appLabel8);
        gbxFuelSaver.Controls.Add(lblFuelStarsSpacer1);
        gbxFuelSaver.Controls.Add(lblFuelEconomy);
        gbxFuelSaver.Controls.Add(pbxStarFuel10);
        gbxFuelSaver.Controls.Add(pbxStarFuel9);
        gbxFuelSaver.Controls.Add(pbxStarFuel8);
        gbxFuelSaver.Controls.Add(pbxStarFuel7);
        gbxFuelSaver.Controls.Add(pbxStarFuel6);
        gbxFuelSaver.Controls.Add(pbxStarFuel5);
        gbxFuelSaver.Controls.Add(lblFuelStarsDescription);
        gbxFuelSaver.Controls.Add(appLabel13);
        gbxFuelSaver.Controls.Add(btnFuelSaverShowOnWeb);
        gbxFuelSaver.Controls.Add(appLabel4);
        gbxFuelSaver.Controls.Add(lblFuelStarsReferenceCaption);
        gbxFuelSaver.Controls.Add(appLabel5);
        gbxFuelSaver.Controls.Add(lblFuelSaverDate);
        gbxFuelSaver.Controls.Add(btnFuelSaverReset);
        gbxFuelSaver.Controls.Add(btnFuelSaverRefresh);
        gbxFuelSaver.Dock = DockStyle.Top;
        gbxFuelSaver.Location = new Point(10, 312);
        gbxFuelSaver.Name = "gbxFuelSaver";
        gbxFuelSaver.Size = new Size(448, 207);
        gbxFuelSaver.TabIndex = 3;
        gbxFuelSaver.TabStop = false;
        gbxFuelSaver.Text = "Fuel Saver";
        // 
        // lblFuelStarsSpacer3
        // 
        lblFuelStarsSpacer3.Caption = "";
        lblFuelStarsSpacer3.ImageSize = new Size(0, 0);
        lblFuelStarsSpacer3.Location = new Point(30, 186);
        lblFuelStarsSpacer3.Name = "lblFuelStarsSpacer3";
        lblFuelStarsSpacer3.Size = new Size(148, 18);
        lblFuelStarsSpacer3.TabIndex = 73;
        lblFuelStarsSpacer3.TabStop = false;
        // 
        // lblFuelStarsSpacer2
        // 
        lblFuelStarsSpacer2.Caption = "";
        lblFuelStarsSpacer2.ImageSize = new Size(0, 0);
        lblFuelStarsSpacer2.Location = new Point(30, 169);
        lblFuelStarsSpacer2.Name = "lblFuelStarsSpacer2";
        lblFuelStarsSpacer2.Size = new Size(148, 18);
        lblFuelStarsSpacer2.TabIndex = 72;
        lblFuelStarsSpacer2.TabStop = false;
        // 
        // pbxStarCO210
        // 
        pbxStarCO210.Location = new Point(124, 146);
        pbxStarCO210.Name = "pbxStarCO210";
        pbxStarCO210.Size = new Size(16, 16);
        pbxStarCO210.SizeMode = PictureBoxSizeMode.Zoom;
        pbxStarCO210.TabIndex = 71;
        pbxStarCO210.TabStop = false;
        // 
        // pbxStarCO29
        // 
        pbxStarCO29.Location = new Point(105, 146);
        pbxStarCO29.Name = "pbxStarCO29";
        pbxStarCO29.Size = new Size(16, 16);
        pbxStarCO29.SizeMode = PictureBoxSizeMode.Zoom;
        pbxStarCO29.TabIndex = 70;
        pbxStarCO29.TabStop = false;
        // 
        // pbxStarCO28
        // 
        pbxStarCO28.Location = new Point(86, 146);
        pbxStarCO28.Name = "pbxStarCO28";
        pbxStarCO28.Size = new Size(16, 16);
        pbxStarCO28.SizeMode = PictureBoxSizeMode.Zoom;
        pbxStarCO28.TabIndex = 69;
        pbxStarCO28.TabStop = false;
        // 
        // pbxStarCO27
        // 
        pbxStarCO27.Location = new Point(67, 146);
        pbxStarCO27.Name = "pbxStarCO27";
        pbxStarCO27.Size = new Size(16, 16);
        pbxStarCO27.SizeMode = PictureBoxSizeMode.Zoom;
        pbxStarCO27.TabIndex = 68;
        pbxStarCO27.TabStop = false;
        // 
        // pbxStarCO26
        // 
        pbxStarCO26.Location = new Point(49, 146);
        pbxStarCO26.Name = "pbxStarCO26";
        pbxStarCO26.Size = new Size(16, 16);
        pbxStarCO26.SizeMode = PictureBoxSizeMode.Zoom;
        pbxStarCO26.TabIndex = 67;
        pbxStarCO26.TabStop = false;
        // 
        // pbxStarCO25
        // 
        pbxStarCO25.Location = new Point(30, 146);
        pbxStarCO25.Name = "pbxStarCO25";
        pbxStarCO25.Size = new Size(16, 16);
        pbxStarCO25.SizeMode = PictureBoxSizeMode.Zoom;
        pbxStarCO25.TabIndex = 66;
        pbxStarCO25.TabStop = false;
        // 
        // lblTestRegime
        // 
        lblTestRegime.Image = AppImage.Help;
        lblTestRegime.ImageSize = new Size(0, 0);
        lblTestRegime.Location = new Point(129, 123);
        lblTestRegime.Name = "lblTestRegime";
        lblTestRegime.Size = new Size(27, 22);
        lblTestRegime.TabIndex = 64;
        lblTestRegime.TabStop = false;
        // 
        // appLabel12
        // 
        appLabel12.Caption = "CO2";
        appLabel12.Font = new Font("微软雅黑", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
        appLabel12.ImageSize = new Size(0, 0);
        appLabel12.Location = new Point(26, 126);
        appLabel12.Name = "appLabel12";
        appLabel12.Size = new Size(112, 22);
        appLabel12.TabIndex = 65;
        appLabel12.TabStop = false;
        // 
        // lblSafetyStars
        // 
        lblSafetyStars.Caption = "";
        lblSafetyStars.ImageSize = new Size(0, 0);
        lblSafetyStars.Location = new Point(191, 71);
        lblSafetyStars.Name = "lblSafetyStars";
        lblSafetyStars.Size = new Size(175, 35);
        lblSafetyStars.TabIndex = 63;
        lblSafetyStars.TabStop = false;
        // 
        // pbxStarSafety5
        // 
        pbxStarSafety5.Location = new Point(271, 48);
        pbxStarSafety5.Name = "pbxStarSafety5";
        pbxStarSafety5.Size = new Size(16, 16);
        pbxStarSafety5.SizeMode = PictureBoxSizeMode.Zoom;
        pbxStarSafety5.TabIndex = 62;
        pbxStarSafety5.TabStop = false;
        // 
        // pbxStarSafety4
        // 
        pbxStarSafety4.Location = new Point(252, 48);
        pbxStarSafety4.Name = "pbxStarSafety4";
        pbxStarSafety4.Size = new Size(16, 16);
        pbxStarSafety4.SizeMode = PictureBoxSizeMode.Zoom;
        pbxStarSafety4.TabIndex = 61;
        pbxStarSafety4.TabStop = false;
        // 
        // pbxStarSafety3
        // 
        pbxStarSafety3.Location = new Point(233, 48);
        pbxStarSafety3.Name = "pbxStarSafety3";
        pbxStarSafety3.Size = new Size(16, 16);
        pbxStarSafety3.SizeMode = PictureBoxSizeMode.Zoom;
        pbxStarSafety3.TabIndex = 60;
        pbxStarSafety3.TabStop = false;
        // 
        // pbxStarSafety2
        // 
        pbxStarSafety2.Location = new Point(214, 48);
        pbxStarSafety2.Name = "pbxStarSafety2";
        pbxStarSafety2.Size = new Size(16, 16);
        pbxStarSafety2.SizeMode = PictureBoxSizeMode.Zoom;
        pbxStarSafety2.TabIndex = 59;
        pbxStarSafety2.TabStop = false;
        // 
        // pbxStarSafety1
        // 
        pbxStarSafety1.Location = new Point(195, 48);
        pbxStarSafety1.Name = "pbxStarSafety1";
        pbxStarSafety1.Size = new Size(16, 16);
        pbxStarSafety1.SizeMode = PictureBoxSizeMode.Zoom;
        pbxStarSafety1.TabIndex = 58;
        pbxStarSafety1.TabStop = false;
        // 
        // lblSafetyStarsDescription
        // 
        lblSafetyStarsDescription.Image = AppImage.Help;
        lblSafetyStarsDescription.ImageSize = new Size(0, 0);
        lblSafetyStarsDescription.Location = new Point(276, 25);
        lblSafetyStarsDescription.Name = "lblSafetyStarsDescription";
        lblSafetyStarsDescription.Size = new Size(27, 22);
        lblSafetyStarsDescription.TabIndex = 56;
        lblSafetyStarsDescription.TabStop = false;
        // 
        // appLabel8
        // 
        appLabel8.Caption = "Safety";
        appLabel8.Font = new Font("微软雅黑", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
        appLabel8.ImageSize = new Size(0, 0);
        appLabel8.Location = new Point(191, 28);
        appLabel8.Name = "appLabel8";
        appLabel8.Size = new Size(86, 22);
        appLabel8.TabIndex = 57;
        appLabel8.TabStop = false;
        // 
        // lblFuelStarsSpacer1
        // 
        lblFuelStarsSpacer1.Caption = "";
        lblFuelStarsSpacer1.ImageSize = new Size(0, 0);
        lblFuelStarsSpacer1.Location = new Point(26, 88);
        lblFuelStarsSpacer1.Name = "lblFuelStarsSpacer1";
        lblFuelStarsSpacer1.Size = new Size(148, 18);
        lblFuelStarsSpacer1.TabIndex = 55;
        lblFuelStarsSpacer1.TabStop = false;
        // 
        // lblFuelEconomy
        // 
        lblFuelEconomy.Caption = "";
        lblFuelEconomy.ImageSize = new Size(0, 0);
        lblFuelEconomy.Location = new Point(26, 71);
        lblFuelEconomy.Name = "lblFuelEconomy";
        lblFuelEconomy.Size = new Size(148, 18);
        lblFuelEconomy.TabIndex = 54;
        lblFuelEconomy.TabStop = false;
        // 
        // pbxStarFuel10
        // 
        pbxStarFuel10.Location = new Point(123, 48);
        pbxStarFuel10.Name = "pbxStarFuel10";
        pbxStarFuel10.Size = new Size(16, 16);
        pbxStarFuel10.SizeMode = PictureBoxSizeMode.Zoom;
        pbxStarFuel10.TabIndex = 53;
        pbxStarFuel10.TabStop = false;
        // 
        // pbxStarFuel9
        // 
        pbxStarFuel9.Location = new Point(104, 48);
        pbxStarFuel9.Name = "pbxStarFuel9";
        pbxStarFuel9.Size = new Size(16, 16);
        pbxStarFuel9.SizeMode = PictureBoxSizeMode.Zoom;
        pbxStarFuel9.TabIndex = 52;
        pbxStarFuel9.TabStop = false;
        // 
        // pbxStarFuel8
        // 
        pbxStarFuel8.Location = new Point(85, 48);
        pbxStarFuel8.Name = "pbxStarFuel8";
        pbxStarFuel8.Size = new Size(16, 16);
        pbxStarFuel8.SizeMode = PictureBoxSizeMode.Zoom;
        pbxStarFuel8.TabIndex = 51;
        pbxStarFuel8.TabStop = false;
        // 
        // pbxStarFuel7
        // 
        pbxStarFuel7.Location = new Point(66, 48);
        pbxStarFuel7.Name = "pbxStarFuel7";
        pbxStarFuel7.Size = new Size(16, 16);
        pbxStarFuel7.SizeMode = PictureBoxSizeMode.Zoom;
        pbxStarFuel7.TabIndex = 50;
        pbxStarFuel7.TabStop = false;
        // 
        // pbxStarFuel6
        // 
        pbxStarFuel6.Location = new Point(48, 48);
        pbxStarFuel6.Name = "pbxStarFuel6";
        pbxStarFuel6.Size = new Size(16, 16);
        pbxStarFuel6.SizeMode = PictureBoxSizeMode.Zoom;
        pbxStarFuel6.TabIndex = 49;
        pbxStarFuel6.TabStop = false;
        // 
        // pbxStarFuel5
        // 
        pbxStarFuel5.Location = new Point(30, 48);
        pbxStarFuel5.Name = "pbxStarFuel5";
        pbxStarFuel5.Size = new Size(16, 16);
        pbxStarFuel5.SizeMode = PictureBoxSizeMode.Zoom;
        pbxStarFuel5.TabIndex = 48;
        pbxStarFuel5.TabStop = false;
        // 
        // lblFuelStarsDescription
        // 
        lblFuelStarsDescription.Image = AppImage.Help;
        lblFuelStarsDescription.ImageSize = new Size(0, 0);
        lblFuelStarsDescription.Location = new Point(111, 25);
        lblFuelStarsDescription.Name = "lblFuelStarsDescription";
        lblFuelStarsDescription.Size = new Size(27, 22);
        lblFuelStarsDescription.TabIndex = 46;
        lblFuelStarsDescription.TabStop = false;
        // 
        // appLabel13
        // 
        appLabel13.Caption = "Fuel Stars";
        appLabel13.Font = new Font("微软雅黑", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
        appLabel13.ImageSize = new Size(0, 0);
        appLabel13.Location = new Point(26, 28);
        appLabel13.Name = "appLabel13";
        appLabel13.Size = new Size(86, 22);
        appLabel13.TabIndex = 47;
        appLabel13.TabStop = false;
        // 
        // btnFuelSaverShowOnWeb
        // 
        btnFuelSaverShowOnWeb.AlwaysDropDown = true;
        btnFuelSaverShowOnWeb.ClickedImage = global::Welvorio.RichClient.MC3Controls.Properties.Resources.GenericDropDownButtonClicked;
        btnFuelSaverShowOnWeb.ContextMenuStrip = contextMenuStrip1;
        btnFuelSaverShowOnWeb.DisabledImage = global::Welvorio.RichClient.MC3Controls.Properties.Resources.GenericDropDownButtonDisabled;
        btnFuelSaverShowOnWeb.FocusedImage = global::Welvorio.RichClient.MC3Controls.Properties.Resources.GenericDropDownButtonFocused;
        btnFuelSaverShowOnWeb.HoverImage = global::Welvorio.RichClient.MC3Controls.Properties.Resources.GenericDropDownButtonHover;
        btnFuelSaverShowOnWeb.ImageAlign = ContentAlignment.MiddleRight;
        btnFuelSaverShowOnWeb.ImageKey = "[None]";
        btnFuelSaverShowOnWeb.Location = new Point(365, 126);
        btnFuelSaverShowOnWeb.Name = "btnFuelSaverShowOnWeb";
        btnFuelSaverShowOnWeb.NormalImage = null;
        btnFuelSaverShowOnWeb.Size = new Size(66, 22);
        btnFuelSaverShowOnWeb.TabIndex = 8;
        btnFuelSaverShowOnWeb.Text = "Email";
        btnFuelSaverShowOnWeb.TextImageRelation = TextImageRelation.TextBeforeImage;
        btnFuelSaverShowOnWeb.UseVisualStyleBackColor = true;
        // 
        // contextMenuStrip1
        // 
        contextMenuStrip1.Items.AddRange(new ToolStripItem[] { mnuSendSMS, mnuSendEmail });
        contextMenuStrip1.Name = "contextMenuStrip1";
        contextMenuStrip1.Size = new Size(271, 48);
        // 
        // mnuSendSMS
        // 
        mnuSendSMS.Name = "mnuSendSMS";
        mnuSendSMS.Size = new Size(270, 22);
        mnuSendSMS.Text = "Send SMS Message";
        mnuSendSMS.Click += mnuSendSMS_Click;
        // 
        // mnuSendEmail
        // 
        mnuSendEmail.Name = "mnuSendEmail";
        mnuSendEmail.Size = new Size(270, 22);
        mnuSendEmail.Text = "Send Email Message";
        mnuSendEmail.Click += mnuSendEmail_Click;
        // 
        // appLabel4
        // 
        appLabel4.Caption = "Fuel Economy";
        appLabel4.ImageSize = new Size(0, 0);
        appLabel4.Location = new Point(195, 184);
        appLabel4.Name = "appLabel4";
        appLabel4.Size = new Size(60, 19);
        appLabel4.TabIndex = 20;
        appLabel4.TabStop = false;
        // 
        // lblFuelStarsReferenceCaption
        // 
        lblFuelStarsReferenceCaption.ImageSize = new Size(0, 0);
        lblFuelStarsReferenceCaption.Location = new Point(261, 184);
        lblFuelStarsReferenceCaption.Name = "lblFuelStarsReferenceCaption";
        lblFuelStarsReferenceCaption.Size = new Size(170, 19);
        lblFuelStarsReferenceCaption.TabIndex = 18;
        lblFuelStarsReferenceCaption.TabStop = false;
        // 
        // appLabel5
        // 
        appLabel5.Caption = "Saved";
        appLabel5.ImageSize = new Size(0, 0);
        appLabel5.Location = new Point(195, 165);
        appLabel5.Name = "appLabel5";
        appLabel5.Size = new Size(86, 19);
        appLabel5.TabIndex = 19;
        appLabel5.TabStop = false;
        // 
        // lblFuelSaverDate
        // 
        lblFuelSaverDate.ImageSize = new Size(0, 0);
        lblFuelSaverDate.Location = new Point(287, 165);
        lblFuelSaverDate.Name = "lblFuelSaverDate";
        lblFuelSaverDate.Size = new Size(144, 19);
        lblFuelSaverDate.TabIndex = 17;
        lblFuelSaverDate.TabStop = false;
        // 
        // btnFuelSaverReset
        // 
        btnFuelSaverReset.Caption = "Reset Fuel Stars";
        btnFuelSaverReset.Location = new Point(264, 126);
        btnFuelSaverReset.Name = "btnFuelSaverReset";
        btnFuelSaverReset.Size = new Size(66, 22);
        btnFuelSaverReset.TabIndex = 7;
        btnFuelSaverReset.Click += btnFuelSaverReset_Click;
        // 
        // btnFuelSaverRefresh
        // 
        btnFuelSaverRefresh.Caption = "Refresh";
        btnFuelSaverRefresh.Location = new Point(195, 126);
        btnFuelSaverRefresh.Name = "btnFuelSaverRefresh";
        btnFuelSaverRefresh.Size = new Size(66, 22);
        btnFuelSaverRefresh.TabIndex = 6;
        btnFuelSaverRefresh.Click += btnDip_Click;
        // 
        // appGroupBox7
        // 
        appGroupBox7.Controls.Add(dbxDeckHeight);
        appGroupBox7.Controls.Add(dbxDeckWidth);
        appGroupBox7.Controls.Add(dbxGLW);
        appGroupBox7.Controls.Add(dbxGCW);
        appGroupBox7.Controls.Add(dbxTare);
        appGroupBox7.Controls.Add(dbxGVM);
        appGroupBox7.Controls.Add(dbxWheelBase);
        appGroupBox7.Controls.Add(dbxDeckLength);
        appGroupBox7.Dock = DockStyle.Top;
        appGroupBox7.Location = new Point(10, 167);
        appGroupBox7.Name = "appGroupBox7";
        appGroupBox7.Size = new Size(448, 145);
        appGroupBox7.TabIndex = 2;
        appGroupBox7.TabStop = false;
        appGroupBox7.Text = "Weights";
        // 
        // dbxDeckHeight
        // 
        dbxDeckHeight.BlankValue = 0;
        dbxDeckHeight.Caption = "Deck Height";
        dbxDeckHeight.CaptionWidth = 100;
        dbxDeckHeight.Location = new Point(193, 56);
        dbxDeckHeight.Name = "dbxDeckHeight";
        dbxDeckHeight.Size = new Size(167, 22);
        dbxDeckHeight.TabIndex = 3;
        // 
        // dbxDeckWidth
        // 
        dbxDeckWidth.BlankValue = 0;
        dbxDeckWidth.Caption = "Deck Width";
        dbxDeckWidth.CaptionWidth = 100;
        dbxDeckWidth.Location = new Point(20, 56);
        dbxDeckWidth.Name = "dbxDeckWidth";
        dbxDeckWidth.Size = new Size(168, 22);
        dbxDeckWidth.TabIndex = 2;
        // 
        // dbxGLW
        // 
        dbxGLW.BlankValue = 0;
        dbxGLW.Caption = "GLW";
        dbxGLW.CaptionWidth = 100;
        dbxGLW.Location = new Point(20, 112);
        dbxGLW.Name = "dbxGLW";
        dbxGLW.Precision = 0;
        dbxGLW.Size = new Size(168, 22);
        dbxGLW.TabIndex = 6;
        // 
        // dbxGCW
        // 
        dbxGCW.BlankValue = 0;
        dbxGCW.Caption = "GCW";
        dbxGCW.CaptionWidth = 100;
        dbxGCW.Location = new Point(192, 112);
        dbxGCW.Name = "dbxGCW";
        dbxGCW.Precision = 0;
        dbxGCW.Size = new Size(168, 22);
        dbxGCW.TabIndex = 7;
        // 
        // dbxTare
        // 
        dbxTare.BlankValue = 0;
        dbxTare.Caption = "Tare";
        dbxTare.CaptionWidth = 100;
        dbxTare.Location = new Point(20, 84);
        dbxTare.Name = "dbxTare";
        dbxTare.Precision = 0;
        dbxTare.Size = new Size(168, 22);
        dbxTare.TabIndex = 4;
        // 
        // dbxGVM
        // 
        dbxGVM.BlankValue = 0;
        dbxGVM.Caption = "GVM";
        dbxGVM.CaptionWidth = 100;
        dbxGVM.Location = new Point(192, 84);
        dbxGVM.Name = "dbxGVM";
        dbxGVM.Precision = 0;
        dbxGVM.Size = new Size(168, 22);
        dbxGVM.TabIndex = 5;
        // 
        // appGroupBox5
        // 
        appGroupBox5.Controls.Add(btnStockNoChange);
        appGroupBox5.Controls.Add(lblStockNo);
        appGroupBox5.Controls.Add(appLabel3);
        appGroupBox5.Dock = DockStyle.Top;
        appGroupBox5.Location = new Point(10, 0);
        appGroupBox5.Name = "appGroupBox5";
        appGroupBox5.Size = new Size(448, 56);
        appGroupBox5.TabIndex = 0;
        appGroupBox5.TabStop = false;
        appGroupBox5.Text = "Stock number";
        // 
        // btnStockNoChange
        // 
        btnStockNoChange.Caption = "Change";
        btnStockNoChange.Location = new Point(263, 28);
        btnStockNoChange.Name = "btnStockNoChange";
        btnStockNoChange.Size = new Size(97, 22);
        btnStockNoChange.TabIndex = 2;
        btnStockNoChange.Click += btnStockNoChange_Click;
        // 
        // lblStockNo
        // 
        lblStockNo.ImageSize = new Size(0, 0);
        lblStockNo.Location = new Point(160, 28);
        lblStockNo.Name = "lblStockNo";
        lblStockNo.Size = new Size(97, 22);
        lblStockNo.TabIndex = 1;
        lblStockNo.TabStop = false;
        // 
        // appLabel3
        // 
        appLabel3.Caption = "Stock number";
        appLabel3.ImageSize = new Size(0, 0);
        appLabel3.Location = new Point(20, 28);
        appLabel3.Name = "appLabel3";
        appLabel3.Size = new Size(105, 17);
        appLabel3.TabIndex = 0;
        appLabel3.TabStop = false;
        // 
        // GoodsVehicleBasics
        // 
        AutoScaleDimensions = new SizeF(6F, 13F);
        Controls.Add(appPanel2);
        Controls.Add(appPanel1);
        Name = "GoodsVehicleBasics";
        Size = new Size(893, 527);
        ValidationStatus = Base.ControlValidationStatus.None;
        appGroupBox1.ResumeLayout(false);
        appGroupBox2.ResumeLayout(false);
        appPanel1.ResumeLayout(false);
        grpTrelaySettings.ResumeLayout(false);
        appGroupBox6.ResumeLayout(false);
        appGroupBox4.ResumeLayout(false);
        appGroupBox3.ResumeLayout(false);
        appPanel2.ResumeLayout(false);
        gbxFuelSaver.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)pbxStarCO210).EndInit();
        ((System.ComponentModel.ISupportInitialize)pbxStarCO29).EndInit();
        ((System.ComponentModel.ISupportInitialize)pbxStarCO28).EndInit();
        ((System.ComponentModel.ISupportInitialize)pbxStarCO27).EndInit();
        ((System.ComponentModel.ISupportInitialize)pbxStarCO26).EndInit();
        ((System.ComponentModel.ISupportInitialize)pbxStarCO25).EndInit();
        ((System.ComponentModel.ISupportInitialize)pbxStarSafety5).EndInit();
        ((System.ComponentModel.ISupportInitialize)pbxStarSafety4).EndInit();
        ((System.ComponentModel.ISupportInitialize)pbxStarSafety3).EndInit();
        ((System.ComponentModel.ISupportInitialize)pbxStarSafety2).EndInit();
        ((System.ComponentModel.ISupportInitialize)pbxStarSafety1).EndInit();
        ((System.ComponentModel.ISupportInitialize)pbxStarFuel10).EndInit();
        ((System.ComponentModel.ISupportInitialize)pbxStarFuel9).EndInit();
        ((System.ComponentModel.ISupportInitialize)pbxStarFuel8).EndInit();
        ((System.ComponentModel.ISupportInitialize)pbxStarFuel7).EndInit();
        ((System.ComponentModel.ISupportInitialize)pbxStarFuel6).EndInit();
        ((System.ComponentModel.ISupportInitialize)pbxStarFuel5).EndInit();
        contextMenuStrip1.ResumeLayout(false);
        appGroupBox7.ResumeLayout(false);
        appGroupBox5.ResumeLayout(false);
        ResumeLayout(false);
    }

    private DOVehicle Vehicle
    {
        get { return currentVehicle; }
        set { currentVehicle = value; }
    }

    /// <summary>
    /// Loads a vehicle into the controls and ignores any other type. IsBinding stays true for the
    /// whole load, so setting the manufacturer, model, registered and identifier values does not
    /// fire the cascade, the fuel-saver lookup or the duplicate checks. The finally block clears
    /// the flag even if a facade call throws.
    /// </summary>
    public override void Bind(DOBase doBase)
    {
        var vehicle = doBase as DOVehicle;
        if (vehicle != null)
        {
            try
            {
                IsBinding = true;

                Vehicle = vehicle;

                var environment = GetBFEnvironment(CurrentUserContext);
                var company = GetBFCompany(CurrentUserContext);
                var vehicleFacade = GetBFVehicle(CurrentUserContext);
                // Without the make/model/variant right, the three cascade boxes lose their add-new
                // entry, and a separate right governs body style. Bind only ever turns these flags
                // off, never back on.
                if (!HasSecurityRight(SecurityRight.VehiclesFunctionsAddMakeModelVariant))
                {
                    cboManufacturer.IncludeAddNew = false;
                    cboModel.IncludeAddNew = false;
                    cboVariant.IncludeAddNew = false;
                }
                if (!HasSecurityRight(SecurityRight.VehiclesFunctionsAddOtherLookups))
                {
                    cboBodyStyle.IncludeAddNew = false;
                }

                cboManufacturer.SetItems(environment.SelectLookupExternalCollection(vehicle.VehicleClass,
                                                                LookupExternalCollection.VehicleManufacturer,
                                                                vehicle.ManuId, true));
                cboBodyStyle.SetItems(environment.SelectLookupExternalCollection(vehicle.VehicleClass,
                                                                LookupExternalCollection.VehicleBodyStyle,
                                                                vehicle.BodyStyleId, true));
                // Order matters. cboModel_Bind reads the manufacturer selected on the line before,
                // and cboVariant_Bind reads the model selected just after it. Each _Bind call
                // selects the blank first item, so the stored id is selected again right after it.
                // Passing the stored id keeps that item in the list even when it is no longer
                // active.
                cboManufacturer.SelectedGuid = vehicle.ManuId;
                cboModel_Bind(vehicle.ModelId);
                cboModel.SelectedGuid = vehicle.ModelId;
                cboVariant_Bind(vehicle.VariantId);
                cboVariant.SelectedGuid = vehicle.VariantId;
                dbxManuYear.Value = vehicle.ManuYear;
                cboBodyStyle.SelectedGuid = vehicle.BodyStyleId;
                chkAdminFlagsRegisteredLocal.Value = vehicle.AdminFlagsRegisteredLocal;
                txtRegNo.Value = vehicle.RegNo;
                dbxRegYearLocal.Value = vehicle.RegYearLocal;
                chkAdminFlagsReRegisteredLocal.Value = vehicle.AdminFlagsReRegisteredLocal;

                // The stock number is display-only here. Fill never writes it back, and only the
                // Change dialog alters it.
                lblStockNo.Caption = vehicle.StockNo.ToString();
                txtVIN.Value = vehicle.VIN;
                txtChassisNo.Value = vehicle.ChassisNo;
                txtEngineNo.Value = vehicle.EngineNo;
                txtChassisType.Value = vehicle.ChassisType;
                txtChassisExtras.Value = vehicle.ChassisExtras;
                dbxWheelBase.Value = vehicle.Wheelbase;
                dbxDeckLength.Value = vehicle.DeckLength;
                dbxDeckWidth.Value = vehicle.DeckWidth;
                dbxDeckHeight.Value = vehicle.DeckHeight;
                dbxTare.Value = vehicle.Tare;
                dbxGVM.Value = vehicle.GVM;
                dbxGLW.Value = vehicle.GLW;
                dbxGCW.Value = vehicle.GCW;

                txtHubModelNo.Value = vehicle.HubModelNo;
                txtHubSerialNo.Value = vehicle.HubSerialNo;

                BindFuelSaver();

                // This runs after RegNo is loaded. A vehicle whose registered flag is false
                // therefore shows an empty Reg. No. box, and a later Fill writes that empty value
                // back.
                cboRegistered();

                // Template records cannot have their stock number changed, so the whole stock
                // group is disabled.
                if (vehicle.RecordType == VehicleRecordType.Template)
                {
                    appGroupBox5.Enabled = false;
                }

                if (!HasSecurityRight(SecurityRight.VehiclesFunctionsEditStockNo))
                {
                    btnStockNoChange.Enabled = false;
                }

                // A read-only vehicle disables the whole view. Otherwise the view is enabled
                // again, because the same instance may have been disabled for an earlier vehicle.
                if (vehicleFacade.IsVehicleReadOnly(vehicle))
                {
                    Enabled = false;
                }
                else
                {
                    Enabled = true;
                }
            }
            finally
            {
                IsBinding = false;
            }
        }
    }

    /// <summary>
    /// For NewBodyStyle this adds the vehicle's BodyStyle object to the body style list. It pairs
    /// with cboBodyStyle_AddNew, which raises that command but leaves the list alone. Other
    /// commands and non-vehicle objects are ignored.
    /// </summary>
    public override void Bind(DOBase doBase, string command)
    {
        var vehicle = doBase as DOVehicle;
        if (vehicle != null && command.Equals(HandledCommands.NewBodyStyle))
        {
            cboBodyStyle.BindItem(vehicle.BodyStyle);
        }
    }

    /// <summary>
    /// Renders the stored fuel-saver result, or blanks the panel when none is held. A FuelSaverDate
    /// later than GeneralConstants.MinimumDate marks a stored result. The reset button sets the
    /// date back to that minimum, which selects the blank branch and disables the reset and send
    /// buttons.
    /// </summary>
    public void BindFuelSaver()
    {
        if (Vehicle != null)
        {
            if (Vehicle.FuelSaverDate > GeneralConstants.MinimumDate)
            {
                btnFuelSaverReset.Enabled = true;
                btnFuelSaverShowOnWeb.Enabled = true;
                var vehicleFacade = GetBFVehicle(CurrentUserContext);
                var result = Vehicle.GetFuelSaverResult();
                lblFuelSaverDate.Caption = Vehicle.FuelSaverDateCaption;
                lblFuelStarsReferenceCaption.Caption = result.LabelReferenceCaption;
                // There are six fuel boxes, five safety boxes and six CO2 boxes. Each box shows
                // two points, so the six-box rows cover scores up to 12 and the safety row up to
                // 10.
                SetStars(new[] { pbxStarFuel5, pbxStarFuel6, pbxStarFuel7, pbxStarFuel8, pbxStarFuel9, pbxStarFuel10 }, result.FuelStars);
                // When fuel economy text exists it takes the first line and annual cost moves to
                // the second. Otherwise annual cost takes the first line and the second stays
                // empty.
                lblFuelEconomy.Caption = !string.IsNullOrWhiteSpace(result.FuelEconomyText) ? result.FuelEconomyText : result.AnnFuelCostText;
                lblFuelStarsSpacer1.Caption = !string.IsNullOrWhiteSpace(result.FuelEconomyText) ? result.AnnFuelCostText : string.Empty;
                lblFuelStarsDescription.TooltipCaption = result.FuelEconomyDisclaimer;
                SetStars(new[] { pbxStarSafety1, pbxStarSafety2, pbxStarSafety3, pbxStarSafety4, pbxStarSafety5 }, result.SafetyStars);
                lblSafetyStars.Caption = result.DriverSafetyTest;
                lblSafetyStarsDescription.TooltipCaption = result.DriverSafetyDisclaimerLong;
                SetStars(new[] { pbxStarCO25, pbxStarCO26, pbxStarCO27, pbxStarCO28, pbxStarCO29, pbxStarCO210 }, result.CO2Stars);
                // Here the spacer labels carry the CO2 text and the yearly CO2 caption; the empty
                // branch clears them.
                lblFuelStarsSpacer2.Caption = result.CO2Text;
                lblFuelStarsSpacer3.Caption = result.CO2YearlyCaption;
                lblTestRegime.TooltipCaption = result.CO2TestRegime;
            }
            else
            {
                btnFuelSaverReset.Enabled = false;
                btnFuelSaverShowOnWeb.Enabled = false;
                lblFuelSaverDate.Caption = Vehicle.FuelSaverDateCaption;
                lblFuelStarsReferenceCaption.Caption = string.Empty;
                SetStars(new[] { pbxStarFuel5, pbxStarFuel6, pbxStarFuel7, pbxStarFuel8, pbxStarFuel9, pbxStarFuel10 }, 0);
                lblFuelEconomy.Caption = string.Empty;
                lblFuelStarsSpacer1.Caption = string.Empty;
                lblFuelStarsDescription.TooltipCaption = string.Empty;
                SetStars(new[] { pbxStarSafety1, pbxStarSafety2, pbxStarSafety3, pbxStarSafety4, pbxStarSafety5 }, 0);
                lblSafetyStars.Caption = string.Empty;
                lblSafetyStarsDescription.TooltipCaption = string.Empty;
                SetStars(new[] { pbxStarCO25, pbxStarCO26, pbxStarCO27, pbxStarCO28, pbxStarCO29, pbxStarCO210 }, 0);
                lblFuelStarsSpacer2.Caption = string.Empty;
                lblFuelStarsSpacer3.Caption = string.Empty;
                lblTestRegime.TooltipCaption = string.Empty;
            }
        }
    }

    /// <summary>
    /// Copies the controls back into the vehicle. Integer fields are cast from the decimal boxes,
    /// which drops any fraction, so 2.7 becomes 2; deck length, width and height keep their
    /// decimals. Stock number and fuel-saver data are not written here.
    /// </summary>
    public override void Fill(DOBase doBase)
    {
        var vehicle = doBase as DOVehicle;
        if (vehicle != null)
        {
            vehicle.ManuId = cboManufacturer.SelectedGuid;
            vehicle.ModelId = cboModel.SelectedGuid;
            vehicle.VariantId = cboVariant.SelectedGuid;
            vehicle.ManuYear = (int)dbxManuYear.Value;
            vehicle.BodyStyleId = cboBodyStyle.SelectedGuid;
            vehicle.AdminFlagsRegisteredLocal = chkAdminFlagsRegisteredLocal.Value;
            vehicle.RegNo = txtRegNo.Value;
            vehicle.RegYearLocal = (int)dbxRegYearLocal.Value;
            vehicle.AdminFlagsReRegisteredLocal = chkAdminFlagsReRegisteredLocal.Value;
            vehicle.VIN = txtVIN.Value;
            vehicle.ChassisNo = txtChassisNo.Value;
            vehicle.EngineNo = txtEngineNo.Value;
            vehicle.ChassisType = txtChassisType.Value;
            vehicle.ChassisExtras = txtChassisExtras.Value;
            vehicle.Wheelbase = (int)dbxWheelBase.Value;
            vehicle.DeckLength = dbxDeckLength.Value;
            vehicle.DeckWidth = dbxDeckWidth.Value;
            vehicle.DeckHeight = dbxDeckHeight.Value;
            vehicle.Tare = (int)dbxTare.Value;
            vehicle.GVM = (int)dbxGVM.Value;
            vehicle.GLW = (int)dbxGLW.Value;
            vehicle.GCW = (int)dbxGCW.Value;
            vehicle.HubModelNo = txtHubModelNo.Value;
            vehicle.HubSerialNo = txtHubSerialNo.Value;
        }
    }

    /// <summary>
    /// When the user changes the manufacturer, the model list is rebuilt with no current id. Only
    /// active models then appear, and the blank item is selected.
    /// </summary>
    private void cboManufacturer_ValueChanged(object sender, EventArgs e)
    {
        if (!IsBinding)
        {
            cboModel_Bind(Guid.Empty);
        }
    }

    /// <summary>
    /// Fill runs first so the vehicle carries the current edits into the command. After the
    /// command, Vehicle.VehicleManufacturer is added to the list if it is missing, and
    /// Vehicle.ManuId is selected. IsBinding stays true so that this selection does not trigger
    /// cboManufacturer_ValueChanged; instead, the model and variant lists are reset here to a
    /// single blank item each.
    /// </summary>
    private void cboManufacturer_AddNew(object sender, EventArgs e)
    {
        if (!IsBinding && Vehicle != null)
        {
            try
            {
                IsBinding = true;

                Fill(Vehicle);
                var commandArgs = new CommandEventArgs(HandledCommands.NewManufacturer);
                OnCommandInvoked(sender, commandArgs);
                if (!cboManufacturer.Contains(Vehicle.VehicleManufacturer.Id))
                {
                    cboManufacturer.AddItem(Vehicle.VehicleManufacturer);
                }
                if (cboManufacturer.SelectedGuid != Vehicle.ManuId)
                {
                    cboManufacturer.SelectedGuid = Vehicle.ManuId;
                }
                var environment = GetBFEnvironment(CurrentUserContext);
                var blankLookup = new DOBaseCollection();
                blankLookup.Add(environment.SelectLookupExternal(Guid.Empty));
                cboModel.SetItems(blankLookup);
                var blankLookup2 = new DOBaseCollection();
                blankLookup2.Add(environment.SelectLookupExternal(Guid.Empty));
                cboVariant.SetItems(blankLookup2);
            }
            finally
            {
                IsBinding = false;
            }
        }
    }

    /// <summary>
    /// The same cascade one level down: when the user changes the model, the variant list is
    /// rebuilt with only active variants.
    /// </summary>
    private void cboModel_ValueChanged(object sender, EventArgs e)
    {
        if (!IsBinding)
        {
            cboVariant_Bind(Guid.Empty);
        }
    }

    /// <summary>
    /// Works like cboManufacturer_AddNew, with the selected manufacturer id passed as the command's
    /// argument. A new model is also appended to the manufacturer's Branches, so a later rebuild
    /// through cboModel_Bind still offers it.
    /// </summary>
    private void cboModel_AddNew(object sender, EventArgs e)
    {
        if (!IsBinding && Vehicle != null)
        {
            try
            {
                IsBinding = true;

                Fill(Vehicle);
                var commandArgs = new CommandEventArgs(HandledCommands.NewModel, cboManufacturer.SelectedGuid);
                OnCommandInvoked(sender, commandArgs);
                if (!cboModel.Contains(Vehicle.VehicleModel.Id))
                {
                    var manufacturer = cboManufacturer.SelectedValue as DOLookupExternal;
                    if (manufacturer != null)
                    {
                        manufacturer.Branches.Add(Vehicle.VehicleModel);
                    }
                    cboModel.AddItem(Vehicle.VehicleModel);
                }
                if (cboModel.SelectedGuid != Vehicle.ModelId)
                {
                    cboModel.SelectedGuid = Vehicle.ModelId;
                }
                var environment = GetBFEnvironment(CurrentUserContext);
                var blankLookup = new DOBaseCollection();
                blankLookup.Add(environment.SelectLookupExternal(Guid.Empty));
                cboVariant.SetItems(blankLookup);
            }
            finally
            {
                IsBinding = false;
            }
        }
    }

    /// <summary>
    /// Passes the selected model id with the command, and a new variant joins both the model's
    /// Branches and the variant list. There is no lower level, so nothing further is reset.
    /// </summary>
    private void cboVariant_AddNew(object sender, EventArgs e)
    {
        if (!IsBinding && Vehicle != null)
        {
            try
            {
                IsBinding = true;

                Fill(Vehicle);
                var commandArgs = new CommandEventArgs(HandledCommands.NewVariant, cboModel.SelectedGuid);
                OnCommandInvoked(sender, commandArgs);
                if (!cboVariant.Contains(Vehicle.VehicleVariant.Id))
                {
                    var model = cboModel.SelectedValue as DOLookupExternal;
                    if (model != null)
                    {
                        model.Branches.Add(Vehicle.VehicleVariant);
                    }
                    cboVariant.AddItem(Vehicle.VehicleVariant);
                }
                if (cboVariant.SelectedGuid != Vehicle.VariantId)
                {
                    cboVariant.SelectedGuid = Vehicle.VariantId;
                }
            }
            finally
            {
                IsBinding = false;
            }
        }
    }

    /// <summary>
    /// Only saves the current edits and raises the command. The new item reaches the list through
    /// the Bind overload that takes a command, and IsBinding is not set here.
    /// </summary>
    private void cboBodyStyle_AddNew(object sender, EventArgs e)
    {
        if (!IsBinding && Vehicle != null)
        {
            Fill(Vehicle);
            var commandArgs = new CommandEventArgs(HandledCommands.NewBodyStyle);
            OnCommandInvoked(sender, commandArgs);
        }
    }

    /// <summary>
    /// On OK, the new stock number is written straight to the vehicle and the label. Cancelling
    /// leaves both unchanged.
    /// </summary>
    private void btnStockNoChange_Click(object sender, EventArgs e)
    {
        if (Vehicle != null)
        {
            var dialog = new StockNoDialog(CurrentUserContext, Vehicle);
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                Vehicle.StockNo = dialog.StockNo;
                lblStockNo.Caption = Vehicle.StockNo.ToString();
            }
        }
    }

    /// <summary>
    /// When the user toggles the registered flag, cboRegistered enables or disables the Reg. No.
    /// box and both message buttons.
    /// </summary>
    private void chkRegistered_ValueChanged(object sender, EventArgs e)
    {
        if (!IsBinding)
        {
            cboRegistered();
        }
    }

    /// <summary>
    /// Raises CopyRegNoFromOtherVehicle with this view, not the button, as sender.
    /// </summary>
    private void btnVinCopyFrom_Click(object sender, EventArgs e)
    {
        var commandArgs = new CommandEventArgs(HandledCommands.CopyRegNoFromOtherVehicle);
        OnCommandInvoked(this, commandArgs);
    }

    private void btnRegNoCopyFrom_Click(object sender, EventArgs e)
    {
        var commandArgs = new CommandEventArgs(HandledCommands.CopyRegNoFromOtherVehicle);
        OnCommandInvoked(this, commandArgs);
    }

    /// <summary>
    /// The Refresh button always runs a new lookup, unlike Check, which only does so when no result
    /// is stored.
    /// </summary>
    private void btnDip_Click(object sender, EventArgs e)
    {
        DipFuelSaver();
    }

    /// <summary>
    /// Clearing the result and resetting the date to the minimum makes BindFuelSaver blank the
    /// panel. It also lets the next Leave on the reg, VIN or chassis box run a fresh lookup through
    /// Check.
    /// </summary>
    private void btnFuelSaverReset_Click(object sender, EventArgs e)
    {
        if (Vehicle != null)
        {
            Vehicle.ClearFuelSaverResult();
            Vehicle.FuelSaverDate = GeneralConstants.MinimumDate;
            BindFuelSaver();
        }
    }

    /// <summary>
    /// Both items of the fuel-saver drop-down menu only raise a command, with this view as sender.
    /// </summary>
    private void mnuSendSMS_Click(object sender, EventArgs e)
    {
        var commandArgs = new CommandEventArgs(HandledCommands.FuelSaverOnWebContextMenuSendSMSClick);
        OnCommandInvoked(this, commandArgs);
    }

    private void mnuSendEmail_Click(object sender, EventArgs e)
    {
        var commandArgs = new CommandEventArgs(HandledCommands.FuelSaverOnWebContextMenuSendEmailClick);
        OnCommandInvoked(this, commandArgs);
    }

    /// <summary>
    /// On leaving the box, the fuel-saver check runs first and then the duplicate-vehicle check
    /// with the typed value. The VIN box does the same, while the chassis box runs only the
    /// fuel-saver check.
    /// </summary>
    private void txtRegNo_Leave(object sender, EventArgs e)
    {
        if (!IsBinding)
        {
            Check();
            PerformDuplicateVehicleDetection(txtRegNo.Value, HandledFields.RegistrationNumber);
        }
    }

    private void txtVIN_Leave(object sender, EventArgs e)
    {
        if (!IsBinding)
        {
            Check();
            PerformDuplicateVehicleDetection(txtVIN.Value, HandledFields.VIN);
        }
    }

    private void txtChassisNo_Leave(object sender, EventArgs e)
    {
        if (!IsBinding)
        {
            Check();
        }
    }

    /// <summary>
    /// Opens the SMS dialog for this vehicle, after Fill has copied in the screen values. The
    /// vehicle is always attached, and a sale, when found, is attached as related. The primary
    /// customer's mobile becomes a recipient only when it is not blank. This button is enabled only
    /// while the registered box is ticked.
    /// </summary>
    private void btnSecondPhone_Click(object sender, EventArgs e)
    {
        SMSDialog frmSMS = new SMSDialog(CurrentUserContext);
        frmSMS.AddOutgoingActivity = true;
        var frmTrade = GetBFTrade(CurrentUserContext);
        var frmCompany = GetBFCompany(CurrentUserContext);
        Fill(Vehicle);
        // For a sold vehicle, the sale is loaded when the link or its sale is missing, so that the
        // sale and its customer can be attached to the message.
        if (this.Vehicle.VehicleStatus != null && Vehicle.VehicleStatus.Member == (long)Welvorio.Package.Core.DataObjects.VehicleStatus.Sold)
        {
            if (Vehicle.SaleVehicleSale == null || Vehicle.SaleVehicleSale.Sale == null)
            {
                Vehicle.SaleVehicleSale = frmTrade.SelectSaleVehicle(Vehicle, SaleVehicleType.Sale);
                if (Vehicle.SaleVehicleSale != null)
                {
                    Vehicle.SaleVehicleSale.Sale = frmTrade.SelectSale(Vehicle.SaleVehicleSale.SaleId, true);
                    if (Vehicle.SaleVehicleSale.Sale != null)
                    {
                        Vehicle.SaleVehicleSale.Sale.SalesPerson = frmCompany.SelectUser(Vehicle.SaleVehicleSale.Sale.SalesPersonId);
                    }
                }
            }
            if (Vehicle.SaleVehicleSale != null && Vehicle.SaleVehicleSale.Sale != null)
            {
                frmSMS.RelatedSales.Add(Vehicle.SaleVehicleSale.Sale);
            }
        }
        // The null-conditional chain covers a vehicle that is not sold or has no sale, customer or
        // mobile. In those cases the dialog opens with no recipient.
        if (!string.IsNullOrWhiteSpace(Vehicle?.SaleVehicleSale?.Sale?.PrimaryCustomer?.Mobile))
        {
            frmSMS.AddMessageTo(Vehicle.SaleVehicleSale.Sale.PrimaryCustomer.Mobile);
            frmSMS.RelatedContacts.Add(Vehicle.SaleVehicleSale.Sale.PrimaryCustomer);
        }
        frmSMS.RelatedVehicles.Add(Vehicle);
        frmSMS.CurrentSmsTextLibraryCode = HandledSmsCodes.SaleVehicleAddToSale;
        if (frmSMS.ShowDialog(this) == DialogResult.OK)
        {
            MessageBox.Show("SMS (Text message) was successfully sent.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }

    /// <summary>
    /// The email counterpart of btnSecondPhone_Click. It loads the sale for sold vehicles the same
    /// way, uses the primary customer's email address as recipient and adds the customer to
    /// RelatedCustomers.
    /// </summary>
    private void btnPrimaryEmail_Click(object sender, EventArgs e)
    {
        EmailMessageDialog frmMessage = new EmailMessageDialog(CurrentUserContext);
        var frmTrade = GetBFTrade(CurrentUserContext);
        var frmCompany = GetBFCompany(CurrentUserContext);
        Fill(Vehicle);
        if (this.Vehicle.VehicleStatus != null && Vehicle.VehicleStatus.Member == (long)Welvorio.Package.Core.DataObjects.VehicleStatus.Sold)
        {
            if (Vehicle.SaleVehicleSale == null || Vehicle.SaleVehicleSale.Sale == null)
            {
                Vehicle.SaleVehicleSale = frmTrade.SelectSaleVehicle(Vehicle, SaleVehicleType.Sale);
                if (Vehicle.SaleVehicleSale != null)
                {
                    Vehicle.SaleVehicleSale.Sale = frmTrade.SelectSale(Vehicle.SaleVehicleSale.SaleId, true);
                    if (Vehicle.SaleVehicleSale.Sale != null)
                    {
                        Vehicle.SaleVehicleSale.Sale.SalesPerson = frmCompany.SelectUser(Vehicle.SaleVehicleSale.Sale.SalesPersonId);
                    }
                }
            }
            if (Vehicle.SaleVehicleSale != null && Vehicle.SaleVehicleSale.Sale != null)
            {
                frmMessage.RelatedSales.Add(Vehicle.SaleVehicleSale.Sale);
            }
        }
        if (!string.IsNullOrWhiteSpace(Vehicle?.SaleVehicleSale?.Sale?.PrimaryCustomer?.PrimaryEmail))
        {
            frmMessage.AddMailTo(Vehicle.SaleVehicleSale.Sale.PrimaryCustomer.PrimaryEmail);
            frmMessage.RelatedCustomers.Add(Vehicle.SaleVehicleSale.Sale.PrimaryCustomer);
        }
        frmMessage.RelatedVehicles.Add(Vehicle);
        frmMessage.CurrentEmailTextLibraryCode = HandledEmailCodes.SaleVehicleAddToSale;
        if (frmMessage.ShowDialog(this) == DialogResult.OK)
        {
            MessageBox.Show("Email was successfully sent.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }

    #region Helper methods

    /// <summary>
    /// Fills a row of boxes from a score in which each box is worth two points: whole pairs get
    /// full stars, an odd remainder gets one half star, and the rest stay empty. For value 7 in six
    /// boxes, 7/2 truncates to 3 and 7 % 2 is 1, so boxes 0 to 2 are full, box 3 is half and boxes
    /// 4 to 5 are empty.
    /// </summary>
    private void SetStars(PictureBox[] stars, decimal value)
    {
        var starsNumber = 0;
        var remainder = false;
        if (value >= 0)
        {
            starsNumber = (int)Math.Truncate(value / 2);
            remainder = value % 2 != 0;

            for (var i = 0; i < starsNumber; i++)
            {
                stars[i].Image = ClientImages.StarFull;
            }
            if (remainder)
            {
                stars[starsNumber].Image = ClientImages.StarHalf;
            }
        }
        // The loop starts after the last full or half star. For a negative value both counters
        // keep their defaults, so it empties the whole row.
        for (var i = starsNumber + (remainder ? 1 : 0); i < stars.Length; i++)
        {
            stars[i].Image = ClientImages.StarEmpty;
        }
    }

    private void PerformDuplicateVehicleDetection(string identifierValue, string identifierFieldName)
    {
        var vehicleFacade = GetBFVehicle(CurrentUserContext);
        vehicleFacade.PerformDuplicateVehicleDetection(Vehicle, identifierValue, identifierFieldName);
    }

    /// <summary>
    /// Rebuilds the model list from the selected manufacturer's Branches, headed by the lookup for
    /// Guid.Empty as a blank choice. Inactive models are left out except the one whose id is
    /// passed, so an existing vehicle keeps a retired model; passing Guid.Empty shows active ones
    /// only. Nothing changes when no manufacturer lookup is selected.
    /// </summary>
    private void cboModel_Bind(Guid curModelId)
    {
        var selModel = cboManufacturer.SelectedValue as DOLookupExternal;
        if (selModel != null)
        {
            var environment = GetBFEnvironment(CurrentUserContext);
            var blankLookup = new DOBaseCollection();
            blankLookup.Add(environment.SelectLookupExternal(Guid.Empty));
            blankLookup.Add(selModel.Branches.GetItems<DOLookupExternal>(j => j.Active || j.Id == curModelId));
            cboModel.SetItems(blankLookup);
            cboModel.SelectedIndex = 0;
        }
    }

    /// <summary>
    /// Applies the same rule to variants under the selected model.
    /// </summary>
    private void cboVariant_Bind(Guid curVariantId)
    {
        var selVariant = cboModel.SelectedValue as DOLookupExternal;
        if (selVariant != null)
        {
            var environment = GetBFEnvironment(CurrentUserContext);
            var blankLookup = new DOBaseCollection();
            blankLookup.Add(environment.SelectLookupExternal(Guid.Empty));
            blankLookup.Add(selVariant.Branches.GetItems<DOLookupExternal>(j => j.Active || j.Id == curVariantId));
            cboVariant.SetItems(blankLookup);
            cboVariant.SelectedIndex = 0;
        }
    }

    /// <summary>
    ///     Retrieve the Fuel Saver results for the selected Vehicle.
    ///     Pre: vehicle is not null
    /// </summary>
    private void DipFuelSaver()
    {
        // A lookup needs at least one of the reg number, VIN or chassis number; otherwise nothing
        // happens and the panel keeps its current state. The price sent is the sum of the
        // effective retail and Other2 price amounts.
        if (Vehicle != null && (!string.IsNullOrWhiteSpace(txtRegNo.Value) || !string.IsNullOrWhiteSpace(txtVIN.Value) || !string.IsNullOrWhiteSpace(txtChassisNo.Value)))
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                //Do the search

                var environment = GetBFEnvironment(CurrentUserContext);
                var result = GetBFVehicle(CurrentUserContext).GetFuelLabel((int)dbxManuYear.Value, txtRegNo.Value, txtVIN.Value, txtChassisNo.Value, true, Vehicle.StockNo, Vehicle.EffectiveRetailPriceAmount + Vehicle.Other2PriceAmount);
                // Error codes of 30 and above show the explanation, but any code below
                // int.MaxValue still stores the result and stamps the date. Code 35 shows the
                // error and is stored, while int.MaxValue shows the error and leaves the stored
                // result as it was.
                if (result.ErrorCode >= 30)
                {
                    //not successful; display failure information
                    ShowMessage(
                    "Fuel Saver",
                    result.Explanation,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                if (result.ErrorCode < int.MaxValue)
                {
                    Vehicle.SetFuelSaverResult(result);
                    Vehicle.FuelSaverDate = environment.GetCurrentDateTime();
                }
                BindFuelSaver();
            }
            finally
            {
                // Restores the cursor even if the lookup throws.
                Cursor.Current = Cursors.Default;
            }
        }
    }

    /// <summary>
    ///     Check if association with Fuel Saver verification should be done and do it if needed.
    ///     Pre: vehicle != null
    /// </summary>
    private void Check()
    {
        // Runs the lookup only when no result is stored, that is, while the date still equals the
        // minimum. Leaving the identifier boxes again after a successful lookup does not repeat
        // it.
        if (Vehicle != null && Vehicle.FuelSaverDate == GeneralConstants.MinimumDate)
        {
            DipFuelSaver();
        }
    }

    /// <summary>
    /// The Reg. No. box and both message buttons follow the registered tick. Unticking also erases
    /// the typed registration number, and ticking again does not bring it back.
    /// </summary>
    private void cboRegistered()
    {
        txtRegNo.Enabled = chkAdminFlagsRegisteredLocal.Value;
        btnSecondPhone.Enabled = chkAdminFlagsRegisteredLocal.Value;
        btnPrimaryEmail.Enabled = chkAdminFlagsRegisteredLocal.Value;
        if (!chkAdminFlagsRegisteredLocal.Value)
        {
            txtRegNo.Value = string.Empty;
        }
    }

    #endregion
}
