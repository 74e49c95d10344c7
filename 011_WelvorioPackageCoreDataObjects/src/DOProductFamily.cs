namespace Welvorio.Package.Core.DataObjects
{
    using System;
    using GarveRo.Core.Common.Constants;
    using GarveRo.Core.DataObjects;

    
    /// <summary>
    /// Subclass of DataObject class, for ProductFamily table
    /// </summary>
    [Serializable]
    [DatabaseTable("")]
    public sealed class DOProductFamily : DOBaseCustom
    {
        /// <summary>
        /// The private field here is separate from any base _mId; the supplier and products below
        /// are in-memory only, with no database mapping.
        /// </summary>
        private new Guid _mId;
        private Guid _mSupplierId;
        private DOContactBase _mSupplier;
        private DOBaseCollection _oProducts;

        #region Properties

        /// <summary>
        /// The ProductFamilyId.
        /// </summary>
        public override Guid Id
        {
            get { return _mId; }
            set { _mId = value; }
        }


        /// <summary>
        /// Overloaded caption
        /// </summary>
        public override string Caption
        {
            get
            {
                String caption = String.Empty;

                // With no supplier the caption is just the Reference; with one it reads "Supplier
                // - Reference".
                if (PrefSupplier != null) caption = PrefSupplier.Caption;
                // The separator is added only when the supplier caption is non-empty, so an empty
                // supplier caption adds no leading dash.
                if (caption.Length > 0) caption += " - ";
                caption += Reference;

                return caption;
            }
        }


        /// <summary>
        /// Gets or sets the preferred Supplier id of the ProductFamily.
        /// </summary>
        public Guid PrefSupplierId
        {
            get { return _mSupplierId; }
            set { _mSupplierId = value; }
        }


        /// <summary>
        /// Gets or sets the preferred Supplier of the ProductFamily.
        /// </summary>
        public DOContactBase PrefSupplier
        {
            get { return _mSupplier; }
            set { _mSupplier = value; }
        }


        /// <summary>
        /// Gets the Products Collection.
        /// </summary>
        [ReflectionHint(Copy=true)]
        public DOBaseCollection Products
        {
            get
            {
                // Created on first read, so callers never get null.
                if (_oProducts == null)
                    _oProducts = new DOBaseCollection();
                return _oProducts;
            }

            set { _oProducts = value; }
        }

        #endregion


        /// <summary>
        /// Constructor
        /// </summary>
        public DOProductFamily() : this(true) {}

        
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="init">Initialize</param>
        public DOProductFamily(bool init) : base(init)
        {
            Initialize(init);
        }
    }
}
