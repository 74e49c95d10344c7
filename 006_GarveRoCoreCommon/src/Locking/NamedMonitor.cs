/*
 * Hands out one lock object per name, created on first request, so code that locks on the same
 * string shares one monitor.
 */
using System.Collections.Concurrent;

namespace GarveRo.Core.Common.Locking
{
    public class NamedMonitor
    {
        public object this[string name]
        {
            get
            {
                return _monitors.GetOrAdd(name, (key) => new object());
            }
        }

        private readonly ConcurrentDictionary<string, object> _monitors = new ConcurrentDictionary<string, object>();
    }
}
