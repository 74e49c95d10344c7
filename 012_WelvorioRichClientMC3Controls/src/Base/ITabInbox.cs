/*
 * Declares one callback that implementers receive when their tab is deactivating.
 */
namespace Welvorio.RichClient.MC3Controls.Base
{
    public interface ITabInbox
    {
        void TabDeactivating();
    }
}
