using Welvorio.Utilities.BusinessUtilities.Events;

namespace Welvorio.RichClient.MC3Controls.View.Base
{
    public partial class AppFormBase
    {
        /// <summary>Raised when the form (or a view it hosts) asks its host to create another form.</summary>
        public event CreateFormCommandInvokedEventHandler CreateFormCommandInvoked;

        protected AppFormBase OnCreateFormCommandInvoked(object sender, CommandEventArgs e)
        {
            return CreateFormCommandInvoked?.Invoke(sender, e);
        }
    }
}
