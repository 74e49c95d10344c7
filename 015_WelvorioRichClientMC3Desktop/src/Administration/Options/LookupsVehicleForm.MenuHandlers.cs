/*
 * Opens the administration wizards for vehicle lookup lists from menu clicks. Each handler builds
 * one wizard with the form's CurrentUserContext and a VehicleClass. The shared wizards also take a
 * LookupExternalCollection, which picks the list they edit. The handler then shows the wizard
 * modally with this form as owner and disposes it once it closes. Handlers share no state, so they
 * can run in any order, and each click gets a fresh wizard. The Dispose override releases the
 * member A along with the base form's resources.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Welvorio.RichClient.MC3Controls;
using Welvorio.RichClient.MC3Controls.Dialog.AdvertText;
using Welvorio.RichClient.MC3Controls.Dialog.LookupExternalBasic;
using Welvorio.RichClient.MC3Controls.Dialog.SmsText;
using Welvorio.RichClient.MC3Controls.View;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Desktop.Administration.BodyStyle;
using Welvorio.RichClient.MC3Desktop.Administration.EngineType;
using Welvorio.RichClient.MC3Desktop.Administration.ExportText;
using Welvorio.RichClient.MC3Desktop.Administration.FuelSaverText;
using Welvorio.RichClient.MC3Desktop.Administration.FuelType;
using Welvorio.RichClient.MC3Desktop.Administration.LookupColor;
using Welvorio.RichClient.MC3Desktop.Administration.Manufacturer;
using Welvorio.RichClient.MC3Desktop.Administration.Model;
using Welvorio.RichClient.MC3Desktop.Administration.OfferText;
using Welvorio.RichClient.MC3Desktop.Administration.Transmission;
using v = Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.RichClient.MC3Desktop.Administration.Options
{
    public partial class LookupsVehicleForm : AppFormBase
    {
        /// <summary>
        /// The FuelType, Transmission and Drivetrain handlers here pass VehicleClass.Powersports.
        /// The same wizard types are opened again further down with VehicleClass.Car.
        /// </summary>
        private void MenuItemFuelType_Click(object sender, EventArgs e)
        {
            var frm = new WizardFuelType(CurrentUserContext, VehicleClass.Powersports);
            // ShowDialog blocks until the wizard closes. WinForms does not dispose a form that was
            // shown modally when it closes, so the Dispose call that follows is what frees the
            // wizard's window handle and resources.
            frm.ShowDialog(this);
            frm.Dispose();
        }

        private void MenuItemTransmission_Click(object sender, EventArgs e)
        {
            var frm = new WizardTransmission(CurrentUserContext, VehicleClass.Powersports);
            frm.ShowDialog(this);
            frm.Dispose();
        }

        private void MenuItemDrivetrain_Click(object sender, EventArgs e)
        {
            // WizardLookupExternalBasic is one wizard type whose third argument picks the list it
            // edits. MenuItemDriveType_Click opens the same Drivetrain collection but with
            // VehicleClass.Car.
            var frm = new WizardLookupExternalBasic(CurrentUserContext, VehicleClass.Powersports, LookupExternalCollection.Drivetrain);
            frm.ShowDialog(this);
            frm.Dispose();
        }

        private void MenuItemManufacturer_Click(object sender, EventArgs e)
        {
            // From here through MenuItemCypopUp_Click, every handler passes VehicleClass.Car.
            var frm = new WizardManufacturer(CurrentUserContext, VehicleClass.Car);
            frm.ShowDialog(this);
            frm.Dispose();
        }

        private void MenuItemModel_Click(object sender, EventArgs e)
        {
            var frm = new WizardModel(CurrentUserContext, VehicleClass.Car);
            frm.ShowDialog(this);
            frm.Dispose();
        }

        private void MenuItemBodyStyle_Click(object sender, EventArgs e)
        {
            var frm = new WizardBodyStyle(CurrentUserContext, VehicleClass.Car);
            frm.ShowDialog(this);
            frm.Dispose();
        }

        private void MenuItemExteriorCol_Click(object sender, EventArgs e)
        {
            // Exterior and interior colours share WizardLookupColor and differ only in the
            // collection: Color here, Color2 in MenuItemInteriorCol_Click.
            var frm = new WizardLookupColor(CurrentUserContext, VehicleClass.Car, LookupExternalCollection.Color);
            frm.ShowDialog(this);
            frm.Dispose();
        }

        private void MenuItemDriveType_Click(object sender, EventArgs e)
        {
            var frm = new WizardLookupExternalBasic(CurrentUserContext, VehicleClass.Car, LookupExternalCollection.Drivetrain);
            frm.ShowDialog(this);
            frm.Dispose();
        }

        private void MenuItemInteriorCol_Click(object sender, EventArgs e)
        {
            var frm = new WizardLookupColor(CurrentUserContext, VehicleClass.Car, LookupExternalCollection.Color2);
            frm.ShowDialog(this);
            frm.Dispose();
        }

        private void MenuItemWarranty_Click(object sender, EventArgs e)
        {
            var frm = new WizardLookupExternalBasic(CurrentUserContext, VehicleClass.Car, LookupExternalCollection.Warranty);
            frm.ShowDialog(this);
            frm.Dispose();
        }

        private void MenuItemEngineType_Click(object sender, EventArgs e)
        {
            var frm = new WizardEngineType(CurrentUserContext, VehicleClass.Car);
            frm.ShowDialog(this);
            frm.Dispose();
        }

        /// <summary>
        /// This opens the same wizard as MenuItemFuelType_Click but with VehicleClass.Car. The
        /// _Click2 suffix keeps the two handler names distinct within the partial class, as does
        /// the one on MenuItemTransmission_Click2.
        /// </summary>
        private void MenuItemFuelType_Click2(object sender, EventArgs e)
        {
            var frm = new WizardFuelType(CurrentUserContext, VehicleClass.Car);
            frm.ShowDialog(this);
            frm.Dispose();
        }

        private void MenuItemTransmission_Click2(object sender, EventArgs e)
        {
            var frm = new WizardTransmission(CurrentUserContext, VehicleClass.Car);
            frm.ShowDialog(this);
            frm.Dispose();
        }

        private void MenuItemCypopUp_Click(object sender, EventArgs e)
        {
            var frm = new WizardLookupExternalBasic(CurrentUserContext, VehicleClass.Car, LookupExternalCollection.PopUpStickerColor);
            frm.ShowDialog(this);
            frm.Dispose();
        }

        private void MenuItemVehicleOption_Click(object sender, EventArgs e)
        {
            // The remaining handlers all pass VehicleClass.None rather than Car or Powersports.
            var frm = new WizardLookupExternalBasic(CurrentUserContext, VehicleClass.None, LookupExternalCollection.VehicleOption);
            frm.ShowDialog(this);
            frm.Dispose();
        }

        private void MenuItemPriority_Click(object sender, EventArgs e)
        {
            // The Priority menu item opens the OtherEquipment collection, so the handler's name
            // and the list it edits differ.
            var frm = new WizardLookupExternalBasic(CurrentUserContext, VehicleClass.None, LookupExternalCollection.OtherEquipment);
            frm.ShowDialog(this);
            frm.Dispose();
        }

        private void MenuItemExportText_Click(object sender, EventArgs e)
        {
            // The text wizards, such as WizardExportText, take no collection argument, unlike
            // WizardLookupExternalBasic.
            var frm = new WizardExportText(CurrentUserContext, VehicleClass.None);
            frm.ShowDialog(this);
            frm.Dispose();
        }

        private void MenuItemOfferText_Click(object sender, EventArgs e)
        {
            var frm = new WizardOfferText(CurrentUserContext, VehicleClass.None);
            frm.ShowDialog(this);
            frm.Dispose();
        }

        private void MenuItemFuelSaverText_Click(object sender, EventArgs e)
        {
            var frm = new WizardFuelSaverText(CurrentUserContext, VehicleClass.None);
            frm.ShowDialog(this);
            frm.Dispose();
        }

        private void MenuItemTitleBodyStyle_Click(object sender, EventArgs e)
        {
            var frm = new WizardLookupExternalBasic(CurrentUserContext, VehicleClass.None, LookupExternalCollection.BodyStyle);
            frm.ShowDialog(this);
            frm.Dispose();
        }

        private void MenuItemAdvertText_Click(object sender, EventArgs e)
        {
            var frm = new WizardAdvertText(CurrentUserContext, VehicleClass.None);
            frm.ShowDialog(this);
            frm.Dispose();
        }

        private void MenuItemSMSText_Click(object sender, EventArgs e)
        {
            var frm = new WizardSmsText(CurrentUserContext, VehicleClass.None);
            frm.ShowDialog(this);
            frm.Dispose();
        }

        /// <summary>
        /// A is released only on an explicit dispose (disposing true) and only if it is not null.
        /// On the finalizer path it is left alone, because managed objects may already be
        /// finalized. base.Dispose runs in both cases so the form's own controls and handle are
        /// still released.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.A != null))
            {
                this.A.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
