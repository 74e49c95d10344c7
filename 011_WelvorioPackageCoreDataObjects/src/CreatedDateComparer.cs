using System;
using System.Collections;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Sorts data objects by CreatedDate, oldest first, or newest first when built with
    /// highToLow.
    /// </summary>
    public class CreatedDateComparer : IComparer
    {
        private readonly bool highToLow;

        public CreatedDateComparer(bool highToLow)
        {
            this.highToLow = highToLow;
        }

        public int Compare(Object object1, Object object2)
        {
            // A pair where either item is not a data object compares as equal.
            if (object1 is DOBase dataObject1 && object2 is DOBase dataObject2)
                return highToLow
                    ? DateTime.Compare(dataObject2.CreatedDate, dataObject1.CreatedDate)
                    : DateTime.Compare(dataObject1.CreatedDate, dataObject2.CreatedDate);

            return 0;
        }
    }
}
