/*
 * Sets up the vehicle poster wizard's context. CreateStep turns an integer step id into a new list
 * step or edit step, and FirstStepId makes the list the starting step. Both steps receive this
 * context, share the current entity and operation through it, and navigate by ids cast from
 * StepId.
 */
using System.Windows.Forms;

using GarveRo.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.RichClient.MC3Desktop.Administration.VehiclePoster
{
	/// <summary>
	/// Summary description for WizardContextVehiclePoster.
	/// </summary>
	public class WizardContextVehiclePoster : AppWizardContextBase<DOLookupExternal>
	{
		/// <summary>
		/// Members are cast to int for CreateStep and for navigation, so EntityList is 0 and
		/// EntityEdit is 1; reordering them changes those ids.
		/// </summary>
		public enum StepId
		{
			EntityList,
			EntityEdit
		}

		/// <summary>
		/// Stored in CurrentOperationId by the list step: Add for a newly created poster, Edit for
		/// an existing one.
		/// </summary>
		public enum OperationId
		{
			Add,
			Edit
		}

		public WizardContextVehiclePoster(ApplicationUserContext userContext, VehicleClass vehicleClass)
			: base(userContext, vehicleClass)
		{
		}

		protected override AppWizardStepBase<DOLookupExternal> CreateStep(int stepId)
		{
			switch(stepId)
			{
				case (int)StepId.EntityList:
					return new WizardStepVehiclePosterList(this.CurrentUserContext, this);
				case (int)StepId.EntityEdit:
					return new WizardStepVehiclePosterEdit(this.CurrentUserContext, this);
				default:
					// Any other id yields no step.
					return null;
			}
		}

		protected override int FirstStepId
		{
			get 
			{ 
				return (int)StepId.EntityList; 
			}
		}
	}
}

namespace Welvorio.RichClient.MC3Desktop.Administration.VehiclePoster
{
    /// <summary>
    /// Commands of the vehicle poster list: Add, the commands its grid raises when a row is opened
    /// (edit) or deleted, and the two bulk poster commands, which return their own names.
    /// </summary>
    internal static class CommandOption
    {
        public const string Add = "Add";
        /// <summary>
        /// Edit and ClickDelete are computed when the type initialises, so they are static readonly
        /// rather than const and cannot serve as case labels; the list step compares commands with
        /// Equals instead.
        /// </summary>
        public static readonly string Edit = Welvorio.RichClient.MC3Controls.View.Administration.ViewCommandHelper.TargetObjectRowSelectCommand(NavigationContainerTargetObject.LookupExternal, NavigationContainerTargetObjectContext.None);
        public static readonly string ClickDelete = Welvorio.RichClient.MC3Controls.View.Administration.ViewCommandHelper.TargetObjectRowDeleteCommand(NavigationContainerTargetObject.LookupExternal, NavigationContainerTargetObjectContext.None);
        public const string InsertVehiclePosters = "InsertVehiclePosters";
        public const string RemoveVehiclePosters = "RemoveVehiclePosters";
    }
}
