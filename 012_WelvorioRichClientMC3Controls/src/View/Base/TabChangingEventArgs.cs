/*
 * Event data that pairs a tab header, fixed at construction, with a Cancel flag that any handler
 * can set.
 */
using System;

namespace Welvorio.RichClient.MC3Controls.View.Base
{
    public class TabChangingEventArgs : EventArgs
    {
        private TabHeaderEnum _ActiveTabHeader;
        private bool _Cancel;

        public TabHeaderEnum ActiveTabHeader
        {
            get { return _ActiveTabHeader; }
            private set { _ActiveTabHeader = value; }
        }

        public bool Cancel
        {
            get { return _Cancel; }
            set { _Cancel = value; }
        }

        public TabChangingEventArgs(TabHeaderEnum tabHeader)
        {
            ActiveTabHeader = tabHeader;
            // The flag is set to false explicitly, so a new instance never starts out requesting
            // cancellation.
            Cancel = false;
        }
    }
}
