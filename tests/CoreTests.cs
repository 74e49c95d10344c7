/*
 * Checks the persistence rules of the data object base class through a small mapped item type:
 * which assignments mark a loaded object dirty, how Copy treats identity and hinted child
 * collections, the insert and update SQL the Microsoft SQL query adapter writes, and the order of
 * calls when a collection is saved. Loaded builds items that look freshly read from the database,
 * and each test starts from one of them. The save test swaps the real connection for
 * RecordingAdapter, which logs each transaction, batch and write call as text, so the expected
 * call order can be compared as a list of strings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataAccess;
using GarveRo.Core.DataAccess.ConnectionAdapter.MicrosoftSql;
using GarveRo.Core.DataObjects;
using Xunit;

// Mono on arm64 can crash when test classes load on several threads at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Dealership.Tests
{
    public class CoreTests
    {
        /// <summary>
        /// The table attribute supplies the bracketed table name that the insert test expects at
        /// the start of the generated SQL.
        /// </summary>
        [DatabaseTable("CoreTestItem")]
        public class CoreTestItem : DOBase
        {
            /// <summary>
            /// Both Id and ItemId read and write this one field, so a key set through either
            /// property passes the same change check.
            /// </summary>
            private Guid _itemId;
            private string _title;
            /// <summary>
            /// The field stays null until Children is first read, because the getter creates the
            /// collection only then.
            /// </summary>
            private DOBaseCollection _children;

            public CoreTestItem() : this(true) { }

            /// <summary>
            /// The parameterless constructor passes true. The first test expects an item made that
            /// way to be New, with a non-empty Id and Active set.
            /// </summary>
            public CoreTestItem(bool init) : base(init)
            {
                Initialize(init);
            }

            /// <summary>
            /// Id forwards to ItemId, so a key assigned through the base class also goes through
            /// StopPersistence and the dirty mark.
            /// </summary>
            public override Guid Id
            {
                get { return ItemId; }
                set { ItemId = value; }
            }

            [DatabaseField("ItemId", IsGuid = true)]
            public Guid ItemId
            {
                get { return _itemId; }
                set
                {
                    // When StopPersistence returns true, the setter leaves both the value and the
                    // status untouched. The first test relies on this: assigning an equal title to
                    // a loaded item must leave it Clean.
                    if (StopPersistence(_itemId, value)) return;
                    _itemId = value;
                    // The dirty mark comes only after a real assignment, which is what lets the
                    // update path tell changed objects from unchanged ones.
                    SetPersistenceStatusDirty();
                }
            }

            [DatabaseField("Title")]
            public string Title
            {
                get { return _title; }
                set
                {
                    if (StopPersistence(_title, value)) return;
                    _title = value;
                    SetPersistenceStatusDirty();
                }
            }

            /// <summary>
            /// The Copy hint is what makes a copy get its own Children collection, holding copies
            /// of the children. Those copies keep the child Ids on Copy() and get new Ids on
            /// Copy(true), as the copy test asserts.
            /// </summary>
            [ReflectionHint(Copy = true)]
            public DOBaseCollection Children
            {
                // The first read creates the collection and keeps it. After Children is set to
                // null, the next read creates a fresh, empty collection.
                get { return _children ?? (_children = new DOBaseCollection()); }
                set { _children = value; }
            }
        }

        /// <summary>
        /// The initializer runs the property setters, and Title's setter marks the item dirty. The
        /// two clean marks must therefore come after it, so that later assignments are measured
        /// against a Clean object, as they would be after a load.
        /// </summary>
        private static CoreTestItem Loaded(string title)
        {
            var item = new CoreTestItem { Title = title, Name = title };
            item.SetOriginalPersistenceStatusClean(false);
            item.SetPersistenceStatusClean(false);
            return item;
        }

        [Fact]
        public void LoadedObjectBecomesDirtyOnlyWhenAFieldChanges()
        {
            var item = Loaded("Corolla");

            // The title here equals the loaded title, so StopPersistence stops the setter and the
            // status stays Clean.
            item.Title = "Corolla";
            Assert.Equal(ObjectPersistenceStatus.Clean, item.PersistenceStatus);

            item.Title = "Camry";
            Assert.Equal(ObjectPersistenceStatus.Dirty, item.PersistenceStatus);

            // Even with Title assigned, a fresh item is expected to stay New rather than Dirty, so
            // an insert rather than an update follows.
            var created = new CoreTestItem { Title = "Yaris" };
            Assert.Equal(ObjectPersistenceStatus.New, created.PersistenceStatus);
            Assert.NotEqual(Guid.Empty, created.Id);
            Assert.True(created.Active);
        }

        [Fact]
        public void CopyKeepsIdentityAndCopiesHintedChildren()
        {
            var item = Loaded("Corolla");
            item.Children.Add(Loaded("Wheel"));

            // A plain copy keeps the Id. Editing the copy must leave the original's title and
            // Clean status alone, and only the copy turns Dirty.
            var copy = (CoreTestItem)item.Copy();
            copy.Title = "Camry";

            Assert.Equal(item.Id, copy.Id);
            Assert.Equal("Corolla", item.Title);
            Assert.Equal(ObjectPersistenceStatus.Clean, item.PersistenceStatus);
            Assert.Equal(ObjectPersistenceStatus.Dirty, copy.PersistenceStatus);
            Assert.NotSame(item.Children, copy.Children);
            Assert.Equal(item.Children[0].Id, copy.Children[0].Id);

            // Copy(true) gives a new Id and New status to the item and also to its copied
            // children.
            var asNew = (CoreTestItem)item.Copy(true);
            Assert.NotEqual(item.Id, asNew.Id);
            Assert.Equal(ObjectPersistenceStatus.New, asNew.PersistenceStatus);
            Assert.NotEqual(item.Children[0].Id, asNew.Children[0].Id);
        }

        [Fact]
        public void InsertAndUpdateSqlQuoteStringValues()
        {
            // The apostrophe shows the quoting rule: O'Brien must appear as N'O''Brien', with the
            // quote doubled and the N prefix for a Unicode literal.
            var item = Loaded("O'Brien");
            var adapter = new MicrosoftSqlQueryAdapter();

            string insert = adapter.GetQueryInsert(item);
            Assert.StartsWith("insert into [CoreTestItem] ([", insert);
            Assert.Contains("N'O''Brien'", insert);

            // The key must appear only in the where clause. The last assertion rejects "[ItemId] =
            // '…'," followed by a comma, which is how the key would look in the SET list.
            string update = adapter.GetQueryUpdate(item);
            Assert.Contains("[Title] = N'O''Brien'", update);
            Assert.EndsWith("where [ItemId] = '" + item.Id + "';", update);
            Assert.DoesNotContain("[ItemId] = '" + item.Id + "',", update);
        }

        // A user whose culture writes times with dots (nb-NO, fi-FI) saves a dated record: the
        // literal keeps its colons, which SQL Server's datetime conversion needs.
        [Fact]
        public void InsertSqlWritesDateLiteralWithColonsInAnyCulture()
        {
            var item = Loaded("Corolla");
            // CreatedDate sits on the base class. The expected literal has the pattern
            // yyyy-MM-ddTHH:mm:ss, built from the same parts as this value.
            item.CreatedDate = new DateTime(2020, 1, 2, 3, 4, 5);
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("nb-NO");
            try
            {
                Assert.Contains("'2020-01-02T03:04:05'", new MicrosoftSqlQueryAdapter().GetQueryInsert(item));
            }
            finally
            {
                // The culture is restored in finally, so later tests on this thread do not run
                // under the changed culture even when the assertion fails.
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        /// <summary>
        /// Only the transaction, batch and write members record anything. Every read, query and
        /// schema member throws NotSupportedException, so a save path that tried to read would fail
        /// the test rather than pass silently.
        /// </summary>
        private class RecordingAdapter : IConnectionAdapter
        {
            public readonly List<string> Calls = new List<string>();

            private bool inTransaction;

            /// <summary>
            /// Only the outermost call logs and returns true; a nested call returns false. That
            /// result is what callers pass back as transactionOwner, so only the owner ends the
            /// transaction.
            /// </summary>
            public bool BeginTransaction()
            {
                if (inTransaction) return false;
                Calls.Add("BeginTransaction");
                return inTransaction = true;
            }

            /// <summary>
            /// A non-owner commit is ignored, which keeps a single CommitTransaction in the log
            /// however deeply saves nest.
            /// </summary>
            public void CommitTransaction(bool transactionOwner)
            {
                if (!transactionOwner) return;
                Calls.Add("CommitTransaction");
                inTransaction = false;
            }

            /// <summary>
            /// Rollback logs whatever the ownership and leaves inTransaction set.
            /// </summary>
            public void RollbackTransaction(bool transactionOwner) { Calls.Add("RollbackTransaction"); }
            public Guid BeginBatch() { Calls.Add("BeginBatch"); return Guid.NewGuid(); }
            public void CommitBatch(Guid batchId) { Calls.Add("CommitBatch"); }
            public void RollbackBatch(Guid batchId) { Calls.Add("RollbackBatch"); }
            /// <summary>
            /// Each write logs the object's Caption. The save test expects it to read as the item's
            /// Name, for example "Insert added".
            /// </summary>
            public void Insert(DOBase dataObject, Guid batchId) { Calls.Add("Insert " + dataObject.Caption); }
            public void Update(DOBase dataObject, Guid batchId) { Calls.Add("Update " + dataObject.Caption); }
            public void Delete(DOBase dataObject, Guid batchId) { Calls.Add("Delete " + dataObject.Caption); }
            public IDataReader Select(Type dataObjectType) { throw new NotSupportedException(); }
            public IDataReader Select(Type dataObjectType, Guid id) { throw new NotSupportedException(); }
            public IDataReader SelectPage(Type dataObjectType, string whereCondition, string orderFieldName, int pageNumber, int pageSize) { throw new NotSupportedException(); }
            public IDataReader SelectWhere(Type dataObjectType, string whereCondition) { throw new NotSupportedException(); }
            public IDataReader SelectOrderBy(Type dataObjectType, string orderBy) { throw new NotSupportedException(); }
            public DataSet ExecuteDataSet(string query) { throw new NotSupportedException(); }
            public void ExecuteStoredProcedure(string name, params object[] args) { throw new NotSupportedException(); }
            public object ExecuteScalarStoredProcedure(string name, params object[] args) { throw new NotSupportedException(); }
            public IDataReader ExecuteDataReaderStoredProcedure(string name, params object[] args) { throw new NotSupportedException(); }
            public int RecordCount(Type dataObjectType) { throw new NotSupportedException(); }
            public int RecordCount(Type dataObjectType, string whereCondition) { throw new NotSupportedException(); }
            public string[] Encode(params object[] args) { throw new NotSupportedException(); }
            public string GetQueryInsert(DOBaseCollection dataObjects) { throw new NotSupportedException(); }
            public bool DiscoveryTableExists(Type dataObjectType) { throw new NotSupportedException(); }
            public void DiscoveryTableCreate(Type dataObjectType) { throw new NotSupportedException(); }
            public void DiscoveryTableDelete(Type dataObjectType) { throw new NotSupportedException(); }
            public void DiscoveryTableAddColumn(Type dataObjectType, string columnName, object columnValue) { throw new NotSupportedException(); }
            public bool DiscoveryForeignKeyExists(Type dataObjectType, string memberName) { throw new NotSupportedException(); }
            public void DiscoveryForeignKeyCreate(Type dataObjectType, string memberName, Type memberReference) { throw new NotSupportedException(); }
            public void DiscoveryForeignKeyDelete(Type dataObjectType, string memberName) { throw new NotSupportedException(); }
            public bool DiscoveryIndexExists(Type dataObjectType, string memberName) { throw new NotSupportedException(); }
            public void DiscoveryIndexUniqueCreate(Type dataObjectType, string memberName) { throw new NotSupportedException(); }
            public void DiscoveryIndexDelete(Type dataObjectType, string memberName) { throw new NotSupportedException(); }
            public void DiscoverySQLInject(string sql) { throw new NotSupportedException(); }
            public void DiscoverySQLInjectLong(string sql) { throw new NotSupportedException(); }
        }

        /// <summary>
        /// This is a concrete DABase over the given adapter. Its session context gets fresh Guids,
        /// and Validate is empty so no rule can reject the test items.
        /// </summary>
        private class TestDA : DABase
        {
            public TestDA(IConnectionAdapter adapter)
                : base(new UserSessionContextBase(Guid.NewGuid(), Guid.NewGuid(), "key", "Server=127.0.0.1", UserInterface.Batch), adapter, TimeZoneInfo.Utc)
            {
            }

            public override void Validate(DOBase doBase) { }
        }

        [Fact]
        public void CollectionSaveWritesChangesAndDeletesDroppedObjects()
        {
            CoreTestItem kept = Loaded("kept"), changed = Loaded("changed"), dropped = Loaded("dropped");
            var oldCollection = new DOBaseCollection();
            oldCollection.Add(kept);
            oldCollection.Add(changed);
            oldCollection.Add(dropped);

            // The old collection stays as the saved state and the copy takes the edits, so Save
            // can compare the two by Id.
            var newCollection = oldCollection.Copy();
            newCollection.Remove(dropped.Id);
            ((CoreTestItem)newCollection.Get(changed.Id)).Name = "renamed";
            // This item has only Name set and keeps New status, so the save must insert it.
            newCollection.Add(new CoreTestItem { Name = "added" });

            var adapter = new RecordingAdapter();
            new TestDA(adapter).Save(oldCollection, newCollection);

            // Only the changed item is updated and the unchanged one is not written. The expected
            // order is the batch opening before the transaction, then updates, inserts and finally
            // the delete of the dropped Id, with the batch committed before the transaction.
            Assert.Equal(new[] { "BeginBatch", "BeginTransaction", "Update renamed", "Insert added", "Delete dropped", "CommitBatch", "CommitTransaction" }, adapter.Calls);
            foreach (CoreTestItem item in newCollection.GetItems<CoreTestItem>(i => true))
                Assert.Equal(ObjectPersistenceStatus.Clean, item.PersistenceStatus);
        }
    }
}
