/*
 * Carries the inputs and computed figures for producing a statement: statement date, creation
 * mode, date range, customer, statement items, opening and closing balances, and five aged-balance
 * buckets. No property has a DatabaseField attribute or marks the object dirty, so all values live
 * only in memory. Id is always Guid.Empty and ignores assignments, so instances cannot be told
 * apart by identity.
 */
using System;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects
{
    [Serializable]
    [DatabaseTable("")]
    public class DOStatementParam : DOBaseCustom
    {
        /// <summary>
        /// Delegates with init = true, so a parameterless construction always runs initialisation.
        /// </summary>
        public DOStatementParam()
            : this(true)
        {
        }

        public DOStatementParam(bool init)
            : base(init)
        {
            Initialize(init);
        }

        /// <summary>
        /// The setter discards its value, so reading Id after any assignment still gives
        /// Guid.Empty.
        /// </summary>
        public override Guid Id
        {
            get
            {
                // Statement param does not have any identity.
                return Guid.Empty;
            }
            set
            {
            }
        }

        public override string Caption
        {
            get
            {
                // Every instance returns the same fixed caption.
                return Strings.GetCap_1654();
            }
        }

        private System.DateTime _statementDate;

        /// <summary>
        /// StatementDate is held separately from StatementFrom and StatementTo. Nothing here checks
        /// the three dates against each other.
        /// </summary>
        public DateTime StatementDate
        {
            get
            {
                return _statementDate;
            }
            set
            {
                _statementDate = value;
            }
        }

        /// <summary>
        /// The creation mode is stored as given. Nothing in this class acts on it.
        /// </summary>
        private StatementCreationMode _creationMode;

        public StatementCreationMode CreationMode
        {
            get
            {
                return _creationMode;
            }
            set
            {
                _creationMode = value;
            }
        }

        private System.DateTime _statementFrom;

        public System.DateTime StatementFrom
        {
            get
            {
                return _statementFrom;
            }
            set
            {
                _statementFrom = value;
            }
        }

        private System.DateTime _statementTo;

        public System.DateTime StatementTo
        {
            get
            {
                return _statementTo;
            }
            set
            {
                _statementTo = value;
            }
        }

        /// <summary>
        /// Unlike the invoice classes, this customer reference has no accompanying id property, so
        /// the contact itself has to be assigned.
        /// </summary>
        private DOContactBase _Customer;

        public DOContactBase Customer
        {
            get
            {
                return _Customer;
            }
            set
            {
                _Customer = value;
            }
        }

        /// <summary>
        /// The collection can only be read, never replaced. The first read creates an empty
        /// collection, and callers add statement lines to the instance returned.
        /// </summary>
        private DOBaseCollection _statementItems;

        /// <summary>
        /// Gets the collection of items. If none exists yet, a new collection will be created.
        /// </summary>
        public DOBaseCollection StatementItems
        {
            get
            {
                if (_statementItems == null)
                    _statementItems = new DOBaseCollection();

                return _statementItems;
            }
        }

        /// <summary>
        /// The backing fields use shorter names than their properties: _Open backs BalanceOpen and
        /// _Close backs BalanceClose.
        /// </summary>
        private decimal _Open;

        public decimal BalanceOpen
        {
            get
            {
                return _Open;
            }
            set
            {
                _Open = value;
            }
        }

        private decimal _Close;

        public decimal BalanceClose
        {
            get
            {
                return _Close;
            }
            set
            {
                _Close = value;
            }
        }

        /// <summary>
        /// The five aged buckets are plain stored values. Nothing here sums them or relates them to
        /// BalanceClose, so whoever fills them sets each one independently.
        /// </summary>
        private decimal _Current;

        public decimal AgedCurrent
        {
            get
            {
                return _Current;
            }
            set
            {
                _Current = value;
            }
        }

        private decimal _30Days;

        public decimal Aged30Days
        {
            get
            {
                return _30Days;
            }
            set
            {
                _30Days = value;
            }
        }

        private decimal _60Days;

        public decimal Aged60Days
        {
            get
            {
                return _60Days;
            }
            set
            {
                _60Days = value;
            }
        }

        private decimal _90Days;

        public decimal Aged90Days
        {
            get
            {
                return _90Days;
            }
            set
            {
                _90Days = value;
            }
        }

        private decimal _90PlusDays;

        public decimal Aged90PlusDays
        {
            get
            {
                return _90PlusDays;
            }
            set
            {
                _90PlusDays = value;
            }
        }
     }
}
