/*
 * Maps a row of the Country table onto properties whose setters record changes through the base
 * persistence tracking. It derives display hints from Sequence: a Sequence of 0 makes a country
 * bold and switches its caption text. The constants are a sort clause and a filter that callers
 * pass as query text.
 */
namespace Welvorio.Package.Core.DataObjects
{
    #region Using Directives

    using System;
    using System.Linq;
    using GarveRo.Core.DataObjects;

    #endregion

    [Serializable, DatabaseTable("Country")]
    public sealed class DOCountry: DOBaseCustom
    {
        #region Constants

        public const string OrderBySequenceName = "Sequence, Name";
        /// <summary>
        /// Matches every row whose ModifiedDate equals the table's maximum, so a tie on that
        /// timestamp returns more than one country.
        /// </summary>
        public const string FilterLastModified = "ModifiedDate = (select max(ModifiedDate) from Country)";

        #endregion

        #region Constructors

        public DOCountry()
            : this(true)
        {
        }

        public DOCountry(bool init)
            : base(init)
        {
            // Runs after base(init) has received the same flag, so the base part is set up before
            // this class initializes.
            Initialize(init);
        }

        #endregion

        #region Properties

        public override DisplayOptions DisplayOptions
        {
            get { return (Sequence == 0 ? DisplayOptions.Bold : DisplayOptions.None); }
        }

        public override Guid Id
        {
            // Id is an alias of CountryId, so a write through Id takes the same StopPersistence
            // check and dirty marking.
            get { return this.CountryId; }
            set { this.CountryId = value; }
        }

        #endregion

        #region Database Bound Properties

        private Guid countryId;

        [DatabaseField("CountryId", IsGuid = true)]
        public Guid CountryId
        {
            get { return this.countryId; }
            set { if (base.StopPersistence(this.countryId, value)) { return; } this.countryId = value; SetPersistenceStatusDirty(); }
        }

        private string code;

        [DatabaseField("Code")]
        public string Code
        {
            get { return this.code; }
            set { if (base.StopPersistence(this.code, value)) { return; } this.code = value; SetPersistenceStatusDirty(); }
        }

        private int sequence;

        [DatabaseField("Sequence")]
        public int Sequence
        {
            get { return this.sequence; }
            set { if (base.StopPersistence(this.sequence, value)) { return; } this.sequence = value; SetPersistenceStatusDirty(); }
        }

		public string FrequentlyUsedCaption
		{
			// Uses the same Sequence == 0 test as DisplayOptions, so a bold row always gets
			// DisplayText_1 and every other row gets DisplayText_2.
			get { return (Sequence == 0 ? Language.DisplayText_1 : Language.DisplayText_2); }
		}

        #endregion
    }
}
