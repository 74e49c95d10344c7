/*
 * A Windows Forms view that edits a dealership contact extension's weekly opening hours and its
 * email addresses. Each weekday has a row of four controls: a type combo box, a pair of from/to
 * time pickers, and a text box. The pickers and the text box share the same spot, so only the one
 * the type calls for is shown. Initialize loads each combo box's items. Bind copies a
 * DOContactExtDealership into the controls and then sets each row's visibility, and Fill copies
 * the controls back into the object. The combo boxes' ValueChanged handlers redo a row's
 * visibility only when IsBinding is false.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities;

namespace Welvorio.RichClient.MC3Controls.View.Contact
{
    /// <summary>
    /// Any object passed to Bind or Fill that is not a DOContactExtDealership is ignored without
    /// error, and the controls or the object stay as they were.
    /// </summary>
    public class ContactExtensionDealershipWebsiteConfig : AppViewBase
    {
        #region Private member objects...

        /// <summary>
        /// Hosts the hours group, docked left at 420 wide, and the email group, which fills the
        /// remaining 490 of the 910-wide view.
        /// </summary>
        private Panel _panWeb;
        private AppGroupBox _grpHours;
        /// <summary>
        /// Each day's row has four fields: type combo, From, To and Text. The From picker and the
        /// Text box both start at x=178, so UpdateHoursVisibility must never show both.
        /// </summary>
        private AppComboBox _cmbMonHoursType;
        private AppDateTimeBox _dteMonHoursFrom;
        private AppDateTimeBox _dteMonHoursTo;
        private AppTextBox _txtMonHoursText;
        private AppDateTimeBox _dteWedHoursTo;
        private AppDateTimeBox _dteWedHoursFrom;
        private AppComboBox _cmbWedHoursType;
        private AppTextBox _txtWedHoursText;
        private AppDateTimeBox _dteSunHoursTo;
        private AppDateTimeBox _dteSunHoursFrom;
        private AppComboBox _cmbSunHoursType;
        private AppTextBox _txtSunHoursText;
        private AppDateTimeBox _dteFriHoursTo;
        private AppDateTimeBox _dteFriHoursFrom;
        private AppComboBox _cmbFriHoursType;
        private AppTextBox _txtFriHoursText;
        private AppDateTimeBox _dteThursHoursTo;
        private AppDateTimeBox _dteThursHoursFrom;
        private AppComboBox _cmbThursHoursType;
        private AppTextBox _txtThursHoursText;
        private AppDateTimeBox _dteTuesHoursTo;
        private AppDateTimeBox _dteTuesHoursFrom;
        private AppComboBox _cmbTuesHoursType;
        private AppTextBox _txtTuesHoursText;
        private AppDateTimeBox _dteSatHoursTo;
        private AppDateTimeBox _dteSatHoursFrom;
        private AppComboBox _cmbSatHoursType;
        private AppTextBox _txtSatHoursText;
        /// <summary>
        /// The footer text is not tied to any combo box, so it is always visible and is bound and
        /// filled like a plain field.
        /// </summary>
        private AppTextBox _txtFooterHoursText;
        private AppGroupBox _grpEmail;
        private AppTextBox _txtEmailQuestion;
        private AppLabel _lblDefault;
        private AppTextBox _txtEmailGeneral;
        private AppTextBox _txtEmailBuyNow;
        private AppTextBox _txtEmailPriceTrade;
        private AppTextBox _txtEmailFinApp;
        private AppTextBox _txtEmailTestDrive;
        private AppTextBox _txtEmailMakeOffer;
        private AppTextBox _txtEmailClaimOffer;
        private AppCheckBox _chkEmailIsDefault;
        /// <summary>
        /// Disposed in Dispose only when it has been assigned.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #endregion

        #region Constructors...

        public ContactExtensionDealershipWebsiteConfig()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // The null check lets Dispose run even when no component container was ever created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The rows are stacked in 28-pixel steps from Monday at y=19 to Sunday at y=187, with the
        /// footer below at 216. Tab order runs through each row as combo, From, To, Text, so Monday
        /// uses 0 to 3 and Tuesday uses 4 to 7. Layout is suspended while children are added and
        /// sized, then resumed in reverse nesting order.
        /// </summary>
        private void InitializeComponent()
        {
            _panWeb = new Panel();
            _grpEmail = new AppGroupBox();
            _chkEmailIsDefault = new AppCheckBox();
            _txtEmailGeneral = new AppTextBox();
            _txtEmailBuyNow = new AppTextBox();
            _txtEmailPriceTrade = new AppTextBox();
            _txtEmailFinApp = new AppTextBox();
            _txtEmailTestDrive = new AppTextBox();
            _txtEmailClaimOffer = new AppTextBox();
            _txtEmailMakeOffer = new AppTextBox();
            _lblDefault = new AppLabel();
            _txtEmailQuestion = new AppTextBox();
            _grpHours = new AppGroupBox();
            _txtFooterHoursText = new AppTextBox();
            _dteSunHoursTo = new AppDateTimeBox();
            _dteSunHoursFrom = new AppDateTimeBox();
            _cmbSunHoursType = new AppComboBox();
            _txtSunHoursText = new AppTextBox();
            _dteSatHoursTo = new AppDateTimeBox();
            _dteSatHoursFrom = new AppDateTimeBox();
            _cmbSatHoursType = new AppComboBox();
            _txtSatHoursText = new AppTextBox();
            _dteFriHoursTo = new AppDateTimeBox();
            _dteFriHoursFrom = new AppDateTimeBox();
            _cmbFriHoursType = new AppComboBox();
            _txtFriHoursText = new AppTextBox();
            _dteThursHoursTo = new AppDateTimeBox();
            _dteThursHoursFrom = new AppDateTimeBox();
            _cmbThursHoursType = new AppComboBox();
            _txtThursHoursText = new AppTextBox();
            _dteWedHoursTo = new AppDateTimeBox();
            _dteWedHoursFrom = new AppDateTimeBox();
            _cmbWedHoursType = new AppComboBox();
            _txtWedHoursText = new AppTextBox();
            _dteTuesHoursTo = new AppDateTimeBox();
            _dteTuesHoursFrom = new AppDateTimeBox();
            _cmbTuesHoursType = new AppComboBox();
            _txtTuesHoursText = new AppTextBox();
            _dteMonHoursTo = new AppDateTimeBox();
            _dteMonHoursFrom = new AppDateTimeBox();
            _cmbMonHoursType = new AppComboBox();
            _txtMonHoursText = new AppTextBox();
            _panWeb.SuspendLayout();
            _grpEmail.SuspendLayout();
            _grpHours.SuspendLayout();
            SuspendLayout();

            _panWeb.Controls.Add(_grpEmail);
            _panWeb.Controls.Add(_grpHours);
            _panWeb.Dock = DockStyle.Fill;
            _panWeb.Location = new Point(0, 0);
            _panWeb.Name = "_panWeb";
            _panWeb.Size = new Size(910, 442);
            _panWeb.TabIndex = 0;

            _grpEmail.Controls.Add(_chkEmailIsDefault);
            _grpEmail.Controls.Add(_txtEmailGeneral);
            _grpEmail.Controls.Add(_txtEmailBuyNow);
            _grpEmail.Controls.Add(_txtEmailPriceTrade);
            _grpEmail.Controls.Add(_txtEmailFinApp);
            _grpEmail.Controls.Add(_txtEmailTestDrive);
            _grpEmail.Controls.Add(_txtEmailClaimOffer);
            _grpEmail.Controls.Add(_txtEmailMakeOffer);
            _grpEmail.Controls.Add(_lblDefault);
            _grpEmail.Controls.Add(_txtEmailQuestion);
            _grpEmail.Dock = DockStyle.Fill;
            _grpEmail.Location = new Point(420, 0);
            _grpEmail.Name = "_grpEmail";
            _grpEmail.Size = new Size(490, 442);
            _grpEmail.TabIndex = 1;
            _grpEmail.TabStop = false;
            _grpEmail.Text = "Email";

            _chkEmailIsDefault.Caption = "Show on Dealer Cards";
            _chkEmailIsDefault.Location = new Point(6, 299);
            _chkEmailIsDefault.Name = "_chkEmailIsDefault";
            _chkEmailIsDefault.Size = new Size(388, 20);
            _chkEmailIsDefault.TabIndex = 9;

            _txtEmailGeneral.Caption = "General";
            _txtEmailGeneral.CaptionWidth = 120;
            _txtEmailGeneral.Location = new Point(0, 271);
            _txtEmailGeneral.Name = "_txtEmailGeneral";
            _txtEmailGeneral.Size = new Size(394, 22);
            _txtEmailGeneral.TabIndex = 8;

            _txtEmailBuyNow.Caption = "Buy Now Results";
            _txtEmailBuyNow.CaptionWidth = 120;
            _txtEmailBuyNow.Location = new Point(0, 243);
            _txtEmailBuyNow.Name = "_txtEmailBuyNow";
            _txtEmailBuyNow.Size = new Size(394, 22);
            _txtEmailBuyNow.TabIndex = 7;

            _txtEmailPriceTrade.Caption = "Price My Trade";
            _txtEmailPriceTrade.CaptionWidth = 120;
            _txtEmailPriceTrade.Location = new Point(0, 215);
            _txtEmailPriceTrade.Name = "_txtEmailPriceTrade";
            _txtEmailPriceTrade.Size = new Size(394, 22);
            _txtEmailPriceTrade.TabIndex = 6;

            _txtEmailFinApp.Caption = "Finance Application";
            _txtEmailFinApp.CaptionWidth = 120;
            _txtEmailFinApp.Location = new Point(0, 187);
            _txtEmailFinApp.Name = "_txtEmailFinApp";
            _txtEmailFinApp.Size = new Size(394, 22);
            _txtEmailFinApp.TabIndex = 5;

            _txtEmailTestDrive.Caption = "Test Drive";
            _txtEmailTestDrive.CaptionWidth = 120;
            _txtEmailTestDrive.Location = new Point(0, 159);
            _txtEmailTestDrive.Name = "_txtEmailTestDrive";
            _txtEmailTestDrive.Size = new Size(394, 22);
            _txtEmailTestDrive.TabIndex = 4;

            _txtEmailClaimOffer.Caption = "Claim An Offer";
            _txtEmailClaimOffer.CaptionWidth = 120;
            _txtEmailClaimOffer.Location = new Point(0, 131);
            _txtEmailClaimOffer.Name = "_txtEmailClaimOffer";
            _txtEmailClaimOffer.Size = new Size(394, 22);
            _txtEmailClaimOffer.TabIndex = 3;

            _txtEmailMakeOffer.Caption = "Make An Offer";
            _txtEmailMakeOffer.CaptionWidth = 120;
            _txtEmailMakeOffer.Location = new Point(0, 103);
            _txtEmailMakeOffer.Name = "_txtEmailMakeOffer";
            _txtEmailMakeOffer.Size = new Size(394, 22);
            _txtEmailMakeOffer.TabIndex = 2;

            _lblDefault.Caption = "These are email addresses that will be visited with their name (if specified) on pages where multiple dealerships are presented (e.g. link in website that shows all Brand New Vehicles at a particular dealership from Vehicle Inv page)";
            _lblDefault.ImageSize = new Size(0, 0);
            _lblDefault.Location = new Point(0, 22);
            _lblDefault.Name = "_lblDefault";
            _lblDefault.Padding = new Padding(0, 2, 0, 0);
            _lblDefault.Size = new Size(394, 51);
            _lblDefault.TabIndex = 0;
            _lblDefault.TabStop = false;

            _txtEmailQuestion.Caption = "Questions";
            _txtEmailQuestion.CaptionWidth = 120;
            _txtEmailQuestion.Location = new Point(0, 75);
            _txtEmailQuestion.Name = "_txtEmailQuestion";
            _txtEmailQuestion.Size = new Size(394, 22);
            _txtEmailQuestion.TabIndex = 1;

            _grpHours.Controls.Add(_txtFooterHoursText);
            _grpHours.Controls.Add(_dteSunHoursTo);
            _grpHours.Controls.Add(_dteSunHoursFrom);
            _grpHours.Controls.Add(_cmbSunHoursType);
            _grpHours.Controls.Add(_txtSunHoursText);
            _grpHours.Controls.Add(_dteSatHoursTo);
            _grpHours.Controls.Add(_dteSatHoursFrom);
            _grpHours.Controls.Add(_cmbSatHoursType);
            _grpHours.Controls.Add(_txtSatHoursText);
            _grpHours.Controls.Add(_dteFriHoursTo);
            _grpHours.Controls.Add(_dteFriHoursFrom);
            _grpHours.Controls.Add(_cmbFriHoursType);
            _grpHours.Controls.Add(_txtFriHoursText);
            _grpHours.Controls.Add(_dteThursHoursTo);
            _grpHours.Controls.Add(_dteThursHoursFrom);
            _grpHours.Controls.Add(_cmbThursHoursType);
            _grpHours.Controls.Add(_txtThursHoursText);
            _grpHours.Controls.Add(_dteWedHoursTo);
            _grpHours.Controls.Add(_dteWedHoursFrom);
            _grpHours.Controls.Add(_cmbWedHoursType);
            _grpHours.Controls.Add(_txtWedHoursText);
            _grpHours.Controls.Add(_dteTuesHoursTo);
            _grpHours.Controls.Add(_dteTuesHoursFrom);
            _grpHours.Controls.Add(_cmbTuesHoursType);
            _grpHours.Controls.Add(_txtTuesHoursText);
            _grpHours.Controls.Add(_dteMonHoursTo);
            _grpHours.Controls.Add(_dteMonHoursFrom);
            _grpHours.Controls.Add(_cmbMonHoursType);
            _grpHours.Controls.Add(_txtMonHoursText);
            _grpHours.Dock = DockStyle.Left;
            _grpHours.Location = new Point(0, 0);
            _grpHours.Name = "_grpHours";
            _grpHours.Size = new Size(420, 442);
            _grpHours.TabIndex = 0;
            _grpHours.TabStop = false;
            _grpHours.Text = "Weekly Hours";

            _txtFooterHoursText.Caption = "Footer";
            _txtFooterHoursText.CaptionWidth = 68;
            _txtFooterHoursText.Location = new Point(20, 216);
            _txtFooterHoursText.Multiline = true;
            _txtFooterHoursText.Name = "_txtFooterHoursText";
            _txtFooterHoursText.Size = new Size(380, 62);
            _txtFooterHoursText.TabIndex = 28;
            _txtFooterHoursText.TextBoxHeight = 60;

            _dteSunHoursTo.Caption = "To";
            _dteSunHoursTo.CaptionWidth = 34;
            _dteSunHoursTo.CustomFormat = "h:mm tt";
            _dteSunHoursTo.Format = DateTimePickerFormat.Custom;
            _dteSunHoursTo.Location = new Point(292, 187);
            _dteSunHoursTo.Name = "_dteSunHoursTo";
            _dteSunHoursTo.OriginalValue = new DateTime(0L);
            _dteSunHoursTo.Padding = new Padding(0, 1, 0, 0);
            _dteSunHoursTo.Size = new Size(108, 22);
            _dteSunHoursTo.TabIndex = 26;

            _dteSunHoursFrom.Caption = "From";
            _dteSunHoursFrom.CaptionWidth = 34;
            _dteSunHoursFrom.CustomFormat = "h:mm tt";
            _dteSunHoursFrom.Format = DateTimePickerFormat.Custom;
            _dteSunHoursFrom.Location = new Point(178, 187);
            _dteSunHoursFrom.Name = "_dteSunHoursFrom";
            _dteSunHoursFrom.OriginalValue = new DateTime(0L);
            _dteSunHoursFrom.Padding = new Padding(0, 1, 0, 0);
            _dteSunHoursFrom.Size = new Size(108, 22);
            _dteSunHoursFrom.TabIndex = 25;

            _cmbSunHoursType.Caption = "Sunday";
            _cmbSunHoursType.CaptionWidth = 68;
            _cmbSunHoursType.DropDownWidth = 84;
            _cmbSunHoursType.Location = new Point(20, 188);
            _cmbSunHoursType.Name = "_cmbSunHoursType";
            _cmbSunHoursType.Size = new Size(152, 22);
            _cmbSunHoursType.TabIndex = 24;
            _cmbSunHoursType.ValueChanged += new EventHandler(OnSunHoursValueChanged);

            _txtSunHoursText.Caption = "<Text>";
            _txtSunHoursText.CaptionWidth = 34;
            _txtSunHoursText.Location = new Point(178, 189);
            _txtSunHoursText.Name = "_txtSunHoursText";
            _txtSunHoursText.Size = new Size(222, 22);
            _txtSunHoursText.TabIndex = 27;

            _dteSatHoursTo.Caption = "To";
            _dteSatHoursTo.CaptionWidth = 34;
            _dteSatHoursTo.CustomFormat = "h:mm tt";
            _dteSatHoursTo.Format = DateTimePickerFormat.Custom;
            _dteSatHoursTo.Location = new Point(292, 159);
            _dteSatHoursTo.Name = "_dteSatHoursTo";
            _dteSatHoursTo.OriginalValue = new DateTime(0L);
            _dteSatHoursTo.Padding = new Padding(0, 1, 0, 0);
            _dteSatHoursTo.Size = new Size(108, 22);
            _dteSatHoursTo.TabIndex = 22;

            _dteSatHoursFrom.Caption = "From";
            _dteSatHoursFrom.CaptionWidth = 34;
            _dteSatHoursFrom.CustomFormat = "h:mm tt";
            _dteSatHoursFrom.Format = DateTimePickerFormat.Custom;
            _dteSatHoursFrom.Location = new Point(178, 159);
            _dteSatHoursFrom.Name = "_dteSatHoursFrom";
            _dteSatHoursFrom.OriginalValue = new DateTime(0L);
            _dteSatHoursFrom.Padding = new Padding(0, 1, 0, 0);
            _dteSatHoursFrom.Size = new Size(108, 22);
            _dteSatHoursFrom.TabIndex = 21;

            _cmbSatHoursType.Caption = "Saturday";
            _cmbSatHoursType.CaptionWidth = 68;
            _cmbSatHoursType.DropDownWidth = 84;
            _cmbSatHoursType.Location = new Point(20, 160);
            _cmbSatHoursType.Name = "_cmbSatHoursType";
            _cmbSatHoursType.Size = new Size(152, 22);
            _cmbSatHoursType.TabIndex = 20;
            _cmbSatHoursType.ValueChanged += new EventHandler(OnSatHoursValueChanged);

            _txtSatHoursText.Caption = "<Text>";
            _txtSatHoursText.CaptionWidth = 34;
            _txtSatHoursText.Location = new Point(178, 161);
            _txtSatHoursText.Name = "_txtSatHoursText";
            _txtSatHoursText.Size = new Size(222, 22);
            _txtSatHoursText.TabIndex = 23;

            _dteFriHoursTo.Caption = "To";
            _dteFriHoursTo.CaptionWidth = 34;
            _dteFriHoursTo.CustomFormat = "h:mm tt";
            _dteFriHoursTo.Format = DateTimePickerFormat.Custom;
            _dteFriHoursTo.Location = new Point(292, 131);
            _dteFriHoursTo.Name = "_dteFriHoursTo";
            _dteFriHoursTo.OriginalValue = new DateTime(0L);
            _dteFriHoursTo.Padding = new Padding(0, 1, 0, 0);
            _dteFriHoursTo.Size = new Size(108, 22);
            _dteFriHoursTo.TabIndex = 18;

            _dteFriHoursFrom.Caption = "From";
            _dteFriHoursFrom.CaptionWidth = 34;
            _dteFriHoursFrom.CustomFormat = "h:mm tt";
            _dteFriHoursFrom.Format = DateTimePickerFormat.Custom;
            _dteFriHoursFrom.Location = new Point(178, 131);
            _dteFriHoursFrom.Name = "_dteFriHoursFrom";
            _dteFriHoursFrom.OriginalValue = new DateTime(0L);
            _dteFriHoursFrom.Padding = new Padding(0, 1, 0, 0);
            _dteFriHoursFrom.Size = new Size(108, 22);
            _dteFriHoursFrom.TabIndex = 17;

            _cmbFriHoursType.Caption = "Friday";
            _cmbFriHoursType.CaptionWidth = 68;
            _cmbFriHoursType.DropDownWidth = 84;
            _cmbFriHoursType.Location = new Point(20, 132);
            _cmbFriHoursType.Name = "_cmbFriHoursType";
            _cmbFriHoursType.Size = new Size(152, 22);
            _cmbFriHoursType.TabIndex = 16;
            _cmbFriHoursType.ValueChanged += new EventHandler(OnFriHoursValueChanged);

            _txtFriHoursText.Caption = "<Text>";
            _txtFriHoursText.CaptionWidth = 34;
            _txtFriHoursText.Location = new Point(178, 133);
            _txtFriHoursText.Name = "_txtFriHoursText";
            _txtFriHoursText.Size = new Size(222, 22);
            _txtFriHoursText.TabIndex = 19;

            _dteThursHoursTo.Caption = "To";
            _dteThursHoursTo.CaptionWidth = 34;
            _dteThursHoursTo.CustomFormat = "h:mm tt";
            _dteThursHoursTo.Format = DateTimePickerFormat.Custom;
            _dteThursHoursTo.Location = new Point(292, 103);
            _dteThursHoursTo.Name = "_dteThursHoursTo";
            _dteThursHoursTo.OriginalValue = new DateTime(0L);
            _dteThursHoursTo.Padding = new Padding(0, 1, 0, 0);
            _dteThursHoursTo.Size = new Size(108, 22);
            _dteThursHoursTo.TabIndex = 14;

            _dteThursHoursFrom.Caption = "From";
            _dteThursHoursFrom.CaptionWidth = 34;
            _dteThursHoursFrom.CustomFormat = "h:mm tt";
            _dteThursHoursFrom.Format = DateTimePickerFormat.Custom;
            _dteThursHoursFrom.Location = new Point(178, 103);
            _dteThursHoursFrom.Name = "_dteThursHoursFrom";
            _dteThursHoursFrom.OriginalValue = new DateTime(0L);
            _dteThursHoursFrom.Padding = new Padding(0, 1, 0, 0);
            _dteThursHoursFrom.Size = new Size(108, 22);
            _dteThursHoursFrom.TabIndex = 13;

            _cmbThursHoursType.Caption = "Thursday";
            _cmbThursHoursType.CaptionWidth = 68;
            _cmbThursHoursType.DropDownWidth = 84;
            _cmbThursHoursType.Location = new Point(20, 104);
            _cmbThursHoursType.Name = "_cmbThursHoursType";
            _cmbThursHoursType.Size = new Size(152, 22);
            _cmbThursHoursType.TabIndex = 12;
            _cmbThursHoursType.ValueChanged += new EventHandler(OnThursHoursValueChanged);

            _txtThursHoursText.Caption = "<Text>";
            _txtThursHoursText.CaptionWidth = 34;
            _txtThursHoursText.Location = new Point(178, 105);
            _txtThursHoursText.Name = "_txtThursHoursText";
            _txtThursHoursText.Size = new Size(222, 22);
            _txtThursHoursText.TabIndex = 15;

            _dteWedHoursTo.Caption = "To";
            _dteWedHoursTo.CaptionWidth = 34;
            _dteWedHoursTo.CustomFormat = "h:mm tt";
            _dteWedHoursTo.Format = DateTimePickerFormat.Custom;
            _dteWedHoursTo.Location = new Point(292, 75);
            _dteWedHoursTo.Name = "_dteWedHoursTo";
            _dteWedHoursTo.OriginalValue = new DateTime(0L);
            _dteWedHoursTo.Padding = new Padding(0, 1, 0, 0);
            _dteWedHoursTo.Size = new Size(108, 22);
            _dteWedHoursTo.TabIndex = 10;

            _dteWedHoursFrom.Caption = "From";
            _dteWedHoursFrom.CaptionWidth = 34;
            _dteWedHoursFrom.CustomFormat = "h:mm tt";
            _dteWedHoursFrom.Format = DateTimePickerFormat.Custom;
            _dteWedHoursFrom.Location = new Point(178, 75);
            _dteWedHoursFrom.Name = "_dteWedHoursFrom";
            _dteWedHoursFrom.OriginalValue = new DateTime(0L);
            _dteWedHoursFrom.Padding = new Padding(0, 1, 0, 0);
            _dteWedHoursFrom.Size = new Size(108, 22);
            _dteWedHoursFrom.TabIndex = 9;

            _cmbWedHoursType.Caption = "Wednesday";
            _cmbWedHoursType.CaptionWidth = 68;
            _cmbWedHoursType.DropDownWidth = 84;
            _cmbWedHoursType.Location = new Point(20, 76);
            _cmbWedHoursType.Name = "_cmbWedHoursType";
            _cmbWedHoursType.Size = new Size(152, 22);
            _cmbWedHoursType.TabIndex = 8;
            _cmbWedHoursType.ValueChanged += new EventHandler(OnWedHoursValueChanged);

            _txtWedHoursText.Caption = "<Text>";
            _txtWedHoursText.CaptionWidth = 34;
            _txtWedHoursText.Location = new Point(178, 77);
            _txtWedHoursText.Name = "_txtWedHoursText";
            _txtWedHoursText.Size = new Size(222, 22);
            _txtWedHoursText.TabIndex = 11;

            _dteTuesHoursTo.Caption = "To";
            _dteTuesHoursTo.CaptionWidth = 34;
            _dteTuesHoursTo.CustomFormat = "h:mm tt";
            _dteTuesHoursTo.Format = DateTimePickerFormat.Custom;
            _dteTuesHoursTo.Location = new Point(292, 47);
            _dteTuesHoursTo.Name = "_dteTuesHoursTo";
            _dteTuesHoursTo.OriginalValue = new DateTime(0L);
            _dteTuesHoursTo.Padding = new Padding(0, 1, 0, 0);
            _dteTuesHoursTo.Size = new Size(108, 22);
            _dteTuesHoursTo.TabIndex = 6;

            _dteTuesHoursFrom.Caption = "From";
            _dteTuesHoursFrom.CaptionWidth = 34;
            _dteTuesHoursFrom.CustomFormat = "h:mm tt";
            _dteTuesHoursFrom.Format = DateTimePickerFormat.Custom;
            _dteTuesHoursFrom.Location = new Point(178, 47);
            _dteTuesHoursFrom.Name = "_dteTuesHoursFrom";
            _dteTuesHoursFrom.OriginalValue = new DateTime(0L);
            _dteTuesHoursFrom.Padding = new Padding(0, 1, 0, 0);
            _dteTuesHoursFrom.Size = new Size(108, 22);
            _dteTuesHoursFrom.TabIndex = 5;

            _cmbTuesHoursType.Caption = "Tuesday";
            _cmbTuesHoursType.CaptionWidth = 68;
            _cmbTuesHoursType.DropDownWidth = 84;
            _cmbTuesHoursType.Location = new Point(20, 48);
            _cmbTuesHoursType.Name = "_cmbTuesHoursType";
            _cmbTuesHoursType.Size = new Size(152, 22);
            _cmbTuesHoursType.TabIndex = 4;
            _cmbTuesHoursType.ValueChanged += new EventHandler(OnTuesHoursValueChanged);

            _txtTuesHoursText.Caption = "<Text>";
            _txtTuesHoursText.CaptionWidth = 34;
            _txtTuesHoursText.Location = new Point(178, 49);
            _txtTuesHoursText.Name = "_txtTuesHoursText";
            _txtTuesHoursText.Size = new Size(222, 22);
            _txtTuesHoursText.TabIndex = 7;

            _dteMonHoursTo.Caption = "To";
            _dteMonHoursTo.CaptionWidth = 34;
            _dteMonHoursTo.CustomFormat = "h:mm tt";
            _dteMonHoursTo.Format = DateTimePickerFormat.Custom;
            _dteMonHoursTo.Location = new Point(292, 19);
            _dteMonHoursTo.Name = "_dteMonHoursTo";
            _dteMonHoursTo.OriginalValue = new DateTime(0L);
            _dteMonHoursTo.Padding = new Padding(0, 1, 0, 0);
            _dteMonHoursTo.Size = new Size(108, 22);
            _dteMonHoursTo.TabIndex = 2;

            _dteMonHoursFrom.Caption = "From";
            _dteMonHoursFrom.CaptionWidth = 34;
            _dteMonHoursFrom.CustomFormat = "h:mm tt";
            _dteMonHoursFrom.Format = DateTimePickerFormat.Custom;
            _dteMonHoursFrom.Location = new Point(178, 19);
            _dteMonHoursFrom.Name = "_dteMonHoursFrom";
            _dteMonHoursFrom.OriginalValue = new DateTime(0L);
            _dteMonHoursFrom.Padding = new Padding(0, 1, 0, 0);
            _dteMonHoursFrom.Size = new Size(108, 22);
            _dteMonHoursFrom.TabIndex = 1;

            _cmbMonHoursType.Caption = "Monday";
            _cmbMonHoursType.CaptionWidth = 68;
            _cmbMonHoursType.DropDownWidth = 84;
            _cmbMonHoursType.Location = new Point(20, 20);
            _cmbMonHoursType.Name = "_cmbMonHoursType";
            _cmbMonHoursType.Size = new Size(152, 22);
            _cmbMonHoursType.TabIndex = 0;
            _cmbMonHoursType.ValueChanged += new EventHandler(OnMonHoursValueChanged);

            _txtMonHoursText.Caption = "<Text>";
            _txtMonHoursText.CaptionWidth = 34;
            _txtMonHoursText.Location = new Point(178, 21);
            _txtMonHoursText.Name = "_txtMonHoursText";
            _txtMonHoursText.Size = new Size(222, 22);
            _txtMonHoursText.TabIndex = 3;

            AutoScaleDimensions = new SizeF(6F, 13F);
            Controls.Add(_panWeb);
            Name = "ContactExtensionDealershipWebsiteConfig";
            Size = new Size(910, 442);
            _panWeb.ResumeLayout(false);
            _grpEmail.ResumeLayout(false);
            _grpHours.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        #region Initialization...

        /// <summary>
        /// Items are loaded here rather than in the constructor because the lookup needs the user
        /// context that the base Initialize stores in CurrentUserContext.
        /// </summary>
        public override void Initialize(ApplicationUserContext userContext)
        {
            base.Initialize(userContext);

            // One environment facade is fetched and used for all seven lookups.
            BFEnvironment bfRm = GetBFEnvironment(CurrentUserContext);

            // Each combo box gets the collection from its own call, so the seven lists are not
            // passed around as one shared reference. Guid.Empty and false are the same for every
            // day.
            _cmbMonHoursType.SetItems(bfRm.SelectLookupInternalCollection(LookupInternalCollection.OpenHours, Guid.Empty, false));
            _cmbTuesHoursType.SetItems(bfRm.SelectLookupInternalCollection(LookupInternalCollection.OpenHours, Guid.Empty, false));
            _cmbWedHoursType.SetItems(bfRm.SelectLookupInternalCollection(LookupInternalCollection.OpenHours, Guid.Empty, false));
            _cmbThursHoursType.SetItems(bfRm.SelectLookupInternalCollection(LookupInternalCollection.OpenHours, Guid.Empty, false));
            _cmbFriHoursType.SetItems(bfRm.SelectLookupInternalCollection(LookupInternalCollection.OpenHours, Guid.Empty, false));
            _cmbSatHoursType.SetItems(bfRm.SelectLookupInternalCollection(LookupInternalCollection.OpenHours, Guid.Empty, false));
            _cmbSunHoursType.SetItems(bfRm.SelectLookupInternalCollection(LookupInternalCollection.OpenHours, Guid.Empty, false));
        }

        #endregion

        #region Data Interface...

        /// <summary>
        /// The order is values first, then visibility, then emails. The visibility calls must
        /// follow the SelectedMember assignments, because they read the combo boxes' new
        /// selections.
        /// </summary>
        public override void Bind(DOBase doBase)
        {
            DOContactExtDealership doDealership = doBase as DOContactExtDealership;

            if (doDealership != null)
            {
                // SelectedMember holds the OpenHoursType as an int, and Fill casts it back. The
                // combo box items from Initialize must carry these same integer values.
                _cmbMonHoursType.SelectedMember = (int)doDealership.MonHoursType;
                // Times are written whatever the day's type, so values stay in the hidden pickers
                // and text box.
                _dteMonHoursFrom.Value = doDealership.MonHoursFrom;
                _dteMonHoursTo.Value = doDealership.MonHoursTo;
                _txtMonHoursText.Value = doDealership.MonHoursText;
                _cmbTuesHoursType.SelectedMember = (int)doDealership.TuesHoursType;
                _dteTuesHoursFrom.Value = doDealership.TuesHoursFrom;
                _dteTuesHoursTo.Value = doDealership.TuesHoursTo;
                _txtTuesHoursText.Value = doDealership.TuesHoursText;
                _cmbWedHoursType.SelectedMember = (int)doDealership.WedHoursType;
                _dteWedHoursFrom.Value = doDealership.WedHoursFrom;
                _dteWedHoursTo.Value = doDealership.WedHoursTo;
                _txtWedHoursText.Value = doDealership.WedHoursText;
                _cmbThursHoursType.SelectedMember = (int)doDealership.ThursHoursType;
                _dteThursHoursFrom.Value = doDealership.ThursHoursFrom;
                _dteThursHoursTo.Value = doDealership.ThursHoursTo;
                _txtThursHoursText.Value = doDealership.ThursHoursText;
                _cmbFriHoursType.SelectedMember = (int)doDealership.FriHoursType;
                _dteFriHoursFrom.Value = doDealership.FriHoursFrom;
                _dteFriHoursTo.Value = doDealership.FriHoursTo;
                _txtFriHoursText.Value = doDealership.FriHoursText;
                _cmbSatHoursType.SelectedMember = (int)doDealership.SatHoursType;
                _dteSatHoursFrom.Value = doDealership.SatHoursFrom;
                _dteSatHoursTo.Value = doDealership.SatHoursTo;
                _txtSatHoursText.Value = doDealership.SatHoursText;
                _cmbSunHoursType.SelectedMember = (int)doDealership.SunHoursType;
                _dteSunHoursFrom.Value = doDealership.SunHoursFrom;
                _dteSunHoursTo.Value = doDealership.SunHoursTo;
                _txtSunHoursText.Value = doDealership.SunHoursText;
                _txtFooterHoursText.Value = doDealership.FooterHoursText;

                // Visibility is set here explicitly because the ValueChanged handlers do nothing
                // while IsBinding is true, which would leave rows showing the wrong controls after
                // a bind.
                UpdateHoursVisibility(_cmbMonHoursType, _dteMonHoursFrom, _dteMonHoursTo, _txtMonHoursText);
                UpdateHoursVisibility(_cmbTuesHoursType, _dteTuesHoursFrom, _dteTuesHoursTo, _txtTuesHoursText);
                UpdateHoursVisibility(_cmbWedHoursType, _dteWedHoursFrom, _dteWedHoursTo, _txtWedHoursText);
                UpdateHoursVisibility(_cmbThursHoursType, _dteThursHoursFrom, _dteThursHoursTo, _txtThursHoursText);
                UpdateHoursVisibility(_cmbFriHoursType, _dteFriHoursFrom, _dteFriHoursTo, _txtFriHoursText);
                UpdateHoursVisibility(_cmbSatHoursType, _dteSatHoursFrom, _dteSatHoursTo, _txtSatHoursText);
                UpdateHoursVisibility(_cmbSunHoursType, _dteSunHoursFrom, _dteSunHoursTo, _txtSunHoursText);

                // The email fields have no visibility rules and map one to one onto the object's
                // properties.
                _txtEmailQuestion.Value = doDealership.EmailQuestion;
                _txtEmailMakeOffer.Value = doDealership.EmailMakeOffer;
                _txtEmailClaimOffer.Value = doDealership.EmailClaimOffer;
                _txtEmailTestDrive.Value = doDealership.EmailTestDrive;
                _txtEmailFinApp.Value = doDealership.EmailFinApp;
                _txtEmailPriceTrade.Value = doDealership.EmailPriceTrade;
                _txtEmailBuyNow.Value = doDealership.EmailBuyNow;
                _txtEmailGeneral.Value = doDealership.EmailGeneral;
                _chkEmailIsDefault.Value = doDealership.EmailIsDefault;
            }
        }

        /// <summary>
        /// This writes back every field, including controls that UpdateHoursVisibility has hidden.
        /// For example, a day set to Text still stores whatever its From and To pickers hold.
        /// </summary>
        public override void Fill(DOBase doBase)
        {
            DOContactExtDealership doDealership = doBase as DOContactExtDealership;

            if (doDealership != null)
            {
                // The int selection is cast straight to OpenHoursType without a range check, so
                // whatever the combo box reports is stored.
                doDealership.MonHoursType = (OpenHoursType)_cmbMonHoursType.SelectedMember;
                doDealership.MonHoursFrom = _dteMonHoursFrom.Value;
                doDealership.MonHoursTo = _dteMonHoursTo.Value;
                doDealership.MonHoursText = _txtMonHoursText.Value;
                doDealership.TuesHoursType = (OpenHoursType)_cmbTuesHoursType.SelectedMember;
                doDealership.TuesHoursFrom = _dteTuesHoursFrom.Value;
                doDealership.TuesHoursTo = _dteTuesHoursTo.Value;
                doDealership.TuesHoursText = _txtTuesHoursText.Value;
                doDealership.WedHoursType = (OpenHoursType)_cmbWedHoursType.SelectedMember;
                doDealership.WedHoursFrom = _dteWedHoursFrom.Value;
                doDealership.WedHoursTo = _dteWedHoursTo.Value;
                doDealership.WedHoursText = _txtWedHoursText.Value;
                doDealership.ThursHoursType = (OpenHoursType)_cmbThursHoursType.SelectedMember;
                doDealership.ThursHoursFrom = _dteThursHoursFrom.Value;
                doDealership.ThursHoursTo = _dteThursHoursTo.Value;
                doDealership.ThursHoursText = _txtThursHoursText.Value;
                doDealership.FriHoursType = (OpenHoursType)_cmbFriHoursType.SelectedMember;
                doDealership.FriHoursFrom = _dteFriHoursFrom.Value;
                doDealership.FriHoursTo = _dteFriHoursTo.Value;
                doDealership.FriHoursText = _txtFriHoursText.Value;
                doDealership.SatHoursType = (OpenHoursType)_cmbSatHoursType.SelectedMember;
                doDealership.SatHoursFrom = _dteSatHoursFrom.Value;
                doDealership.SatHoursTo = _dteSatHoursTo.Value;
                doDealership.SatHoursText = _txtSatHoursText.Value;
                doDealership.SunHoursType = (OpenHoursType)_cmbSunHoursType.SelectedMember;
                doDealership.SunHoursFrom = _dteSunHoursFrom.Value;
                doDealership.SunHoursTo = _dteSunHoursTo.Value;
                doDealership.SunHoursText = _txtSunHoursText.Value;
                doDealership.FooterHoursText = _txtFooterHoursText.Value;

                doDealership.EmailQuestion = _txtEmailQuestion.Value;
                doDealership.EmailMakeOffer = _txtEmailMakeOffer.Value;
                doDealership.EmailClaimOffer = _txtEmailClaimOffer.Value;
                doDealership.EmailTestDrive = _txtEmailTestDrive.Value;
                doDealership.EmailFinApp = _txtEmailFinApp.Value;
                doDealership.EmailPriceTrade = _txtEmailPriceTrade.Value;
                doDealership.EmailBuyNow = _txtEmailBuyNow.Value;
                doDealership.EmailGeneral = _txtEmailGeneral.Value;
                doDealership.EmailIsDefault = _chkEmailIsDefault.Value;
            }
        }

        #endregion

        #region Event Handlers...

        /// <summary>
        /// Each weekday handler calls UpdateHoursVisibility for its own row only. The IsBinding
        /// guard leaves the visibility during a bind to Bind's own calls.
        /// </summary>
        private void OnSatHoursValueChanged(object sender, EventArgs e)
        {
            if (IsBinding == false)
            {
                UpdateHoursVisibility(_cmbSatHoursType, _dteSatHoursFrom, _dteSatHoursTo, _txtSatHoursText);
            }
        }

        private void OnTuesHoursValueChanged(object sender, EventArgs e)
        {
            if (IsBinding == false)
            {
                UpdateHoursVisibility(_cmbTuesHoursType, _dteTuesHoursFrom, _dteTuesHoursTo, _txtTuesHoursText);
            }
        }

        private void OnFriHoursValueChanged(object sender, EventArgs e)
        {
            if (IsBinding == false)
            {
                UpdateHoursVisibility(_cmbFriHoursType, _dteFriHoursFrom, _dteFriHoursTo, _txtFriHoursText);
            }
        }

        private void OnThursHoursValueChanged(object sender, EventArgs e)
        {
            if (IsBinding == false)
            {
                UpdateHoursVisibility(_cmbThursHoursType, _dteThursHoursFrom, _dteThursHoursTo, _txtThursHoursText);
            }
        }

        private void OnWedHoursValueChanged(object sender, EventArgs e)
        {
            if (IsBinding == false)
            {
                UpdateHoursVisibility(_cmbWedHoursType, _dteWedHoursFrom, _dteWedHoursTo, _txtWedHoursText);
            }
        }

        private void OnMonHoursValueChanged(object sender, EventArgs e)
        {
            if (IsBinding == false)
            {
                UpdateHoursVisibility(_cmbMonHoursType, _dteMonHoursFrom, _dteMonHoursTo, _txtMonHoursText);
            }
        }

        private void OnSunHoursValueChanged(object sender, EventArgs e)
        {
            if (IsBinding == false)
            {
                UpdateHoursVisibility(_cmbSunHoursType, _dteSunHoursFrom, _dteSunHoursTo, _txtSunHoursText);
            }
        }

        /// <summary>
        /// Picks which of a row's controls to show from the selected type. With Time, the From and
        /// To pickers are shown and the text box is hidden. With Text, only the text box is shown.
        /// With any other value, including no selection, all three are hidden and only the combo
        /// box stays visible.
        /// </summary>
        private void UpdateHoursVisibility(AppComboBox cmbHoursType, AppDateTimeBox dteFrom, AppDateTimeBox dteTo, AppTextBox txtText)
        {
            // Time is checked first. Since the pickers and the text box overlap, each branch sets
            // all three flags, so no earlier state can leave two controls showing.
            if (cmbHoursType.SelectedMember == (int)OpenHoursType.Time)
            {
                dteFrom.Visible = true;
                dteTo.Visible = true;
                txtText.Visible = false;
            }
            else
            {
                if (cmbHoursType.SelectedMember == (int)OpenHoursType.Text)
                {
                    dteFrom.Visible = false;
                    dteTo.Visible = false;
                    txtText.Visible = true;
                }
                else
                {
                    // The fallback hides all three controls. Their values are still kept, and Fill
                    // still writes them to the object.
                    dteFrom.Visible = false;
                    dteTo.Visible = false;
                    txtText.Visible = false;
                }
            }
        }

        #endregion
    }
}
