using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Controls.Dialog
{
    /// <summary>
    /// Shown when a command is given for several records at once (Home opening several vehicles or
    /// sales): lists the records, and for each one the user picks raises the caller's command
    /// (SelectCommand) with that record's id, so the caller handles them one by one.
    /// </summary>
    public class MultipleActionDialog : GeneralSearchDialog
    {
        public event CommandInvokedEventHandler CommandInvoked;

        public MultipleActionDialog(ApplicationUserContext userContext, DOBase parent, string caption, DOBaseCollection objects)
            : base(userContext, parent, caption, objects)
        {
        }

        /// <summary>The command raised for each picked record.</summary>
        public string SelectCommand { get; set; }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            if (DialogResult == DialogResult.OK && CommandInvoked != null)
            {
                foreach (DOBase selected in SelectedObjects)
                {
                    CommandInvoked(this, new CommandEventArgs(SelectCommand, selected.Id));
                }
            }
        }
    }
}
