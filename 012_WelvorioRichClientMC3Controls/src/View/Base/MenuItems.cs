using System.Windows.Forms;

namespace Welvorio.RichClient.MC3Controls.View.Base
{
    /// <summary>
    /// Menu and tool strip lookups the form and view bases share. An item added for a command
    /// carries the command as its Name, or, an AppMenuItem, as its Command.
    /// </summary>
    internal static class MenuItems
    {
        /// <summary>
        /// The item named command, searched through all drop-downs; null when none. An empty command (a hidden
        /// string, see README) names no item: otherwise it would find whichever item came first with an empty
        /// name (a separator, or another hidden command's item).
        /// </summary>
        internal static ToolStripItem Find(ToolStripItemCollection items, string command)
        {
            if (string.IsNullOrEmpty(command))
                return null;
            foreach (ToolStripItem item in items)
            {
                if (item.Name == command || (item as AppMenuItem)?.Command == command)
                    return item;
                var dropDown = item as ToolStripDropDownItem;
                if (dropDown != null && dropDown.HasDropDownItems)
                {
                    ToolStripItem found = Find(dropDown.DropDownItems, command);
                    if (found != null)
                        return found;
                }
            }
            return null;
        }

        /// <summary>The drop-down item showing text, searched through all drop-downs; null when none.</summary>
        internal static ToolStripDropDownItem FindByText(ToolStripItemCollection items, string text)
        {
            foreach (ToolStripItem item in items)
            {
                var dropDown = item as ToolStripDropDownItem;
                if (dropDown == null)
                    continue;
                if (dropDown.Text == text)
                    return dropDown;
                if (dropDown.HasDropDownItems)
                {
                    ToolStripDropDownItem found = FindByText(dropDown.DropDownItems, text);
                    if (found != null)
                        return found;
                }
            }
            return null;
        }

        /// <summary>
        /// Tidies a strip after items were hidden: a separator shows only between two shown items,
        /// and a drop-down whose items are all hidden is hidden too.
        /// </summary>
        internal static void Review(ToolStripItemCollection items)
        {
            ToolStripItem pendingSeparator = null;
            bool shownBefore = false;
            foreach (ToolStripItem item in items)
            {
                var dropDown = item as ToolStripDropDownItem;
                if (dropDown != null && dropDown.HasDropDownItems)
                {
                    Review(dropDown.DropDownItems);
                    bool anyShown = false;
                    foreach (ToolStripItem child in dropDown.DropDownItems)
                        anyShown |= child.Available && !(child is ToolStripSeparator);
                    if (!anyShown)
                        dropDown.Available = false;
                }
                if (item is ToolStripSeparator)
                {
                    item.Available = false;
                    if (shownBefore && pendingSeparator == null)
                        pendingSeparator = item;
                }
                else if (item.Available)
                {
                    if (pendingSeparator != null)
                        pendingSeparator.Available = true;
                    pendingSeparator = null;
                    shownBefore = true;
                }
            }
        }
    }
}
