using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.RichClient.MC3Controls.View.Base
{
    public partial class AppViewBase
    {
        /// <summary>Binds a list (the host passes what the command found); by default it is ignored.</summary>
        public virtual void Bind(DOBaseCollection doBaseCollection, string command)
        {
        }

        /// <summary>Enables the item only when the user holds securityRight.</summary>
        protected void SetMenuItemEnabled(ToolStripItem item, SecurityRight securityRight)
        {
            SetMenuItemEnabled(item, HasSecurityRight(securityRight));
        }

        /// <summary>The application's active form (Form.ActiveForm).</summary>
        protected static Form ActiveForm => Form.ActiveForm;

        /// <summary>Enables the item only when the user holds the right (or report access) with that id.</summary>
        protected void SetMenuItemEnabled(ToolStripItem item, System.Guid securityRightId)
        {
            SetMenuItemEnabled(item, HasSecurityRight(securityRightId));
        }

        /// <summary>
        /// The inputs saved under key by SaveUserVariableFields (one user variable of the user per
        /// key), for ApplyUserVariableField; empty when none were saved.
        /// </summary>
        protected DODictionary SelectUserVariableFields(string key)
        {
            DODictionary fields = new DODictionary();
            DOUserVariable variable = GetBFEnvironment(CurrentUserContext).SelectUserVariable(UserVariableCategory.UserInterface, UserVariableSubCategory.ViewState_SearchPersist, key);
            if (variable != null && !string.IsNullOrEmpty(variable.Variable))
                fields.Deserialize(variable.Variable, false);
            return fields;
        }

        /// <summary>Saves under key the value of each named text box, check box, combo box and date box under control.</summary>
        protected void SaveUserVariableFields(Control control, string key)
        {
            DODictionary fields = new DODictionary();
            CollectUserVariableFields(fields, control);
            GetBFEnvironment(CurrentUserContext).SaveUserVariable(UserVariableCategory.UserInterface, UserVariableSubCategory.ViewState_SearchPersist, key, fields.Serialize());
        }

        private static void CollectUserVariableFields(DODictionary fields, Control control)
        {
            string name = UserVariableFieldName(control);
            if (!string.IsNullOrEmpty(name))
            {
                if (control is AppTextBox)
                {
                    fields.SetItem(name, ((AppTextBox)control).Value);
                    return;
                }
                if (control is AppCheckBox)
                {
                    fields.SetItem(name, ((AppCheckBox)control).Value.ToString());
                    return;
                }
                if (control is AppComboBox)
                {
                    fields.SetItem(name, ((AppComboBox)control).SelectedGuid.ToString());
                    return;
                }
                if (control is AppDateTimeBox)
                {
                    fields.SetItem(name, ((AppDateTimeBox)control).Value.Ticks.ToString());
                    return;
                }
            }
            foreach (Control child in control.Controls)
                CollectUserVariableFields(fields, child);
        }

        /// <summary>
        /// The name an input is saved under: its Name, or, for an input whose Name is a hidden
        /// string (empty), the Key naming its field.
        /// </summary>
        private static string UserVariableFieldName(Control control)
        {
            AppEditibleControlBase input = control as AppEditibleControlBase;
            return string.IsNullOrEmpty(control.Name) && input != null && input.Key != null ? input.Key : control.Name;
        }
    }
}
