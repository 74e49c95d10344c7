/*
 * Event data that passes a tab header, a data object and a string to handlers. The header is fixed
 * once the object is built, while the data object and string stay writable, so any handler can
 * replace them after construction.
 */
using System;

using GarveRo.Core.DataObjects;

namespace Welvorio.RichClient.MC3Controls.View.Base
{
    public class TabChangedEventArgs : EventArgs
    {
        private TabHeaderEnum _ActiveTabHeader;
        private DOBase _CurrentDataObject = null;
        private string _CustomField1;

        public TabHeaderEnum ActiveTabHeader
        {
            get { return _ActiveTabHeader; }
            // The setter is private, so only the constructor sets the header and handlers can only
            // read it.
            private set { _ActiveTabHeader = value; }
        }

        public DOBase CurrentDataObject
        {
            get { return _CurrentDataObject; }
            set { _CurrentDataObject = value; }
        }

        public string CustomField1
        {
            get { return _CustomField1; }
            set { _CustomField1 = value; }
        }

        public TabChangedEventArgs(TabHeaderEnum tabHeader, DOBase currentDataObject, string customField1)
        {
            ActiveTabHeader = tabHeader;
            CustomField1 = customField1;
            CurrentDataObject = currentDataObject;
        }
    }
}
