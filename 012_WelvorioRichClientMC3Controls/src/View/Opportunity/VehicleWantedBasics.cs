/*
 * Edits the vehicle-wanted criteria of an opportunity activity in a Windows Forms view. These are
 * make, model, variant, year, engine, odometer and seat ranges, colour, body, transmission, fuel
 * type, a price range with tax details, a date and time, and a comment. Bind copies a
 * DOOpportunityActivity into the editor controls while IsBinding is set, and Fill copies the
 * controls back into the activity it is given. Both methods do nothing when the argument is null
 * or not a DOOpportunityActivity. InitializeComponent creates the controls, and the constructor
 * runs it before either method can touch them.
 */
#nullable enable
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
// ReSharper disable VirtualMemberCallInConstructor

namespace Welvorio.RichClient.MC3Controls.View.Opportunity
{
    public class VehicleWantedBasics : AppViewBase
    {
        /// <summary>
        /// Bind sets this to the last bound activity; Fill writes to the object it is passed, not
        /// to this field.
        /// </summary>
        private DOOpportunityActivity? _wantedBasics;

        private IContainer? _components;
        private AppGroupBox gbxWantedBasics;
        private AppTextBox tbxComment;
        private AppTextBox tbxColour;
        private AppDateTimeBox dtbEndDate;
        private AppDateTimeBox dtbStartDate;
        private AppDecimalBox nbxYearFrom;
        private AppDecimalBox nbxYearTo;
        private AppDecimalBox nbxEngineFrom;
        private AppDecimalBox nbxEngineTo;
        private AppDecimalBox nbxSeat;
        private AppTextBox tbxVariant;
        private AppTextBox tbxModel;
        private AppTextBox tbxMake;
        private AppTextBox tbxBody;
        private AppTextBox tbxTransmission;
        private AppTextBox tbxFuelType;
        private AppDecimalBox nbxOdoTo;
        private AppDecimalBox nbxOdoFrom;
        private AppCurrencyTaxBox cbxPriceFrom;
        private AppCurrencyTaxBox cbxPriceTo;

        public VehicleWantedBasics() : base()
        {
            InitializeComponent();
        }

        private DOOpportunityActivity? _WantedBasics
        {
            get => _wantedBasics;
            set => _wantedBasics = value;
        }

        public override void Bind(DOBase? doBase)
        {
            if (doBase is DOOpportunityActivity wantedBasics)
            {
                try
                {
                    // IsBinding stays true for the whole copy and is cleared in the finally block,
                    // so it is reset even if the config lookup or a setter throws.
                    IsBinding = true;

                    _WantedBasics = wantedBasics;

                    // The general configuration is read once per Bind. Its base currency goes to
                    // both price boxes whatever the activity holds, and Fill writes no currency
                    // back.
                    DOConfigGeneral configGeneral = GetBFEnvironment(CurrentUserContext).SelectConfigGeneral();

                    tbxMake.Value = wantedBasics.VehicleWantedMake;
                    tbxModel.Value = wantedBasics.VehicleWantedModel;
                    tbxVariant.Value = wantedBasics.VehicleWantedVariant;
                    nbxYearFrom.Value = wantedBasics.VehicleWantedYearFrom;
                    nbxYearTo.Value = wantedBasics.VehicleWantedYearTo;
                    tbxBody.Value = wantedBasics.VehicleWantedBodyStyle;
                    tbxColour.Value = wantedBasics.VehicleWantedColour;
                    tbxTransmission.Value = wantedBasics.VehicleWantedTransmission;
                    tbxFuelType.Value = wantedBasics.VehicleWantedFuelType;
                    nbxEngineFrom.Value = wantedBasics.VehicleWantedEngineSizeFrom;
                    nbxEngineTo.Value = wantedBasics.VehicleWantedEngineSizeTo;
                    nbxOdoFrom.Value = wantedBasics.VehicleWantedOdoFrom;
                    nbxOdoTo.Value = wantedBasics.VehicleWantedOdoTo;
                    nbxSeat.Value = wantedBasics.VehicleWantedSeatCount;

                    // Initialize runs before Value and the tax fields are set on each price box;
                    // the upper bound keeps the same order.
                    cbxPriceFrom.Initialize(CurrentUserContext);
                    cbxPriceFrom.Value = wantedBasics.VehicleWantedPriceFrom;
                    cbxPriceFrom.CurrencyId = configGeneral.BaseCurrencyId;
                    cbxPriceFrom.TaxStatusEnum = wantedBasics.VehicleWantedPriceFromTaxStatusEnum;
                    cbxPriceFrom.TaxRate = wantedBasics.VehicleWantedPriceFromTaxRate;
                    cbxPriceFrom.TaxAmount = wantedBasics.VehicleWantedPriceFromTaxAmount;

                    cbxPriceTo.Initialize(CurrentUserContext);
                    cbxPriceTo.Value = wantedBasics.VehicleWantedPriceTo;
                    cbxPriceTo.CurrencyId = configGeneral.BaseCurrencyId;
                    cbxPriceTo.TaxStatusEnum = wantedBasics.VehicleWantedPriceToTaxStatusEnum;
                    cbxPriceTo.TaxRate = wantedBasics.VehicleWantedPriceToTaxRate;
                    cbxPriceTo.TaxAmount = wantedBasics.VehicleWantedPriceToTaxAmount;

                    // Both pickers take StartDate: the Date picker shows its day and the Time
                    // picker, formatted HH:mm, shows its time of day, and Fill joins the two
                    // again.
                    dtbStartDate.Value = wantedBasics.StartDate;
                    dtbEndDate.Value = wantedBasics.StartDate;

                    tbxComment.Value = wantedBasics.Comment;
                }
                finally
                {
                    IsBinding = false;
                }
            }
        }

