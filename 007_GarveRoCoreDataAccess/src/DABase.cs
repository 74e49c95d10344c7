/*
 * Maps data objects to and from storage through an IConnectionAdapter, and adds batch and
 * transaction scoping, change stamping, a lock-hash check and template text filling. Writes flow
 * from Save, Delete and SetActive into private overloads that walk IDOTree branches. Those
 * overloads join an outer batch id or open their own, and commit or roll back only the batch they
 * opened. Reads hand a bound query to the adapter and turn each reader row into an object through
 * GetDataObject; the typed paths also check the stored lock and run PostSelectItem. Subclasses
 * supply Validate and may override the virtual hooks and CurrentDateTime.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Reflection.Emit;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using System.Xml;
using GarveRo.Core.Common.Constants;
using GarveRo.Core.Common.Exceptions;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataObjects;
using System.Globalization;
using System.Linq;

namespace GarveRo.Core.DataAccess
{
    /// <summary>
    /// <para>Base Data Access Layer class.</para>
    /// </summary>
    public abstract class DABase
    {
        #region Enumerations
        #endregion

        #region Constants
        /// <summary>
        /// Custom numeric format used by GetLock, so a decimal key always shows four decimal
        /// places: 12.5m and 12.50m both become "12.5000", which keeps the lock independent of the
        /// decimal's stored scale.
        /// </summary>
        private const string EmptyCurrencyValue = "0.0000";
        private const string TimeZoneTagPrefix = "u";
        #endregion

        #region Abstract Methods

        /// <summary>
        /// Validates data against custom rules.
        /// </summary>
        /// <remarks>
        /// Concrete classes will implement Validate with custom business rules.
        /// </remarks>
        /// <param name="doBase">Data Object to be validated.</param>
        public abstract void Validate(DOBase doBase);

        #endregion

        #region Fields
        /// <summary>
        /// Session whose OwnerId is stamped into CreatedBy and ModifiedBy on inserts, and into
        /// ModifiedBy on updates that allow it.
        /// </summary>
        private UserSessionContextBase currentUserSession;
        /// <summary>
        /// Adapter that performs every read, write, batch, transaction and argument-encoding call;
        /// this class keeps no connection state of its own.
        /// </summary>
        private IConnectionAdapter currentConnectionAdapter;
        /// <summary>
        /// Zone that CurrentDateTime converts into; null is allowed and makes ConvertDateTime fall
        /// back to Eastern time.
        /// </summary>
        private TimeZoneInfo currentTimeZoneInfo;
        #endregion

        #region Contructors

        /// <summary>
        /// Default constructor.
        /// </summary>
        protected DABase(UserSessionContextBase userSession, IConnectionAdapter connectionAdapter, TimeZoneInfo timeZoneInfo)
        {
            // Stores the collaborators as given with no null checks, so a missing session or
            // adapter only fails later, when a save or query uses it.
            this.CurrentUserSession = userSession;
            this.CurrentConnectionAdapter = connectionAdapter;
            this.CurrentTimeZoneInfo = timeZoneInfo;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets current User Process.
        /// </summary>
        /// <value>Current User Process.</value>
        public UserSessionContextBase CurrentUserSession
        {
            get { return this.currentUserSession; }
            set { this.currentUserSession = value; }
        }

        /// <summary>
        /// Gets or sets current Connection Adapter.
        /// </summary>
        /// <value>Current Connection Adapter.</value>
        public IConnectionAdapter CurrentConnectionAdapter
        {
            get { return this.currentConnectionAdapter; }
            set { this.currentConnectionAdapter = value; }
        }

        /// <summary>
        /// Private, so inside this class only the constructor and CurrentDateTime touch it; a
        /// subclass that needs another clock overrides CurrentDateTime instead.
        /// </summary>
        private TimeZoneInfo CurrentTimeZoneInfo
        {
            get { return this.currentTimeZoneInfo; }
            set { this.currentTimeZoneInfo = value; }
        }

        /// <summary>Ensures that the current connection is in batch mode.</summary>
        public Guid BeginBatch(Guid ctxBatchId)
        {
            // Guid.Empty means the caller has no batch, so a new one is opened and its id
            // returned; otherwise the caller's id comes back unchanged. Example: a top-level call
            // passes Guid.Empty and gets a fresh id X, which it later commits; a nested call
            // passing X receives X and commits nothing.
            if (ctxBatchId == Guid.Empty)
                return this.CurrentConnectionAdapter.BeginBatch();
            else
                return ctxBatchId;
        }

        /// <summary>Executes all pending changes in batch mode.</summary>
        public void CommitBatch(Guid newBatchId, Guid ctxBatchId)
        {
            // Only the call that opened the batch commits it. Equal ids mean the batch belongs to
            // an outer caller, which commits it once all of its own work is done.
            if (newBatchId != ctxBatchId)
                this.CurrentConnectionAdapter.CommitBatch(newBatchId);
        }

        /// <summary>Cancels all pending changes in batch mode.</summary>
        public void RollbackBatch(Guid newBatchId, Guid ctxBatchId)
        {
            // Same ownership rule as CommitBatch: an inner call that fails leaves the rollback of
            // a borrowed batch to the outer caller, which receives the rethrown exception.
            if (newBatchId != ctxBatchId)
                this.CurrentConnectionAdapter.RollbackBatch(newBatchId);
        }

        /// <summary>Ensures that the current connection is in transaction mode.</summary>
        public bool BeginTransaction()
        {
            // The caller keeps the returned flag and hands it back unchanged to CommitTransaction
            // or RollbackTransaction; its meaning is decided by the adapter.
            return this.CurrentConnectionAdapter.BeginTransaction();
        }

        /// <summary>Executes all pending operations and ends the transaction.</summary>
        public void CommitTransaction(bool transactionOwner)
        {
            // Each write path pairs a BeginTransaction with this call on success and with
            // RollbackTransaction in its catch block, passing the same flag to both.
            this.CurrentConnectionAdapter.CommitTransaction(transactionOwner);
        }

        /// <summary>Cancels all pending operations and ends the transaction.</summary>
        public void RollbackTransaction(bool transactionOwner)
        {
            // Called from the catch blocks before the exception is rethrown, also when the failure
            // came from CommitTransaction itself.
            this.CurrentConnectionAdapter.RollbackTransaction(transactionOwner);
        }

        #endregion

        #region Pass-Through Functions

        /// <summary>
        /// Saves a DataObject.
        /// </summary>
        /// <param name="oldObject">Current (Old) object information.</param>
        /// <param name="newObject">New object to be saved.</param>
        public void Save(DOBase oldObject, DOBase newObject)
        {
            // The object itself is written with Guid.Empty as its batch id. Its branch collections
            // go through the collection overload, which opens a batch of its own for them.
            bool transactionOwner = BeginTransaction();
            try
            {
                this.InternalSave(oldObject, newObject, true);
                CommitTransaction(transactionOwner);
            }
            catch
            {
                RollbackTransaction(transactionOwner);
                throw;
            }
        }

        /// <summary>
        /// Saves a DataObjectCollection.
        /// </summary>
        /// <param name="oldCollection">Current (Old) collection of objects.</param>
        /// <param name="newCollection">New collection of objects to be saved.</param>
        public void Save(DOBaseCollection oldCollection, DOBaseCollection newCollection)
        {
            // Guid.Empty makes the collection overload open and own a batch, but only when there
            // is anything to save or delete.
            this.InternalSave(oldCollection, newCollection, true, Guid.Empty);
        }

        /// <summary>
        /// Saves a DataObjectCollection.
        /// </summary>
        /// <param name="oldCollection">Current (Old) collection of objects.</param>
        /// <param name="newCollection">New collection of objects to be saved.</param>
        /// <param name="ctxBatchId">Id of calling method's batch.</param>
        public void Save(DOBaseCollection oldCollection, DOBaseCollection newCollection, Guid ctxBatchId)
        {
            // With a non-empty ctxBatchId the writes join the caller's batch, which is neither
            // committed nor rolled back here; the caller must finish it.
            this.InternalSave(oldCollection, newCollection, true, ctxBatchId);
        }

        /// <summary>
        /// Synchronizes a stored collection with a new one by Id. Each new object is saved against
        /// its old counterpart, then each old object whose Id no longer appears is deleted; saves
        /// run before deletes. newCollection must not be null, and a null oldCollection means
        /// nothing is deleted. Example: old {A,B} and new {B',C} save B' against B, save C with no
        /// old object, then delete A together with its branches.
        /// </summary>
        private void InternalSave(DOBaseCollection oldCollection, DOBaseCollection newCollection,
            bool recursive, Guid ctxBatchId)
        {
            // When both sides are empty no batch or transaction is opened. An empty new collection
            // with a non-empty old one still proceeds and deletes every old object.
            if ((oldCollection != null && oldCollection.Count > 0) || newCollection.Count > 0)
            {
                Guid newBatchId = BeginBatch(ctxBatchId);
                bool transactionOwner = BeginTransaction();
                try
                {
                    if (oldCollection != null)
                    {
                        foreach (DOBase newObject in newCollection)
                        {
                            // Get gives null when the old collection has no object with this Id,
                            // so the object is saved without an old counterpart; whether it is
                            // inserted depends on its PersistenceStatus, not on this lookup.
                            InternalSave(oldCollection.Get(newObject.Id), newObject, recursive, newBatchId);
                        }
                        foreach (DOBase oldObject in oldCollection)
                        {
                            if (newCollection.Get(oldObject.Id) == null)
                            {
                                // Goes through the public Delete, which opens its own nested
                                // transaction scope and removes the object's branches first, all
                                // within the batch opened above.
                                Delete(oldObject, newBatchId);
                            }
                        }
                    }
                    else
                    {
                        // With no old collection there is nothing to compare against, so every
                        // object is saved with a null old counterpart and nothing is deleted.
                        foreach (DOBase newObject in newCollection)
                        {
                            InternalSave(null, newObject, recursive, newBatchId);
                        }
                    }
                    // The batch is committed before the transaction, and the catch rolls back in
                    // the same order; a failure in either commit also ends up in the catch.
                    CommitBatch(newBatchId, ctxBatchId);
                    CommitTransaction(transactionOwner);
                }
                catch
                {
                    RollbackBatch(newBatchId, ctxBatchId);
                    RollbackTransaction(transactionOwner);
                    throw;
                }
            }
        }

        /// <summary>
        /// Overload for callers without a batch; Guid.Empty is passed down as the batch id.
        /// </summary>
        private void InternalSave(DOBase oldObject, DOBase newObject, bool recursive)
        {
            this.InternalSave(oldObject, newObject, recursive, Guid.Empty);
        }

        /// <summary>
        /// Writes the object first and then, when recursive, its branches through the collection
        /// overload, so child rows are synchronized after their parent row. If the old object is
        /// not a tree, every new branch counts as new and none is deleted. A new object that is not
        /// a tree has no branches to visit.
        /// </summary>
        private void InternalSave(DOBase oldObject, DOBase newObject, bool recursive, Guid ctxBatchId)
        {
            this.InternalSave(oldObject, newObject, ctxBatchId);

            if (recursive)
            {
                // Recursively Saves object Branches
                IDOTree oldObjectTree = oldObject as IDOTree;
                IDOTree newObjectTree = newObject as IDOTree;

                if (newObjectTree != null)
                {
                    if (oldObjectTree == null)
                    {
                        InternalSave(null, newObjectTree.Branches, recursive, ctxBatchId);
                    }
                    else
                    {
                        InternalSave(oldObjectTree.Branches, newObjectTree.Branches, recursive, ctxBatchId);
                    }
                }
            }
        }

        /// <summary>
        /// Single-object write: runs PreSaveItem, recalculates the lock, calls Validate, then
        /// inserts or updates according to PersistenceStatus and runs PostSaveItem. A null
        /// newObject writes nothing, but both hooks still run. An exception from Validate or the
        /// adapter skips PostSaveItem and reaches the enclosing rollback.
        /// </summary>
        private void InternalSave(DOBase oldObject, DOBase newObject, Guid batchId)
        {
            // Processes presave events
            PreSaveItem(oldObject, newObject);

            if (newObject != null)
            {
                // DataObject has been assigned some value

                // Override PersistenceStatus if necessary
                newObject.SetPreviousPersistenceStatus();

                // Recalculate Lock
                int newLock = GetLock(newObject);
                // The lock is a hash of GetLockKeys, so it is refreshed on each save to match the
                // current key values before Validate sees the object; InternalPopulateObject
                // rejects rows whose lock and keys disagree.
                if (newObject.Lock != newLock)
                {
                    newObject.Lock = newLock;
                }

                // Performs any business rule checks first
                Validate(newObject);

                // New objects are inserted, and Dirty objects are updated. Any other
                // status causes no write, but the pre-save and post-save hooks still run.
                if (newObject.PersistenceStatus == ObjectPersistenceStatus.New)
                {
                    // InternalInsert
                    if (newObject.CreatedBy == Guid.Empty)
                        newObject.CreatedBy = this.CurrentUserSession.OwnerId;

                    // Caller-supplied creation data is kept: CreatedBy is filled only when empty
                    // and CreatedDate only when it is still GeneralConstants.MinimumDate, while
                    // the modified pair is always overwritten on insert.
                    if (newObject.CreatedDate == GeneralConstants.MinimumDate)
                        newObject.CreatedDate = this.CurrentDateTime;

                    newObject.ModifiedBy = this.CurrentUserSession.OwnerId;
                    newObject.ModifiedDate = this.CurrentDateTime;

                    CurrentConnectionAdapter.Insert(newObject, batchId);
                    // Reached only after the adapter's Insert returns, so an object whose insert
                    // throws keeps its New status.
                    newObject.SetPersistenceStatusClean(false);
                }
                else if (newObject.PersistenceStatus == ObjectPersistenceStatus.Dirty)
                {
                    // InternalUpdate

                    if (!newObject.DoNotUpdateModifiedByOrDate)
                    {
                        // When DoNotUpdateModifiedByOrDate is set, the object keeps its existing
                        // modifier and date, and the update is still sent.
                        newObject.ModifiedBy = this.CurrentUserSession.OwnerId;
                        newObject.ModifiedDate = this.CurrentDateTime;
                    }

                    CurrentConnectionAdapter.Update(newObject, batchId);
                    newObject.SetPersistenceStatusClean(false);
                }
            }

            // Processes postsave events
            PostSaveItem(oldObject, newObject);
        }


        /// <summary>
        /// Selects a filtered collection of DataObjects.
        /// </summary>
        /// <param name="dataObjectType">Type of DataObject.</param>
        /// <returns>Collection of filtered DataObject.</returns>
        public DOBaseCollection Select(Type dataObjectType)
        {
            // Starts as null so the finally block closes only a reader the adapter actually
            // returned; the reader is closed whether population succeeds or throws.
            IDataReader idr = null;

            try
            {
                idr = this.CurrentConnectionAdapter.Select(dataObjectType);

                return InternalPopulateCollection(dataObjectType, idr);
            }
            finally
            {
                if (idr != null)
                    idr.Close();
            }
        }

        /// <summary>
        /// Encodes each where argument through the adapter and places it into the {n} positions
        /// with invariant-culture formatting; page number and size are passed on unchanged.
        /// Example: "Make = {0}" with args ["Ford"] becomes "Make = " followed by the adapter's
        /// encoding of "Ford".
        /// </summary>
        public DOBaseCollection SelectPage(Type dataObjectType, string whereCondition, string orderFieldName, int pageNumber,
                        int pageSize, params object[] whereConditionArgs)
        {
            IDataReader idr = null;

            try
            {
                string[] whereArgs = this.CurrentConnectionAdapter.Encode(whereConditionArgs);
                idr = this.CurrentConnectionAdapter.SelectPage(dataObjectType, string.Format(CultureInfo.InvariantCulture, whereCondition, whereArgs), orderFieldName, pageNumber, pageSize);

                return InternalPopulateCollection(dataObjectType, idr);
            }
            finally
            {
                if (idr != null)
                    idr.Close();
            }
        }

        /// <summary>
        /// Returns null when no row matches, and reads only the first row even if the adapter
        /// returns more.
        /// </summary>
        public DOBase SelectById(Type dataObjectType, Guid id)
        {
            IDataReader idr = null;

            try
            {
                idr = CurrentConnectionAdapter.Select(dataObjectType, id);
                DOBase dataObject = null;

                if (idr.Read())
                {
                    dataObject = InternalPopulateObject(dataObjectType, idr);
                }

                return dataObject;
            }
            finally
            {
                if (idr != null)
                    idr.Close();
            }
        }

        /// <summary>
        /// Selects a filtered collection of DataObjects based on query arguments.
        /// </summary>
        /// <remarks>Use @ symblol for pass through. SelectWhere(dataObject, "IdType=@"), Uri);</remarks>
        /// <param name="dataObjectType">Type of DataObject.</param>
        /// <param name="whereCondition">Query Where condition.</param>
        /// <param name="args">Query arguments.</param>
        /// <returns>Collection of filtered DataObject.</returns>
        public DOBaseCollection SelectWhere(Type dataObjectType, string whereCondition, params object[] args)
        {
            // Three binding styles are tried in order: ? placeholders, then @names in a whole
            // select statement, then {n} or @n positions. A changed string shows that placeholders
            // were bound. A condition that holds a ? but has no arguments comes back unchanged and
            // falls through to the later styles.
            string bound = this.BindPlaceholders(whereCondition, args);
            if (bound != whereCondition)
            {
                return InternalSelectWhere(dataObjectType, bound);
            }
            // Only text that starts with the word select, after any leading spaces and in any
            // case, counts as a whole query with @names; plain conditions skip this step.
            if (Regex.IsMatch(whereCondition, WholeQueryPattern, RegexOptions.IgnoreCase))
            {
                return InternalSelectWhere(dataObjectType, this.BindNamedQuery(whereCondition, args));
            }
            // Arguments are encoded first, then @n names become {n}, so "Vin = @0 AND Year = @1"
            // turns into "Vin = {0} AND Year = {1}". \d+ takes every digit, so @12 becomes {12},
            // and \b leaves a name such as @1a untouched. An index beyond the argument count makes
            // string.Format throw FormatException.
            string[] encArgs = this.CurrentConnectionAdapter.Encode(args);
            // A condition may name its arguments @0, @1… (the duplicate vehicle search) as well as {0}, {1}….
            whereCondition = Regex.Replace(whereCondition, @"@(\d+)\b", "{$1}");
            return InternalSelectWhere(dataObjectType, string.Format(CultureInfo.InvariantCulture, whereCondition, encArgs));
        }

        /// <summary>
        /// Shared with SelectWhereSingleObject, where IgnoreCase is supplied at each use, so
        /// "SELECT" matches while "selected" does not, because of \b.
        /// </summary>
        internal const string WholeQueryPattern = @"^\s*select\b";

        /// <summary>
        /// A condition or whole query may hold its arguments as ? placeholders (outside quoted literals), bound in
        /// the callers' order: a list (IN (?)) as its items joined by commas.
        /// </summary>
        private string BindPlaceholders(string query, object[] args)
        {
            // Without any ? the query comes back as it was, and the callers' comparison reads this
            // as nothing bound.
            if (query.IndexOf('?') < 0)
            {
                return query;
            }
            int index = 0;
            // The pattern matches a whole quoted literal or a lone ?, so a ? inside quotes stays
            // part of its literal and uses up no argument. Each bare ? takes the next argument. An
            // array other than byte[] becomes its encoded items joined by commas, and a byte[] is
            // encoded as one value. Extra ? marks stay as they are. Example: "Name = '?' AND Id IN
            // (?)" with one int[] {1, 2} keeps '?' and fills the second mark with the encodings of
            // 1 and 2 separated by a comma.
            return Regex.Replace(query, @"'[^']*'|\?", match => match.Value != "?" || index >= args.Length ? match.Value
                : args[index] is Array && !(args[index] is byte[]) ? string.Join(",", this.CurrentConnectionAdapter.Encode(((Array)args[index++]).Cast<object>().ToArray()))
                : this.CurrentConnectionAdapter.Encode(args[index++])[0]);
        }

        /// <summary>
        /// A whole query with @names (the workflow's) binds its arguments in the callers' order: each
        /// takes the first name left that fits it. A list takes the name of ids (as one comma list) or
        /// the numbered names (an item each), an id a name ending in Id, a date one holding Date, any
        /// other value the first other name.
        /// </summary>
        private string BindNamedQuery(string query, object[] args)
        {
            // Collects each distinct @name once, compared without case, in order of first
            // appearance. Binding below always takes the earliest remaining name that fits, so the
            // order of names in the query decides which argument each one gets.
            List<string> names = new List<string>();
            foreach (Match match in Regex.Matches(query, @"@(\w+)"))
            {
                if (!names.Exists(name => string.Equals(name, match.Groups[1].Value, StringComparison.OrdinalIgnoreCase)))
                {
                    names.Add(match.Groups[1].Value);
                }
            }
            // Name classes: a list name ends in Ids or in a digit, an id name ends in Id, and a
            // date name contains Date anywhere. "VehicleIds" is a list name but not an id name,
            // since it ends in s.
            Func<string, bool> isList = name => name.EndsWith("Ids", StringComparison.OrdinalIgnoreCase) || Regex.IsMatch(name, @"\d$");
            Func<string, bool> isId = name => name.EndsWith("Id", StringComparison.OrdinalIgnoreCase);
            Func<string, bool> isDate = name => name.IndexOf("Date", StringComparison.OrdinalIgnoreCase) >= 0;
            foreach (object arg in args)
            {
                Array list = (arg is Array && !(arg is byte[])) ? (Array)arg : null;
                // Picks the test by argument type: arrays other than byte[] look for list names,
                // Guids for id names, DateTimes for date names, and any other value for a name in
                // none of those classes. A name such as UpdateDateId is both an id name and a date
                // name, so either a Guid or a DateTime can take it.
                Predicate<string> fits = list != null ? (Predicate<string>)(name => isList(name))
                    : arg is Guid ? (Predicate<string>)(name => isId(name))
                    : arg is DateTime ? (Predicate<string>)(name => isDate(name))
                    : name => !isList(name) && !isId(name) && !isDate(name);
                // An argument with no fitting name left is skipped without error, and later
                // arguments still bind.
                string found = names.Find(fits);
                if (found == null)
                {
                    continue;
                }
                // A scalar, or a list that found an Ids name, binds once; list items are first
                // joined with commas into one string, which is then encoded as a single value.
                // Example: names [Ids, OwnerId, StartDate] with args [Guid[]{a,b}, owner, date]
                // bind "a,b" to @Ids, owner to @OwnerId and date to @StartDate.
                if (list == null || found.EndsWith("Ids", StringComparison.OrdinalIgnoreCase))
                {
                    object value = list == null ? arg : string.Join(",", list.Cast<object>());
                    query = this.BindName(query, found, value);
                    // Removing the name stops a later argument of the same class from taking it
                    // again.
                    names.Remove(found);
                    continue;
                }
                // A list that found a numbered name spreads its items over successive fitting
                // names, one item each. The search restarts for every item, so the first item
                // takes the name found above. Items beyond the available names are dropped: @V1
                // and @V2 with {x, y, z} bind x and y and drop z.
                foreach (object item in list)
                {
                    found = names.Find(fits);
                    if (found != null)
                    {
                        query = this.BindName(query, found, item);
                        names.Remove(found);
                    }
                }
            }
            return query;
        }

        private string BindName(string query, string name, object value)
        {
            // Encodes the value once through the adapter and uses the first string returned.
            string literal = this.CurrentConnectionAdapter.Encode(value)[0];
            // \b keeps @Id from matching inside @Ids or @IdType, and IgnoreCase lets @ownerid
            // match OwnerId. The replacement is given as a delegate, so $ signs in the encoded
            // literal are inserted as they are instead of being read as group references.
            return Regex.Replace(query, "@" + name + @"\b", match => literal, RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// Receives a fully bound query, and closes the reader in the finally block after every row
        /// has been turned into an object.
        /// </summary>
        private DOBaseCollection InternalSelectWhere(Type dataObjectType, string query)
        {
            IDataReader idr = null;

            try
            {
                idr = this.CurrentConnectionAdapter.SelectWhere(dataObjectType, query);

                return InternalPopulateCollection(dataObjectType, idr);
            }
            finally
            {
                if (idr != null)
                    idr.Close();
            }
        }

        /// <summary>
        /// Selects a single object based on query arguments.
        /// </summary>
        /// <remarks>Use @ symblol for pass through. SelectWhere(dataObject, "IdType=@"), Uri);</remarks>
        /// <param name="dataObjectType">Type of DataObject.</param>
        /// <param name="whereCondition">Query Where condition.</param>
        /// <param name="args">Query arguments.</param>
        /// <returns>Single object.</returns>
        public DOBase SelectWhereSingleObject(Type dataObjectType, string whereCondition, params object[] args)
        {
            // Uses the same three binding styles in the same order as SelectWhere, except that the
            // last step formats only {n} positions; @n names are not rewritten here.
            string bound = this.BindPlaceholders(whereCondition, args);
            if (bound != whereCondition)
            {
                return this.InternalSelectWhereSingleObject(dataObjectType, bound);
            }
            if (Regex.IsMatch(whereCondition, WholeQueryPattern, RegexOptions.IgnoreCase))
            {
                return this.InternalSelectWhereSingleObject(dataObjectType, this.BindNamedQuery(whereCondition, args));
            }
            string[] encArgs = this.CurrentConnectionAdapter.Encode(args);
            return this.InternalSelectWhereSingleObject(dataObjectType, string.Format(CultureInfo.InvariantCulture, whereCondition, encArgs));
        }

        /// <summary>
        /// Selects a single object based on query arguments.
        /// </summary>
        /// <param name="dataObjectType">Type of DataObject.</param>
        /// <param name="query">Query.</param>
        /// <returns>Single object.</returns>
        private DOBase InternalSelectWhereSingleObject(Type dataObjectType, string query)
        {
            IDataReader idr = null;

            try
            {
                idr = this.CurrentConnectionAdapter.SelectWhere(dataObjectType, query);
                DOBase dataObject = null;

                // Only the first row becomes an object; null comes back when the query matches
                // nothing, and any further rows are ignored.
                if (idr.Read())
                {
                    dataObject = InternalPopulateObject(dataObjectType, idr);
                }

                return dataObject;
            }
            finally
            {
                if (idr != null)
                    idr.Close();
            }
        }

        /// <summary>
        /// Selects a filtered collection of DataObject.
        /// </summary>
        /// <param name="dataObjectType">Type of DataObject.</param>
        /// <param name="orderBy">Order By condition.</param>
        /// <returns>Collection of filtered DataObject.</returns>
        public DOBaseCollection SelectOrderBy(Type dataObjectType, string orderBy)
        {
            // The orderBy text goes to the adapter as given, with no encoding.
            IDataReader idr = null;

            try
            {
                idr = this.CurrentConnectionAdapter.SelectOrderBy(dataObjectType, orderBy);

                return InternalPopulateCollection(dataObjectType, idr);
            }
            finally
            {
                if (idr != null)
                    idr.Close();
            }
        }

        /// <summary>
        /// Builds one object per row in reader order. An empty reader gives an empty collection
        /// rather than null, and any row that fails the lock check aborts the whole read.
        /// </summary>
        private DOBaseCollection InternalPopulateCollection(Type dataObjectType, IDataReader idr)
        {
            // Populate DataObject
            DOBaseCollection dataObjectCollection = new DOBaseCollection();

            while (idr.Read())
            {
                // Insert new DataObject into Collection
                // Populate DataObject
                DOBase dataObject = this.InternalPopulateObject(dataObjectType, idr);
                dataObjectCollection.Add(dataObject);
            }

            return dataObjectCollection;
        }

        /// <summary>
        /// Turns the current row into an object and marks both its original and current status
        /// clean. It then rejects the object if its stored Lock differs from the hash GetLock
        /// computes from its lock keys. PostSelectItem runs only on objects that pass this check.
        /// </summary>
        private DOBase InternalPopulateObject(Type dataObjectType, IDataReader idr)
        {
            // Populate DataObject
            DOBase dataObject = (DOBase)GetDataObject(dataObjectType, idr);

            // Set PersistenceStatus as Original and firstClean
            dataObject.SetOriginalPersistenceStatusClean(false);
            dataObject.SetPersistenceStatusClean(false);

            // Check lock
            if (dataObject.Lock != GetLock(dataObject))
            {
                // The message includes the type name, Id and Caption of the rejected row, and the
                // exception stops population of the rest of the result.
                throw new SecurityException(string.Format(StringConstants.InternalPopulateObjectLockExceptionMessage, dataObject.GetType().Name, dataObject.Id.ToString(), dataObject.Caption));
            }

            //Post Processing
            PostSelectItem((DOBase)dataObject);

            return dataObject;
        }

        #endregion

        #region Delete
        /// <summary>
        /// Delete a DataObject with default filter.
        /// </summary>
        /// <param name="dataObject">DataObject to be deleted.</param>
        public void Delete(DOBase dataObject)
        {
            // Guid.Empty as the batch id means no batch is opened; the two-argument Delete passes
            // its id straight down without calling BeginBatch.
            this.Delete(dataObject, Guid.Empty);
        }

        /// <summary>
        /// Delete a DataObject with default filter, and limited batch.
        /// </summary>
        /// <param name="dataObject">DataObject to be deleted.</param>
        /// <param name="ctxBatchId">Sets the batch.</param>
        public void Delete(DOBase dataObject, Guid ctxBatchId)
        {
            // Transaction scope around the recursive delete: the branches and the object itself
            // are deleted inside it, and any failure rolls it back and rethrows.
            bool transactionOwner = this.BeginTransaction();
            try
            {
                this.InternalDelete(dataObject, true, ctxBatchId);
                this.CommitTransaction(transactionOwner);
            }
            catch
            {
                this.RollbackTransaction(transactionOwner);
                throw;
            }
        }

        /// <summary>
        /// Delete a DataObject with default filter.
        /// </summary>
        /// <param name="dataObjectCollection">Collection of DataObject to be deleted.</param>
        public void Delete(DOBaseCollection dataObjectCollection)
        {
            this.Delete(dataObjectCollection, Guid.Empty);
        }

        /// <summary>
        /// Delete a DataObject with default filter, and limited batch.
        /// </summary>
        /// <param name="dataObjectCollection">Collection of DataObject to be deleted.</param>
        /// <param name="ctxBatchId">Sets the batch.</param>
        public void Delete(DOBaseCollection dataObjectCollection, Guid ctxBatchId)
        {
            // An empty collection opens neither a batch nor a transaction. Otherwise each object
            // is deleted with its branches inside one batch, joined or opened through BeginBatch
            // and committed only by the call that opened it.
            if (dataObjectCollection.Count > 0)
            {
                Guid newBatchId = BeginBatch(ctxBatchId);
                bool transactionOwner = BeginTransaction();

                try
                {
                    foreach (DOBase dataObject in dataObjectCollection)
                    {
                        this.InternalDelete(dataObject, true, newBatchId);
                    }

                    CommitBatch(newBatchId, ctxBatchId);
                    CommitTransaction(transactionOwner);
                }
                catch
                {
                    RollbackBatch(newBatchId, ctxBatchId);
                    RollbackTransaction(transactionOwner);
                    throw;
                }
            }
        }

        /// <summary>
        /// Depth-first: branches are deleted before their parent, the deepest first, so a parent
        /// row is removed only after all rows below it. PreDeleteItem runs for each object just
        /// before the adapter deletes it, after its branches are already gone.
        /// </summary>
        private void InternalDelete(DOBase dataObject, bool recursive, Guid ctxBatchId)
        {
            if (recursive)
            {
                IDOTree dataObjectTree = dataObject as IDOTree;
                if (dataObjectTree != null)
                {
                    foreach (DOBase branchDataObject in dataObjectTree.Branches)
                    {
                        InternalDelete(branchDataObject, recursive, ctxBatchId);
                    }
                }
            }

            this.PreDeleteItem(dataObject);

            this.CurrentConnectionAdapter.Delete(dataObject, ctxBatchId);
        }
        #endregion

        #region Misc Methods
        /// <summary>
        /// Returns the adapter's insert text for the collection; no transaction or batch is opened
        /// here.
        /// </summary>
        public string GetQueryInsert(DOBaseCollection dataObjects)
        {
            return CurrentConnectionAdapter.GetQueryInsert(dataObjects);
        }
        #endregion

        #region Generic Methods
        /// <summary>
        /// Differs from the typed reads only in population: rows become DOBaseGeneric objects with
        /// no lock check and no PostSelectItem call.
        /// </summary>
        public DOBaseGenericCollection SelectGeneric(Type dataObjectType)
        {
            IDataReader idr = null;

            try
            {
                idr = this.CurrentConnectionAdapter.Select(dataObjectType);

                return InternalPopulateCollectionGeneric(dataObjectType, idr);
            }
            finally
            {
                if (idr != null)
                    idr.Close();
            }

        }


        /// <summary>
        /// Unlike SelectPage, the where condition goes to the adapter as given, with no argument
        /// encoding or formatting.
        /// </summary>
        public DOBaseGenericCollection SelectPageGeneric(Type dataObjectType, string whereCondition,
            string orderFieldName, int pageNumber, int pageSize)
        {
            IDataReader idr = null;

            try
            {
                idr = this.CurrentConnectionAdapter.SelectPage(dataObjectType, whereCondition, orderFieldName, pageNumber,
                    pageSize);

                return InternalPopulateCollectionGeneric(dataObjectType, idr);
            }
            finally
            {
                if (idr != null)
                    idr.Close();
            }
        }

        /// <summary>
        /// Selects a filtered collection of DataObjects based on query arguments.
        /// </summary>
        /// <remarks>Use @ symblol for pass through. SelectWhere(dataObject, "IdType=@"), Uri);</remarks>
        /// <param name="dataObjectType">Type of DataObject.</param>
        /// <param name="format">Query Where condition.</param>
        /// <param name="args">Query arguments.</param>
        /// <returns>Collection of filtered DataObject.</returns>
        public DOBaseGenericCollection SelectWhereGeneric(Type dataObjectType, string format, params object[] args)
        {
            // Only {n} positions are filled here; ? marks and @names reach the adapter untouched
            // in the formatted text.
            string[] encArgs = this.CurrentConnectionAdapter.Encode(args);
            return InternalSelectWhereGeneric(dataObjectType, string.Format(CultureInfo.InvariantCulture, format, encArgs));
        }

        private DOBaseGenericCollection InternalSelectWhereGeneric(Type dataObjectType, string query)
        {
            IDataReader idr = null;

            try
            {
                idr = this.CurrentConnectionAdapter.SelectWhere(dataObjectType, query);

                return InternalPopulateCollectionGeneric(dataObjectType, idr);
            }
            finally
            {
                if (idr != null)
                    idr.Close();
            }
        }

        public DOBaseGeneric SelectWhereGenericSingleObject(Type dataObjectType, string whereCondition, params object[] args)
        {
            // Encoded arguments fill the {n} positions; the result is null when no row matches,
            // and only the first row is used.
            string[] encArgs = this.CurrentConnectionAdapter.Encode(args);
            return this.InternalSelectWhereGenericSingleObject(dataObjectType, string.Format(CultureInfo.InvariantCulture, whereCondition, encArgs));
        }

        private DOBaseGeneric InternalSelectWhereGenericSingleObject(Type dataObjectType, string query)
        {
            IDataReader idr = null;

            try
            {
                idr = this.CurrentConnectionAdapter.SelectWhere(dataObjectType, query);
                DOBaseGeneric dataObject = null;

                if (idr.Read())
                {
                    dataObject = this.InternalPopulateObjectGeneric(dataObjectType, idr);
                }

                return dataObject;
            }
            finally
            {
                if (idr != null)
                    idr.Close();
            }
        }

        /// <summary>
        /// Executes a stored query.
        /// </summary>
        /// <param name="query">Query.</param>
        /// <param name="args">Query arguments.</param>
        /// <returns>DataSet, from stored query.</returns>
        public DataSet ExecuteDataSet(string query, params object[] args)
        {
            // Arguments are encoded and formatted into the query the same way as in the where
            // conditions; the adapter returns a DataSet, so no data objects are built.
            string[] encArgs = this.CurrentConnectionAdapter.Encode(args);
            return this.CurrentConnectionAdapter.ExecuteDataSet(string.Format(CultureInfo.InvariantCulture, query, encArgs));
        }

        #region ExecuteProcedure StoreProcedures
        public void ExecuteProcedure(string name, params object[] args)
        {
            // Stored-procedure arguments go to the adapter as objects, unencoded and not formatted
            // into text.
            this.CurrentConnectionAdapter.ExecuteStoredProcedure(name, args);
        }

        public object ExecuteProcedureScaler(string name, params object[] args)
        {
            return this.CurrentConnectionAdapter.ExecuteScalarStoredProcedure(name, args);
        }

        public DOBaseCollection ExecuteProcedureCollection(Type dataObjectType, string name, params object[] args)
        {
            IDataReader idr = null;

            try
            {
                // Rows returned by the procedure go through the typed population path, including
                // the lock check on every row.
                idr = this.CurrentConnectionAdapter.ExecuteDataReaderStoredProcedure(name, args);

                return this.InternalPopulateCollection(dataObjectType, idr);
            }
            finally
            {
                if (idr != null)
                    idr.Close();
            }
        }

        public DOBaseGeneric ExecuteProcedureSingleObject(Type dataObjectType, string name, params object[] args)
        {
            IDataReader idr = null;

            try
            {
                // Although a type is supplied, the result is built through the generic path, so
                // there is no lock check or PostSelectItem, and only the first row is used.
                idr = this.CurrentConnectionAdapter.ExecuteDataReaderStoredProcedure(name, args);
                DOBaseGeneric dataObject = null;

                if (idr.Read())
                {
                    dataObject = this.InternalPopulateObjectGeneric(dataObjectType, idr);
                }

                return dataObject;
            }
            finally
            {
                if (idr != null)
                    idr.Close();
            }
        }
        #endregion

        /// <summary>
        /// Rows are read in order and each becomes a DOBaseGeneric; an empty reader gives an empty
        /// collection.
        /// </summary>
        private DOBaseGenericCollection InternalPopulateCollectionGeneric(Type dataObjectType, IDataReader idr)
        {
            // Populate DataObject
            DOBaseCollection dataObjectCollection = new DOBaseCollection();

            while (idr.Read())
            {
                // Insert new DataObject into Collection
                // Populate DataObject
                DOBaseGeneric dataObject = this.InternalPopulateObjectGeneric(dataObjectType, idr);

                ((DOBaseGenericCollection)dataObjectCollection).Add(dataObject);
            }

            return dataObjectCollection;
        }

        /// <summary>
        /// Same status setup as InternalPopulateObject, but without the lock check or
        /// PostSelectItem.
        /// </summary>
        private DOBaseGeneric InternalPopulateObjectGeneric(Type dataObjectType, IDataReader idr)
        {
            // Populate DataObject
            DOBaseGeneric dataObject = (DOBaseGeneric)GetDataObject(dataObjectType, idr);

            // Set PersistenceStatus as Original and firstClean
            dataObject.SetOriginalPersistenceStatusClean(false);
            dataObject.SetPersistenceStatusClean(false);

            return dataObject;
        }

        public int RecordCount(Type dataObjectType)
        {
            return this.CurrentConnectionAdapter.RecordCount(dataObjectType);
        }

        public int RecordCount(Type dataObjectType, string whereCondition, params object[] whereConditionArgs)
        {

            // A null or empty condition gives the unfiltered count and ignores any arguments;
            // otherwise the arguments are encoded and formatted into the {n} positions.
            if (string.IsNullOrEmpty(whereCondition))
            {
                return this.CurrentConnectionAdapter.RecordCount(dataObjectType);
            }
            else
            {
                string[] encWhereConditionArgs = this.CurrentConnectionAdapter.Encode(whereConditionArgs);
                return this.CurrentConnectionAdapter.RecordCount(dataObjectType, string.Format(CultureInfo.InvariantCulture, whereCondition, encWhereConditionArgs));
            }
        }
        #endregion

        /// <summary>
        /// Sets the active of a dataObject(s) to the desired state, using specific
        /// queries for efficiency.
        /// </summary>
        /// <param name="newObject">DataObject to be activated</param>
        /// <param name="active">Status to set</param>
        /// <param name="recursive">Do an update recursively</param>
        public void SetActive(DOBase newObject, bool active, bool recursive)
        {
            // Children are handled before the parent, each through its own SetActive call that
            // opens a transaction scope nested in this one. The copy taken below serves as the old
            // object, so the save hooks see the state before and after the change.
            bool transactionOwner = BeginTransaction();
            try
            {
                if (recursive)
                {
                    // Recursively Saves object Branches
                    IDOTree newObjectTree = newObject as IDOTree;
                    if (newObjectTree != null)
                    {
                        foreach (DOBase branch in newObjectTree.Branches)
                        {
                            SetActive(branch, active, recursive);
                        }
                    }
                }
                // Now update the parent
                DOBase oldObject = newObject.Copy();
                // The parent is saved only when its Active value actually changes; otherwise
                // nothing is written for it, but the transaction is still committed.
                if (newObject.Active != active)
                {
                    // Something has changed, so update it
                    newObject.Active = active;
                    // Just update, no deletes, because active/inactive just updates one item in the
                    // tree.  Its the caller's responsibility to keep the tree hierarchy up-to-date.
                    this.InternalSave(oldObject, newObject, true);
                }
                CommitTransaction(transactionOwner);
            }
            catch
            {
                RollbackTransaction(transactionOwner);
                throw;
            }
        }

        #region Misc. Methods
        /// <summary>
        /// Calculates the object lock
        /// </summary>
        /// <param name="dataObject">The object for which the lock will be calculated.</param>
        /// <returns></returns>
        private static int GetLock(DOBase dataObject)
        {
            // Lock keys are turned into text by type and hashed; an object with no keys gets lock
            // 0.
            object[] lockKeys = dataObject.GetLockKeys();

            // The joined text is wrapped in the prefix and suffix constants, and its string hash
            // becomes the lock. Example: keys [null, 12.5m] give the parts "" and "12.5000",
            // joined by the join constant before hashing.
            if (lockKeys.Length > 0)
            {
                // Convert lockKeys into strings
                string[] lockKeysString = new string[lockKeys.Length];
                for (int i = 0; i < lockKeys.Length; i++)
                {
                    object lockKey = lockKeys[i];
                    if (lockKey == null)
                    {
                        // A null key contributes an empty string, so it hashes the same as an
                        // empty string key.
                        lockKeysString[i] = string.Empty;
                    }
                    else if (lockKey is decimal)
                    {
                        lockKeysString[i] = ((decimal)lockKey).ToString(EmptyCurrencyValue);
                    }
                    else if (lockKey is DateTime)
                    {
                        // "u" writes year-month-day and hours, minutes and seconds followed by Z,
                        // without converting the time, so keys that differ only in fractional
                        // seconds give the same text.
                        lockKeysString[i] = ((DateTime)lockKey).ToString("u");
                    }
                    else
                    {
                        // Other keys use their own ToString, so a Guid or an int contributes its
                        // usual text.
                        lockKeysString[i] = lockKey.ToString();
                    }
                }

                // Calculate lock
                return (StringConstants.GetLockPrefixString + string.Join(StringConstants.GetLockJoinString, lockKeysString) + StringConstants.GetLockSufixString).GetHashCode();
            }

            // An object with no lock keys has lock 0, so the read check passes only when its
            // stored Lock is also 0.
            return 0;
        }

        /// <summary>
        /// Schema discovery calls go straight to the adapter, with no transaction or batch handling
        /// of their own.
        /// </summary>
        public bool DiscoveryTableExists(Type dataObjectType) { return this.CurrentConnectionAdapter.DiscoveryTableExists(dataObjectType); }
        public void DiscoveryTableCreate(Type dataObjectType) { this.CurrentConnectionAdapter.DiscoveryTableCreate(dataObjectType); }
        public void DiscoveryTableDelete(Type dataObjectType) { this.CurrentConnectionAdapter.DiscoveryTableDelete(dataObjectType); }
        public void DiscoveryTableAddColumn(Type dataObjectType, string columnName, object columnValue) { this.CurrentConnectionAdapter.DiscoveryTableAddColumn(dataObjectType, columnName, columnValue); }
        public bool DiscoveryForeignKeyExists(Type dataObjectType, string memberName) { return this.CurrentConnectionAdapter.DiscoveryForeignKeyExists(dataObjectType, memberName); }
        public void DiscoveryForeignKeyCreate(Type dataObjectType, string memberName, Type memberReference) { this.CurrentConnectionAdapter.DiscoveryForeignKeyCreate(dataObjectType, memberName, memberReference); }
        public void DiscoveryForeignKeyDelete(Type dataObjectType, string memberName) { this.CurrentConnectionAdapter.DiscoveryForeignKeyDelete(dataObjectType, memberName); }
        public bool DiscoveryIndexExists(Type dataObjectType, string memberName) { return this.CurrentConnectionAdapter.DiscoveryIndexExists(dataObjectType, memberName); }
        public void DiscoveryIndexUniqueCreate(Type dataObjectType, string memberName) { this.CurrentConnectionAdapter.DiscoveryIndexUniqueCreate(dataObjectType, memberName); }
        public void DiscoveryIndexDelete(Type dataObjectType, string memberName) { this.CurrentConnectionAdapter.DiscoveryIndexDelete(dataObjectType, memberName); }
        /// <summary>
        /// Both forward the SQL text unchanged to the adapter.
        /// </summary>
        public void DiscoverySQLInject(string sql) { this.CurrentConnectionAdapter.DiscoverySQLInject(sql); }
        public void DiscoverySQLInjectLong(string sql) { this.CurrentConnectionAdapter.DiscoverySQLInjectLong(sql); }
        #endregion

        #region SaveInterceptors

        /// <summary>
        /// Called for each object read through the typed path, after its lock has been checked; the
        /// default does nothing.
        /// </summary>
        public virtual void PostSelectItem(DOBase doBase)
        { }

        /// <summary>
        /// Called first in each single-object save, before the lock is recalculated and before
        /// Validate, even when newObject is null; changes made here to newObject are included in
        /// the lock and the write.
        /// </summary>
        public virtual void PreSaveItem(DOBase oldObject, DOBase newObject)
        { }

        /// <summary>
        /// Called after the insert or update returns, or when there was nothing to write; not
        /// called when the save throws.
        /// </summary>
        public virtual void PostSaveItem(DOBase oldObject, DOBase newObject)
        { }

        /// <summary>
        /// Called just before the adapter deletes the object, after all its branches have been
        /// deleted; the default does nothing.
        /// </summary>
        public virtual void PreDeleteItem(DOBase doBase)
        { }

        #endregion

        #region Time Zone Specific Logic
        /// <summary>
        /// System zone id used both to look up the fallback zone and to compare against the
        /// machine's standard zone name.
        /// </summary>
        private static string EasternStandardTimeZoneId = "Eastern Standard Time";
        private static TimeZoneInfo _EasternStandardTimeZoneInfo;
        private static TimeZoneInfo EasternStandardTimeZoneInfo
        {
            get
            {
                // Looked up once and cached in a static field shared by all instances;
                // FindSystemTimeZoneById throws if the machine does not know the id.
                if (_EasternStandardTimeZoneInfo == null)
                    _EasternStandardTimeZoneInfo = TimeZoneInfo.FindSystemTimeZoneById(EasternStandardTimeZoneId); 

                return _EasternStandardTimeZoneInfo;
            }                
        }

        /// <summary>
        /// Now in the configured zone, or Eastern time when none was given. Every Created and
        /// Modified date stamped by InternalSave comes from here, so overriding this changes those
        /// stamps.
        /// </summary>
        public virtual DateTime CurrentDateTime => this.ConvertDateTime(DateTime.Now, this.CurrentTimeZoneInfo);

        public DateTime ConvertDateTime(DateTime dateTime, TimeZoneInfo destinationTimeZone)
        {
            if (destinationTimeZone == null)
            {
                // Without a destination zone, a machine whose standard zone name is Eastern
                // Standard Time returns the value untouched, and any other machine converts it to
                // Eastern. Example: local 12:00 on a UTC+1 machine is 11:00 UTC, which becomes
                // 06:00 in Eastern standard time.
                if (TimeZone.CurrentTimeZone.StandardName.Equals(EasternStandardTimeZoneId))
                {
                    return dateTime;
                }
                else
                {
                    return TimeZoneInfo.ConvertTimeFromUtc(dateTime.ToUniversalTime(), DABase.EasternStandardTimeZoneInfo);
                }
            }
            else
            {
                // ToUniversalTime treats Local and Unspecified values as machine-local time and
                // leaves Utc values alone before the conversion into the destination zone.
                return TimeZoneInfo.ConvertTimeFromUtc(dateTime.ToUniversalTime(), destinationTimeZone);
            }
        }
        #endregion

        /// <summary>
        /// Creates and initiates a DataObject
        /// </summary>
        /// <param name="dataObjectType">Type of the DataObject to initiate.</param>
        /// <param name="dataObjectReader">Record to initiate the DataObject.</param>
        /// <returns>Initiated DataObject of type dataObjectType.</returns>
        public object GetDataObject(Type dataObjectType, IDataRecord dataObjectReader)
        {
            // Creates a new DataObject
            object dataObject = Activator.CreateInstance(dataObjectType, new object[] { false });
            // The type needs a constructor taking a single bool, which receives false. Fields are
            // then filled by position, since the schema's name and property arrays run in parallel
            // and both include the Id.
            PropertyInfo properyInfo = null;

            // Loads the schema
            DataObjectSchema doSchema = DataObjectSchemaManager.GetSchema(dataObjectType);

            // Initiates the properties of the DataObject
            for (int position = 0; position < doSchema.GetFieldNameArrayIncludingId().Length; position++)
            {
                // Reset on each pass so the catch block reports only values from the field that
                // failed.
                string fieldName = null;
                properyInfo = null;
                object fieldValue = null;

                try
                {
                    fieldName = doSchema.GetFieldNameArrayIncludingId()[position];
                    properyInfo = doSchema.GetFieldInfoArrayIncludingId()[position];
                    // Each schema field must exist as a column in the reader; a missing column
                    // throws before fieldValue is set, so the original exception is rethrown
                    // unwrapped.
                    fieldValue = dataObjectReader[fieldName];

                    // Assign PropertyInfo
                    if (properyInfo.PropertyType.BaseType.Equals(typeof(Enum)))
                    {
                        // Enum properties take the raw column value through Enum.ToObject. DBNull
                        // becomes null for other properties, and all other values are assigned as
                        // read, so the column type must already match the property type.
                        fieldValue = Enum.ToObject(properyInfo.PropertyType, fieldValue);
                    }
                    else if (fieldValue is DBNull)
                    {
                        fieldValue = null;
                    }
                    properyInfo.SetValue(dataObject, fieldValue, null);
                }
                catch
                {
                    // Only failures after the value was read are wrapped in a DataAccessException
                    // that names the object type, property, table, column and the value with its
                    // type; otherwise the original exception propagates.
                    if (fieldName != null && properyInfo != null && fieldValue != null)
                    {
                        throw new DataAccessException(string.Format(StringConstants.GetDataObjectExceptionMessage1, dataObject.GetType().Name, properyInfo.Name, properyInfo.PropertyType.Name, doSchema.TableName, fieldName, fieldValue.GetType().Name, fieldValue.ToString()));
                    }
                    throw;
                }
            }
            return dataObject;
        }

        public DOBase GetDataObject(Type dataObjectType, XmlNode node)
        {
            // Uses the parameterless constructor, unlike the reader overload, and fills fields
            // from the node's attributes matched by field name.
            DOBase dataObject = (DOBase)Activator.CreateInstance(dataObjectType);
            PropertyInfo properyInfo = null;

            DataObjectSchema doSchema = DataObjectSchemaManager.GetSchema(dataObjectType);

            for (int position = 0; position < doSchema.GetFieldNameArrayIncludingId().Length; position++)
            {
                string fieldName = null;
                properyInfo = null;
                string value = null;
                object valueObject = null;
                try
                {
                    fieldName = doSchema.GetFieldNameArrayIncludingId()[position];
                    properyInfo = doSchema.GetFieldInfoArrayIncludingId()[position];
                    // A field with no attribute of that exact name keeps its constructed value,
                    // since XML attribute names are compared with case.
                    if (node.Attributes[fieldName] != null)
                    {
                        value = node.Attributes[fieldName].Value;
                        // Assign PropertyInfo
                        if (properyInfo.PropertyType.BaseType.Equals(typeof(Enum)))
                        {
                            // Attribute text is parsed by property type: the numeric and date
                            // parses use the current culture, and unlisted types get the raw
                            // string, which SetValue accepts only if the property takes a string.
                            valueObject = Enum.Parse(properyInfo.PropertyType, value);
                        }
                        else if (properyInfo.PropertyType.Equals(typeof(string)))
                        {
                            valueObject = value;
                        }
                        else if (properyInfo.PropertyType.Equals(typeof(Guid)))
                        {
                            valueObject = new Guid(value);
                        }
                        else if (properyInfo.PropertyType.Equals(typeof(decimal)))
                        {
                            valueObject = decimal.Parse(value);
                        }
                        else if (properyInfo.PropertyType.Equals(typeof(int)))
                        {
                            valueObject = Int32.Parse(value);
                        }
                        else if (properyInfo.PropertyType.Equals(typeof(DateTime)))
                        {
                            valueObject = DateTime.Parse(value);
                        }

                        else if (properyInfo.PropertyType.Equals(typeof(bool)))
                        {
                            valueObject = bool.Parse(value);
                        }
                        else
                        {
                            valueObject = value;
                        }

                        properyInfo.SetValue(dataObject, valueObject, null);
                    }
                }
                catch
                {
                    // A parse failure leaves valueObject null and rethrows the original exception;
                    // only a failure in SetValue after parsing is wrapped with the field details.
                    if (fieldName != null && properyInfo != null && valueObject != null)
                    {
                        throw new DataAccessException(string.Format(StringConstants.GetDataObjectExceptionMessage1, dataObject.GetType().Name, properyInfo.Name, properyInfo.PropertyType.Name, doSchema.TableName, fieldName, valueObject.GetType().Name, valueObject.ToString()));
                    }

                    throw;
                }
            }

            return dataObject;
        }

        public List<Type> GetDataTypes(Assembly assembly)
        {
            // Creates a list of allDataObjects
            Type[] allTypes = assembly.GetTypes();
            // Scans every type in the assembly and keeps DOBase types whose own
            // DatabaseTableAttribute names a non-empty table that the adapter reports as existing.
            // Each candidate costs one DiscoveryTableExists call, and GetTypes throws if any type
            // in the assembly fails to load.
            List<Type> dataTypes = new List<Type>();

            foreach (Type aType in allTypes)
            {
                // Filters all DataObjects
                if (typeof(DOBase).IsAssignableFrom(aType))
                {
                    // Since its a DataObject it will have a TableName attribute to filter
                    object[] attributes = aType.GetCustomAttributes(typeof(DatabaseTableAttribute), false);
                    // The false argument ignores attributes inherited from base classes, so a
                    // subclass is listed only if it carries its own attribute.
                    if (attributes.Length > 0 && ((DatabaseTableAttribute)attributes[0]).TableName.Length > 0 && this.DiscoveryTableExists(aType))
                    {
                        // The first condition sees if it was decorated and the second if its not a generic class
                        dataTypes.Add(aType);
                    }
                }
            }

            return dataTypes;
        }

        public string DecodeTags(string input, SortedList dictionary)
        {
            // Delegates with HTML encoding of the inserted values turned off.
            return this.DecodeTags(input, dictionary, false);
        }

        /// <summary>Populates a message use a dictionary.</summary>
        /// <param name="input">Empty message.</param>
        /// <param name="dictionary">Dictionary with data, the key is the tag and the value is the data object.</param>
        /// <returns>The completed message.</returns>
        public string DecodeTags(string input, SortedList dictionary, bool xmlEncode)
        {
            // Entries are visited in the SortedList's key order, and each rewrites the text
            // produced by the one before. A null or empty dictionary returns the input unchanged.
            // Values other than null, DOBase or SortedList[] are ignored.
            string message = input;
            if (dictionary != null && dictionary.Count > 0)
            {
                foreach (DictionaryEntry entry in dictionary)
                {
                    if (entry.Value == null)
                    {
                        // If null, then remove from template
                        message = DecodeTagObject(message, entry.Key.ToString(), (DOBase)null, xmlEncode);
                    }
                    else if (entry.Value is DOBase)
                    {
                        // If its a DataObject, process it
                        message = DecodeTagObject(message, entry.Key.ToString(), (DOBase)entry.Value, xmlEncode);
                    }
                    else if (entry.Value.GetType() == typeof(SortedList[]))
                    {
                        // If its a SortedList, process it
                        message = DecodeTagObject(message, entry.Key.ToString(), (SortedList[])entry.Value, xmlEncode);
                    }
                }
            }

            return message;
        }

        private string DecodeTagObject(string message, string key, DOBase value, bool xmlEncode)
        {
            // The open tag for the key must appear in the message, or the text comes back
            // unchanged. Each property tag is that open tag followed by the info constant
            // formatted with the property name.
            string dataObjectTag = string.Format(CultureInfo.InvariantCulture, StringConstants.XmlTemplateTagDataOpen, key);
            string fieldInformationPrefix = StringConstants.XmlTemplateTagDataInfo;

            string outputMessage = message;
            // Only DataObjects with keys are decoded, if the key is absent, its not deomed worthy
            if (outputMessage.IndexOf(dataObjectTag) >= 0)
            {

                // If value is null, remove from template
                if (value == null)
                {
                    // The pattern is built from a format constant with the key inserted, and every
                    // match is replaced with nothing.
                    Regex re = new Regex(string.Format(StringConstants.XmlTemplateTagDataCloseEmpty, key));
                    outputMessage = re.Replace(outputMessage, string.Empty);

                }
                else
                {
                    // Otherwise start icnjection all properties
                    PropertyInfo[] props = value.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance);

                    foreach (PropertyInfo prop in props)
                    {
                        // For each property, replace the tag, if its present
                        string propertyName = prop.Name;
                        string injectionTag = dataObjectTag + string.Format(fieldInformationPrefix, propertyName);
                        // Properties are read only when their tag is present, so getters of unused
                        // properties never run; every occurrence of a present tag is replaced.
                        if (outputMessage.IndexOf(injectionTag) >= 0)
                        {
                            object propertyValue = prop.GetValue(value, null);

                            // Sets empty strings if the element comes empty
                            string propertyValueString = string.Empty;

                            // Converts data into strings
                            if (propertyValue is DateTime)
                            {
                                // Dates use the current culture's short date form, decimals the
                                // shared decimal format constant, null values an empty string, and
                                // anything else its ToString.
                                propertyValueString = ((DateTime)propertyValue).ToShortDateString();
                            }

                            else if (propertyValue is decimal)
                            {
                                propertyValueString = ((decimal)propertyValue).ToString(StringConstants.DecimalFormatString);
                            }

                            else if (propertyValue != null)
                            {
                                propertyValueString = propertyValue.ToString();
                            }
                            // Encodes, if needed
                            if (xmlEncode)
                            {
                                // HtmlEncode applies only to the inserted value, never to the
                                // template text around it.
                                propertyValueString = HttpUtility.HtmlEncode(propertyValueString);
                            }
                            // Replaces the tag
                            outputMessage = outputMessage.Replace(injectionTag, propertyValueString);
                        }
                    }
                }
            }
            return outputMessage;
        }

        private string DecodeTagObject(string message, string key, SortedList[] value, bool xmlEncode)
        {
            // Format constants give the opening and closing markers of this key's repeated
            // section.
            string subTemplateOpenTag = string.Format(StringConstants.XmlTemplateTagSubItemOpen, key);
            string subTemplateCloseTag = string.Format(StringConstants.XmlTemplateTagSubItemClose, key);

            string outputMessage = message;

            // Substitution here is more complex, since it is discovervable thru a series of hits
            // marked by the beginning [!! and the end ]!!
            int startDelimiter = outputMessage.IndexOf(subTemplateOpenTag);
            int endDelimiter = outputMessage.IndexOf(subTemplateCloseTag);

            // Each pass handles the first open marker and the first close marker in the current
            // text. The close marker must come after the open one, or Substring throws, and the
            // loop ends when either marker is missing. Example: "A", open, "x", close, "B" with
            // two dictionaries becomes "A", then the body decoded with each dictionary in turn,
            // then "B".
            while (startDelimiter >= 0 && endDelimiter >= 0)
            {
                string firstPartMessage = outputMessage.Substring(0, startDelimiter);
                string subMessage = outputMessage.Substring(startDelimiter + subTemplateOpenTag.Length, endDelimiter - startDelimiter - subTemplateOpenTag.Length);
                string lastPartMessage = outputMessage.Substring(endDelimiter + subTemplateCloseTag.Length);
                string subPartMessage = string.Empty;

                // Now process the template we found
                if (value == null)
                {
                    // Remove since its empty
                    outputMessage = firstPartMessage + lastPartMessage;
                }
                else
                {
                    // Otherwise process each sort as a template to be used with this OB
                    foreach (SortedList dictionaryElement in value)
                    {
                        // Each dictionary fills its own copy of the body through DecodeTags, so
                        // nested data objects and nested sections are decoded too, and the copies
                        // are joined in array order.
                        subPartMessage += this.DecodeTags(subMessage, dictionaryElement, xmlEncode);
                    }
                    outputMessage = firstPartMessage + subPartMessage + lastPartMessage;
                }
                startDelimiter = outputMessage.IndexOf(subTemplateOpenTag);
                // Searching again in the rebuilt text handles several sections for the same key,
                // one after another.
                endDelimiter = outputMessage.IndexOf(subTemplateCloseTag);
            }

            return outputMessage;
        }
        /// <summary>
        /// Creates a simple view of a SortedList with Dataobjects.  No nested subelements are used.
        /// </summary>
        /// <param name="dictionary">Sorted list to be output</param>
        /// <returns>String with Element Values delimited by HTML format, with DataObject properties named and comman-delimited in one line</returns>
        public string Write(SortedList dictionary)
        {
            // Uses the fixed format constants and never HTML-encodes.
            return this.InternalWrite(dictionary, StringConstants.WriteDictionaryPrefixFormatString, StringConstants.WriteDataObjectSuffix, false);
        }

        private string InternalWrite(SortedList sortedList, string keyTag, string predicateTag, bool xmlEncode)
        {

            string dictionaryValue = string.Empty;
            foreach (DictionaryEntry element in sortedList)
            {

                // Each key is written through the key format whatever its value; only DOBase
                // values add their properties, and values of other types add nothing more.
                dictionaryValue += string.Format(keyTag, xmlEncode ? HttpUtility.HtmlEncode(element.Key.ToString()) : element.Key.ToString());
                if (element.Value != null && element.Value is DOBase)
                {
                    dictionaryValue += this.InternalWrite((DOBase)element.Value, predicateTag, xmlEncode);
                }
            }
            return dictionaryValue;
        }

        private string InternalWrite(DOBase dataObject, string tag, bool xmlEncode)
        {
            string dataObjectValue = string.Empty;
            // Every public instance property is written through the tag format, with its name as
            // {0} and its string value as {1}.
            foreach (PropertyInfo prop in dataObject.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                string propertyName = prop.Name;
                // A property whose value is null is written as an empty string.
                object rawPropertyValue = prop.GetValue(dataObject, null);
                string propertyValue = rawPropertyValue != null ? rawPropertyValue.ToString() : string.Empty;
                dataObjectValue += string.Format(tag, propertyName, xmlEncode ? HttpUtility.HtmlEncode(propertyValue) : propertyValue);
            }

            return dataObjectValue;
        }

    }
}
