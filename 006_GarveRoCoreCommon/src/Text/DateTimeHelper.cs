/*
 * Computes a later date from a start date, a frequency and a count. DeferFrom counts from the
 * start of the current day, week, month or year, while DeferBy shifts the given moment directly.
 * With a count of zero or less, DeferFrom returns the date at midnight and DeferBy returns it
 * unchanged.
 */
using System;

namespace GarveRo.Core.Common.Text
{
	/// <summary>
	/// Summary description for DateTimeHelper.
	/// </summary>
	public sealed class DateTimeHelper
	{
		private DateTimeHelper(){}

		public static DateTime DeferFrom( DateTime date, Constants.InstallmentFrequency frequency, int multiple )
		{
			DateTime resultDateTime = new DateTime( date.Year, date.Month, date.Day );
            
			if( multiple > 0 )
			{
				switch( frequency )
				{
				
				case Constants.InstallmentFrequency.Day:
					resultDateTime = resultDateTime.AddDays( multiple );
					break;
				case Constants.InstallmentFrequency.Week:
					// DayOfWeek is 0 for Sunday, so this steps back to Sunday first: a Wednesday
					// with multiple 2 goes back 3 days, then forward 14.
					resultDateTime = resultDateTime.AddDays( -(int)resultDateTime.DayOfWeek );
                    resultDateTime = resultDateTime.AddDays( multiple * 7 );
					break;
				case Constants.InstallmentFrequency.Month:
					// Snapping to the 1st first means the 15th with multiple 1 becomes the 1st of
					// the next month.
					if( resultDateTime.Day > 1 )
						resultDateTime = new DateTime( resultDateTime.Year, resultDateTime.Month, 1 );
					resultDateTime = resultDateTime.AddMonths( multiple );
					break;
				case Constants.InstallmentFrequency.Year:
					if( resultDateTime.Month > 1 || resultDateTime.Day > 1 )
						resultDateTime = new DateTime( resultDateTime.Year, 1, 1 );
					resultDateTime = resultDateTime.AddYears( multiple );
					break;
				}
			}
			
			return resultDateTime;
		}

		public static DateTime DeferBy( DateTime date, Constants.InstallmentFrequency frequency, int multiple )
		{
			DateTime resultDateTime = date;

			if( multiple > 0 )
			{
				switch( frequency )
				{
					case Constants.InstallmentFrequency.Day:
                        resultDateTime = resultDateTime.AddDays(multiple);
						break;
					case Constants.InstallmentFrequency.Week:
                        resultDateTime = resultDateTime.AddDays(multiple * 7);
						break;
					case Constants.InstallmentFrequency.Month:
                        // AddMonths clamps to the last valid day, so the 31st plus one month into
                        // a 30-day month gives the 30th.
                        resultDateTime = resultDateTime.AddMonths(multiple);
						break;
					case Constants.InstallmentFrequency.Year:
                        resultDateTime = resultDateTime.AddYears(multiple);
						break;
				}
			}
			
			return resultDateTime;
		}
	}
}
