/*
 * Rolls the per-file upload contexts of an upload control into one set of totals, one overall
 * status and one message with a CSS class, for showing upload progress. The message texts and
 * error texts must be set before InitContext is called, because InitContext builds the message
 * right away from those texts and the summed values. InitContext copies each context into an
 * UploadingFileContextData snapshot, and later status, filter and file-name queries read those
 * snapshots rather than the contexts. Progress templates can hold {key} placeholders, which
 * GetUntemplatedText replaces with formatted sizes, percent, speed or times.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Syncfusion.Web.UI.WebControls.Tools.UploadControl;
using System.Text.RegularExpressions;
using Syncfusion.Web.UI.WebControls.Shared;

namespace Syncfusion.Web.UI.WebControls.Tools
{
    /// <summary>
    /// Holds the progress values and message for one InitContext call; the totals are added onto
    /// fields that start at zero.
    /// </summary>
    internal class UploadInfo
    {
        private string m_sBeforeProgressText = "";
        private string m_sErrorTextOnExt = "";
        private string m_sErrorTextOnSize = "";
        private string m_sProgressText = "";
        private string m_sAfterProgressText = "";

        private bool m_bIsStartUploaded = false;

        /// <summary>
        /// The message and CSS class shown to the user; they are filled only by
        /// BuildUploadProgressRenderingData.
        /// </summary>
        private string m_sUploadProgressInfoText = "";
        private string m_sUploadProgressInfoCssClass = "";

        private int m_nTotalFiles = 0;

        private TimeSpan m_tsTimeElapsed = TimeSpan.Zero;
        private int m_nSpeed = 0;
        private int m_nPercent = 0;
        private TimeSpan m_tsTimeRemaining = TimeSpan.Zero;
        private TimeSpan m_tsTimeEstimated = TimeSpan.Zero;
        private long m_nReadBytes = 0;
        private long m_nTotalBytes = 0;
        private Exception m_eException = null;

        /// <summary>
        /// Snapshots of the contexts; stays null when the upload has only just started or no
        /// contexts were given.
        /// </summary>
        private UploadingFileContextDataList m_arrUploadContextData;

        public UploadInfo()
        {

        }

        #region Properties for Rendering

        public string UploadInfoText
        {
            get { return m_sUploadProgressInfoText; }
        }
        public string UploadInfoCssClass
        {
            get { return m_sUploadProgressInfoCssClass; }
        }
        public bool IsUploadStarted
        {
            get { return m_bIsStartUploaded; }
        }
        public string BeforeProgressText
        {
            set { m_sBeforeProgressText = value; }
            get { return m_sBeforeProgressText; }
        }
        public string ProgressText
        {
            set { m_sProgressText = value; }
            get { return m_sProgressText; }
        }
        public string AfterProgressText
        {
            set { m_sAfterProgressText = value; }
            get { return m_sAfterProgressText; }
        }

        public string ErrorMessageOnExtension
        {
            set { m_sErrorTextOnExt = value; }
            get { return m_sErrorTextOnExt; }
        }
        public string ErrorMessageOnSize
        {
            set { m_sErrorTextOnSize = value; }
            get { return m_sErrorTextOnSize; }
        }

        /// <summary>
        /// Returns the larger of the value set here and the count summed from the snapshots, so a
        /// stored count never hides a higher measured one.
        /// </summary>
        public int TotalFiles
        {
            set { m_nTotalFiles = value; }
            // Example: with 2 set and snapshots reporting 3 files in all, 3 is returned.
            get { return Math.Max(m_nTotalFiles, CountFiles); }
        }

        #endregion

        #region Methods for data providing

        /// <summary>
        /// bUploadStart true means the upload has only just begun, so nothing is summed and the
        /// message becomes BeforeProgressText; otherwise every context is summed and snapshotted
        /// before the message is built.
        /// </summary>
        public void InitContext(UploadControl.UploadContextList arrContexts, bool bUploadStart)
        {
            m_bIsStartUploaded = bUploadStart;

            // A null or empty list leaves all totals at zero and the snapshot list null, but the
            // message is still built.
            bool bIsContextValid = arrContexts != null && arrContexts.Count > 0;

            if (!IsUploadStarted && bIsContextValid)
            {
                m_arrUploadContextData = new UploadingFileContextDataList();
                for (int i = 0; i < arrContexts.Count; i++)
                {
                    UploadControl.UploadContextBase context = arrContexts[i];
                    // Only contexts still receiving data add to the speed, so finished or failed
                    // files do not inflate it.
                    if (context.Status == UploadStatus.ReceivingDataNormal)
                    {
                        m_nSpeed += context.Speed;
                    }
                    m_tsTimeElapsed += context.TimeElapsed;
                    m_tsTimeRemaining += context.TimeRemaining;
                    m_tsTimeEstimated += context.TimeEstimated;
                    m_nReadBytes += context.ReadBytes;
                    m_nTotalBytes += context.TotalBytes;

                    // Keeps the first error found on a Failed or Rejected context; errors on later
                    // contexts, or on contexts with other statuses, are ignored.
                    if (m_eException == null && context.Error != null)
                    {
                        if (context.Status == UploadStatus.Failed ||
                            context.Status == UploadStatus.Rejected)
                        {
                            m_eException = context.Error;
                        }
                    }

                    UploadingFileContextData data = new UploadingFileContextData(context);
                    m_arrUploadContextData.Add(data);
                }

                // The zero check avoids dividing by zero when no sizes are known, and Percent then
                // stays 0.
                if (m_nTotalBytes > 0)
                {
                    // Rounded down, so 750 read of 1000 bytes gives 75, and 999 of 1000 gives 99,
                    // not 100.
                    m_nPercent = (int)Math.Floor(100.0 * m_nReadBytes / m_nTotalBytes);
                    // When no receiving context gave a speed, an average is derived from the total
                    // size and estimated time, but only when the estimate is over one second.
                    if (m_nSpeed == 0 && m_tsTimeEstimated > TimeSpan.FromSeconds(1))
                    {
                        // Example: 10,485,760 bytes over an estimate of 20 seconds gives 524,288
                        // bytes per second, shown as 512.0kB/s.
                        m_nSpeed = (int)Math.Round(m_nTotalBytes / m_tsTimeEstimated.TotalSeconds);
                    }
                }
            }

            // Runs on every path, so the message and CSS class are set even when nothing was
            // summed.
            BuildUploadProgressRenderingData();
        }

        public int Speed
        {
            get { return m_nSpeed; }
        }
        public int Percent
        {
            get { return m_nPercent; }
        }
        public TimeSpan TimeEstimated
        {
            get { return m_tsTimeEstimated; }
        }
        public long ReadBytes
        {
            get { return m_nReadBytes; }
        }
        public long TotalBytes
        {
            get { return m_nTotalBytes; }
        }
        public TimeSpan TimeRemaining
        {
            get { return m_tsTimeRemaining; }
        }
        public TimeSpan TimeElapsed
        {
            get { return m_tsTimeElapsed; }
        }
        /// <summary>
        /// Computed again from the snapshots on each read; see GetCommonUploadStatus.
        /// </summary>
        public UploadControl.UploadStatus Status
        {
            get
            {
                UploadControl.UploadStatus status = GetCommonUploadStatus();
                return status;
            }
        }
        public bool RejectedBySizeFilter
        {
            get
            {
                bool bIsBySize = GetIsRejectedByFilter(true);
                return bIsBySize;
            }
        }
        public bool RejectedByExtensionFilter
        {
            get
            {
                bool bIsByExt = GetIsRejectedByFilter(false);
                return bIsByExt;
            }
        }
        public string CurrentFileName
        {
            get
            {
                string sFileName = GetUploadingFileName();
                return sFileName;
            }
        }
        public int CountFiles
        {
            get
            {
                int nCount = GetCountFiles();
                return nCount;
            }
        }
        /// <summary>
        /// Counts only snapshots whose status is Completed, unlike CountFiles, which sums the file
        /// counts each context reports.
        /// </summary>
        public int GetUploadedFilesCount()
        {
            int nCount = 0;
            for (int i = 0; i < m_arrUploadContextData.Count; i++)
            {
                if (m_arrUploadContextData[i].Status == UploadStatus.Completed)
                {
                    nCount++;
                }
            }

            return nCount;
        }


        public string GetReadBytesText()
        {
            string sReadBytes = FormatSizeValue(ReadBytes);
            return sReadBytes;
        }
        public string GetTotalBytesText()
        {
            string sTotalBytes = FormatSizeValue(TotalBytes);
            return sTotalBytes;
        }
        public string GetPercentText()
        {
            string sPercentText = string.Format("{0}%", Percent);
            return sPercentText;
        }
        public string GetTimeEstimatedText()
        {
            string sTimeEstimated = FormatTimeValue(TimeEstimated);
            return sTimeEstimated;
        }
        public string GetTimeRemainingText()
        {
            string sTimeRemainingText = FormatTimeValue(TimeRemaining);
            return sTimeRemainingText;
        }
        public string GetSpeedText()
        {
            string sSpeedText = FormatSpeedValue(Speed);
            return sSpeedText;
        }
        public string GetTimeElapsedText()
        {
            string sTimeElapsedText = FormatTimeValue(TimeElapsed);
            return sTimeElapsedText;
        }

        /// <summary>
        /// Gives the snapshot list itself, not a copy, so changes by the caller are seen here.
        /// </summary>
        internal UploadingFileContextDataList GetUploadedFilesData()
        {
            return m_arrUploadContextData;
        }

        #endregion

        #region Private methods
        /// <summary>
        /// Returns Unknown while the upload has only just started or there are no snapshots;
        /// otherwise it returns the highest status across all files.
        /// </summary>
        private UploadControl.UploadStatus GetCommonUploadStatus()
        {
            UploadControl.UploadStatus usStatus = UploadStatus.Unknown;
            if (!IsUploadStarted)
            {
                if (m_arrUploadContextData != null)
                {
                    for (int i = 0; i < m_arrUploadContextData.Count; i++)
                    {
                        UploadControl.UploadStatus usFileState = m_arrUploadContextData[i].Status;
                        // The highest value so far is carried forward, so one file in a
                        // higher-valued state decides the overall status no matter how many files
                        // are in lower ones.
                        usStatus = GetMostPriorityStatus(usStatus, usFileState);
                    }
                }
            }

            return usStatus;
        }
        /// <summary>
        /// Compares the two enum values and returns the greater; with equal values the first is
        /// returned, which is the same value.
        /// </summary>
        private UploadControl.UploadStatus GetMostPriorityStatus(UploadControl.UploadStatus eStatus1, UploadControl.UploadStatus eStatus2)
        {
            UploadControl.UploadStatus eStatus = eStatus1 < eStatus2 ? eStatus2 : eStatus1;
            return eStatus;
        }

        /// <summary>
        /// Values below 1 &lt;&lt; 20 (1,048,576 bytes) are shown in kB with one decimal place,
        /// larger ones in MB with two.
        /// </summary>
        internal static string FormatSizeValue(long nSizeValue)
        {
            string sSizeValue = "";
            // Example: 512,000 bytes gives 500.0kB, 100 bytes gives 0.1kB, and 3,145,728 bytes
            // gives 3.00MB; exactly 1,048,576 is not below the limit, so it shows as 1.00MB.
            if (nSizeValue < (1 << 20))
            {
                sSizeValue = string.Format("{0:0.0}kB", nSizeValue / 1024.0);
            }
            else
            {
                sSizeValue = string.Format("{0:0.00}MB", nSizeValue / (1024.0 * 1024.0));
            }

            return sSizeValue;
        }
        /// <summary>
        /// Same kB and MB thresholds as FormatSizeValue, with a /s suffix; e.g. 524,288 gives
        /// 512.0kB/s.
        /// </summary>
        internal static string FormatSpeedValue(int nSpeedValue)
        {
            string sSpeedValue = "";
            if (nSpeedValue < (1 << 20))
            {
                sSpeedValue = string.Format("{0:0.0}kB/s", nSpeedValue / 1024.0);
            }
            else
            {
                sSpeedValue = string.Format("{0:0.00}MB/s", nSpeedValue / (1024.0 * 1024.0));
            }

            return sSpeedValue;
        }

        /// <summary>
        /// Both format strings pick their values by argument index from one shared argument list,
        /// so changing the order of the arguments changes the output.
        /// </summary>
        private string FormatTimeValue(TimeSpan tsTimeValue)
        {
            string sFormat = "";
            // Under an hour, whole minutes and seconds are shown as mm:ss, e.g. 125 seconds gives
            // 02:05; from an hour upward, hours with one decimal are shown, e.g. 5400 seconds
            // gives 1.5h.
            if (tsTimeValue.TotalSeconds < 3600)
            {
                sFormat = "{1:00}:{2:00}";
            }
            else
            {
                sFormat = "{3:0.0}h";
            }

            return string.Format(sFormat,
                                    (int)Math.Floor(tsTimeValue.TotalHours),
                                    (int)Math.Floor(tsTimeValue.TotalMinutes),
                                    tsTimeValue.Seconds,
                                    tsTimeValue.TotalHours,
                                    tsTimeValue.TotalMinutes);
        }

        /// <summary>
        /// Picks the CSS class and text from the start flag and the overall status; it must run
        /// after the totals and snapshots are filled, since templates and filter checks read them.
        /// </summary>
        private void BuildUploadProgressRenderingData()
        {
            if (IsUploadStarted)
            {
                m_sUploadProgressInfoCssClass = "UploadSpanNormal";
                m_sUploadProgressInfoText = BeforeProgressText;
            }
            else
            {
                // Status is computed from the snapshots here, and the filter checks below compute
                // it again.
                switch (Status)
                {
                    case UploadControl.UploadStatus.ReceivingDataNormal:
                        m_sUploadProgressInfoCssClass = "UploadSpanNormal";
                        m_sUploadProgressInfoText = GetUntemplatedText(ProgressText);
                        break;
                    case UploadControl.UploadStatus.Completed:
                        // The size filter is checked before the extension filter, so when every
                        // completed file fails both, the size message is shown.
                        if (RejectedBySizeFilter)
                        {
                            m_sUploadProgressInfoCssClass = "UploadSpanRejected";
                            // A configured message replaces the built-in English text only when it
                            // is non-empty.
                            if (string.IsNullOrEmpty(ErrorMessageOnSize))
                            {
                                m_sUploadProgressInfoText = "Some file(s) rejected by size filter";
                            }
                            else
                            {
                                m_sUploadProgressInfoText = ErrorMessageOnSize;
                            }
                        }
                        else if (RejectedByExtensionFilter)
                        {
                            m_sUploadProgressInfoCssClass = "UploadSpanRejected";
                            if (string.IsNullOrEmpty(ErrorMessageOnExtension))
                            {
                                m_sUploadProgressInfoText = "Some file(s) rejected by extension filter";
                            }
                            else
                            {
                                m_sUploadProgressInfoText = ErrorMessageOnExtension;
                            }
                        }
                        else
                        {
                            // Completed with no filter rejection uses the after-progress template,
                            // filled with the final totals.
                            m_sUploadProgressInfoCssClass = "UploadSpanCompleted";
                            m_sUploadProgressInfoText = GetUntemplatedText(AfterProgressText);
                        }
                        break;
                    case UploadControl.UploadStatus.Cancelled:
                        m_sUploadProgressInfoCssClass = "UploadSpanCancelled";
                        m_sUploadProgressInfoText = "Canceled!";
                        break;
                    case UploadControl.UploadStatus.Rejected:
                        m_sUploadProgressInfoCssClass = "UploadSpanRejected";
                        m_sUploadProgressInfoText = "Rejected: ";
                        // The message of the first stored Failed or Rejected error is added when
                        // there is one; otherwise only the prefix is shown.
                        if (m_eException != null)
                        {
                            m_sUploadProgressInfoText += m_eException.Message;
                        }
                        break;
                    case UploadControl.UploadStatus.Failed:
                        m_sUploadProgressInfoCssClass = "UploadSpanError";
                        m_sUploadProgressInfoText = "Error: ";
                        if (m_eException != null)
                        {
                            m_sUploadProgressInfoText += m_eException.Message;
                        }
                        break;
                    // For Unknown and any other status only the CSS class is set, and the text
                    // keeps its earlier value, which is empty unless set before.
                    default:
                        m_sUploadProgressInfoCssClass = "UploadSpanNormal";
                        break;
                }
            }
        }

        /// <summary>
        /// Replaces each {key} in the template with the value from GetDataKeyValue and copies the
        /// text between keys unchanged; an empty template gives an empty string.
        /// </summary>
        private string GetUntemplatedText(string sProgressTextTemplate)
        {
            string sProgressText = "";
            if (!Utilities.IsStringEmpty(sProgressTextTemplate))
            {
                // Matches braces that hold one or more word or whitespace characters, so {} and
                // keys holding punctuation are left as literal text.
                Regex re = new Regex(@"{[\w\s]+}");
                MatchCollection mcKeys = re.Matches(sProgressTextTemplate);
                if (mcKeys.Count > 0)
                {
                    System.Text.StringBuilder sbProgressText = new System.Text.StringBuilder();
                    int nLastIndex = 0;
                    // nLastIndex marks the end of the previous match, so the text between matches
                    // is copied before each new value is added.
                    foreach (Match mKey in mcKeys)
                    {
                        // Example: "Sent {CurrentSize} of {TotalSize}" with 512,000 read and
                        // 1,048,576 total becomes "Sent 500.0kB of 1.00MB".
                        string sSubText = sProgressTextTemplate.Substring(nLastIndex, mKey.Index - nLastIndex);
                        sbProgressText.Append(sSubText);

                        string sKey = mKey.Value;
                        if (!Utilities.IsStringEmpty(sKey))
                        {
                            // Removes the closing and then the opening brace, leaving the bare key
                            // name.
                            sKey = sKey.Remove(sKey.Length - 1, 1);
                            sKey = sKey.Remove(0, 1);
                            string sValue = GetDataKeyValue(sKey);
                            sbProgressText.Append(sValue);
                        }

                        nLastIndex = mKey.Index + mKey.Length;
                    }
                    // Copies whatever follows the last match, so text after the final key is kept.
                    string sEndSubText = sProgressTextTemplate.Substring(nLastIndex, sProgressTextTemplate.Length - nLastIndex);
                    sbProgressText.Append(sEndSubText);

                    sProgressText = sbProgressText.ToString();
                }
                else
                {
                    sProgressText = sProgressTextTemplate;
                }
            }

            return sProgressText;
        }

        /// <summary>
        /// Keys are compared in lower case, so {Percentage} and {percentage} both work; a key not
        /// listed, including one with spaces, is replaced by an empty string.
        /// </summary>
        private string GetDataKeyValue(string sKey)
        {
            string sValue = string.Empty;
            switch (sKey.ToLower())
            {
                case "currentsize":
                    sValue = GetReadBytesText();
                    break;
                case "totalsize":
                    sValue = GetTotalBytesText();
                    break;
                case "percentage":
                    sValue = GetPercentText();
                    break;
                case "speed":
                    sValue = GetSpeedText();
                    break;
                case "timeleft":
                    sValue = GetTimeRemainingText();
                    break;
                case "timeelapsed":
                    sValue = GetTimeElapsedText();
                    break;
                case "timeestimated":
                    sValue = GetTimeEstimatedText();
                    break;
                // size and timetook repeat currentsize and timeelapsed, so after-progress
                // templates can use either name.
                case "size":
                    sValue = GetReadBytesText();
                    break;
                case "timetook":
                    sValue = GetTimeElapsedText();
                    break;
                default:
                    break;

            }

            return sValue;
        }

        /// <summary>
        /// Only reports a rejection when the overall status is Completed; it is true only when
        /// every Completed snapshot was rejected by the chosen filter, size when bBySize is true
        /// and extension when false.
        /// </summary>
        private bool GetIsRejectedByFilter(bool bBySize)
        {
            bool bIsByFilter = false;

            if (Status == UploadStatus.Completed)
            {
                if (m_arrUploadContextData != null)
                {
                    // Starts true so that one rejected Completed file is enough, then the loop
                    // stops at the first Completed file that the filter passed.
                    bIsByFilter = true;
                    for (int i = 0; i < m_arrUploadContextData.Count; i++)
                    {
                        UploadingFileContextData data = m_arrUploadContextData[i];
                        // Snapshots in other states are skipped and do not affect the result.
                        if (data.Status == UploadStatus.Completed)
                        {
                            bool bIsRejected = bBySize ? data.RejectedBySizeFilter : data.RejectedByExtensionFilter;
                            bIsByFilter = bIsRejected;
                            if (!bIsByFilter)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            return bIsByFilter;
        }

        /// <summary>
        /// Sums the file count each snapshot's context reports; with no snapshots it returns 0.
        /// </summary>
        private int GetCountFiles()
        {
            int nCount = 0;

            if (m_arrUploadContextData != null)
            {
                for (int i = 0; i < m_arrUploadContextData.Count; i++)
                {
                    nCount += m_arrUploadContextData[i].AdditionalInfo.CountFiles;
                }
            }

            return nCount;
        }

        /// <summary>
        /// Joins with commas the current file names of all files still receiving data, e.g.
        /// a.txt,b.txt; it is empty when none are.
        /// </summary>
        private string GetUploadingFileName()
        {
            string sFileName = "";

            if (m_arrUploadContextData != null)
            {
                for (int i = 0; i < m_arrUploadContextData.Count; i++)
                {
                    UploadingFileContextData data = m_arrUploadContextData[i];
                    if (data.Status == UploadStatus.ReceivingDataNormal)
                    {
                        // The comma goes in only once a name is already there, so no comma comes
                        // first.
                        if (!Utilities.IsStringEmpty(sFileName))
                        {
                            sFileName += ",";
                        }
                        sFileName += data.AdditionalInfo.CurrentFileName;
                    }
                }
            }

            return sFileName;
        }

        #endregion

        #region UploadingFileContextData

        /// <summary>
        /// Copies a context's status, filter flags and error at InitContext time, so later reads do
        /// not change as the context changes; only AdditionalInfo still refers to the live context.
        /// </summary>
        internal class UploadingFileContextData
        {
            private UploadControl.UploadStatus m_usStatus;
            private bool m_bRejectedBySizeFilter;
            private bool m_bRejectedByExtensionFilter;
            private Exception m_eException;

            private UploadControl.IUploadAdditionalInfo m_iAdditionalInfo;

            /// <summary>
            /// The context itself is used as the additional info through an as cast, so
            /// AdditionalInfo is null when the context does not implement IUploadAdditionalInfo.
            /// </summary>
            public UploadingFileContextData(UploadControl.UploadContextBase context)
                : this(context.Status, context.RejectedBySizeFilter, context.RejectedByExtensionFilter,
                        context.Error, context as UploadControl.IUploadAdditionalInfo)
            { 
            
            }

            public UploadingFileContextData(UploadControl.UploadStatus usStatus, bool bRejectedBySizeFilter, bool bRejectedByExtensionFilter, 
                                                Exception eException, UploadControl.IUploadAdditionalInfo iAdditionalInfo)
            {
                m_usStatus = usStatus;
                m_bRejectedByExtensionFilter = bRejectedByExtensionFilter;
                m_bRejectedBySizeFilter = bRejectedBySizeFilter;
                m_eException = eException;

                m_iAdditionalInfo = iAdditionalInfo;
            }

            public UploadControl.UploadStatus Status
            {
                get { return m_usStatus; }
            }
            public bool RejectedBySizeFilter
            {
                get { return m_bRejectedBySizeFilter; }
            }
            public bool RejectedByExtensionFilter
            {
                get { return m_bRejectedByExtensionFilter; }
            }
            public UploadControl.IUploadAdditionalInfo AdditionalInfo
            {
                get { return m_iAdditionalInfo; }
            }
        }

        #endregion

        #region UploadingFileContextDataList

        /// <summary>
        /// A typed wrapper over CollectionBase; the indexer casts each stored item back to
        /// UploadingFileContextData.
        /// </summary>
        internal class UploadingFileContextDataList : System.Collections.CollectionBase
        {
            public UploadingFileContextData this[int nIdx]
            {
                // An index outside 0 to Count - 1 makes the underlying list throw.
                get { return (UploadingFileContextData)base.List[nIdx]; }
            }
            public int Add(UploadingFileContextData context)
            {
                return base.List.Add(context);
            }
            public int IndexOf(UploadingFileContextData context)
            {
                return base.List.IndexOf(context);
            }
            public void Insert(int nIdx, UploadingFileContextData context)
            {
                base.List.Insert(nIdx, context);
            }
            public void Remove(UploadingFileContextData context)
            {
                base.List.Remove(context);
            }
            public bool Contains(UploadingFileContextData context)
            {
                return base.List.Contains(context);
            }
        }

        #endregion
    }
}
