using System.Collections.Generic;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects.DTI
{
    /// <summary>
    /// Represents all options for a given installment plan e.g.
    /// monthly or weekly direct debit options
    /// </summary>
    public class DTIProductOrderDirectDebitOptions
    {
        #region Member Variables

        /// <summary>
        /// Every collection starts empty, never null, until a setter replaces it.
        /// </summary>
        private DOBaseCollection _monthlyDays = new DOBaseCollection();
        private DOBaseCollection _weekdays = new DOBaseCollection();
        private List<DTIProductOrderDirectDebitDate> _weeklyDates = new List<DTIProductOrderDirectDebitDate>();
        private List<DTIProductOrderDirectDebitDate> _fortnightlyDates = new List<DTIProductOrderDirectDebitDate>();

        #endregion

        #region Public Properties

        /// <summary>
        /// If monthly options are selected, these are all the options for installmet day e.g. 
        /// "Day of the month" to take payments e.g. [1, 2, 3, 5, 28]
        /// </summary>
        public DOBaseCollection MonthlyDays
        {
            get { return _monthlyDays; }
            set { _monthlyDays = value; }
        }

        /// <summary>
        /// If weekly or fortnightly date options are being requested, this is all available days 
        /// of the week to deduct
        /// </summary>
        public DOBaseCollection Weekdays
        {
            get { return _weekdays; }
            set { _weekdays = value; }
        }

        /// <summary>
        /// A list of DTIProductOrderDirectDebitDate per weekday, for which fields there are available 
        /// weekly installment dates
        /// </summary>
        public List<DTIProductOrderDirectDebitDate> WeeklyDates
        {
            get { return _weeklyDates; }
            set { _weeklyDates = value; }
        }

        /// <summary>
        /// The available installment dates for each weekday
        /// </summary>
        public List<DTIProductOrderDirectDebitDate> FortnightlyDates
        {
            get { return _fortnightlyDates; }
            set { _fortnightlyDates = value; }
        }

        #endregion
        /// <summary>
        /// Represents the available installment dates for a given weekday
        /// </summary>
        public class DTIProductOrderDirectDebitDate
        {
            #region Member Variables

            /// <summary>
            /// The weekday number. Its numbering is not fixed here, so it has to match whoever
            /// fills it.
            /// </summary>
            private int _weekday;
            /// <summary>
            /// Starts empty for each weekday entry.
            /// </summary>
            private DOBaseCollection _dates = new DOBaseCollection();

            #endregion

            #region Public Properties

            /// <summary>
            /// The day of the week as a number
            /// </summary>
            public int Weekday
            {
                get { return _weekday; }
                set { _weekday = value; }
            }

            /// <summary>
            /// The dates for this day of the week specified
            /// </summary>
            public DOBaseCollection Dates
            {
                get { return _dates; }
                set { _dates = value; }
            }

            #endregion
        }
    }
}
