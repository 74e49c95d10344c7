using System;
using GarveRo.Core.DataObjects;
using Welvorio.Utilities.Common.Text;

namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Represents an advert result with its spec caption and row count
    /// </summary>
    [Serializable]
    [DatabaseTable("")]
    public class DOAdvertResult : DOAdvert
    {
        /// <summary>
        /// Both values come from a query projection rather than from the Advert table itself, as
        /// the empty table name on this class shows.
        /// </summary>
        private string _AdvertSpecCaption;
        private int _RowCnt;

        /// <summary>
        /// Instantiates a new instance of this Data Object
        /// </summary>
        public DOAdvertResult() : this(true) { }

        /// <summary>
        /// Instantiates a new instance of this Data Object and
        /// optionally initializes it
        /// </summary>
        public DOAdvertResult(bool init) : base(init) { Initialize(init); }

        /// <summary>
        /// Caption of the advert specification
        /// </summary>
        [DatabaseField("AdvertSpecCaption")]
        public string AdvertSpecCaption
        {
            get { return _AdvertSpecCaption; }
            set
            {
                // Assigning the value already held returns early, so an unchanged caption never
                // marks the result dirty.
                if (StopPersistence(_AdvertSpecCaption, value)) { return; }
                _AdvertSpecCaption = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Number of rows in the advert output
        /// </summary>
        [DatabaseField("RowCnt")]
        public int RowCnt
        {
            get { return _RowCnt; }
            set
            {
                // Same no-op guard as the caption: rewriting an equal count leaves the persistence
                // status untouched.
                if (StopPersistence(_RowCnt, value)) { return; }
                _RowCnt = value;
                SetPersistenceStatusDirty();
            }
        }

        #region Filter Methods
    
        /// <summary>
        /// Returns true when every query option is contained in this result
        /// </summary>
        /// <param name="queryOptions">The query options</param>
        /// <returns>True when all options match</returns>
        public bool ContainsString ( string[] queryOptions )
        {
            // Starts true, so an empty options array matches every result; a null array throws on
            // Length.
            var retVal = true;
            // The loop stops at the first option that fails, so the rest are never tested.
            for ( var i = 0; i < queryOptions.Length && retVal; i++ )
            {
                retVal = retVal && ContainsString ( queryOptions[i] );
            }
            return retVal;
        }

        /// <summary>
        /// Returns true when the query option is contained in the reference, comment or spec caption
        /// </summary>
        /// <param name="queryOption">The query option</param>
        /// <returns>True when the option matches</returns>
        public bool ContainsString(string queryOption)
        {
            // Searches reference, comment and spec caption together; a null queryOption throws
            // here because the extension is called on it.
            return queryOption.ContainsString(new[] { 
                    Reference, 
                    Comment,
                    AdvertSpecCaption
                });
        }
        #endregion
    }
}
