#region Using declarations

using System;

#endregion

namespace Syncfusion.Web.UI.WebControls.Tools.UploadControl
{
    #region class UploadContextBase

    /// <summary>
    /// Base abstract class that provide information about upload operation for any context 
    /// (page, windows client etc.) that owns this instance.
    /// </summary>
    public class UploadContextBase
    {
        #region private fields

        private bool m_bRejectedBySizeFilter;
        private bool m_bRejectedByExtensionFilter;
        private Exception m_exError;
        private long m_nLastReadBytes; // last read bytes for use to calculate upload speed.
        private int m_nUploadSpeed;
        private long m_nReadBytes;
        private long m_nTotalBytes;
        /// <summary>
        /// The start time is taken when the object is created, and the finish time stays at
        /// MaxValue, meaning still running, until it is set.
        /// </summary>
        private DateTime m_dtTimeStart = DateTime.Now;
        private DateTime m_dtTimeFinish = DateTime.MaxValue;
        private DateTime m_dtTimePrevious = DateTime.MinValue;
        private UploadStatus m_usStatus = UploadStatus.ReceivingDataNormal;

        #endregion

        #region properties

        /// <summary>
        /// Gets or sets count of bytes currently read from upload stream.
        /// </summary>
        public long ReadBytes
        {
            get
            {
                lock (this)
                {
                    return m_nReadBytes;
                }
            }
            set
            {
                lock (this)
                {
                    m_nReadBytes = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets count of bytes available in upload stream.
        /// </summary>
        public long TotalBytes
        {
            get
            {
                lock (this)
                {
                    return m_nTotalBytes;
                }
            }
            set
            {
                lock (this)
                {
                    m_nTotalBytes = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets status of upload operation.
        /// </summary>
        public UploadStatus Status
        {
            get
            {
                lock (this)
                {
                    return m_usStatus;
                }
            }
            set
            {
                lock (this)
                {
                    m_usStatus = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets whether the file upload was rejected due to size filter.
        /// </summary>
        public bool RejectedBySizeFilter
        {
            get
            {
                lock (this)
                {
                    return m_bRejectedBySizeFilter;
                }
            }
            set
            {
                lock (this)
                {
                    m_bRejectedBySizeFilter = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets whether the file upload was rejected due to extension filter.
        /// </summary>
        public bool RejectedByExtensionFilter
        {
            get
            {
                lock (this)
                {
                    return m_bRejectedByExtensionFilter;
                }
            }
            set
            {
                lock (this)
                {
                    m_bRejectedByExtensionFilter = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets error object that occured during last upload operation.
        /// </summary>
        public Exception Error
        {
            get
            {
                lock (this)
                {
                    return m_exError;
                }
            }
            set
            {
                lock (this)
                {
                    m_exError = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets DateTime representing when upload operation has Started.
        /// </summary>
        public DateTime TimeStart
        {
            get
            {
                lock (this)
                {
                    return m_dtTimeStart;
                }
            }
            set
            {
                lock (this)
                {
                    m_dtTimeStart = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets DateTime representing when upload operation has Finished.
        /// </summary>
        public DateTime TimeFinish
        {
            get
            {
                lock (this)
                {
                    return m_dtTimeFinish;
                }
            }
            set
            {
                lock (this)
                {
                    m_dtTimeFinish = value;
                }
            }
        }

        /// <summary>
        /// Gets approximate number of Speed (bytes/sec) of the upload oeration.
        /// </summary>
        public int Speed
        {
            get
            {
                // The first call uses the start time as its baseline. After that, the speed is
                // recomputed at most once per second over the bytes read since the last sample,
                // and the cached value is returned in between.
                if (m_dtTimePrevious == DateTime.MinValue)
                {
                    m_dtTimePrevious = TimeStart;
                }
                // This getter updates the sample fields without taking the lock that the other
                // members use.
                TimeSpan tsDiff = DateTime.Now - m_dtTimePrevious;
                if (Status == UploadStatus.ReceivingDataNormal && (m_dtTimePrevious != TimeStart || tsDiff >= TimeSpan.FromSeconds(1.0)))
                {
                    if (tsDiff > TimeSpan.FromSeconds(1.0))
                    {
                        m_nUploadSpeed =
                            (int)Math.Round((ReadBytes - m_nLastReadBytes) / tsDiff.TotalSeconds);
                        m_nLastReadBytes = ReadBytes;
                        m_dtTimePrevious = DateTime.Now;
                    }
                    return m_nUploadSpeed;
                }
                // When no data is being received, or during the first second, this falls back to
                // the average rate over at least one second; for example, 500 bytes after 0.2 s
                // gives 500.
                return (int)Math.Round(ReadBytes / Math.Max(TimeElapsed.TotalSeconds, 1.0));
            }
        }

        /// <summary>
        /// Gets TimeSpan representing time elapsed since upload operation has started.
        /// </summary>
        public TimeSpan TimeElapsed
        {
            get
            {
                lock (this)
                {
                    TimeSpan ts =
                        (TimeFinish == DateTime.MaxValue)
                            ? (DateTime.Now - TimeStart)
                            : (TimeFinish - TimeStart);
                    return ts;
                }
            }
        }

        /// <summary>
        /// Gets TimeSpan representing approximate time remaining to complete upload operation.
        /// </summary>
        public TimeSpan TimeRemaining
        {
            get
            {
                lock (this)
                {
                    // MaxValue means the remaining time is unknown, either because nothing has
                    // been read yet or because the total is negative.
                    if (m_nReadBytes == 0 || m_nTotalBytes < 0)
                    {
                        return TimeSpan.MaxValue;
                    }
                    else
                    {
                        double nBytesRemaining = m_nTotalBytes - ReadBytes;
                        // Remaining time scales elapsed time by the remaining-to-read ratio: for
                        // 25 of 100 bytes read after 10 s, 75 * 10 s / 25 = 30 s.
                        double nTicksRemaining = nBytesRemaining * TimeElapsed.Ticks;
                        return new TimeSpan((long)(nTicksRemaining / ReadBytes));
                    }
                }
            }
        }

        /// <summary>
        /// Gets TimeSpan representing approximate time need to complete upload operation.
        /// </summary>
        public TimeSpan TimeEstimated
        {
            get
            {
                // Zero is returned when nothing has been read or the total is not known, which
                // keeps TimeRemaining's MaxValue from being added to the elapsed time.
                if (ReadBytes <= 0 || TotalBytes <= 0)
                {
                    return TimeSpan.Zero;
                }
                TimeSpan time = TimeRemaining + TimeElapsed;
                return time;
            }
        }

        #endregion
    }

    #endregion
}
