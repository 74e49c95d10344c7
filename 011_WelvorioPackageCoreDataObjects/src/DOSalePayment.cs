/*
 * Represents one payment against a sale, mapped to the SalePayment table, with its date, amount,
 * transaction method and checking contact. Each mapped setter calls StopPersistence first; only
 * when that allows it does the setter store the value and mark the object dirty. The related Sale,
 * TransMethod and TransCheckedBy objects are plain holders set from outside and never mark the
 * object dirty. Their caption properties return an empty string until those objects are set. Id is
 * an alias for SalePaymentId.
 */
using System;

using GarveRo.Core.Common;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects
{
    [Serializable]
    [DatabaseTable("SalePayment")]
    public class DOSalePayment: DOBaseCustom
    {
        /// <summary>
        /// Composite-format filter text in which {0} takes one sale id, selecting the payments of
        /// that sale.
        /// </summary>
        public const string FilterSale = "SaleId = {0}";
        /// <summary>
        /// The {0} placeholder takes an already joined list of sale ids, for example three ids
        /// separated by commas, to select the payments of several sales at once.
        /// </summary>
        public const string FilterSaleIds = "SaleId in ({0})";

        #region Member Variables

        private Guid fileSalePaymentId;
        private Guid fileSaleId;
        private DateTime filePaymentDate;
        private Decimal filePaymentAmount;
        private Guid fileTransMethodId;
        private Guid fileTransCheckedById;
        private String fileTransCheckedDesc;

        /// <summary>
        /// Loaded lookup object for TransMethodId, held separately from the id and not checked
        /// against it.
        /// </summary>
        private DOLookupInternal dataTransMethod;

        private DOContactBase dataTransCheckedBy;

        private DOSale dataSale;

        #endregion

        #region Constructors

        public DOSalePayment()
        : this(true)
        {}

        public DOSalePayment(Boolean init)
        : base(init)
        {
            this.Initialize(init);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Routes the base identity to SalePaymentId, so code that reads or writes Id goes through
        /// the same persistence check and dirty marking.
        /// </summary>
        public override Guid Id
        {
            get
            {
                return this.SalePaymentId;
            }
            set
            {
                this.SalePaymentId = value;
            }
        }

        /// <summary>
        /// Short date text in the current culture, then a slash, then the inherited Reference. For
        /// example, Reference R1 gives the short date, "/" and "R1".
        /// </summary>
        public override String Caption
        {
            get
            {
                return this.PaymentDate.ToShortDateString() + "/" + this.Reference;
            }
        }

        /// <summary>
        /// Same text as Caption behind a fixed label, for use as a form title.
        /// </summary>
        public override String FormCaption
        {
            get
            {
                return "Sale Payment: " + this.PaymentDate.ToShortDateString() + "/" + this.Reference;
            }
        }

        [DatabaseField("SalePaymentId", IsGuid = true)]
        public Guid SalePaymentId
        {
            get
            {
                return this.fileSalePaymentId;
            }
            set
            {
                // When StopPersistence returns true, the new value is dropped and the dirty flag
                // is left as it was. Otherwise the field is stored before
                // SetPersistenceStatusDirty is called, and every mapped setter below keeps this
                // order.
                if (this.StopPersistence(this.fileSalePaymentId, value))
                {
                    return;
                }

                this.fileSalePaymentId = value;
                this.SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("SaleId")]
        public Guid SaleId
        {
            get
            {
                return this.fileSaleId;
            }
            set
            {
                if (this.StopPersistence(this.fileSaleId, value))
                {
                    return;
                }

                this.fileSaleId = value;
                this.SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("PaymentDate")]
        public DateTime PaymentDate
        {
            get
            {
                return this.filePaymentDate;
            }
            set
            {
                if (this.StopPersistence(this.filePaymentDate, value))
                {
                    return;
                }

                this.filePaymentDate = value;
                this.SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("PaymentAmount")]
        public Decimal PaymentAmount
        {
            get
            {
                return this.filePaymentAmount;
            }
            set
            {
                if (this.StopPersistence(this.filePaymentAmount, value))
                {
                    return;
                }

                this.filePaymentAmount = value;
                this.SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("TransMethodId")]
        public Guid TransMethodId
        {
            get
            {
                return this.fileTransMethodId;
            }
            set
            {
                if (this.StopPersistence(this.fileTransMethodId, value))
                {
                    return;
                }

                this.fileTransMethodId = value;
                this.SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("TransCheckedById")]
        public Guid TransCheckedById
        {
            get
            {
                return this.fileTransCheckedById;
            }
            set
            {
                if (this.StopPersistence(this.fileTransCheckedById, value))
                {
                    return;
                }

                this.fileTransCheckedById = value;
                this.SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("TransCheckedDesc")]
        public String TransCheckedDesc
        {
            get
            {
                return this.fileTransCheckedDesc;
            }
            set
            {
                if (this.StopPersistence(this.fileTransCheckedDesc, value))
                {
                    return;
                }

                this.fileTransCheckedDesc = value;
                this.SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Setting this does not change TransMethodId, so both must be set for the object and the
        /// lookup to agree.
        /// </summary>
        public DOLookupInternal TransMethod
        {
            get
            {
                return this.dataTransMethod;
            }
            set
            {
                this.dataTransMethod = value;
            }
        }

        /// <summary>
        /// Returns an empty string rather than null while no lookup is loaded, so the result can be
        /// displayed or concatenated directly.
        /// </summary>
        public String TransMethodCaption
        {
            get
            {
                if (this.TransMethod == null)
                {
                    return String.Empty;
                }
                else
                {
                    return this.TransMethod.Caption;
                }
            }
        }

        public DOContactBase TransCheckedBy
        {
            get
            {
                return this.dataTransCheckedBy;
            }
            set
            {
                this.dataTransCheckedBy = value;
            }
        }
        /// <summary>
        /// Same empty-string fallback as TransMethodCaption, for the contact who checked the
        /// transaction.
        /// </summary>
        public String TransCheckedByCaption
        {
            get
            {
                if (this.TransCheckedBy == null)
                {
                    return String.Empty;
                }
                else
                {
                    return this.TransCheckedBy.Caption;
                }
            }
        }

        /// <summary>
        /// Owning sale object, not synchronised with SaleId by either setter.
        /// </summary>
        public DOSale Sale
        {
            get
            {
                return this.dataSale;
            }
            set
            {
                this.dataSale = value;
            }
        }

        #endregion
    }
}
