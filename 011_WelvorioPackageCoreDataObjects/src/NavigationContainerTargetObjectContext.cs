/*
 * Serializable navigation contexts with implicit values 0 through 11 in declaration order, so
 * reordering members changes their numbers.
 */
using System;

namespace Welvorio.Package.Core.DataObjects
{
    [Serializable]
    public enum NavigationContainerTargetObjectContext
    {
        None,
        Party,
        SearchDialog,
        MoneyOutstanding,
        Reminder,
        AccExportCategory,
        ExportSetting,
        ExportCategory,
        MarketingList,
        CustomField,
        ExportVehicleActions,
        ProductFamily
    }
}
