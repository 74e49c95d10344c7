namespace Welvorio.RichClient.MC3Desktop.Properties
{
    using System.Drawing;

    // Image of the reminder dialog's complete button (Tools/ReminderDialog); it is not in the source, so it is null.
    internal static partial class Resources
    {
        internal static Bitmap icon_complete => null;
    }
}
