namespace Welvorio.RichClient.MC3Desktop.Properties
{
    using System.Drawing;

    /// <summary>
    /// The desktop's images. The taskbar badge, on which Home writes the count of due reminders,
    /// is drawn here: a red disc on a clear 16 by 16 bitmap, a new bitmap on each read.
    /// </summary>
    internal static partial class Resources
    {
        internal static Bitmap TaskBarBadge
        {
            get
            {
                Bitmap badge = new Bitmap(16, 16);
                using (Graphics g = Graphics.FromImage(badge))
                {
                    g.Clear(Color.Transparent);
                    g.FillEllipse(Brushes.Red, 0, 0, 15, 15);
                }
                return badge;
            }
        }
    }
}
