/*
 * Builds a tool strip separator that fits IAppToolBarButton. Copy returns a brand-new separator,
 * because there is no text, command or image to carry over.
 */
using System.Windows.Forms;

namespace Welvorio.RichClient.MC3Controls.View.Base
{
    public class AppToolBarSeparator : ToolStripSeparator, IAppToolBarButton
    {
        #region Public Constructors

        public AppToolBarSeparator()
        {
        }

        #endregion

        #region Public Methods

        public IAppToolBarButton Copy()
        {
            return new AppToolBarSeparator();
        }

        #endregion
    }
}
