using System;
using Syncfusion.XlsIO.Interfaces;
using Syncfusion.XlsIO.Parser.Biff_Records.Charts;

namespace Syncfusion.XlsIO
{
    /// <summary>
    /// Represents a String with formatting information.
    /// </summary>
    public interface IChartRichTextString : IParentApplication, IOptimizedUpdate
    {
        /// <summary>
        /// Returns a plain, unformatted Unicode string contained in the object.
        /// </summary>
        string Text { get;}
        /// <summary>
        /// Returns the array of the formatting runs, containing information about the formatted areas of the text string.
        /// </summary>
        ChartAlrunsRecord.TRuns[] FormattingRuns { get;}
        /// <summary>
        /// Sets the <see cref="T:Syncfusion.XlsIO.IFont">IFont</see>
        /// for the range of text.
        /// </summary>
        /// <param name="iStartPos">Start position.</param>
        /// <param name="iEndPos">End position</param>
        /// <param name="font">Font</param>
        void SetFont(int iStartPos, int iEndPos, IFont font);


        /// <summary>
        /// Gets font for provided index.
        /// </summary>
        /// <param name="tRuns">Runs.</param>
        IFont GetFont(ChartAlrunsRecord.TRuns tRuns);
    }
}
