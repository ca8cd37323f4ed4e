using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Mcdf = OpenMcdf;

namespace Syncfusion.CompoundFile.XlsIO.Net
{
    /// <summary>
    /// A compound file (the structured storage of OLE objects and binary Office files), read and
    /// written through OpenMcdf. A new file is kept in memory until it is saved.
    /// </summary>
    public class CompoundFile : IDisposable
    {
        private static readonly byte[] Signature = { 0xD0, 0xCF, 0x11, 0xE0, 0xA1, 0xB1, 0x1A, 0xE1 };

        private readonly Mcdf.RootStorage m_root;

        private readonly CompoundStorage m_rootStorage;

        /// <summary>
        /// A new, empty compound file.
        /// </summary>
        public CompoundFile()
        {
            m_root = Mcdf.RootStorage.CreateInMemory(Mcdf.Version.V3);
            m_rootStorage = new CompoundStorage(m_root);
        }

        /// <summary>
        /// The compound file in a stream, read from its current position; the stream is not changed.
        /// </summary>
        public CompoundFile(Stream stream)
        {
            MemoryStream copy = new MemoryStream();
            stream.CopyTo(copy);
            copy.Position = 0;
            m_root = Mcdf.RootStorage.Open(copy);
            m_rootStorage = new CompoundStorage(m_root);
        }

        /// <summary>
        /// Whether a stream holds a compound file from its current position (which it keeps).
        /// </summary>
        public static bool CheckHeader(Stream stream)
        {
            if (stream == null || !stream.CanSeek || stream.Length - stream.Position < Signature.Length)
                return false;
            long position = stream.Position;
            byte[] header = new byte[Signature.Length];
            int read = stream.Read(header, 0, header.Length);
            stream.Position = position;
            return read == header.Length && header.SequenceEqual(Signature);
        }

        public ICompoundStorage RootStorage
        {
            get { return m_rootStorage; }
        }

        /// <summary>
        /// The storages of the file, the root first.
        /// </summary>
        public CompoundDirectory Directory
        {
            get { return new CompoundDirectory(m_root); }
        }

        public void Flush()
        {
            m_root.Flush();
        }

        /// <summary>
        /// Writes the whole file to a stream.
        /// </summary>
        public void Save(Stream stream)
        {
            m_root.Flush();
            Stream baseStream = m_root.BaseStream;
            long position = baseStream.Position;
            baseStream.Position = 0;
            baseStream.CopyTo(stream);
            baseStream.Position = position;
        }

        public void Dispose()
        {
            m_root.Dispose();
        }
    }

    /// <summary>
    /// The entries of a compound file.
    /// </summary>
    public class CompoundDirectory
    {
        private readonly List<DirectoryEntry> m_entries = new List<DirectoryEntry>();

        internal CompoundDirectory(Mcdf.Storage root)
        {
            Add(root);
        }

        private void Add(Mcdf.Storage storage)
        {
            m_entries.Add(new DirectoryEntry(storage));
            foreach (Mcdf.EntryInfo entry in storage.EnumerateEntries())
            {
                if (entry.Type == Mcdf.EntryType.Storage)
                    Add(storage.OpenStorage(entry.Name));
            }
        }

        public List<DirectoryEntry> Entries
        {
            get { return m_entries; }
        }
    }

    /// <summary>
    /// A storage entry of a compound file: its name and the class id of the object it holds.
    /// </summary>
    public class DirectoryEntry
    {
        private readonly Mcdf.Storage m_storage;

        internal DirectoryEntry(Mcdf.Storage storage)
        {
            m_storage = storage;
        }

        public string Name
        {
            get { return m_storage.EntryInfo.Name; }
        }

        public Guid StorageGuid
        {
            get { return m_storage.CLSID; }
            set { m_storage.CLSID = value; }
        }
    }

    /// <summary>
    /// A storage of a compound file read and written through OpenMcdf.
    /// </summary>
    internal class CompoundStorage : ICompoundStorage
    {
        private readonly Mcdf.Storage m_storage;

        internal CompoundStorage(Mcdf.Storage storage)
        {
            m_storage = storage;
        }

        public string Name
        {
            get { return m_storage.EntryInfo.Name; }
        }

        public string[] Streams
        {
            get { return Names(Mcdf.EntryType.Stream); }
        }

        public string[] Storages
        {
            get { return Names(Mcdf.EntryType.Storage); }
        }

        private string[] Names(Mcdf.EntryType type)
        {
            return m_storage.EnumerateEntries().Where(e => e.Type == type).Select(e => e.Name).ToArray();
        }

        public CompoundStream OpenStream(string streamName)
        {
            return new CompoundStream(m_storage.OpenStream(streamName));
        }

        public CompoundStream CreateStream(string streamName)
        {
            return new CompoundStream(m_storage.CreateStream(streamName));
        }

        public void DeleteStream(string streamName)
        {
            m_storage.Delete(streamName);
        }

        public ICompoundStorage OpenStorage(string storageName)
        {
            return new CompoundStorage(m_storage.OpenStorage(storageName));
        }

        public ICompoundStorage CreateStorage(string storageName)
        {
            return new CompoundStorage(m_storage.CreateStorage(storageName));
        }

        /// <summary>
        /// A storage holds nothing of its own to release: the file does.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
