using System;
using System.IO;

namespace Syncfusion.CompoundFile.XlsIO
{
    /// <summary>
    /// A storage of a compound file: named streams and storages, like the folders of a file system.
    /// </summary>
    public interface ICompoundStorage : IDisposable
    {
        /// <summary>
        /// The name of the storage ("Root Entry" for the root).
        /// </summary>
        string Name { get; }

        /// <summary>
        /// The names of the streams the storage holds.
        /// </summary>
        string[] Streams { get; }

        /// <summary>
        /// The names of the storages the storage holds.
        /// </summary>
        string[] Storages { get; }

        CompoundStream OpenStream(string streamName);

        CompoundStream CreateStream(string streamName);

        void DeleteStream(string streamName);

        ICompoundStorage OpenStorage(string storageName);

        ICompoundStorage CreateStorage(string storageName);
    }

    /// <summary>
    /// A stream of a compound file, read and written as any stream.
    /// </summary>
    public class CompoundStream : Stream
    {
        private readonly Stream m_stream;

        /// <summary>
        /// The stream of the compound file that the reads and writes go to.
        /// </summary>
        protected internal CompoundStream(Stream stream)
        {
            m_stream = stream;
        }

        public override bool CanRead
        {
            get { return m_stream.CanRead; }
        }

        public override bool CanSeek
        {
            get { return m_stream.CanSeek; }
        }

        public override bool CanWrite
        {
            get { return m_stream.CanWrite; }
        }

        public override long Length
        {
            get { return m_stream.Length; }
        }

        public override long Position
        {
            get { return m_stream.Position; }
            set { m_stream.Position = value; }
        }

        public override void Flush()
        {
            m_stream.Flush();
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            return m_stream.Read(buffer, offset, count);
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            return m_stream.Seek(offset, origin);
        }

        public override void SetLength(long value)
        {
            m_stream.SetLength(value);
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            m_stream.Write(buffer, offset, count);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                m_stream.Dispose();
            base.Dispose(disposing);
        }
    }
}
