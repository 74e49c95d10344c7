namespace Welvorio.Package.Core.DataObjects
{
    using System;
    using GarveRo.Core.Common.Constants;
    using GarveRo.Core.DataObjects;
    
    /// <summary>
    /// Subclass of DataObject class, used on the client to encapsulate Elbelio license
    /// information
    /// </summary>
    [Serializable]
	[DatabaseTable("")]
    public sealed class DOLicense : DOBaseCustom
    {
        /// <summary>
        /// The private field here is separate from any base _mId, so Id reads and writes only this
        /// field.
        /// </summary>
        private new Guid _mId;
        private ElbelioEdition _mElbelioEdition;
        private int _mElbelioDealerships;
        private AccountingEdition _mAccountingEdition;
        private FinanceEdition _mFinanceEdition;
        private int _mDocumentEntityMaxFileSize;
        private int _mDocumentDealershipLibraryMaxFileSize;
        private int _mDocumentEntityMaxFileCount;
        private int _mDocumentDealershipLibraryMaxFileCount;


        #region Properties 

        /// <summary>
        /// Gets or sets the id
        /// </summary>
        public override Guid Id
        {
            get { return _mId; }
            set { _mId = value; }
        }


        /// <summary>
        /// Overloaded caption
        /// </summary>
        public override string Caption => GetLicenceText(this.ElbelioEdition, ElbelioDealerships);
       

        /// <summary>
        /// Gets or sets the Elbelio edition
        /// </summary>
        public ElbelioEdition ElbelioEdition
        {
            get { return _mElbelioEdition; }
            set { _mElbelioEdition = value; }
        }


        /// <summary>
        /// Gets or sets the number of Elbelio dealerships available
        /// </summary>
        public int ElbelioDealerships
        {
            get { return _mElbelioDealerships; }
            set { _mElbelioDealerships = value; }
        }


        /// <summary>
        /// Gets or sets the Accounting edition
        /// </summary>
		public AccountingEdition AccountingEdition
        {
            get { return _mAccountingEdition; }
            set { _mAccountingEdition = value; }
        }


        /// <summary>
        /// Gets or sets the Finance edition
        /// </summary>
		public FinanceEdition FinanceEdition
        {
            get { return _mFinanceEdition; }
            set { _mFinanceEdition = value; }
        }

        
        /// <summary>
        /// Gets or sets teh DocumentEntityMaxFileSize
        /// </summary>
        public int DocumentEntityMaxFileSize
        {
            get { return _mDocumentEntityMaxFileSize; }
            set { _mDocumentEntityMaxFileSize = value; }
        }
        
        
        /// <summary>
        /// Gets or sets the DocumentDealershipLibraryMaxFileSize
        /// </summary>
        public int DocumentDealershipLibraryMaxFileSize
        {
            get { return _mDocumentDealershipLibraryMaxFileSize; }
            set { _mDocumentDealershipLibraryMaxFileSize = value; }
        }
        
        
        /// <summary>
        /// Gets or sets the DocumentEntityMaxFileCount
        /// </summary>
        public int DocumentEntityMaxFileCount
        {
            get { return _mDocumentEntityMaxFileCount; }
            set { _mDocumentEntityMaxFileCount = value; }
        }
        
        
        /// <summary>
        /// Gets or sets the DocumentDealershipLibraryMaxFileCount
        /// </summary>
        public int DocumentDealershipLibraryMaxFileCount
        {
            get { return _mDocumentDealershipLibraryMaxFileCount; }
            set { _mDocumentDealershipLibraryMaxFileCount = value; }
        }

        #endregion


        /// <summary>
        /// Gets the description of this licence for the given dealership count
        /// </summary>
        public static string GetLicenceText(ElbelioEdition licence, int dealershipCount)
        {
            if (licence == ElbelioEdition.Express) return Properties.Resources.Elbelio__Express;
            else if (licence == ElbelioEdition.Solo) return Properties.Resources.Elbelio__Solo;
            else if (licence == ElbelioEdition.Standard)
            {
                // Standard with more than one dealership shows the indefinite text; zero or one
                // shows the single-dealership text.
                if (dealershipCount > 1) return Properties.Resources.Elbelio__Standard__Indefinite_;
                else return Properties.Resources.Elbelio__Standard__1;
            }
            else if (licence == ElbelioEdition.Standard_100) return Properties.Resources.Elbelio__Standard__100;
            else return Properties.Resources.Error;
        }


        /// <summary>
        /// Constructor
        /// </summary>
        public DOLicense() : this(true) {}

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="init">Initialize</param>
        public DOLicense(bool init) : base(init)
        {
            Initialize(init);
        }
    }
}
