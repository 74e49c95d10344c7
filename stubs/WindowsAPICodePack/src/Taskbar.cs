// Stand-in for the Windows API Code Pack taskbar manager, which no registry here serves. It
// reports the platform as unsupported, so callers skip the taskbar; an overlay icon set anyway
// is not shown.
using System.Drawing;

namespace Microsoft.WindowsAPICodePack.Taskbar
{
    public class TaskbarManager
    {
        private static readonly TaskbarManager _instance = new TaskbarManager();

        private TaskbarManager() { }

        public static TaskbarManager Instance
        {
            get { return _instance; }
        }

        public static bool IsPlatformSupported
        {
            get { return false; }
        }

        public void SetOverlayIcon(Icon icon, string accessibilityText) { }
    }
}
