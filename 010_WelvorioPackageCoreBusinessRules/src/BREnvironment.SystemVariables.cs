using System;
using GarveRo.Core.BusinessRules;
using GarveRo.Core.DataObjects;
using GarveRo.Core.DataAccess;
using Welvorio.Package.Core.DataObjects;
using GarveRo.Core.Common.Exceptions;
using Welvorio.Package.Core.DataAccess;
using GarveRo.Core.Common;
using Welvorio.Utilities.Common.Constants;
using Welvorio.Utilities.Common;

namespace Welvorio.Package.Core.BusinessRules
{
    /// <summary>
    /// A business rule component for the Environment entity.
    /// </summary>
    public partial class BREnvironment : BRBase
    {
        /// <summary>
        /// Selects the specified user variable
        /// </summary>
        /// <param name="name">Name</param>
        /// <param name="defaultValue">Default value, if the variable isn't found</param>
        /// <returns>The specified user variable or default value if not found</returns>
        private String SelectSystemVariable(String name, String defaultValue)
        {
            // System variables are stored as user variables with UserId set to Guid.Empty and the
            // Application/SystemVariable category, so they are global and not tied to any user.
            DOUserVariable dataObject = (DOUserVariable)Dbe.SelectWhereGenericSingleObject(typeof(DOUserVariable), DOUserVariable.FilterSystemVariable, new Object[] { UserVariableCategory.Application, UserVariableSubCategory.SystemVariable, name });

            if (dataObject != null)
            {
                return dataObject.Variable;
            }

            return defaultValue;
        }

        /// <summary>
        /// Save the specified system variable
        /// </summary>
        /// <param name="name">Name</param>
        /// <param name="variable">Value</param>
        private void SaveSystemVariable(String name, String variable)
        {
            DOUserVariable dataObject = (DOUserVariable)Dbe.SelectWhereGenericSingleObject(typeof(DOUserVariable), DOUserVariable.FilterSystemVariable, new Object[] { UserVariableCategory.Application, UserVariableSubCategory.SystemVariable, name });

            // The lookup and the create together are not atomic, so two callers saving the same
            // new name at once could each create a row.
            if (dataObject == null)
            {
                dataObject = new DOUserVariable();
                dataObject.UserId = Guid.Empty;
                dataObject.Category = UserVariableCategory.Application;
                dataObject.SubCategory = UserVariableSubCategory.SystemVariable;
                dataObject.Name = name;
                dataObject.Variable = variable;
            }

            dataObject.Variable = variable;

            // Passing null as the old object means no change comparison is made; the whole object
            // is saved.
            Dbe.Save(null, dataObject);
        }

        /// <summary>
        /// Selects the opportunity web last salesperson
        /// </summary>
        /// <param name="dealershipId">The dealership Id</param>
        /// <returns>The opportunity web last salesperson</returns>
        public Guid SelectSystemVariableOpportWebLastSalespersonId(Guid dealershipId)
        {
            Guid salespersonId = Guid.Empty;
            // The key includes the dealership id, so each dealership keeps its own last-assigned
            // salesperson.
            String variable = SelectSystemVariable(String.Format("OpportunityWebLastSalespersonId-{0}", dealershipId), salespersonId.ToString());

            // If the stored text is not a valid Guid, TryParse sets the result to Guid.Empty, so
            // the caller gets the same value as when no variable exists.
            Guid.TryParse(variable, out salespersonId);

            return salespersonId;
        }

        /// <summary>
        /// Saves the opportunity web last salesperson
        /// </summary>
        /// <param name="dealershipId">The dealership Id</param>
        /// <param name="salespersonId">The salesperson Id</param>
        public void SaveSystemVariableOpportWebLastSalespersonId(Guid dealershipId, Guid salespersonId)
        {
            SaveSystemVariable(String.Format("OpportunityWebLastSalespersonId-{0}", dealershipId), salespersonId.ToString());
        }
    }
}
