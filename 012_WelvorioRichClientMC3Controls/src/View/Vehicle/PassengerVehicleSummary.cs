/*
 * Shows one vehicle as a read-only summary: a header with description, price, stock number and a
 * coloured status badge, two columns of caption/value rows, a picture and a features block. Bind
 * loads the vehicle through the business facades and builds each row's text from optional parts.
 * PrepareWord joins parts with a space and PrepareSentence with a new line. Every value then goes
 * through PrepareLabel, so an empty row shows " - ". The vehicle from the last successful Bind is
 * kept in Vehicle for the sale link handler. Picture and sale link clicks are raised to the host
 * as commands through OnCommandInvoked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using GarveRo.Core.Common.Constants;
using GarveRo.Core.DataObjects;
using System.IO;
using Welvorio.Utilities.BusinessUtilities.Events;

namespace Welvorio.RichClient.MC3Controls.View.Vehicle
{
    public partial class PassengerVehicleSummary : AppViewBase
    {
        #region Fields and Properties

        #region vehicle

        /// <summary>
        /// Backing field for Vehicle; it is written only through the property during Bind.
        /// </summary>
        DOVehicle vehicle;
        /// <summary>
        /// Holds the vehicle from the most recent Bind that received a DOVehicle;
        /// linkLabel_LinkClicked reads its SaleVehicleSale.
        /// </summary>
        private DOVehicle Vehicle
        {
            get { return vehicle; }
            set
            {
                vehicle = value;
            }
        }

        #endregion //vehicle

        #endregion //Fields and Properties

        #region Construction and Finalization

        /// <summary>
        /// All controls and their layout come from the designer's InitializeComponent.
        /// </summary>
        public PassengerVehicleSummary()
        {
            InitializeComponent();
        }

        #endregion //Construction and Finalization

        #region Methods

        #region Bind

        /// <summary>
        /// Input that is not a DOVehicle, including null, makes the as-cast yield null, so the
        /// whole view keeps its previous contents. Otherwise it loads data, composes text, picks
        /// the picture, then fills the header, the rows and the sale link, in that order.
        /// </summary>
        public override void Bind(GarveRo.Core.DataObjects.DOBase doBase)
        {
            DOVehicle vehicle = doBase as DOVehicle;

            if (vehicle != null)
            {
                this.Vehicle = vehicle;
                // PopulateVehicle fills related data on the same object before any caption below
                // is read.
                BFVehicle bfVehicle = this.GetBFVehicle(this.CurrentUserContext);
                bfVehicle.PopulateVehicle(vehicle);

                // Fonts are reapplied on every Bind: bold, scaled by the given factor.
                lblStatus.Font = this.GetFont(FontStyle.Bold, 1.0F);
                lblStockNo.Font = this.GetFont(FontStyle.Bold, 1.2F);
                lblRetailPrice.Font = this.GetFont(FontStyle.Bold, 1.2F);
                lblVehicleDescription.Font = this.GetFont(FontStyle.Bold, 2F);


                // Year and model are joined by a space; for example, year 2015 and model caption
                // "X" give "2015 X".
                string mfrYearModel = string.Empty;

                if (vehicle.ManuYear > 0)
                    mfrYearModel += this.PrepareWord(mfrYearModel, vehicle.ManuYear.ToString());

                if (vehicle.ManuModelCaption.Length > 0)
                    mfrYearModel += this.PrepareWord(mfrYearModel, vehicle.ManuModelCaption);

                // The door caption comes first; the body style caption goes on a new line. If
                // DoorNo is 0, doorBody is still empty, so the body caption starts the text with
                // no leading new line.
                string doorBody = string.Empty;

                if (vehicle.DoorNo > 0)
                    doorBody += this.PrepareWord(doorBody, vehicle.DoorNoCaption);

                if (vehicle.BodyStyle != null)
                    doorBody += this.PrepareSentence(doorBody, vehicle.BodyStyleCaption);

                string odometer = string.Empty;

                if (vehicle.OdoReading > 0)
                    odometer += this.PrepareWord(odometer, vehicle.OdometerCaption);

                // Dates not later than GeneralConstants.MinimumDate count as unset and are left
                // out.
                if (vehicle.OdoDate > GeneralConstants.MinimumDate)
                    odometer += this.PrepareSentence(odometer, vehicle.OdoDate.ToShortDateString());

                string seatMaterial = string.Empty;

                if (vehicle.SeatNo > 0)
                    seatMaterial += this.PrepareWord(seatMaterial, string.Format("{0} seats", vehicle.SeatNo));

                if (vehicle.SeatMaterial != null)
                    seatMaterial += this.PrepareSentence(seatMaterial, vehicle.SeatMaterial.Caption);

                string engineSize = string.Empty;

                if (vehicle.EngineSize > 0)
                    engineSize += this.PrepareWord(engineSize, vehicle.EngineSizeCaption);

                if (vehicle.EngineType1 != null)
                    engineSize += this.PrepareSentence(engineSize, vehicle.EngineType1.Caption);

                string transmissionSystem = string.Empty;

                if (vehicle.Transmission != null)
                    transmissionSystem += this.PrepareWord(transmissionSystem, vehicle.TransmissionCaption);

                if (vehicle.DriveSystem != null)
                    transmissionSystem += this.PrepareSentence(transmissionSystem, vehicle.DriveSystem.Caption);

                string fuel = string.Empty;

                if (vehicle.FuelType1 != null)
                    fuel += this.PrepareWord(fuel, vehicle.FuelTypeCaption);

                string regExpiryDate = string.Empty;

                if (vehicle.RegExpiryDate > GeneralConstants.MinimumDate)
                    regExpiryDate += this.PrepareWord(regExpiryDate, vehicle.RegExpiryDateCaption);


                string cofExpiryDate = string.Empty;

                if (vehicle.COFExpiryDate > GeneralConstants.MinimumDate)
                    cofExpiryDate += this.PrepareWord(cofExpiryDate, vehicle.COFExpiryDateCaption);

                // Used as-is; PrepareLabel later turns null or empty into " - ".
                string purchaseHistory = vehicle.PurchaseHistorySummary;

                string fuelSaver = string.Empty;

                // Only positive figures are added. The rating stays on the first line and each
                // other figure gets its own line. Format "n1" rounds to one decimal and adds group
                // separators, so rating 4.5 and consumption 14.27 give "Fuel Star: 4.5", then a
                // new line, then "14.3 km/litre".
                DOFuelSaverResult doFuelSaver = vehicle.GetFuelSaverResult();

                if (doFuelSaver.FuelRating > decimal.Zero)
                    fuelSaver += PrepareWord(fuelSaver, string.Format("Fuel Star: {0}", doFuelSaver.FuelRating.ToString("n1")));

                if (doFuelSaver.FuelConsumption > decimal.Zero)
                    fuelSaver += this.PrepareSentence(fuelSaver, string.Format("{0} km/litre", doFuelSaver.FuelConsumption.ToString("n1")));

                if (doFuelSaver.YearlyCost > decimal.Zero)
                    fuelSaver += this.PrepareSentence(fuelSaver, string.Format("{0} fuel cost/year", doFuelSaver.YearlyCost.ToString("n1")));

                string companyName = string.Empty;
                // Guid.Empty means no appraiser. Otherwise the contact is found in the admin user
                // list, and a missing contact leaves the text empty, which shows as " - ".
                if (vehicle.AppraisedBy != Guid.Empty)
                {
                    DOContact user = (DOContact)GetBFCompany(CurrentUserContext).SelectUsersAdmin().Get(vehicle.AppraisedBy);
                    companyName = user != null ? user.Caption : string.Empty;
                }

                // Loads the primary image record onto the vehicle before the branches below
                // inspect it.
                bfVehicle.PopulateVehiclePrimaryImage(vehicle, false, false);

                if (vehicle.VehiclePrimaryImage != null)
                {
                    // A non-empty PosterId triggers a refresh of the image data before the
                    // attachment is read.
                    if (vehicle.VehiclePrimaryImage.PosterId != Guid.Empty)
                        bfVehicle.RefreshVehicleImage(vehicle, vehicle.VehiclePrimaryImage);

                    // Image source order: attachment bytes already in memory, then an asynchronous
                    // load from the attachment URL, then the built-in placeholder.
                    if (vehicle.VehiclePrimaryImage?.FullAttachment?.ApplicableAttachment != null && vehicle.VehiclePrimaryImage.FullAttachment.ApplicableAttachment.Length > 0)
                        pictureImage.Image = new Bitmap(new MemoryStream(vehicle.VehiclePrimaryImage.FullAttachment.ApplicableAttachment));
                    else if (!string.IsNullOrWhiteSpace(vehicle.VehiclePrimaryImage?.FullAttachment?.AttachmentUrl))
                        pictureImage.LoadAsync(vehicle.VehiclePrimaryImage.FullAttachment.AttachmentUrl);
                    else
                        pictureImage.Image = global::Welvorio.RichClient.MC3Controls.Properties.Resources.no_image;
                }
                else
                {
                    // A vehicle with no primary image shows the placeholder, so a picture from an
                    // earlier Bind does not remain.
                    pictureImage.Image = global::Welvorio.RichClient.MC3Controls.Properties.Resources.no_image;
                }

                lblVehicleDescription.Caption = mfrYearModel;
                lblRetailPrice.Caption = string.Format("Rp {0}", vehicle.EffectiveRetailPriceDisplay);
                // Shown as, for example, "Stock#:123", with no space after the colon.
                lblStockNo.Caption = string.Format("Stock#:{0}", vehicle.StockNo);

                // With no status, the badge caption and colour are not touched and keep whatever
                // an earlier Bind or the designer set.
                if (vehicle.VehicleStatus != null)
                {
                    lblStatus.Caption = vehicle.VehicleStatus.Caption;

                    // Member is compared with the integer values of VehicleStatus; any status not
                    // listed falls to grey.
                    switch (vehicle.VehicleStatus.Member)
                    {
                        case (int)VehicleStatus.InStock:
                            pnlStatus.BackColor = Color.FromArgb(255, 204, 0); //yellow
                            break;
                        case (int)VehicleStatus.Available:
                            pnlStatus.BackColor = Color.FromArgb(0, 204, 0); //green
                            break;
                        case (int)VehicleStatus.Reconditioned:
                            pnlStatus.BackColor = Color.FromArgb(255, 153, 0); //orange
                            break;
                        case (int)VehicleStatus.Preview:
                            pnlStatus.BackColor = Color.FromArgb(0, 102, 255); //blue
                            break;
                        case (int)VehicleStatus.FOB:
                            pnlStatus.BackColor = Color.FromArgb(255, 102, 255); //magenta
                            break;

                        default:
                            pnlStatus.BackColor = Color.FromArgb(153, 153, 153); //grey
                            break;
                    }
                }

                // Passenger Detail
                lblDoorBody.Caption = this.PrepareLabel(doorBody);
                // The VIN and registration number are shown as stored, with only the empty-to-dash
                // substitution.
                lblVIN.Caption = this.PrepareLabel(vehicle.VIN);
                lblOdometer.Caption = this.PrepareLabel(odometer);
                lblRego.Caption = this.PrepareLabel(vehicle.RegNo);
                lblSeat.Caption = this.PrepareLabel(seatMaterial);
                lblRegoExp.Caption = this.PrepareLabel(regExpiryDate);

                // The swatch shows only for a colour with a non-empty LookupExternalId. Its fill
                // is parsed from CustomField1 by ColorFromArgbHex. Otherwise the swatch panel is
                // hidden and the text reads " - ".
                if (vehicle.ExtColor1 != null && vehicle.ExtColor1.LookupExternalId != Guid.Empty)
                {
                    panelColor1.Visible = true;
                    pnlColor1.BackColor = vehicle.ExtColor1.ColorFromArgbHex(vehicle.ExtColor1.CustomField1);
                    lblColor1.Caption = this.PrepareLabel(vehicle.ExtColor1.Caption);
                }
                else
                {
                    panelColor1.Visible = false;
                    lblColor1.Caption = this.PrepareLabel(null);
                }

                lblCOFExp.Caption = this.PrepareLabel(cofExpiryDate);

                // The interior colour follows the same rule as the exterior colour above.
                if (vehicle.IntColor1 != null && vehicle.IntColor1.LookupExternalId != Guid.Empty)
                {
                    panelColorInt1.Visible = true;
                    pnlColorInt1.BackColor = vehicle.IntColor1.ColorFromArgbHex(vehicle.IntColor1.CustomField1);
                    lblColorInt1.Caption = this.PrepareLabel(vehicle.IntColor1.Caption);
                }
                else
                {
                    panelColorInt1.Visible = false;
                    lblColorInt1.Caption = this.PrepareLabel(null);
                }

                lblPurchaseHistory.Caption = this.PrepareLabel(purchaseHistory);
                lblEngineSize.Caption = this.PrepareLabel(engineSize);
                lblFuelSaver.Caption = this.PrepareLabel(fuelSaver);
                lblTransmission.Caption = this.PrepareLabel(transmissionSystem);
                if (vehicle.Company != null)
                    lblCompanyContents.Caption = this.PrepareLabel(vehicle.Company.Caption);
                else
                    lblCompanyContents.Caption = this.PrepareLabel(null);

                lblFuelType.Caption = this.PrepareLabel(fuel);
                // The row whose designer caption is "Approved" shows the appraising contact's
                // caption, looked up earlier.
                lblAppraisedBy.Caption = PrepareLabel(companyName);

                // SOLD
                if (vehicle.VehicleStatus != null && vehicle.VehicleStatus.Member == (int)Package.Core.DataObjects.VehicleStatus.FOB)
                {
                    // For FOB vehicles the sale is fetched only when it is not already attached.
                    // The sale, then its salesperson, are stored on the vehicle object, so a later
                    // Bind of the same object skips these queries.
                    if (vehicle.SaleVehicleSale == null || vehicle.SaleVehicleSale.Sale == null)
                    {
                        BFTrade bfTrade = GetBFTrade(CurrentUserContext);
                        BFCompany bfCompany = GetBFCompany(CurrentUserContext);

                        // This may assign null, which the check below and the else branch handle.
                        vehicle.SaleVehicleSale = bfTrade.SelectSaleVehicle(vehicle, SaleVehicleType.Normal);
                        if (vehicle.SaleVehicleSale != null)
                        {
                            vehicle.SaleVehicleSale.Sale = bfTrade.SelectSale(vehicle.SaleVehicleSale.SaleId, false);
                            if (vehicle.SaleVehicleSale.Sale != null)
                                vehicle.SaleVehicleSale.Sale.SalesPerson = bfCompany.SelectUser(vehicle.SaleVehicleSale.Sale.SalesPersonId);
                        }
                    }
                    // The link text is set only when a sale was found; if none exists the link
                    // shows a non-underlined " - ".
                    if (vehicle.SaleVehicleSale != null &&
                        vehicle.SaleVehicleSale.Sale != null)
                    {
                        linkSale.LinkBehavior = LinkBehavior.SystemDefault;
                        // The text reads "SaleNo SaleDate - SalesPersonReference"; the date uses
                        // its default string form.
                        linkSale.Text = string.Format("{0} {1} - {2}", vehicle.SaleVehicleSale.Sale.SaleNo, vehicle.SaleVehicleSale.Sale.SaleDate, vehicle.SaleVehicleSale.Sale.SalesPersonReference);
                    }
                    else
                    {
                        linkSale.LinkBehavior = LinkBehavior.NeverUnderline;
                        linkSale.Text = PrepareLabel(null);
                    }
                }
                else
                {
                    // For every non-FOB status the link shows a plain " - ". The click handler
                    // still fires on a click and decides by SaleVehicleSale, not by this text.
                    linkSale.LinkBehavior = LinkBehavior.NeverUnderline;
                    linkSale.Text = PrepareLabel(null);
                }

                // The features block uses the same dash rule as every other row.
                lblFeatureContents.Caption = this.PrepareLabel(vehicle.CombinedFeatureCaption);
            }
        }

        #endregion //Bind

        #region Support Methods

        /// <summary>
        /// Only null or empty counts as missing; whitespace-only text is returned unchanged.
        /// </summary>
        public string PrepareLabel(string string1)
        {
            if (!string.IsNullOrEmpty(string1))
                return string1;

            return " - ";
        }

        /// <summary>
        /// Returns just the piece to append, prefixed with a space when the current text is
        /// non-empty.
        /// </summary>
        public string PrepareWord(string string1, string string2)
        {
            return PrepareSegment(string1, string2, " ");
        }

        /// <summary>
        /// Like PrepareWord but with Environment.NewLine, so each appended part starts a new line
        /// in the label.
        /// </summary>
        public string PrepareSentence(string string1, string string2)
        {
            return PrepareSegment(string1, string2, Environment.NewLine);
        }

        /// <summary>
        /// Callers append the result with +=, so this returns only the new piece, never the joined
        /// text. An empty string2 returns "", which appends nothing. The separator is added only
        /// when string1 already has text: ("4 doors", "Sedan", newline) returns the new line plus
        /// "Sedan", and ("", "Sedan", newline) returns "Sedan".
        /// </summary>
        public string PrepareSegment(string string1, string string2, string separator)
        {
            string sentence = string.Empty;

            if (!string.IsNullOrEmpty(string2))
            {
                if (!string.IsNullOrEmpty(string1))
                    sentence += separator;

                sentence += string2;
            }

            return sentence;
        }

        #endregion //Support Methods

        #endregion //Methods

        #region Event Handlers

        /// <summary>
        /// Raises the ViewImage command with no extra data; the host decides what to show.
        /// </summary>
        private void pictureImage_Click(object sender, EventArgs e)
        {
            CommandEventArgs args = new CommandEventArgs(Utilities.BusinessUtilities.Constants.Constants.ViewImage);
            OnCommandInvoked(sender, args);
        }

        /// <summary>
        /// Reloads the sale by id with the second argument true, unlike the false used in Bind, and
        /// raises ViewSale with the sale id. If there is no sale, or the lookup returns null, the
        /// click does nothing.
        /// </summary>
        private void linkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            BFTrade bfTrade = GetBFTrade(CurrentUserContext);
            if (this.Vehicle.SaleVehicleSale != null)
            {
                DOSale sale = bfTrade.SelectSale(this.Vehicle.SaleVehicleSale.SaleId, true);
                if (sale != null)
                {
                    CommandEventArgs args = new CommandEventArgs(Utilities.BusinessUtilities.Constants.Constants.ViewSale, sale.SaleId);
                    OnCommandInvoked(sender, args);
                }
            }
        }

        #endregion //Event Handlers
    }
}
