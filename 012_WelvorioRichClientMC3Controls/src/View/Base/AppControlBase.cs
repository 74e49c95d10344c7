using System.Drawing;

namespace Welvorio.RichClient.MC3Controls.View.Base
{
    /// <summary>Colours shared by the application's controls.</summary>
    public static class AppControlBase
    {
        /// <summary>Fore colour of dialog and wizard titles.</summary>
        public static Color AppForeColorTitle
        {
            get { return Color.FromArgb(0, 51, 102); }
        }
    }
}
