/*
 * Buffers written bytes in memory as a list of fixed-size chunks rented from a shared
 * ArrayPool<byte>, then lets them be read back once writing is finished. A new stream starts in
 * Write mode, where Write appends to the last chunk and EnsureChunk rents another chunk whenever
 * that one fills. CompleteWriting switches to Read mode, where Read, Seek and Position find a byte
 * by dividing its position by the chunk size. Clear and SetLength(0) give every chunk back to the
 * pool and start a new write session, and Dispose also gives the chunks back.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace Syncfusion.XlsIO.Implementation.XmlSerialization
{
    internal sealed class PooledWriteStream : Stream
    {
        private ArrayPool<byte> m_arrayPool;
        /// <summary>
        /// Starts as Write because Write is the enum's first member, so a new stream accepts writes
        /// without any setup call.
        /// </summary>
        private Mode m_mode;               // Track if we are writing or reading
        private readonly List<byte[]> m_chunks = new List<byte[]>();
        /// <summary>
        /// Each chunk is treated as holding exactly this many bytes, even when the pool hands back
        /// a longer array, so a chunk index and offset can be computed from a position alone.
        /// </summary>
        private readonly int m_chunkSize;
        /// <summary>
        /// Number of bytes filled in the last chunk of m_chunks; every earlier chunk is full.
        /// </summary>
        private int m_lastChunkUsed;
        private long m_length;
        private long m_readPos;
        private bool m_disposed;

        private enum Mode { Write, Read }

        internal PooledWriteStream(ArrayPool<byte> arrayPool, int chunkSize = 64 * 1024)
        {
            // Sizes below 4096 are raised to 4096, so a request for 1000 gives 4096-byte chunks.
            m_chunkSize = chunkSize < 4096 ? 4096 : chunkSize;
            m_arrayPool = arrayPool;
        }

        public override bool CanWrite => !m_disposed && m_mode == Mode.Write;
        public override bool CanRead => !m_disposed && m_mode == Mode.Read;
        public override bool CanSeek => !m_disposed && m_mode == Mode.Read;
        public override long Length => m_length;

        public override long Position
        {
            // In Write mode the position is the end of the data, since writes only append.
            get => m_mode == Mode.Read ? m_readPos : m_length; // MemoryStream-like
            set
            {
                if (!CanSeek)
                    throw new NotSupportedException("Seeking only allowed in Read mode. Call CompleteWriting() first.");
                if (value < 0 || value > m_length)
                    throw new ArgumentOutOfRangeException(nameof(value));
                m_readPos = value;
            }
        }

        /// <summary>
        /// Switch from writing mode to reading mode.
        /// After calling this, CanWrite = false, CanRead = true, Position = 0.
        /// </summary>
        public void CompleteWriting()
        {
            if (m_disposed)
                throw new ObjectDisposedException(nameof(PooledWriteStream));

            if (m_mode == Mode.Read)
                return;

            m_mode = Mode.Read;
            m_readPos = 0;
        }

        /// <summary>
        /// Clears all data and resets stream to a new WRITE session.
        /// Use this if you want to reuse the stream instead of disposing.
        /// </summary>
        public void Clear()
        {
            if (m_disposed)
                throw new ObjectDisposedException(nameof(PooledWriteStream));

            ReturnAllChunks();
            // Emptying the list after returning its chunks stops a later Dispose from returning
            // the same arrays to the pool a second time.
            m_chunks.Clear();

            m_length = 0;
            m_lastChunkUsed = 0;

            m_mode = Mode.Write;
            m_readPos = 0;
        }

        #region Write API

        public override void Write(byte[] buffer, int offset, int count)
        {
            if (!CanWrite)
                throw new NotSupportedException("Stream is not in Write mode.");
            if (buffer == null)
                throw new ArgumentNullException(nameof(buffer));
            // Casting to uint turns a negative offset or count into a huge value, so each
            // comparison rejects both negative and past-the-end arguments.
            if ((uint)offset > (uint)buffer.Length || (uint)count > (uint)(buffer.Length - offset))
                throw new ArgumentOutOfRangeException();

            while (count > 0)
            {
                // Example with 4096-byte chunks: if 4000 bytes of the last chunk are used and 200
                // arrive, 96 fill that chunk, then the next pass rents a fresh chunk for the
                // remaining 104.
                EnsureChunk();

                var chunk = m_chunks[m_chunks.Count - 1];
                int spaceInChunk = m_chunkSize - m_lastChunkUsed;
                int toCopy = count < spaceInChunk ? count : spaceInChunk;

                Buffer.BlockCopy(buffer, offset, chunk, m_lastChunkUsed, toCopy);

                m_lastChunkUsed += toCopy;
                m_length += toCopy;
                offset += toCopy;
                count -= toCopy;
            }
        }
        #endregion

        #region Read API

        public override int Read(byte[] buffer, int offset, int count)
        {
            if (!CanRead)
                throw new NotSupportedException("Stream is not in Read mode. Call CompleteWriting().");
            if (buffer == null)
                throw new ArgumentNullException(nameof(buffer));
            if ((uint)offset > (uint)buffer.Length || (uint)count > (uint)(buffer.Length - offset))
                throw new ArgumentOutOfRangeException();

            if (m_readPos >= m_length || count == 0)
                return 0;

            int total = 0;

            while (count > 0 && m_readPos < m_length)
            {
                // Example with 4096-byte chunks: position 5000 maps to chunk 1 at offset 904.
                int chunkIndex = (int)(m_readPos / m_chunkSize);
                int offsetInChunk = (int)(m_readPos % m_chunkSize);

                var chunk = m_chunks[chunkIndex];
                // if last chunk, only use partial chunk
                int bytesAvailableInChunk = (chunkIndex == m_chunks.Count - 1) ? m_lastChunkUsed : m_chunkSize;

                // how many bytes are left until end-of-stream
                long remainingInStream = m_length - m_readPos;
                // cast to int
                int remainingInStreamInt = remainingInStream > int.MaxValue ? int.MaxValue : (int)remainingInStream;

                // Each pass copies no further than the end of the current chunk, so a request that
                // spans chunks is served over several iterations.
                int toCopy = Math.Min(bytesAvailableInChunk - offsetInChunk, Math.Min(count, remainingInStreamInt));

                if (toCopy <= 0)
                    break;

                Buffer.BlockCopy(chunk, offsetInChunk, buffer, offset, toCopy);

                offset += toCopy;
                count -= toCopy;
                total += toCopy;

                m_readPos += toCopy;
            }

            return total;
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            if (!CanSeek)
                throw new NotSupportedException("Seeking only allowed in Read mode.");

            long newPos;
            switch (origin)
            {
                case SeekOrigin.Begin:
                    newPos = offset;
                    break;
                case SeekOrigin.Current:
                    newPos = m_readPos + offset;
                    break;
                case SeekOrigin.End:
                    newPos = m_length + offset;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(origin));
            }

            // With a length of 10000, Seek(-100, End) lands on 9900; any result outside 0 to
            // length throws and leaves the read position unchanged.
            if (newPos < 0 || newPos > m_length)
                throw new IOException("Attempted to seek outside stream bounds.");

            m_readPos = newPos;
            return m_readPos;
        }
        #endregion

        public override void SetLength(long value)
        {
            if (m_mode != Mode.Write)
                throw new NotSupportedException("SetLength is only supported in Write mode.");

            // Only truncation to zero is supported
            if (value != 0)
                throw new NotSupportedException("Only SetLength(0) is supported. Use Clear() to reset.");

            // Clear also resets the mode and read position, leaving the stream in a fresh Write
            // session.
            Clear();
        }

        public override void Flush()
        {
            // nothing to flush; everything is in memory
        }

        protected override void Dispose(bool disposing)
        {
            if (m_disposed)
                return;

            m_disposed = true;

            // Once m_disposed is set, CanRead and CanWrite report false, so Read and Write throw
            // instead of touching the chunks handed back here.
            ReturnAllChunks();
            m_chunks.Clear();

            base.Dispose(disposing);
        }

        #region Internals

        private void EnsureChunk()
        {
            // A chunk is rented only when the list is empty or the last chunk is full, so only the
            // last chunk can be partly filled.
            if (m_chunks.Count == 0 || m_lastChunkUsed == m_chunkSize)
            {
                // The pool may supply a recycled array, cleared when it was returned, or a new
                // array when none is long enough.
                var chunk = m_arrayPool.Rent(m_chunkSize);
                m_chunks.Add(chunk);
                m_lastChunkUsed = 0;
            }
        }

        private void ReturnAllChunks()
        {
            foreach (var chunk in m_chunks)
                m_arrayPool.Return(chunk);
        }

        #endregion
    }
}
