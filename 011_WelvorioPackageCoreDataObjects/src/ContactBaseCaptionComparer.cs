/*
 * Orders DOContactBase objects by their Caption values, for sorting APIs that take a non-generic
 * IComparer.
 */
using System;
using System.Collections;

namespace Welvorio.Package.Core.DataObjects
{
    public class ContactBaseCaptionComparer : IComparer
    {
        public int Compare(Object object1, Object object2)
        {
            if (object1 is DOContactBase number1 && object2 is DOContactBase number2)
            {
                return number1.Caption.CompareTo(number2.Caption);
            }

            // Null arguments, or arguments that are not both DOContactBase, reach here and compare
            // as equal to anything.
            return 0;
        }
    }
}
