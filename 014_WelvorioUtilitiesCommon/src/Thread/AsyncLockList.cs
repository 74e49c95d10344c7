/*
 * Serialises work per key: callers that pass equal keys run one at a time, and callers with
 * different keys don't block each other. Each key in use gets an entry holding a one-slot
 * semaphore and a count of its holders and waiters. Lock or LockAsync counts in and waits. The
 * returned handle counts out, drops the entry at zero and releases the semaphore.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Welvorio.Utilities.Common.Thread
{
    public sealed class AsyncLockList
    {
        private readonly Dictionary<object, Item> _itemList = new Dictionary<object, Item>();

        private sealed class Item
        {
            public readonly SemaphoreSlim SemaphoreSlim = new SemaphoreSlim(1, 1);
            /// <summary>
            /// Starts at 1 because the caller that creates the entry counts itself; the count is
            /// read and changed only under the dictionary lock.
            /// </summary>
            private int _refCount = 1;

            public int GetRefCount()
            {
                return _refCount;
            }

            private void SetRefCount(int refCount)
            {
                _refCount = refCount;
            }

            public void Inc()
            {
                int refCount = GetRefCount() + 1;
                SetRefCount(refCount);
            }

            public void Dec()
            {
                int refCount = GetRefCount() - 1;
                SetRefCount(refCount);
            }
        }

        private sealed class Releaser : System.IDisposable
        {
            private readonly Dictionary<object, Item> _itemList;
            private readonly object _key;

            public Releaser(Dictionary<object, Item> itemList, object key)
            {
                _itemList = itemList;
                _key = key;
            }

            public void Dispose()
            {
                lock (_itemList)
                {
                    Item item = _itemList[_key];
                    item.Dec();

                    // Example: A holds key k (count 1) and B arrives (count 2) and waits; A
                    // disposes (count 1, B enters); then B disposes (count 0, entry removed).
                    if (item.GetRefCount() == 0)
                    {
                        _itemList.Remove(_key);
                    }

                    // Released after the count check and still under the dictionary lock, so a
                    // caller that finds no entry creates a fresh semaphore rather than sharing
                    // this one.
                    item.SemaphoreSlim.Release();
                }
            }
        }


        private SemaphoreSlim GetSemaphoreSlim(object key)
        {
            lock (_itemList)
            {
                if (_itemList.TryGetValue(key, out Item item))
                {
                    item.Inc();
                }
                else
                {
                    item = new Item();
                    _itemList[key] = item;
                }

                return item.SemaphoreSlim;
            }
        }


        public System.IDisposable Lock(object key)
        {
            GetSemaphoreSlim(key).Wait();
            return new Releaser(_itemList, key);
        }

        /// <summary>
        /// ConfigureAwait(false) lets the continuation run on any thread; the handle is returned
        /// only once the semaphore is held.
        /// </summary>
        public async Task<System.IDisposable> LockAsync(object key)
        {
            await GetSemaphoreSlim(key).WaitAsync().ConfigureAwait(false);
            return new Releaser(_itemList, key);
        }
    }
}
