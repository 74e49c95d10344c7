/*
 * Writes a DataTable to a CSV file: a header line of column names, then one line per row. Every
 * name and value is quoted, while separators and line breaks are written raw. All text is encoded
 * as UTF-16 little-endian, and no byte order mark is written. A static property also supplies a
 * default file location under the user's desktop folder.
 */
using System;
using System.Data;
using System.IO;
using System.Text;

namespace GarveRo.Core.Common.Text
{
	/// <summary>
	/// Summary description for PathHelper.
	/// </summary>
	public class PathHelper
	{
        private static string _localFilePath;
        public static string LocalFilePath
        {
            get
            {
                // If building the path throws, the exception is swallowed, the value stays null
                // and the next read tries again.
                if (_localFilePath == null)
                {
                    try
                    {
                        _localFilePath = Path.Combine( System.Environment.GetFolderPath( System.Environment.SpecialFolder.Desktop ), PathHelperConstant.LocalFilePath );
                    }
                    catch {}
                }
                return _localFilePath; 
            }
        }

		#region Public Methods

		public void SaveFileCSV( string filePath, DataTable dataTable )
		{
            FileStream s = null;
            try
            {
                // FileMode.Create overwrites any existing file; the finally block closes the
                // stream even when writing fails partway, leaving what was written so far.
                s = new FileStream( filePath, FileMode.Create, FileAccess.Write );
				saveFileCSV( s, dataTable );
			} 
			finally
			{
				if( s != null )
				{
					s.Close();
					s = null;
				}
			}
		}

		#endregion

		#region Utility Methods

		private void saveFileCSV( FileStream s, DataTable dataTable )
		{
			// write headers to file
			for( int i=0; i<dataTable.Columns.Count; i++ )
			{
				if( i > 0 )
				{
					writeToFile( s, PathHelperConstant.CommaSeperated, true );
				}
				writeToFile( s, dataTable.Columns[ i ].ColumnName, false );
			}
			writeToFile( s, Environment.NewLine, true );
            
			// write data to file
			for( int iRow=0; iRow<dataTable.Rows.Count; iRow++ )
			{
				for( int iCol=0; iCol<dataTable.Columns.Count; iCol++ )
				{
					if( iCol > 0 )
					{
						writeToFile( s, PathHelperConstant.CommaSeperated, true );
					}

					object o = dataTable.Rows[ iRow ][ iCol ];
					// DBNull cells give an empty string from ToString.
					writeToFile( s, o.ToString(), false );
				}
				writeToFile( s, Environment.NewLine, true );
			}
		}

		private void writeToFile( FileStream s, string value, bool raw )
		{
			// A value that starts with the CatalogName constant is cut to its third
			// colon-separated piece: pieces p, q, r and s keep only r, while fewer than three
			// pieces leave the value whole.
			if( value != null && value.StartsWith( PathHelperConstant.CatalogName ) )
			{
				string[] cv = value.Split( new char[]{ ':' } );
				if( cv.Length > 2 )
				{
					value = cv[ 2 ];
				}
			}

			string temp = raw ? value : string.Format( PathHelperConstant.SoftQuotes, value.Replace( PathHelperConstant.Quote, PathHelperConstant.TempForQuoteReplacement ));
			Byte[] data = System.Text.Encoding.Unicode.GetBytes( temp );
			s.Write( data, 0, data.Length );
		}
            

		#endregion
    
	}
}
