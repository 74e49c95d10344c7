/*
 * A WinForms view that shows and edits a boat's core vehicle record: make, model and series, build
 * year, body style and construction type, registration, identification numbers, deck dimensions,
 * weight and stock number. Bind copies a DOVehicle into the controls while IsBinding is set, so
 * the ValueChanged handlers skip their cascades, and Fill copies the controls back onto the
 * object. Make, model and series form a cascade: a make change refills the model list from that
 * make's Branches, and a model change refills the series list. The add-new and button handlers
 * first Fill the active vehicle, then raise commands through OnCommandInvoked for the host to act
 * on. RegistrationChanged keeps the registration-dependent controls and the dimension labels in
 * step with the entered values.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using Welvorio.Utilities.Common.Resources;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.Dialog;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessRules;

namespace Welvorio.RichClient.MC3Controls.View.Vehicle
{
  public class BoatBasics : AppViewBase
  {
    /// <summary>
    /// Compared with VehicleStatus.Member in the SMS and email handlers; only on a match do they
    /// load the vehicle's sale and its primary customer.
    /// </summary>
    private const int VehicleStatusSoldMember = 50;

    private AppGroupBox m_trade;
    private AppGroupBox m_locations;
    private Panel m_locationsPanel;
    private Panel m_tradePanel;
    private Base.AppComboBox m_sales;
    private Base.AppComboBox m_chassis;
    private Base.AppComboBox m_series;
    private AppGroupBox m_engine;
    private AppDecimalBox m_wheelBase;
    private AppGroupBox m_conditionGrading;
    private AppComboBox m_bodyStyle;
    private AppTextBox m_vincode;
    private AppTextBox m_chassisNo;
    private AppTextBox m_regNo;
    private AppTextBox m_engineNo;
    private AppGroupBox m_status;
    private AppLabel m_stockNo;
    private AppLabel m_vehicleType;
    private AppButton m_refreshStock;
    private AppGroupBox m_registration;
    private AppCheckBox m_registered;
    private AppCheckBox m_reregistered;
    private AppDecimalBox m_registrationYear;
    private AppGroupBox m_body;
    private AppButton m_stockNoSet;
    private AppButton m_extensionDispatch;
    private AppComboBox m_constructType;
    private AppDecimalBox m_deckLength;
    private AppDecimalBox m_deckWidth;
    private AppDecimalBox m_deckHeight;
    private AppDecimalBox m_gcw;
    AppLabel m_deckHeightLabel;
    AppLabel m_deckWidthLabel;
    AppLabel m_deckLengthLabel;
    private AppButton btn_email;
    private AppButton btn_sms;
    private IContainer components;
    /// <summary>
    /// Vehicle last passed to Bind. The handlers read it and Fill writes into it, so it stays null
    /// until Bind has received a DOVehicle.
    /// </summary>
    DOVehicle m_activeVehicle;

    public BoatBasics()
    {
      InitializeComponent();
      // Images are set after InitializeComponent because the buttons exist only once it has run.
      m_extensionDispatch.SetImage(ClientImages.ExtenDealerzoneIcon);
      m_stockNoSet.SetImage(ClientImages.ExtenDealerzoneIcon);
      btn_sms.SetImage(ClientImages.IconMobilePhone);
      btn_email.SetImage(ClientImages.IconEmail);
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the control tree. Several field names differ from their captions and bindings:
    /// m_sales is Make, m_chassis is Model, m_series is Series, m_wheelBase is Manu Year,
    /// m_engineNo holds the VIN and m_vincode the engine number. Layout stays suspended on each
    /// container until all children are added.
    /// </summary>
    private void InitializeComponent()
    {
      m_trade = new AppGroupBox();
      m_body = new AppGroupBox();
      m_constructType = new AppComboBox();
      m_bodyStyle = new AppComboBox();
      m_series = new AppComboBox();
      m_locations = new AppGroupBox();
      m_extensionDispatch = new AppButton();
      m_vincode = new AppTextBox();
      m_chassisNo = new AppTextBox();
      m_engineNo = new AppTextBox();
      m_regNo = new AppTextBox();
      m_locationsPanel = new Panel();
      m_status = new AppGroupBox();
      btn_email = new AppButton();
      btn_sms = new AppButton();
      m_stockNoSet = new AppButton();
      m_reregistered = new AppCheckBox();
      m_registrationYear = new AppDecimalBox();
      m_registered = new AppCheckBox();
      m_conditionGrading = new AppGroupBox();
      m_refreshStock = new AppButton();
      m_stockNo = new AppLabel();
      m_vehicleType = new AppLabel();
      m_engine = new AppGroupBox();
      m_sales = new AppComboBox();
      m_tradePanel = new Panel();
      m_registration = new AppGroupBox();
      m_chassis = new AppComboBox();
      m_wheelBase = new AppDecimalBox();
      m_deckLengthLabel = new AppLabel();
      m_deckWidthLabel = new AppLabel();
      m_deckHeightLabel = new AppLabel();
      m_gcw = new AppDecimalBox();
      m_deckHeight = new AppDecimalBox();
      m_deckWidth = new AppDecimalBox();
      m_deckLength = new AppDecimalBox();
      m_trade.SuspendLayout();
      m_body.SuspendLayout();
      m_locations.SuspendLayout();
      m_locationsPanel.SuspendLayout();
      m_status.SuspendLayout();
      m_conditionGrading.SuspendLayout();
      m_engine.SuspendLayout();
      m_tradePanel.SuspendLayout();
      m_registration.SuspendLayout();
      SuspendLayout();
      // 
      // m_trade
      // 
      m_trade.Controls.Add(m_series);
      m_trade.Controls.Add(m_chassis);
      m_trade.Controls.Add(m_sales);
      m_trade.Dock = DockStyle.Top;
      m_trade.Location = new Point(0, 0);
      m_trade.Name = "m_trade";
      m_trade.Size = new Size(435, 111);
      m_trade.TabIndex = 0;
      m_trade.TabStop = false;
      m_trade.Text = "Make and Model";
      // 
      // m_body
      // 
      m_body.Controls.Add(m_constructType);
      m_body.Controls.Add(m_bodyStyle);
      m_body.Dock = DockStyle.Top;
      m_body.Location = new Point(0, 167);
      m_body.Name = "m_body";
      m_body.Size = new Size(435, 84);
      m_body.TabIndex = 2;
      m_body.TabStop = false;
      m_body.Text = "Body Style";
      // 
      // m_constructType
      // 
      m_constructType.Caption = "Construct Type";
      m_constructType.DropDownWidth = 200;
      m_constructType.IncludeAddNew = true;
      m_constructType.Location = new Point(20, 56);
      m_constructType.Name = "m_constructType";
      m_constructType.Size = new Size(340, 22);
      m_constructType.TabIndex = 1;
      m_constructType.AddNewSelected += new EventHandler(m_constructType_AddNewSelected);
      // 
      // m_bodyStyle
      // 
      m_bodyStyle.Caption = "Body Style";
      m_bodyStyle.DropDownWidth = 200;
      m_bodyStyle.IncludeAddNew = true;
      m_bodyStyle.Location = new Point(20, 28);
      m_bodyStyle.Name = "m_bodyStyle";
      m_bodyStyle.Size = new Size(340, 22);
      m_bodyStyle.TabIndex = 0;
      m_bodyStyle.AddNewSelected += new EventHandler(m_bodyStyle_AddNewSelected);
      // 
      // m_series
      // 
      m_series.Caption = "Series";
      m_series.DropDownWidth = 200;
      m_series.IncludeAddNew = true;
      m_series.Location = new Point(20, 84);
      m_series.Name = "m_series";
      m_series.Size = new Size(340, 22);
      m_series.TabIndex = 2;
      m_series.AddNewSelected += new EventHandler(m_variant_AddNewSelected);
      // 
      // m_locations
      // 
      m_locations.Controls.Add(m_extensionDispatch);
      m_locations.Controls.Add(m_vincode);
      m_locations.Controls.Add(m_chassisNo);
      m_locations.Controls.Add(m_engineNo);
      m_locations.Dock = DockStyle.Top;
      m_locations.Location = new Point(10, 60);
      m_locations.Name = "m_locations";
      m_locations.Size = new Size(405, 111);
      m_locations.TabIndex = 1;
      m_locations.TabStop = false;
      m_locations.Text = "Identification Number";
      // 
      // m_extensionDispatch
      // 
      m_extensionDispatch.Location = new Point(336, 27);
      m_extensionDispatch.Name = "m_extensionDispatch";
      m_extensionDispatch.Size = new Size(24, 22);
      m_extensionDispatch.TabIndex = 1;
      m_extensionDispatch.Click += m_extensionDispatch_Click;
      // 
      // m_vincode
      // 
      m_vincode.Caption = "Engine Number";
      m_vincode.Location = new Point(20, 84);
      m_vincode.Name = "m_vincode";
      m_vincode.Size = new Size(340, 22);
      m_vincode.TabIndex = 3;
      m_vincode.Transform = InputTransform.Uppercase;
      // 
      // m_chassisNo
      // 
      m_chassisNo.Caption = "Chassis No";
      m_chassisNo.Location = new Point(20, 56);
      m_chassisNo.Name = "m_chassisNo";
      m_chassisNo.Size = new Size(340, 22);
      m_chassisNo.TabIndex = 2;
      m_chassisNo.Transform = InputTransform.Uppercase;
      // 
      // m_engineNo
      // 
      m_engineNo.Caption = "Chassis/VIN No";
      m_engineNo.Location = new Point(20, 28);
      m_engineNo.Name = "m_engineNo";
      m_engineNo.Size = new Size(310, 22);
      m_engineNo.TabIndex = 0;
      m_engineNo.Transform = InputTransform.Uppercase;
      m_engineNo.Leave += new EventHandler(m_engineNo_Leave);
      // 
      // m_regNo
      // 
      m_regNo.Caption = "Reg No";
      m_regNo.Location = new Point(20, 56);
      m_regNo.Name = "m_regNo";
      m_regNo.Size = new Size(258, 22);
      m_regNo.TabIndex = 1;
      m_regNo.Transform = InputTransform.Uppercase;
      m_regNo.Leave += new EventHandler(m_regNo_Leave);
      // 
      // m_locationsPanel
      // 
      m_locationsPanel.AutoScroll = true;
      m_locationsPanel.Controls.Add(m_status);
      m_locationsPanel.Controls.Add(m_body);
      m_locationsPanel.Controls.Add(m_registration);
      m_locationsPanel.Controls.Add(m_trade);
      m_locationsPanel.Dock = DockStyle.Left;
      m_locationsPanel.Location = new Point(0, 0);
      m_locationsPanel.Name = "m_locationsPanel";
      m_locationsPanel.Size = new Size(435, 528);
      m_locationsPanel.TabIndex = 0;
      // 
      // m_status
      // 
      m_status.Controls.Add(btn_email);
      m_status.Controls.Add(btn_sms);
      m_status.Controls.Add(m_stockNoSet);
      m_status.Controls.Add(m_reregistered);
      m_status.Controls.Add(m_registrationYear);
      m_status.Controls.Add(m_registered);
      m_status.Controls.Add(m_regNo);
      m_status.Dock = DockStyle.Top;
      m_status.Location = new Point(0, 251);
      m_status.Name = "m_status";
      m_status.Size = new Size(435, 140);
      m_status.TabIndex = 3;
      m_status.TabStop = false;
      m_status.Text = "Status";
      // 
      // btn_email
      // 
      btn_email.Location = new Point(336, 55);
      btn_email.Name = "btn_email";
      btn_email.Size = new Size(24, 22);
      btn_email.TabIndex = 8;
      btn_email.Click += btn_email_Click;
      // 
      // btn_sms
      // 
      btn_sms.Location = new Point(310, 55);
      btn_sms.Name = "btn_sms";
      btn_sms.Size = new Size(24, 22);
      btn_sms.TabIndex = 7;
      btn_sms.Click += btn_sms_Click;
      // 
      // m_stockNoSet
      // 
      m_stockNoSet.Location = new Point(284, 55);
      m_stockNoSet.Name = "m_stockNoSet";
      m_stockNoSet.Size = new Size(24, 22);
      m_stockNoSet.TabIndex = 2;
      m_stockNoSet.Click += m_stockNoSet_Click;
      // 
      // m_reregistered
      // 
      m_reregistered.Caption = "Re-registration Required";
      m_reregistered.Location = new Point(20, 111);
      m_reregistered.Name = "m_reregistered";
      m_reregistered.Size = new Size(340, 17);
      m_reregistered.TabIndex = 4;
      // 
      // m_registrationYear
      // 
      m_registrationYear.BlankValue = 0;
      m_registrationYear.Caption = "Reg Year";
      m_registrationYear.Location = new Point(20, 84);
      m_registrationYear.Name = "m_registrationYear";
      m_registrationYear.Precision = 0;
      m_registrationYear.Size = new Size(340, 22);
      m_registrationYear.TabIndex = 3;
      // 
      // m_registered
      // 
      m_registered.Caption = "Registered";
      m_registered.Location = new Point(20, 28);
      m_registered.Name = "m_registered";
      m_registered.Size = new Size(340, 17);
      m_registered.TabIndex = 0;
      m_registered.ValueChanged += new EventHandler(m_registered_ValueChanged);
      // 
      // m_conditionGrading
      // 
      m_conditionGrading.Controls.Add(m_refreshStock);
      m_conditionGrading.Controls.Add(m_stockNo);
      m_conditionGrading.Controls.Add(m_vehicleType);
      m_conditionGrading.Dock = DockStyle.Top;
      m_conditionGrading.Location = new Point(10, 0);
      m_conditionGrading.Name = "m_conditionGrading";
      m_conditionGrading.Size = new Size(405, 60);
      m_conditionGrading.TabIndex = 0;
      m_conditionGrading.TabStop = false;
      m_conditionGrading.Text = "Stock Information";
      // 
      // m_refreshStock
      // 
      m_refreshStock.Caption = "Change";
      m_refreshStock.Location = new Point(263, 28);
      m_refreshStock.Name = "m_refreshStock";
      m_refreshStock.Size = new Size(97, 22);
      m_refreshStock.TabIndex = 2;
      m_refreshStock.Click += m_refreshStock_Click;
      // 
      // m_stockNo
      // 
      m_stockNo.ImageSize = new Size(0, 0);
      m_stockNo.Location = new Point(160, 28);
      m_stockNo.Name = "m_stockNo";
      m_stockNo.Size = new Size(97, 22);
      m_stockNo.TabIndex = 1;
      m_stockNo.TabStop = false;
      // 
      // m_vehicleType
      // 
      m_vehicleType.Caption = "Stock No";
      m_vehicleType.ImageSize = new Size(0, 0);
      m_vehicleType.Location = new Point(20, 28);
      m_vehicleType.Name = "m_vehicleType";
      m_vehicleType.Size = new Size(105, 22);
      m_vehicleType.TabIndex = 0;
      m_vehicleType.TabStop = false;
      // 
      // m_engine
      // 
      m_engine.Controls.Add(m_deckLengthLabel);
      m_engine.Controls.Add(m_deckWidthLabel);
      m_engine.Controls.Add(m_deckHeightLabel);
      m_engine.Controls.Add(m_gcw);
      m_engine.Controls.Add(m_deckHeight);
      m_engine.Controls.Add(m_deckWidth);
      m_engine.Controls.Add(m_deckLength);
      m_engine.Dock = DockStyle.Top;
      m_engine.Location = new Point(10, 171);
      m_engine.Name = "m_engine";
      m_engine.Size = new Size(405, 142);
      m_engine.TabIndex = 2;
      m_engine.TabStop = false;
      m_engine.Text = "Dims and Weight";
      // 
      // m_sales
      // 
      m_sales.Caption = "Make";
      m_sales.DropDownWidth = 200;
      m_sales.IncludeAddNew = true;
      m_sales.Location = new Point(20, 28);
      m_sales.Name = "m_sales";
      m_sales.Size = new Size(340, 22);
      m_sales.TabIndex = 0;
      m_sales.AddNewSelected += new EventHandler(m_manufacturer_AddNewSelected);
      m_sales.ValueChanged += new EventHandler(m_manufacturer_ValueChanged);
      // 
      // m_tradePanel
      // 
      m_tradePanel.AutoScroll = true;
      m_tradePanel.Controls.Add(m_engine);
      m_tradePanel.Controls.Add(m_locations);
      m_tradePanel.Controls.Add(m_conditionGrading);
      m_tradePanel.Dock = DockStyle.Fill;
      m_tradePanel.Location = new Point(435, 0);
      m_tradePanel.Name = "m_tradePanel";
      m_tradePanel.Padding = new Padding(10, 0, 0, 0);
      m_tradePanel.Size = new Size(415, 528);
      m_tradePanel.TabIndex = 1;
      // 
      // m_registration
      // 
      m_registration.Controls.Add(m_wheelBase);
      m_registration.Dock = DockStyle.Top;
      m_registration.Location = new Point(0, 111);
      m_registration.Name = "m_registration";
      m_registration.Size = new Size(435, 56);
      m_registration.TabIndex = 1;
      m_registration.TabStop = false;
      m_registration.Text = "Year";
      // 
      // m_chassis
      // 
      m_chassis.Caption = "Model";
      m_chassis.DropDownWidth = 200;
      m_chassis.IncludeAddNew = true;
      m_chassis.Location = new Point(20, 56);
      m_chassis.Name = "m_chassis";
      m_chassis.Size = new Size(340, 22);
      m_chassis.TabIndex = 1;
      m_chassis.AddNewSelected += new EventHandler(m_model_AddNewSelected);
      m_chassis.ValueChanged += new EventHandler(m_chassis_ValueChanged);
      // 
      // m_wheelBase
      // 
      m_wheelBase.BlankValue = 0;
      m_wheelBase.Caption = "Manu Year";
      m_wheelBase.Location = new Point(20, 28);
      m_wheelBase.Name = "m_wheelBase";
      m_wheelBase.Precision = 0;
      m_wheelBase.Size = new Size(340, 22);
      m_wheelBase.TabIndex = 0;
      // 
      // m_deckLengthLabel
      // 
      m_deckLengthLabel.ImageSize = new Size(0, 0);
      m_deckLengthLabel.Location = new Point(286, 88);
      m_deckLengthLabel.Name = "m_deckLengthLabel";
      m_deckLengthLabel.Size = new Size(74, 18);
      m_deckLengthLabel.TabIndex = 5;
      m_deckLengthLabel.TabStop = false;
      // 
      // m_deckWidthLabel
      // 
      m_deckWidthLabel.ImageSize = new Size(0, 0);
      m_deckWidthLabel.Location = new Point(286, 60);
      m_deckWidthLabel.Name = "m_deckWidthLabel";
      m_deckWidthLabel.Size = new Size(74, 18);
      m_deckWidthLabel.TabIndex = 3;
      m_deckWidthLabel.TabStop = false;
      // 
      // m_deckHeightLabel
      // 
      m_deckHeightLabel.ImageSize = new Size(0, 0);
      m_deckHeightLabel.Location = new Point(286, 32);
      m_deckHeightLabel.Name = "m_deckHeightLabel";
      m_deckHeightLabel.Size = new Size(74, 18);
      m_deckHeightLabel.TabIndex = 1;
      m_deckHeightLabel.TabStop = false;
      // 
      // m_gcw
      // 
      m_gcw.BlankValue = 0;
      m_gcw.Caption = "GCW (kg)";
      m_gcw.Location = new Point(20, 112);
      m_gcw.Name = "m_gcw";
      m_gcw.Precision = 0;
      m_gcw.Size = new Size(340, 22);
      m_gcw.TabIndex = 6;
      // 
      // m_deckHeight
      // 
      m_deckHeight.BlankValue = 0;
      m_deckHeight.Caption = "Deck Height (mm)";
      m_deckHeight.Location = new Point(20, 84);
      m_deckHeight.Name = "m_deckHeight";
      m_deckHeight.Size = new Size(260, 22);
      m_deckHeight.TabIndex = 4;
      m_deckHeight.ValueChanged += new EventHandler(m_heightValue_ValueChanged);
      // 
      // m_deckWidth
      // 
      m_deckWidth.BlankValue = 0;
      m_deckWidth.Caption = "Deck Width (mm)";
      m_deckWidth.Location = new Point(20, 56);
      m_deckWidth.Name = "m_deckWidth";
      m_deckWidth.Size = new Size(260, 22);
      m_deckWidth.TabIndex = 2;
      m_deckWidth.ValueChanged += new EventHandler(m_widthValue_ValueChanged);
      // 
      // m_deckLength
      // 
      m_deckLength.BlankValue = 0;
      m_deckLength.Caption = "Deck Length (mm)";
      m_deckLength.Location = new Point(20, 28);
      m_deckLength.Name = "m_deckLength";
      m_deckLength.Size = new Size(260, 22);
      m_deckLength.TabIndex = 0;
      m_deckLength.ValueChanged += new EventHandler(m_lengthValue_ValueChanged);
      // 
      // BoatBasics
      // 
      AutoScaleDimensions = new SizeF(6F, 13F);
      Controls.Add(m_tradePanel);
      Controls.Add(m_locationsPanel);
      Name = "BoatBasics";
      Size = new Size(850, 528);
      ValidationStatus = ControlValidationStatus.None;
      m_trade.ResumeLayout(false);
      m_body.ResumeLayout(false);
      m_locations.ResumeLayout(false);
      m_locationsPanel.ResumeLayout(false);
      m_status.ResumeLayout(false);
      m_conditionGrading.ResumeLayout(false);
      m_engine.ResumeLayout(false);
      m_tradePanel.ResumeLayout(false);
      m_registration.ResumeLayout(false);
      ResumeLayout(false);

    }

    private DOVehicle ActiveVehicle
    {
      get
      {
        return m_activeVehicle;
      }
      set
      {
        m_activeVehicle = value;
      }
    }


    /// <summary>
    /// Loads the vehicle into the controls; any argument that is not a DOVehicle is ignored.
    /// IsBinding stays true until the finally block, so the ValueChanged handlers do not refill
    /// lists or clear fields while values are being set.
    /// </summary>
    public override void Bind(DOBase doBase)
    {

      DOVehicle dOVehicle = doBase as DOVehicle;
      if (dOVehicle is null)
        return;
      try
      {
        IsBinding = true;
        ActiveVehicle = dOVehicle;
        BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);
        BFCompany bfCompany = GetBFCompany(CurrentUserContext);
        BFVehicle bfVehicle = GetBFVehicle(CurrentUserContext);

        // These flags are only ever cleared here, so once a vehicle is bound without the right,
        // the add-new entries stay off for this view instance.
        if (!HasSecurityRight(SecurityRight.VehiclesFunctionsAddMakeModelVariant))
        {
          m_sales.IncludeAddNew = false;
          m_chassis.IncludeAddNew = false;
          m_series.IncludeAddNew = false;
        }
        if (!HasSecurityRight(SecurityRight.VehiclesFunctionsAddOtherLookups))
        {
          m_bodyStyle.IncludeAddNew = false;
          m_constructType.IncludeAddNew = false;
        }

        // Each lookup list is loaded for the vehicle's class, with the vehicle's current Id passed
        // along with the request.
        m_sales.SetItems(bfEnvironment.SelectLookupExternalCollection(dOVehicle.VehicleClass, LookupExternalCollection.VehicleManufacturer, dOVehicle.ManuId, true));
        m_bodyStyle.SetItems(bfEnvironment.SelectLookupExternalCollection(dOVehicle.VehicleClass, LookupExternalCollection.VehicleBodyStyle, dOVehicle.BodyStyleId, true));
        m_constructType.SetItems(bfEnvironment.SelectLookupExternalCollection(dOVehicle.VehicleClass, LookupExternalCollection.VehicleConstructionType, dOVehicle.ConstructTypeId, true));

        // Order matters: the make must be selected before FillModelModels, which reads
        // m_sales.SelectedValue. Passing the stored ModelId keeps that model in the list even when
        // it is inactive.
        m_sales.SelectedGuid = dOVehicle.ManuId;
        FillModelModels(dOVehicle.ModelId);

        // FillModelModels left the blank first entry selected, so the stored model is selected
        // afterwards; the same pattern follows for the series.
        m_chassis.SelectedGuid = dOVehicle.ModelId;
        FillModelVariants(dOVehicle.VariantId);

        m_series.SelectedGuid = dOVehicle.VariantId;
        m_wheelBase.Value = dOVehicle.ManuYear;
        m_bodyStyle.SelectedGuid = dOVehicle.BodyStyleId;
        m_constructType.SelectedGuid = dOVehicle.ConstructTypeId;
        m_registered.Value = dOVehicle.AdminFlagsRegisteredLocal;
        m_regNo.Value = dOVehicle.RegNo;
        m_registrationYear.Value = dOVehicle.RegYearLocal;
        m_reregistered.Value = dOVehicle.AdminFlagsReRegisteredLocal;
        // Stock number is shown only as a label caption and Fill does not write it back; it
        // changes only through the StockNoDialog in m_refreshStock_Click.
        m_stockNo.Caption = dOVehicle.StockNo.ToString();
        m_engineNo.Value = dOVehicle.VIN;
        m_chassisNo.Value = dOVehicle.ChassisNo;
        m_vincode.Value = dOVehicle.EngineNo;
        m_deckLength.Value = dOVehicle.DeckLength;
        m_deckWidth.Value = dOVehicle.DeckWidth;
        m_deckHeight.Value = dOVehicle.DeckHeight;
        m_gcw.Value = dOVehicle.GCW;

        // Called directly because m_registered_ValueChanged and the dimension handlers are
        // suppressed while binding.
        RegistrationChanged();

        // Template records get the whole stock information group disabled, including the Change
        // button.
        if (dOVehicle.RecordType == VehicleRecordType.Template)
          m_conditionGrading.Enabled = false;

        if (!HasSecurityRight(SecurityRight.VehiclesFunctionsEditStockNo))
          m_refreshStock.Enabled = false;

        // Enabled is set in both branches so that rebinding a read-only view to an editable
        // vehicle turns it back on.
        if (bfVehicle.IsVehicleReadOnly(dOVehicle))
          Enabled = false;
        else
          Enabled = true;
      }
      finally
      {
        IsBinding = false;
      }
    }

    /// <summary>
    /// Partial rebind driven by a command. Only LookupRefreshListOptions, the command raised by the
    /// body style add-new handler, is acted on: the vehicle's BodyStyle is passed to
    /// m_bodyStyle.BindItem.
    /// </summary>
    public override void Bind(DOBase doBase, string command)
    {
      DOVehicle vehicle = doBase as DOVehicle;
      if (vehicle is null)
        return;

      if (command.Equals(LibCommand.LookupRefreshListOptions))
      {
        m_bodyStyle.BindItem(vehicle.BodyStyle);
      }
    }

    /// <summary>
    /// Writes the editable controls onto the vehicle; the stock number is left out. Year and GCW
    /// values are cast to int, so any fraction is dropped.
    /// </summary>
    public override void Fill(DOBase doBase)
    {
      DOVehicle dOVehicle = doBase as DOVehicle;
      if (dOVehicle is null)
        return;
      dOVehicle.ManuId = m_sales.SelectedGuid;
      dOVehicle.ModelId = m_chassis.SelectedGuid;
      dOVehicle.VariantId = m_series.SelectedGuid;
      dOVehicle.ManuYear = (int)m_wheelBase.Value;
      dOVehicle.BodyStyleId = m_bodyStyle.SelectedGuid;
      dOVehicle.ConstructTypeId = m_constructType.SelectedGuid;
      dOVehicle.AdminFlagsRegisteredLocal = m_registered.Value;
      dOVehicle.RegNo = m_regNo.Value;
      dOVehicle.RegYearLocal = (int)m_registrationYear.Value;
      dOVehicle.AdminFlagsReRegisteredLocal = m_reregistered.Value;
      dOVehicle.VIN = m_engineNo.Value;
      dOVehicle.ChassisNo = m_chassisNo.Value;
      dOVehicle.EngineNo = m_vincode.Value;
      dOVehicle.DeckLength = m_deckLength.Value;
      dOVehicle.DeckWidth = m_deckWidth.Value;
      dOVehicle.DeckHeight = m_deckHeight.Value;
      dOVehicle.GCW = (int)m_gcw.Value;
    }

    #region Form Logic
    /// <summary>
    /// A user make change passes Guid.Empty, so the predicate in FillModelModels keeps only active
    /// models and no stored selection is preserved.
    /// </summary>
    private void m_manufacturer_ValueChanged(object sender, EventArgs e)
    {
      if (!IsBinding)
        FillModelModels(Guid.Empty);
    }

    /// <summary>
    /// Adds a new make. Fill saves unsaved edits first, then VehicleLookup is raised for the host.
    /// The code after the command reads the new make from ActiveVehicle.VehicleManufacturer and
    /// ManuId.
    /// </summary>
    private void m_manufacturer_AddNewSelected(object sender, EventArgs e)
    {
      if (!IsBinding && ActiveVehicle is object)
      {
        try
        {
          // IsBinding is held so that setting m_sales.SelectedGuid below does not trigger
          // m_manufacturer_ValueChanged; the model and series lists are reset by hand instead.
          IsBinding = true;
          Fill(ActiveVehicle);

          // Clear out the rest of the sub-levels
          var commandEventArgs = new Welvorio.Utilities.BusinessUtilities.Events.CommandEventArgs(LibCommand.VehicleLookup);
          OnCommandInvoked(sender, commandEventArgs);
          // The make is added only when it is missing, so re-selecting an existing make leaves no
          // duplicate entry.
          if (!m_sales.Contains(ActiveVehicle.VehicleManufacturer.Id))
          {
            m_sales.AddItem(ActiveVehicle.VehicleManufacturer);
          }

          if (m_sales.SelectedGuid != ActiveVehicle.ManuId)
            m_sales.SelectedGuid = ActiveVehicle.ManuId;

          BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);
          // Model and series lists are reduced to the single entry from
          // SelectLookupExternal(Guid.Empty), the same entry FillModelModels puts first.
          DOBaseCollection doBaseCollection1 = new DOBaseCollection();
          doBaseCollection1.Add(bfEnvironment.SelectLookupExternal(Guid.Empty));
          m_chassis.SetItems(doBaseCollection1);

          DOBaseCollection doBaseCollection2 = new DOBaseCollection();
          doBaseCollection2.Add(bfEnvironment.SelectLookupExternal(Guid.Empty));
          m_series.SetItems(doBaseCollection2);
        }
        finally
        {
          IsBinding = false;
        }
      }
    }

    /// <summary>
    /// A user model change reloads the series with only active entries and the blank one selected.
    /// </summary>
    private void m_chassis_ValueChanged(object sender, EventArgs e)
    {
      if (!IsBinding)
        FillModelVariants(Guid.Empty);
    }

    /// <summary>
    /// Adds a new model. The command carries the selected make's Id, and the result is read back
    /// from ActiveVehicle.VehicleModel and ModelId.
    /// </summary>
    private void m_model_AddNewSelected(object sender, EventArgs e)
    {
      if (!IsBinding && ActiveVehicle is object)
      {
        try
        {
          IsBinding = true;
          Fill(ActiveVehicle);

          // Clear out the rest of the sub-levels
          var commandEventArgs = new Welvorio.Utilities.BusinessUtilities.Events.CommandEventArgs(LibCommand.VehicleManufacturerLookup, m_sales.SelectedGuid);
          OnCommandInvoked(sender, commandEventArgs);

          // The new model is also appended to the selected make's Branches, so a later
          // FillModelModels for that make lists it without reloading the lookups.
          if (!m_chassis.Contains(ActiveVehicle.VehicleModel.Id))
          {
            DOLookupExternal lookupExternal = m_sales.SelectedValue as DOLookupExternal;
            if (lookupExternal is object)
              lookupExternal.Branches.Add(ActiveVehicle.VehicleModel);
            m_chassis.AddItem(ActiveVehicle.VehicleModel);
          }

          if (m_chassis.SelectedGuid != ActiveVehicle.ModelId)
            m_chassis.SelectedGuid = ActiveVehicle.ModelId;

          // Series list reset to the single blank entry, because the new model has no series yet
          // in this view.
          BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);
          DOBaseCollection doBaseCollection = new DOBaseCollection();
          doBaseCollection.Add(bfEnvironment.SelectLookupExternal(Guid.Empty));
          m_series.SetItems(doBaseCollection);
        }
        finally
        {
          IsBinding = false;
        }
      }
    }

    /// <summary>
    /// Adds a new series under the selected model, following the same steps as the model handler;
    /// no lower level needs resetting.
    /// </summary>
    private void m_variant_AddNewSelected(object sender, EventArgs e)
    {
      if (!IsBinding && ActiveVehicle is object)
      {
        try
        {
          IsBinding = true;
          Fill(ActiveVehicle);

          var commandEventArgs = new Welvorio.Utilities.BusinessUtilities.Events.CommandEventArgs(LibCommand.VehicleModelLookup, m_chassis.SelectedGuid);
          OnCommandInvoked(sender, commandEventArgs);

          // The new variant is appended to the model's Branches so FillModelVariants will list it
          // later.
          if (!m_series.Contains(ActiveVehicle.VehicleVariant.Id))
          {
            var lookupExternal = m_chassis.SelectedValue as DOLookupExternal;
            if (lookupExternal is object)
              lookupExternal.Branches.Add(ActiveVehicle.VehicleVariant);
            m_series.AddItem(ActiveVehicle.VehicleVariant);
          }

          if (m_series.SelectedGuid != ActiveVehicle.VariantId)
            m_series.SelectedGuid = ActiveVehicle.VariantId;
        }
        finally
        {
          IsBinding = false;
        }
      }
    }

    /// <summary>
    /// Body style add-new does not hold IsBinding; its command is the one the two-argument Bind
    /// overload responds to.
    /// </summary>
    private void m_bodyStyle_AddNewSelected(object sender, EventArgs e)
    {
      if (!IsBinding && ActiveVehicle is object)
      {
        Fill(ActiveVehicle);
        var commandEventArgs = new Welvorio.Utilities.BusinessUtilities.Events.CommandEventArgs(LibCommand.LookupRefreshListOptions);
        OnCommandInvoked(sender, commandEventArgs);
      }
    }

    /// <summary>
    /// Saves the edits, then hands construction type creation to the host through
    /// LookupConstructDisplayOptions.
    /// </summary>
    private void m_constructType_AddNewSelected(object sender, EventArgs e)
    {
      if (!IsBinding && ActiveVehicle is object)
      {
        Fill(ActiveVehicle);
        var commandEventArgs = new Welvorio.Utilities.BusinessUtilities.Events.CommandEventArgs(LibCommand.LookupConstructDisplayOptions);
        OnCommandInvoked(sender, commandEventArgs);
      }
    }

    /// <summary>
    /// On OK, the stock number is written straight onto the vehicle and the label, because Fill
    /// does not carry it.
    /// </summary>
    private void m_refreshStock_Click(object sender, EventArgs e)
    {
      using (var dlg = new StockNoDialog(CurrentUserContext, ActiveVehicle))
      if (dlg.ShowDialog(this) == DialogResult.OK)
      {
        ActiveVehicle.StockNo = dlg.StockNo;
        m_stockNo.Caption = ActiveVehicle.StockNo.ToString();
      }
    }

    /// <summary>
    /// Toggling Registered enables or disables the reg no and message buttons, and clears the reg
    /// no when unticked.
    /// </summary>
    private void m_registered_ValueChanged(object sender, EventArgs e)
    {
      if (!IsBinding)
        RegistrationChanged();
    }

    private void m_extensionDispatch_Click(object sender, EventArgs e)
    {
      Welvorio.Utilities.BusinessUtilities.Events.CommandEventArgs commandEventArgs = new Welvorio.Utilities.BusinessUtilities.Events.CommandEventArgs(LibCommand.VehicleGtsModelConfiguration);
      OnCommandInvoked(this, commandEventArgs);
    }

    /// <summary>
    /// Raises the same VehicleGtsModelConfiguration command as m_extensionDispatch_Click.
    /// </summary>
    private void m_stockNoSet_Click(object sender, EventArgs e) {
      Welvorio.Utilities.BusinessUtilities.Events.CommandEventArgs commandEventArgs = new Welvorio.Utilities.BusinessUtilities.Events.CommandEventArgs(LibCommand.VehicleGtsModelConfiguration);
      OnCommandInvoked(this, commandEventArgs);
    }

    /// <summary>
    /// Dimension edits rerun RegistrationChanged so the converted labels beside the boxes refresh.
    /// </summary>
    private void m_lengthValue_ValueChanged(object sender, EventArgs e)
    {
      if (!IsBinding)
        RegistrationChanged();
    }

    private void m_widthValue_ValueChanged(object sender, EventArgs e)
    {
      if (!IsBinding)
        RegistrationChanged();
    }

    private void m_heightValue_ValueChanged(object sender, EventArgs e)
    {
      if (!IsBinding)
        RegistrationChanged();
    }

    private void m_regNo_Leave(object sender, EventArgs e)
    {
      if (!IsBinding)
        PerformDuplicateVehicleDetection(m_regNo.Value, LibCommand.VehicleEngineNoLeave);
    }

    /// <summary>
    /// m_engineNo holds the VIN, so leaving it runs duplicate detection on the VIN.
    /// </summary>
    private void m_engineNo_Leave(object sender, EventArgs e)
    {
      if (!IsBinding)
        PerformDuplicateVehicleDetection(m_engineNo.Value, LibCommand.VehicleVincodeLeave);
    }

    /// <summary>
    /// Opens an SMS dialog linked to the vehicle. Fill runs first so the dialog sees unsaved edits.
    /// For a sold vehicle whose sale is not loaded, the sale link, sale and salesperson are fetched
    /// and cached on the vehicle, so a second click skips the lookups.
    /// </summary>
    private void btn_sms_Click(object sender, EventArgs e)
    {
      SMSDialog smsDlg = new SMSDialog(CurrentUserContext);
      smsDlg.AddOutgoingActivity = true;

      BFTrade bfTrade = GetBFTrade(CurrentUserContext);
      BFCompany bfCompany = GetBFCompany(CurrentUserContext);
      Fill(ActiveVehicle);
      if (ActiveVehicle.VehicleStatus != null && ActiveVehicle.VehicleStatus.Member == VehicleStatusSoldMember)
      {
        if (ActiveVehicle.SaleVehicleSale == null || ActiveVehicle.SaleVehicleSale.Sale == null)
        {
          ActiveVehicle.SaleVehicleSale = bfTrade.SelectSaleVehicle(ActiveVehicle, SaleVehicleType.Sale);
          if (ActiveVehicle.SaleVehicleSale != null)
          {
            ActiveVehicle.SaleVehicleSale.Sale = bfTrade.SelectSale(ActiveVehicle.SaleVehicleSale.SaleId, true);
            if (ActiveVehicle.SaleVehicleSale.Sale != null)
              ActiveVehicle.SaleVehicleSale.Sale.SalesPerson = bfCompany.SelectUser(ActiveVehicle.SaleVehicleSale.Sale.SalesPersonId);
          }
        }
        if (ActiveVehicle.SaleVehicleSale != null && ActiveVehicle.SaleVehicleSale.Sale != null)
          smsDlg.RelatedSales.Add(ActiveVehicle.SaleVehicleSale.Sale);
      }
      // The null-conditional chain makes vehCust null for an unsold vehicle with no cached sale,
      // and then no recipient or contact is added.
      var vehCust = ActiveVehicle?.SaleVehicleSale?.Sale?.PrimaryCustomer;
      if (!string.IsNullOrWhiteSpace(vehCust?.Mobile))
      {
        smsDlg.AddMessageTo(ActiveVehicle.SaleVehicleSale.Sale.PrimaryCustomer.Mobile);
        smsDlg.RelatedContacts.Add(vehCust);
      }
      smsDlg.RelatedVehicles.Add(ActiveVehicle);
      smsDlg.CurrentSmsTextLibraryCode = LibTextLibrary.VehicleShare;
      // The dialog is disposed when the using block ends; the success message appears only when it
      // returns OK.
      using (smsDlg)
      if (DialogResult.OK == smsDlg.ShowDialog(this))
      {
        MessageBox.Show(LibText.MessageSentSuccessfully, LibText.SuccessCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
      }
    }

    /// <summary>
    /// Mirrors btn_sms_Click with email fields: the same sold-vehicle sale lookup and caching, the
    /// recipient taken from PrimaryEmail, and the customer added to RelatedCustomers.
    /// </summary>
    private void btn_email_Click(object sender, EventArgs e)
    {
      EmailMessageDialog mailDlg = new EmailMessageDialog(CurrentUserContext);
      BFTrade bfTrade = GetBFTrade(CurrentUserContext);
      BFCompany bfCompany = GetBFCompany(CurrentUserContext);
      Fill(ActiveVehicle);
      if (ActiveVehicle.VehicleStatus != null && ActiveVehicle.VehicleStatus.Member == VehicleStatusSoldMember)
      {
        if (ActiveVehicle.SaleVehicleSale == null || ActiveVehicle.SaleVehicleSale.Sale == null)
        {
          ActiveVehicle.SaleVehicleSale = bfTrade.SelectSaleVehicle(ActiveVehicle, SaleVehicleType.Sale);
          if (ActiveVehicle.SaleVehicleSale != null)
          {
            ActiveVehicle.SaleVehicleSale.Sale = bfTrade.SelectSale(ActiveVehicle.SaleVehicleSale.SaleId, true);
            if (ActiveVehicle.SaleVehicleSale.Sale != null)
              ActiveVehicle.SaleVehicleSale.Sale.SalesPerson = bfCompany.SelectUser(ActiveVehicle.SaleVehicleSale.Sale.SalesPersonId);
          }
        }
        if (ActiveVehicle.SaleVehicleSale != null && ActiveVehicle.SaleVehicleSale.Sale != null)
          mailDlg.RelatedSales.Add(ActiveVehicle.SaleVehicleSale.Sale);
      }
      var vehCust = ActiveVehicle?.SaleVehicleSale?.Sale?.PrimaryCustomer;
      if (!string.IsNullOrWhiteSpace(vehCust?.PrimaryEmail))
      {
        mailDlg.AddMailTo(ActiveVehicle.SaleVehicleSale.Sale.PrimaryCustomer.PrimaryEmail);
        mailDlg.RelatedCustomers.Add(vehCust);
      }
      mailDlg.RelatedVehicles.Add(ActiveVehicle);
      mailDlg.CurrentEmailTextLibraryCode = LibTextLibrary.VehicleShare;
      using (mailDlg)
      if (DialogResult.OK == mailDlg.ShowDialog(this))
      {
        MessageBox.Show(LibText.EmailSentSuccessfully, LibText.SuccessCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
      }
    }

    #endregion


    /// <summary>
    /// Runs the duplicate vehicle detection for the active vehicle
    /// </summary>
    /// <param name="vin">The entered value to check</param>
    /// <param name="launchType">The command identifying the field that was left</param>
    private void PerformDuplicateVehicleDetection(string vin, string launchType)
    {
      // Delegates the check to the vehicle business facade, passing the active vehicle, the
      // entered value and the command naming the field that was left.
      GetBFVehicle(CurrentUserContext).PerformDuplicateVehicleDetection(ActiveVehicle, vin, launchType);
    }


    #region Dependant child collection load logic    
    /// <summary>
    /// Rebuilds the model list from the selected make's Branches: a blank first entry, then models
    /// that are active or whose Id equals manufId. For example, with model A active, model B
    /// inactive and stored model B, binding yields blank, A, B, while a user make change yields
    /// blank, A. With no make object selected, the list is left as it was.
    /// </summary>
    void FillModelModels(Guid manufId)
    {
      Guid currentSelection = manufId;

      var item = m_sales.SelectedValue as DOLookupExternal;
      if (item is object)
      {
        BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);
        DOBaseCollection doBaseCollection = new DOBaseCollection();
        doBaseCollection.Add(bfEnvironment.SelectLookupExternal(Guid.Empty));
        doBaseCollection.Add(item.Branches.GetItems<DOLookupExternal>(i => i.Active || i.Id == currentSelection));
        m_chassis.SetItems(doBaseCollection);
        // Index 0 is the blank entry; callers that need the stored model select it afterwards.
        m_chassis.SelectedIndex = 0;
      }
    }

    /// <summary>
    /// Same rule for series: a blank entry, then active variants of the selected model plus the one
    /// whose Id equals modelId.
    /// </summary>
    void FillModelVariants(Guid modelId)
    {
      Guid currentSelection = modelId;

      var item = m_chassis.SelectedValue as DOLookupExternal;
      if (item is object)
      {
        BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);
        DOBaseCollection doBaseCollection = new DOBaseCollection();
        doBaseCollection.Add(bfEnvironment.SelectLookupExternal(Guid.Empty));
        doBaseCollection.Add(item.Branches.GetItems<DOLookupExternal>(i => i.Active || i.Id == currentSelection));
        m_series.SetItems(doBaseCollection);
        m_series.SelectedIndex = 0;
      }
    }
    #endregion

    /// <summary>
    /// Reg no and the SMS and email buttons are enabled only while Registered is ticked. The three
    /// labels beside the dimension boxes show values converted by ConvertMetersToFeet and formatted
    /// with LocalUofAWithMetres.
    /// </summary>
    private void RegistrationChanged()
    {
      BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);

      m_regNo.Enabled = m_registered.Value;
      btn_sms.Enabled = m_registered.Value;
      btn_email.Enabled = m_registered.Value;
      m_deckHeightLabel.Caption = string.Format(LibText.LocalUofAWithMetres, bfEnvironment.ConvertMetersToFeet(m_deckLength.Value));
      m_deckWidthLabel.Caption = string.Format(LibText.LocalUofAWithMetres, bfEnvironment.ConvertMetersToFeet(m_deckWidth.Value));
      m_deckLengthLabel.Caption = string.Format(LibText.LocalUofAWithMetres, bfEnvironment.ConvertMetersToFeet(m_deckHeight.Value));
      // Unticking Registered also clears the reg no, so Fill then saves an empty string rather
      // than a stale number.
      if (!m_registered.Value)
        m_regNo.Value = string.Empty;
    }
  }
}
