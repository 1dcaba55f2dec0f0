// Stand-in for the host's event bus and helpers (PluginCore.Managers, Helpers, Utilities).
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace PluginCore.Managers
{
    public static class EventManager
    {
        static readonly List<KeyValuePair<IEventHandler, EventType>> _handlers = new List<KeyValuePair<IEventHandler, EventType>>();

        public static void AddEventHandler(IEventHandler handler, EventType mask)
        {
            lock (_handlers) _handlers.Add(new KeyValuePair<IEventHandler, EventType>(handler, mask));
        }

        /// <summary>
        /// Hands the event to each handler registered for its type, in the order they registered.
        /// </summary>
        public static void DispatchEvent(object sender, NotifyEvent e)
        {
            KeyValuePair<IEventHandler, EventType>[] handlers;
            lock (_handlers) handlers = _handlers.ToArray();
            foreach (var h in handlers)
            {
                if ((h.Value & e.Type) == 0) continue;
                h.Key.HandleEvent(sender, e, HandlingPriority.Normal);
            }
        }
    }
}

namespace PluginCore.Helpers
{
    public static class PathHelper
    {
        public static string BaseDir => AppDomain.CurrentDomain.BaseDirectory;
        public static string DataDir => Path.Combine(BaseDir, "Data");
        public static string PluginDir => Path.Combine(BaseDir, "Plugins");
    }
}

namespace PluginCore.Utilities
{
    public static class ObjectSerializer
    {
        public static void Serialize(string file, object obj)
        {
            using (var stream = File.Create(file))
                new BinaryFormatter().Serialize(stream, obj);
        }

        /// <summary>
        /// Gives the object read from the file, or obj when the file can't be read.
        /// </summary>
        public static object Deserialize(string file, object obj)
        {
            try
            {
                using (var stream = File.OpenRead(file))
                    return new BinaryFormatter().Deserialize(stream);
            }
            catch (Exception)
            {
                return obj;
            }
        }
    }
}
