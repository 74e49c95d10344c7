using System.Collections.Generic;
using System.Linq;

namespace Welvorio.Package.Core.DataObjects.DTI
{
    /// <summary>
    /// Represents a collection of products from Mviol
    /// </summary>
    public class DTIProductQuoteMvi
    {
        #region Member Variables

        private List<DTIProductQuoteMviProduct> _products;

        #endregion

        /// <summary>
        /// Starts with an empty list so Products can be iterated straight away; a setter can still
        /// replace it with null.
        /// </summary>
        public DTIProductQuoteMvi()
        {
            Products = new List<DTIProductQuoteMviProduct>();
        }

        #region Public Properties

        /// <summary>
        /// List of insurance or finance products provided by mviol
        /// </summary>
        public List<DTIProductQuoteMviProduct> Products
        {
            get { return _products; }
            set { _products = value; }
        }

        #endregion      
   }
}
