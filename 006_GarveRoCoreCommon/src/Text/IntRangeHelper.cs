/*
 * Parses a comma-separated list of integer ranges once, at construction, then answers whether a
 * number falls inside any of them and can render the list back to text. Each token becomes an
 * inclusive IntRange. The range is open below when the separator leads the token, open above when
 * it trails, bounded at both ends when it sits inside, and a single value when there is no
 * separator. Input with no tokens at all matches every integer. Tokens that fail to parse are
 * dropped, so input whose every token fails matches nothing.
 */
using System.Collections.Generic;

namespace GarveRo.Core.Common.Text
{
	/// <summary>
	/// Summary description for IntRangeHelper.
	/// </summary>
	public class IntRangeHelper
	{
		private List<IntRange> _ranges;
		/// <summary>
		/// Created lazily on first use; parseRange fills it through this property.
		/// </summary>
		private List<IntRange> ranges
		{
			get
			{
				if( _ranges == null )
				{
					_ranges = new List<IntRange>();
				}
				return _ranges;
			}
		}

		public IntRangeHelper( string rangeCSV ) 
		{
			parseRange( rangeCSV );
		}

		public bool IsInRange( int item )
		{
			foreach( IntRange hr in ranges )
			{
				if( hr.IsInRange( item ) )
				{
					return true;
				}
			}
			return false;
		}

		private void parseRange( string range )
		{
			// The local array shadows the property, hence this.ranges below. RemoveEmptyEntries
			// makes an empty string, or one of only commas, yield no tokens, which takes the
			// all-inclusive else branch.
			string[] ranges = range.Split( new char[]{','}, System.StringSplitOptions.RemoveEmptyEntries );
			if( ranges.Length > 0 )
			{
				foreach( string r in ranges )
				{
					IntRange result = parse( r );
					if( result != null )
					{
						this.ranges.Add( result );
					}
				}
			}
			else
			{
				IntRange everything = new IntRange( int.MinValue, int.MaxValue );
                this.ranges.Add(everything);
			}

		}

		private IntRange parse( string range )
		{
			range = range.Trim();
			
			int indexOfSpan = range.IndexOf( GarveRo.Core.Common.ItemCategoryPropertyXsltBuilderConstant.RangeSeperator );
			if( indexOfSpan >= 0 )
			{
				// A leading separator gives only an upper bound: the separator followed by 10
				// covers int.MinValue through 10, while a lone separator fails TryParse and is
				// dropped.
				if( indexOfSpan == 0 )
				{
					range = range.Substring( 1 );
					int max = 0;
					if( int.TryParse( range, out max ) )
					{
						return new IntRange( int.MinValue, max );
					}
				}
				else if( indexOfSpan == range.Length - 1 )
				{
					range = range.Substring( 0, range.Length - 1 );
					int min = 0;
					if( int.TryParse( range, out min ) )
					{
						return new IntRange( min, int.MaxValue );
					}
				}
				else
				{
					// The token is split at its first separator, and IntRange reorders a reversed
					// pair, so bounds 9 and 4 cover 4 through 9.
					string min = range.Substring( 0, indexOfSpan );
					string max = range.Substring( indexOfSpan + 1 );
                    int iMin = 0;
                    int iMax = 0;



					if( int.TryParse( min, out iMin ) && int.TryParse( max, out iMax ) )
					{
						return new IntRange( iMin, iMax );
					}
				}
			}
			else
			{
				int n = 0;
				if( int.TryParse( range, out n ) )
				{
					return new IntRange( n, n );
				}
			}
			return null;
		}

		public override string ToString()
		{
            string value = string.Empty;
            foreach (IntRange range in ranges)
            {
                if (value.Length > 0)
                {
                    value += GarveRo.Core.Common.ItemCategoryPropertyXsltBuilderConstant.RangeSplit;
                }

            	// The all-inclusive case is tested first, because it also has Min at int.MinValue
            	// and would otherwise take the leading-span branch.
            	if (range.Min == int.MinValue && range.Max == int.MaxValue)
            	{
					value += GarveRo.Core.Common.ItemCategoryPropertyXsltBuilderConstant.StarInAStar;
            	}
            	else if (range.Min == int.MinValue)
            	{
					value += string.Format(GarveRo.Core.Common.ItemCategoryPropertyXsltBuilderConstant.FormatLeadingSpan, range.Max);
				}
                else if(range.Max == int.MaxValue)
				{
					value += string.Format(GarveRo.Core.Common.ItemCategoryPropertyXsltBuilderConstant.FormatTrailingSpan, range.Min);
				}
                else if( range.Min == range.Max)
				{
					value += string.Format(GarveRo.Core.Common.ItemCategoryPropertyXsltBuilderConstant.FormatNumber, range.Min);
				}
                else
				{
					value += string.Format(GarveRo.Core.Common.ItemCategoryPropertyXsltBuilderConstant.FormatRange, range.Min, range.Max);
				}
            }

			return value;
		}

		private class IntRange
		{
			private int _iMin;
			private int _iMax;

			public int Min { get { return _iMin; } private set{ _iMin = value;}}
			public int Max { get { return _iMax; } private set{ _iMax = value;}}
			/// <summary>
			/// Orders the two bounds so Min never exceeds Max: (7, 3) is stored as 3 through 7, and
			/// IsInRange includes both ends.
			/// </summary>
			public IntRange( int i1, int i2 ) 
			{
                if (i1 > i2)
                {
                	Min = i2;
                	Max = i1;
                }
                else
                {
                	Min = i1;
                	Max = i2;
                }
            }

			public bool IsInRange( int item )
			{
			    return item >= Min && item <= Max;
			}
        }
    }
}
