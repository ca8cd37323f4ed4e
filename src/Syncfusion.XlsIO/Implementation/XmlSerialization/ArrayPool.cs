using System.Collections.Concurrent;

namespace Syncfusion.XlsIO.Implementation.XmlSerialization
{
    /// <summary>
    /// Manages a pool of fixed-size arrays to reduce memory allocations and improve performance.
    /// </summary>
    /// <typeparam name="T">The type of objects in the array.</typeparam>
    internal class ArrayPool<T>
    {
        /// <summary>
        /// Stores reusable arrays of type <typeparamref name="T"/>.
        /// </summary>
        private readonly ConcurrentQueue<T[]> m_pool = new ConcurrentQueue<T[]>();

        /// <summary>
        /// Indicates whether the pool has been disposed.
        /// </summary>
        private bool m_disposed;

        /// <summary>
        /// Rents an array from the pool or creates a new one if none are available.
        /// </summary>
        /// <param name="minimumLength">The minimum length of the rented array.</param>
        /// <returns>An array of type <typeparamref name="T"/> with at least the specified length.</returns>
        /// <exception cref="System.ArgumentOutOfRangeException">Thrown if <paramref name="minimumLength"/> is negative.</exception>
        internal T[] Rent(int minimumLength)
        {
            // Zero gets the shared empty array rather than a pooled one, and Return ignores empty
            // arrays, so it never enters the pool.
            if (minimumLength < 0)
                throw new System.ArgumentOutOfRangeException(nameof(minimumLength), "Minimum array length cannot be negative.");

            if (minimumLength == 0)
                return System.Array.Empty<T>();

            // Try to get a suitable array from the pool
            while (m_pool.TryDequeue(out T[] buffer))
            {
                if (buffer.Length >= minimumLength)
                    return buffer;
            }

            // If none available, create a new array
            return new T[minimumLength];
        }

        /// <summary>
        /// Returns an array to the pool for reuse.
        /// </summary>
        /// <param name="array">The array to return.</param>
        internal void Return(T[] array)
        {
            // Null and empty arrays are ignored so Rent never hands them out for a nonzero length.
            if (array == null || array.Length == 0)
                return;

            // Clear the array to avoid retaining references
            System.Array.Clear(array, 0, array.Length);
            // ConcurrentQueue lets several threads rent and return at the same time without a
            // lock.
            m_pool.Enqueue(array);
        }

        /// <summary>
        /// Disposes the pool and releases all resources.
        /// </summary>
        internal void Dispose()
        {
            if (m_disposed)
                return;

            m_disposed = true;

            // Cleared buffers are dropped from the queue; m_disposed is not checked by Rent or
            // Return, so arrays can still be rented and returned afterwards.
            while (m_pool.TryDequeue(out T[] buffer))
            {
                if (buffer != null && buffer.Length > 0)
                    System.Array.Clear(buffer, 0, buffer.Length);
            }
        }
    }
}
