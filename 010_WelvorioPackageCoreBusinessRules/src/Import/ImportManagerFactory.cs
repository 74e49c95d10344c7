/*
 * Creates the import manager for an import run, returning a CSV-based manager for every session
 * and spec.
 */
using GarveRo.Core.Common.Session;
using Welvorio.Package.Core.BusinessRules.Import.ImportManagers;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.Package.Core.BusinessRules.Import
{
    public class ImportManagerFactory
    {
        public static ImportManagerBase CreateImportManager(UserSessionContextBase userSession, DOImportSpec importSpec)
        {
            // The spec is only forwarded and never read here, so none of its fields changes which
            // manager type is built.
            return new ImportManagerCSV(userSession, importSpec);
        }
    }
}
