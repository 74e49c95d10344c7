using System;
using System.Collections.Generic;
using System.Linq;
using GarveRo.Core.Common.DTO;
using GarveRo.Core.Common.Session;

namespace Welvorio.Package.Core.BusinessRules.QueueProcessors
{
    /// <summary>
    /// Finds the processor for a queue item type among the IQueueProcessorType classes of this
    /// assembly, each built with a session constructor and asked for the type it handles.
    /// </summary>
    public sealed class QueueProcessorFactory
    {
        public static QueueProcessorFactory Singleton { get; } = new QueueProcessorFactory();

        private readonly Dictionary<GeneralQueueItemType, Type> _processorTypes = new Dictionary<GeneralQueueItemType, Type>();

        private QueueProcessorFactory()
        {
            foreach (var type in typeof(QueueProcessorFactory).Assembly.GetTypes()
                .Where(t => typeof(IQueueProcessorType).IsAssignableFrom(t) && !t.IsAbstract && t.GetConstructor(new[] { typeof(UserSessionContextBase) }) != null))
            {
                var processor = (IQueueProcessorType)Activator.CreateInstance(type, new object[] { null });
                _processorTypes[processor.GetPayloadProcessorType()] = type;
            }
        }

        /// <summary>
        /// A new processor for the item type, working in the session of the given server rules;
        /// null when no processor handles the type.
        /// </summary>
        public IQueueProcessorType GetProvider(GeneralQueueItemType itemType, BRServer server)
        {
            Type type;
            if (!_processorTypes.TryGetValue(itemType, out type)) return null;
            return (IQueueProcessorType)Activator.CreateInstance(type, server.CurrentUserSession);
        }
    }
}