        public override void Fill(DOBase? doBase)
        {
            if (doBase is DOOpportunityActivity wantedBasics)
            {
                // Year, month and day come from the Date picker, and hour, minute and second come
                // from the Time picker; milliseconds are dropped. For example, day 5 in the Date
                // picker and 14:30:00 in the Time picker give day 5 at 14:30:00, whatever time or
                // day the other picker holds.
                wantedBasics.StartDate = new DateTime(
                    dtbStartDate.Value.Year, dtbStartDate.Value.Month, dtbStartDate.Value.Day,
                    dtbEndDate.Value.Hour, dtbEndDate.Value.Minute, dtbEndDate.Value.Second);

                wantedBasics.Comment = tbxComment.Value;

                wantedBasics.VehicleWantedPriceFrom = cbxPriceFrom.Value;
                wantedBasics.VehicleWantedPriceFromTaxAmount = cbxPriceFrom.TaxAmount;
                wantedBasics.VehicleWantedPriceFromTaxRate = cbxPriceFrom.TaxRate;
                wantedBasics.VehicleWantedPriceFromTaxStatusEnum = cbxPriceFrom.TaxStatusEnum;

                wantedBasics.VehicleWantedPriceTo = cbxPriceTo.Value;
                wantedBasics.VehicleWantedPriceToTaxAmount = cbxPriceTo.TaxAmount;
                wantedBasics.VehicleWantedPriceToTaxRate = cbxPriceTo.TaxRate;
                wantedBasics.VehicleWantedPriceToTaxStatusEnum = cbxPriceTo.TaxStatusEnum;

                // The explicit decimal-to-int conversion truncates toward zero, so 1999.7 becomes
                // 1999, and it throws OverflowException for values outside the int range.
                wantedBasics.VehicleWantedYearFrom = (int) nbxYearFrom.Value;
                wantedBasics.VehicleWantedYearTo = (int) nbxYearTo.Value;
                wantedBasics.VehicleWantedEngineSizeFrom = (int) nbxEngineFrom.Value;
                wantedBasics.VehicleWantedEngineSizeTo = (int) nbxEngineTo.Value;
                wantedBasics.VehicleWantedOdoFrom = (int) nbxOdoFrom.Value;
                wantedBasics.VehicleWantedOdoTo = (int) nbxOdoTo.Value;
                wantedBasics.VehicleWantedSeatCount = (int)nbxSeat.Value;

                // Text values are copied as the boxes return them; nothing is trimmed or checked
                // here.
                wantedBasics.VehicleWantedMake = tbxMake.Value;
                wantedBasics.VehicleWantedModel = tbxModel.Value;
                wantedBasics.VehicleWantedVariant = tbxVariant.Value;
                wantedBasics.VehicleWantedBodyStyle = tbxBody.Value;
                wantedBasics.VehicleWantedColour = tbxColour.Value;
                wantedBasics.VehicleWantedTransmission = tbxTransmission.Value;
                wantedBasics.VehicleWantedFuelType = tbxFuelType.Value;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The container is released only when disposing is true, and the base class disposal
            // always follows.
            if (disposing && _components != null)
            {
                _components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds nineteen editor controls inside one group box docked to fill the view. Tab order
        /// runs from 0 to 18 row by row, left column at x 20 before right column at x 252, with the
        /// comment last. Layout is suspended while properties are set and resumed without forcing
        /// an immediate layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.tbxComment = new AppTextBox();
            this.gbxWantedBasics = new AppGroupBox();
            this.cbxPriceFrom = new AppCurrencyTaxBox();
            this.cbxPriceTo = new AppCurrencyTaxBox();
            this.tbxFuelType = new AppTextBox();
            this.tbxTransmission = new AppTextBox();
            this.tbxBody = new AppTextBox();
            this.tbxVariant = new AppTextBox();
            this.tbxModel = new AppTextBox();
            this.tbxMake = new AppTextBox();
            this.nbxSeat = new AppDecimalBox();
            this.nbxYearTo = new AppDecimalBox();
            this.nbxYearFrom = new AppDecimalBox();
            this.dtbEndDate = new AppDateTimeBox();
            this.dtbStartDate = new AppDateTimeBox();
            this.nbxOdoTo = new AppDecimalBox();
            this.nbxOdoFrom = new AppDecimalBox();
            this.nbxEngineTo = new AppDecimalBox();
            this.nbxEngineFrom = new AppDecimalBox();
            this.tbxColour = new AppTextBox();
            this.gbxWantedBasics.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbxComment
            // 
            this.tbxComment.Caption = "Comment:";
            this.tbxComment.CaptionWidth = 90;
            this.tbxComment.Location = new System.Drawing.Point(20, 280);
            this.tbxComment.Multiline = true;
            this.tbxComment.Name = "tbxComment";
            this.tbxComment.Size = new System.Drawing.Size(432, 82);
            this.tbxComment.TabIndex = 18;
            this.tbxComment.TextBoxHeight = 76;
            // 
            // gbxWantedBasics
            // 
            this.gbxWantedBasics.Controls.Add(this.cbxPriceFrom);
            this.gbxWantedBasics.Controls.Add(this.cbxPriceTo);
            this.gbxWantedBasics.Controls.Add(this.tbxFuelType);
            this.gbxWantedBasics.Controls.Add(this.tbxTransmission);
            this.gbxWantedBasics.Controls.Add(this.tbxBody);
            this.gbxWantedBasics.Controls.Add(this.tbxVariant);
            this.gbxWantedBasics.Controls.Add(this.tbxModel);
            this.gbxWantedBasics.Controls.Add(this.tbxMake);
            this.gbxWantedBasics.Controls.Add(this.nbxSeat);
            this.gbxWantedBasics.Controls.Add(this.nbxYearTo);
            this.gbxWantedBasics.Controls.Add(this.nbxYearFrom);
            this.gbxWantedBasics.Controls.Add(this.tbxComment);
            this.gbxWantedBasics.Controls.Add(this.dtbEndDate);
            this.gbxWantedBasics.Controls.Add(this.dtbStartDate);
            this.gbxWantedBasics.Controls.Add(this.nbxOdoTo);
            this.gbxWantedBasics.Controls.Add(this.nbxOdoFrom);
            this.gbxWantedBasics.Controls.Add(this.nbxEngineTo);
            this.gbxWantedBasics.Controls.Add(this.nbxEngineFrom);
            this.gbxWantedBasics.Controls.Add(this.tbxColour);
            this.gbxWantedBasics.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbxWantedBasics.ForeColor = System.Drawing.Color.Black;
            this.gbxWantedBasics.Location = new System.Drawing.Point(0, 0);
            this.gbxWantedBasics.Name = "gbxWantedBasics";
            this.gbxWantedBasics.Size = new System.Drawing.Size(686, 407);
            this.gbxWantedBasics.TabIndex = 0;
            this.gbxWantedBasics.TabStop = false;
            this.gbxWantedBasics.Text = "Entered By Dealer";
            // 
            // cbxPriceFrom
            // 
            this.cbxPriceFrom.Caption = "Cost From:";
            this.cbxPriceFrom.CaptionWidth = 90;
            this.cbxPriceFrom.Location = new System.Drawing.Point(20, 252);
            this.cbxPriceFrom.Name = "cbxPriceFrom";
            this.cbxPriceFrom.Size = new System.Drawing.Size(220, 22);
            this.cbxPriceFrom.TabIndex = 16;
            // 
            // cbxPriceTo
            // 
            this.cbxPriceTo.Caption = "Cost To:";
            this.cbxPriceTo.CaptionWidth = 80;
            this.cbxPriceTo.Location = new System.Drawing.Point(252, 252);
            this.cbxPriceTo.Name = "cbxPriceTo";
            this.cbxPriceTo.Size = new System.Drawing.Size(200, 22);
            this.cbxPriceTo.TabIndex = 17;
            // 
            // tbxFuelType
            // 
            this.tbxFuelType.Caption = "Fuel Type:";
            this.tbxFuelType.CaptionWidth = 80;
            this.tbxFuelType.Location = new System.Drawing.Point(252, 168);
            this.tbxFuelType.Name = "tbxFuelType";
            this.tbxFuelType.Size = new System.Drawing.Size(200, 22);
            this.tbxFuelType.TabIndex = 11;
            // 
            // tbxTransmission
            // 
            this.tbxTransmission.Caption = "Transmission:";
            this.tbxTransmission.CaptionWidth = 90;
            this.tbxTransmission.Location = new System.Drawing.Point(20, 168);
            this.tbxTransmission.Name = "tbxTransmission";
            this.tbxTransmission.Size = new System.Drawing.Size(220, 22);
            this.tbxTransmission.TabIndex = 10;
            // 
            // tbxBody
            // 
            this.tbxBody.Caption = "Body:";
            this.tbxBody.CaptionWidth = 80;
            this.tbxBody.Location = new System.Drawing.Point(252, 84);
            this.tbxBody.Name = "tbxBody";
            this.tbxBody.Size = new System.Drawing.Size(200, 22);
            this.tbxBody.TabIndex = 5;
            // 
            // tbxVariant
            // 
            this.tbxVariant.Caption = "Variant:";
            this.tbxVariant.CaptionWidth = 90;
            this.tbxVariant.Location = new System.Drawing.Point(20, 84);
            this.tbxVariant.Name = "tbxVariant";
            this.tbxVariant.Size = new System.Drawing.Size(220, 22);
            this.tbxVariant.TabIndex = 4;
            // 
            // tbxModel
            // 
            this.tbxModel.Caption = "Model:";
            this.tbxModel.CaptionWidth = 80;
            this.tbxModel.Location = new System.Drawing.Point(252, 56);
            this.tbxModel.Name = "tbxModel";
            this.tbxModel.Size = new System.Drawing.Size(200, 22);
            this.tbxModel.TabIndex = 3;
            // 
            // tbxMake
            // 
            this.tbxMake.Caption = "Make:";
            this.tbxMake.CaptionWidth = 90;
            this.tbxMake.Location = new System.Drawing.Point(20, 56);
            this.tbxMake.Name = "tbxMake";
            this.tbxMake.Size = new System.Drawing.Size(220, 22);
            this.tbxMake.TabIndex = 2;
            // 
            // nbxSeat
            // 
            this.nbxSeat.BlankValue = 0;
            this.nbxSeat.Caption = "Seats:";
            this.nbxSeat.CaptionWidth = 80;
            this.nbxSeat.Location = new System.Drawing.Point(252, 140);
            this.nbxSeat.Name = "nbxSeat";
            this.nbxSeat.Precision = 0;
            this.nbxSeat.Size = new System.Drawing.Size(200, 22);
            this.nbxSeat.TabIndex = 9;
            // 
            // nbxYearTo
            // 
            this.nbxYearTo.BlankValue = 0;
            this.nbxYearTo.Caption = "Year to:";
            this.nbxYearTo.CaptionWidth = 80;
            this.nbxYearTo.Location = new System.Drawing.Point(252, 112);
            this.nbxYearTo.Name = "nbxYearTo";
            this.nbxYearTo.Precision = 0;
            this.nbxYearTo.Size = new System.Drawing.Size(200, 22);
            this.nbxYearTo.TabIndex = 7;
            // 
            // nbxYearFrom
            // 
            this.nbxYearFrom.BlankValue = 0;
            this.nbxYearFrom.Caption = "Year from:";
            this.nbxYearFrom.CaptionWidth = 90;
            this.nbxYearFrom.Location = new System.Drawing.Point(20, 112);
            this.nbxYearFrom.Name = "nbxYearFrom";
            this.nbxYearFrom.Precision = 0;
            this.nbxYearFrom.Size = new System.Drawing.Size(220, 22);
            this.nbxYearFrom.TabIndex = 6;
            // 
            // dtbEndDate
            // 
            this.dtbEndDate.Caption = "Time:";
            this.dtbEndDate.CaptionWidth = 80;
            this.dtbEndDate.CustomFormat = "HH:mm";
            this.dtbEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtbEndDate.Location = new System.Drawing.Point(252, 28);
            this.dtbEndDate.Name = "dtbEndDate";
            this.dtbEndDate.Size = new System.Drawing.Size(200, 22);
            this.dtbEndDate.TabIndex = 1;
            // 
            // dtbStartDate
            // 
            this.dtbStartDate.Caption = "Date:";
            this.dtbStartDate.CaptionWidth = 90;
            this.dtbStartDate.Location = new System.Drawing.Point(20, 28);
            this.dtbStartDate.Name = "dtbStartDate";
            this.dtbStartDate.Size = new System.Drawing.Size(220, 22);
            this.dtbStartDate.TabIndex = 0;
            // 
            // nbxOdoTo
            // 
            this.nbxOdoTo.BlankValue = 0;
            this.nbxOdoTo.Caption = "Odo To:";
            this.nbxOdoTo.CaptionWidth = 80;
            this.nbxOdoTo.Location = new System.Drawing.Point(252, 224);
            this.nbxOdoTo.Name = "nbxOdoTo";
            this.nbxOdoTo.Precision = 0;
            this.nbxOdoTo.Size = new System.Drawing.Size(200, 22);
            this.nbxOdoTo.TabIndex = 15;
            // 
            // nbxOdoFrom
            // 
            this.nbxOdoFrom.BlankValue = 0;
            this.nbxOdoFrom.Caption = "Odo From:";
            this.nbxOdoFrom.CaptionWidth = 90;
            this.nbxOdoFrom.Location = new System.Drawing.Point(20, 224);
            this.nbxOdoFrom.Name = "nbxOdoFrom";
            this.nbxOdoFrom.Precision = 0;
            this.nbxOdoFrom.Size = new System.Drawing.Size(220, 22);
            this.nbxOdoFrom.TabIndex = 14;
            // 
            // nbxEngineTo
            // 
            this.nbxEngineTo.BlankValue = 0;
            this.nbxEngineTo.Caption = "Engine To:";
            this.nbxEngineTo.CaptionWidth = 80;
            this.nbxEngineTo.Location = new System.Drawing.Point(252, 196);
            this.nbxEngineTo.Name = "nbxEngineTo";
            this.nbxEngineTo.Precision = 0;
            this.nbxEngineTo.Size = new System.Drawing.Size(200, 22);
            this.nbxEngineTo.TabIndex = 13;
            // 
            // nbxEngineFrom
            // 
            this.nbxEngineFrom.BlankValue = 0;
            this.nbxEngineFrom.Caption = "Engine From:";
            this.nbxEngineFrom.CaptionWidth = 90;
            this.nbxEngineFrom.Location = new System.Drawing.Point(20, 196);
            this.nbxEngineFrom.Name = "nbxEngineFrom";
            this.nbxEngineFrom.Precision = 0;
            this.nbxEngineFrom.Size = new System.Drawing.Size(220, 22);
            this.nbxEngineFrom.TabIndex = 12;
            // 
            // tbxColour
            // 
            this.tbxColour.Caption = "Colour:";
            this.tbxColour.CaptionWidth = 90;
            this.tbxColour.Location = new System.Drawing.Point(20, 140);
            this.tbxColour.Name = "tbxColour";
            this.tbxColour.Size = new System.Drawing.Size(220, 22);
            this.tbxColour.TabIndex = 8;
            // 
            // VehicleWantedBasics
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.gbxWantedBasics);
            this.Name = "VehicleWantedBasics";
            this.Size = new System.Drawing.Size(686, 407);
            this.gbxWantedBasics.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
