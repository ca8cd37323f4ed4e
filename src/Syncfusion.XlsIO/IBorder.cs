using Syncfusion.XlsIO.Implementation;

#if UWP
using Color = Windows.UI.Color;
#else
using Color = System.Drawing.Color;
#endif
namespace Syncfusion.XlsIO
{
    /// <summary>
    /// Represents borders of a <see cref="T:Syncfusion.XlsIO.IRange">IRange</see> or an
    /// <see cref="T:Syncfusion.XlsIO.IAutoFilter">AutoFilter</see>.
    /// </summary>
    public interface IBorder : IParentApplication
    {
        #region Properties        

        /// <summary>
        /// Gets or sets border's color.
        /// </summary>
        ExcelKnownColors Color { get; set; }

        /// <summary>
        /// Gets ColorObject.
        /// </summary>
        ColorObject ColorObject { get;}

        /// <summary>
        /// Gets or sets the color of the border in MS Excel as the platform colour (Windows.UI.Color under UWP).
        /// </summary>
        /// <value>Border color.</value>        
        Color ColorRGB { get; set; }

        /// <summary>
        /// Gets or sets border's style of this <see cref="T:Syncfusion.XlsIO.IRange">IRange</see>.
        /// </summary>
        ExcelLineStyle LineStyle { get; set; }


        /// <summary>
        /// Gets or sets value indicating whether border need to show diagonal lines in this
        /// <see cref="T:Syncfusion.XlsIO.IRange">IRange</see>.
        /// </summary>
        bool ShowDiagonalLine { get; set; }

        #endregion
    }
}
