using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;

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

        /// <summary>Set-up that needs the user context (a hosted grid's view definition); nothing by default.</summary>
        protected virtual void Initialize(ApplicationUserContext userContext)
        {
        }
    }
}
