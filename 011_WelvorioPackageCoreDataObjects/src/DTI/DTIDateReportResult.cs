/*
 * Holds one integer per calendar month for a single year, so a report can show a year as a row of
 * monthly values. Each month is set on its own, and Sum adds the twelve values each time it is
 * read. The Year value is only a label and takes no part in any calculation.
 */
namespace Welvorio.Package.Core.DataObjects.DTI
{
    /// <summary>
    /// Represents a date split out by month and year 
    /// </summary>
    public class DTIDateReportResult
    {
        #region Member Variables

        /// <summary>
        /// Nothing here checks that this year matches the monthly values; it is 0 until set.
        /// </summary>
        private int _year;
        private int _january;
        private int _february;
        private int _march;
        private int _april;
        private int _may;
        private int _june;
        private int _july;
        private int _august;
        private int _september;
        private int _october;
        private int _november;
        private int _december;

        #endregion

        #region Public Properties

        /// <summary>
        /// The year
        /// </summary>
        public int Year
        {
            get { return _year; }
            set { _year = value; }
        }

        public int January
        {
            get { return _january;}
            set { _january = value; }
        }

        public int February
        {
            get { return _february;}
            set { _february = value; }
        }

        public int March
        {
            get { return _march;}
            set { _march = value; }
        }

        public int April
        {
            get { return _april;}
            set { _april = value; }
        }

        public int May
        {
            get { return _may;}
            set { _may = value; }
        }

        public int June
        {
            get { return _june;}
            set { _june = value; }
        }
        public int July
        {
            get { return _july;}
            set { _july = value; }
        }

        public int August
        {
            get { return _august;}
            set { _august = value; }
        }

        public int September
        {
            get { return _september;}
            set { _september = value; }
        }

        public int October
        {
            get { return _october;}
            set { _october = value; }
        }

        public int November
        {
            get { return _november;}
            set { _november = value; }
        }

        public int December
        {
            get { return _december;}
            set { _december = value; }
        }

        /// <summary>
        /// Computed on every read, so it follows later month changes. Year is not included: January
        /// 3, March 2 and the other months at 0 give 5. The addition is plain int arithmetic, so in
        /// the default unchecked context a total above int.MaxValue wraps instead of throwing.
        /// </summary>
        public int Sum { get { return (_january + _february + _march + _april + _may + _june + _july + _august + _september + _october + _november + _december); }}

        #endregion
    }
}
