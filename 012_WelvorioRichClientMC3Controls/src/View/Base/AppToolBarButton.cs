/*
 * Builds a tool strip button that carries a command string, an alternate command string and a
 * fixed vertical shift for the alternate command. Copy makes a new button with the same tooltip,
 * commands and image.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Welvorio.RichClient.MC3Controls.View.Base
{
    public class AppToolBarButton : ToolStripButton, IAppToolBarButton
    {
        #region Constant Data Members

        private const int CommandVerticalShift0 = 0;
        private const int CommandVerticalShift1 = 16;
        private const int DefaultCommandAltVerticalShift = 32;

        #endregion

        #region Public Constructors

        public AppToolBarButton()
        {
        }

        /// <summary>
        /// The caption becomes only the tooltip, not the button text. Both commands start equal. A
        /// null icon throws at ToBitmap.
        /// </summary>
        public AppToolBarButton(string caption, string command, Icon icon)
        {
            this.ToolTipText = caption;

            this.Command = command;
            this.CommandAlt = command;

            this.Image = icon.ToBitmap();
        }

        #endregion

        #region Public Properties

        public string Command { get; set; }

        public string CommandAlt { get; set; }

        /// <summary>
        /// This is always 32, whatever the button holds.
        /// </summary>
        public int CommandAltVerticalShift
        {
            get
            {
                return DefaultCommandAltVerticalShift;
            }
        }

        #endregion

        #region Public Methods

        public IAppToolBarButton Copy()
        {
            // The copy gets the same Image reference and none of the other ToolStripButton
            // settings.
            return new AppToolBarButton { ToolTipText = this.ToolTipText, Command = this.Command, CommandAlt = this.CommandAlt, Image = this.Image };
        }

        #endregion
    }
}
