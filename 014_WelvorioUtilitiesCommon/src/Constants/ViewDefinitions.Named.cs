using System.Collections.Generic;

namespace Welvorio.Utilities.Common.Constants
{
  /// <summary>
  /// The layouts that lists name instead of giving their class-code form (BREnvironment.BuildNavigationDefinition
  /// finds them here). A list whose name is a hidden string (empty) is found under its ViewDefinitionSource member.
  /// </summary>
  public partial class ViewDefinitions
  {
    private static readonly Dictionary<string, string> Named = new Dictionary<string, string>
    {
      { "BasicCountry", AdminCountry },
      { "Workflow.Reminder", TaskReminders },
      // The dealership wizard's list (ViewDefinitionSource.RdoAdministration).
      { "RdoAdministration", AdminDealership },
      // The external lookup wizard's list (ViewDefinitionSource.ApplicationView): makes, contact types, delivery items, lead lookups.
      { "ApplicationView", AdminLookupExternalBasic },
      // The report wizard's list (ViewDefinitionSource.None).
      { "None", AdminReport },
      // The body style, task plan and drive system wizards' lists (Machine, VehicleClass, ViewDefinition).
      { "Machine", AdminBodyStyle },
      { "VehicleClass", AdminTaskPlan },
      { "ViewDefinition", AdminDriveSystem },
      // The manufacturer wizard's list (ViewDefinitionSource.ClassCode).
      { "ClassCode", AdminManufacturer },
      // The other lists, by the names their steps and views give.
      { "FuelTypes", AdminFuelType },
      { "EngineType", AdminEngineType },
      { "InteriorTrimList", AdminInteriorTrim },
      { "VehicleConstructionType", AdminConstructionType },
      { "UserRoles", AdminUserRole },
      { "Quit application", AdminSeatMaterial },
      { "Tyre conditions", AdminTyreCondition },
      { "Wheel compositions", AdminWheelComposition },
      { "Image Overlay", AdminImageOverlay },
      { "Export Text List", AdminExportText },
      { "Vehicle.FuelSaverMessage.List", AdminFuelSaverText },
      { "Vehicle.CustomScript.List", AdminCustomScripts },
      { "LookupExternalPoster", AdminVehiclePoster },
      { "BasicLookupExternalSmsText", AdminSmsText },
      { "Advert", AdminAdvertText },
      { "WIZARD_STEP_EMAIL_LIST", AdminEmail },
      { "DOReportSpec", AdminLetter },
      { "ConfigCustomFieldItem", AdminCustomFields },
      { "ImportPurchasedVehicles", VehicleImportHolds },
      { "Welvorio.RichClient.MC3Controls.BusinessRules.AppViewsSales_dll, AppViewsSales", SearchMoneyOutstanding },
      { "Welvorio.RichClient.MC3Controls.View.Search.VehicleEmailTextSearch.xml", SearchEmailText },
      // The accounting lists: the run export's pending items, a record's exported items, a sale invoice's payments.
      { "Export view", AccountingExportItem },
      { "Accounting exported items", AccountingEntityExportItem },
      { "Lookups acc sale payments", AccountingSalePayments },
      // The quote's Passenger Product Extras (PassengerQuoteProductExtras, under its ViewDefinitionSource member): the sale products list's.
      { "SalePassengerProductExtras", SaleProducts },
    };

    /// <summary>The class-code layout named name; null for none.</summary>
    public static string Find(string name)
    {
      string code;
      return name != null && Named.TryGetValue(name, out code) ? code : null;
    }
  }
}
