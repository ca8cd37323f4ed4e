using System.Collections.Generic;
using System.IO;
using Syncfusion.CompoundFile.XlsIO;

namespace Syncfusion.XlsIO.Implementation.WINRT
{
    /// <summary>
    /// A storage held in memory: named streams and the storages inside it, as read from or
    /// written to a compound file.
    /// </summary>
    internal class Storage
    {
        private readonly Dictionary<string, Stream> m_streams = new Dictionary<string, Stream>();

        private readonly List<Storage> m_storages = new List<Storage>();

        internal Storage(string name)
        {
            Name = name;
        }

        internal string Name { get; private set; }

        internal Dictionary<string, Stream> Streams
        {
            get { return m_streams; }
        }

        /// <summary>
        /// Reads the storages inside a storage of a compound file, with all they hold (the
        /// streams of the storage itself are read by the caller).
        /// </summary>
        internal void ParseStorages(ICompoundStorage storage)
        {
            m_storages.Clear();
            foreach (string name in storage.Storages)
            {
                Storage child = new Storage(name);
                using (ICompoundStorage source = storage.OpenStorage(name))
                {
                    foreach (string streamName in source.Streams)
                    {
                        MemoryStream data = new MemoryStream();
                        using (CompoundStream stream = source.OpenStream(streamName))
                            stream.CopyTo(data);
                        data.Position = 0;
                        child.m_streams[streamName] = data;
                    }
                    child.ParseStorages(source);
                }
                m_storages.Add(child);
            }
        }

        /// <summary>
        /// Writes the streams and storages into a storage of a compound file.
        /// </summary>
        internal void WriteToStorage(ICompoundStorage storage)
        {
            foreach (KeyValuePair<string, Stream> pair in m_streams)
            {
                using (CompoundStream stream = storage.CreateStream(pair.Key))
                {
                    long position = pair.Value.Position;
                    pair.Value.Position = 0;
                    pair.Value.CopyTo(stream);
                    pair.Value.Position = position;
                }
            }
            foreach (Storage child in m_storages)
            {
                using (ICompoundStorage target = storage.CreateStorage(child.Name))
                    child.WriteToStorage(target);
            }
        }
    }
}
