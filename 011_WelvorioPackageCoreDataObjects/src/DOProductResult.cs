/*
 * Extends the product data object with a preferred-supplier caption and a free-text search test. A
 * product passes the test only when every query segment occurs somewhere in its combined text
 * fields.
 */
using System;
using System.ComponentModel;

using GarveRo.Core.Common;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects
{
    [Serializable]
    [DatabaseTable("")]
    public class DOProductResult: DOProduct
    {
        #region Member Variables

        private String filePrefSupplierCaption;

        #endregion

        #region Constructors

        public DOProductResult()
        : this(true)
        {}

        public DOProductResult(Boolean init)
        : base(init)
        {
            this.Initialize(init);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Maps the PrefSupplierCaption column. Setting it only stores the value and does not mark
        /// the object dirty.
        /// </summary>
        [DatabaseField("PrefSupplierCaption")]
        public String PrefSupplierCaption
        {
            get
            {
                return this.filePrefSupplierCaption;
            }
            set
            {
                this.filePrefSupplierCaption = value;
            }
        }

        #endregion

        #region Member Functions

        public Boolean IsSearchMatch(String[] querySegments)
        {
            String match;

            // Joins the searchable fields with a bar, so a segment cannot match across the end of
            // one field and the start of the next unless the segment itself contains a bar. A null
            // field adds nothing to the text.
            match = (this.Name + "|" + this.Reference + "|" + this.Comment + "|" + this.Description + "|" + this.ProductVariant + "|" + this.ExcessCaption + "|" + this.PrefSupplierCaption + "|" + this.PeriodCaption);

            foreach (String query in querySegments)
            {
                // Segments must all match: the first absent one returns false. Case is ignored
                // under the current culture, so segments "red" and "BOX" both match "Red|Box".
                if (match.IndexOf(query, StringComparison.CurrentCultureIgnoreCase) < 0)
                {
                    return false;
                }
            }

            // An empty segment array skips the loop and matches every product.
            return true;
        }

        #endregion
    }
}
