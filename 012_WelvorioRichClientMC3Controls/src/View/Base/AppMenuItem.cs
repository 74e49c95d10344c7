/*
 * Models one application menu entry as a Windows Forms menu item that also carries a command
 * string, default and delete flags, and an optional report navigation view. Both Copy and
 * RegisterClickEventHandler walk the drop-down tree through the IAppMenuItem interface, so every
 * child item must implement it. Copy clones an item with its whole subtree.
 * RegisterClickEventHandler lets one handler receive clicks from every nested item.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Welvorio.Package.Core.BusinessRules;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.RichClient.MC3Controls.View.Base
{    
    public class AppMenuItem : ToolStripMenuItem, IAppMenuItem
    {
        /// <summary>Commands of the list menu that a ViewContainer handles itself.</summary>
        public const string ListMenuCommand_ConfigureFont = "ListMenuCommand_ConfigureFont";
        public const string ListMenuCommand_ExportCSVAll = "ListMenuCommand_ExportCSVAll";
        public const string ListMenuCommand_ExportCSVView = "ListMenuCommand_ExportCSVView";
        public const string ListMenuCommand_PrintListAll = "ListMenuCommand_PrintListAll";

        private string mstrCommand;
        private bool mbolDefaultItem = false;
        private bool mbolDeleteItem = false;
        private DONavigationView mobjReportNavigationView = null;

        /// <summary>
        /// Leaves Command null, unlike the captioned overloads, which pass string.Empty when no
        /// command is given.
        /// </summary>
        public AppMenuItem()
        {
        }

        public AppMenuItem(string caption)
            : this(caption, string.Empty, null)
        {
        }

        public AppMenuItem(string caption, string command)
            : this(caption, command, null)
        {
        }

        public AppMenuItem(string caption, Image image)
            : this(caption, string.Empty, image)
        {
        }

        public AppMenuItem(string caption, string command, Image image)
        {            
            this.Text = caption;            
            Command = command;
            // A null image is skipped, so the item keeps its default Image instead of having it
            // assigned null.
            if (image != null)
			{
				this.Image = image;
			}
        }

        public string Command
        {
            get
            {
                return mstrCommand;
            }
            set
            {
                mstrCommand = value;
            }
        }

        public bool DefaultItem
        {
            get
            {
                return mbolDefaultItem;
            }
            set
            {
                mbolDefaultItem = value;
            }
        }

        public bool DeleteItem
        {
            get
            {
                return mbolDeleteItem;
            }
            set
            {
                mbolDeleteItem = value;
            }
        }

        /// <summary>
        /// For report navigation views
        /// </summary>
        public DONavigationView ReportNavigationView
        {
            get
            {
                return mobjReportNavigationView;
            }
            set
            {
                mobjReportNavigationView = value;
            }
        }

        /// <summary>
        /// Copies only the text, command, shortcut keys, image and children; DefaultItem,
        /// DeleteItem and ReportNavigationView keep their defaults on the copy. Each child is
        /// copied through its own Copy, so a nested menu is cloned to any depth.
        /// </summary>
        public IAppMenuItem Copy()
        {
            AppMenuItem lobjCopiedObject = new AppMenuItem();
            lobjCopiedObject.Text = this.Text;
            lobjCopiedObject.Command = Command;
            lobjCopiedObject.ShortcutKeys = ShortcutKeys;
            lobjCopiedObject.Image = this.Image;
            foreach (IAppMenuItem lobjCopy in this.DropDownItems)
            {
                // Copy returns the interface, so the result is cast back to ToolStripItem to be
                // added; an entry that is not a ToolStripItem would throw here.
                lobjCopiedObject.DropDownItems.Add((ToolStripItem)lobjCopy.Copy());
            }
            return lobjCopiedObject;
        }

        /// <summary>
        /// Attaches the handler to this item and then recurses into each child. Calling it twice
        /// subscribes the handler twice, so one click would run it twice.
        /// </summary>
        public void RegisterClickEventHandler(EventHandler clickEventHandler)
        {
            this.Click += clickEventHandler;
            foreach (IAppMenuItem lobjAppMenuItem in this.DropDownItems)
            {
                lobjAppMenuItem.RegisterClickEventHandler(clickEventHandler);
            }
        }
    }
}
