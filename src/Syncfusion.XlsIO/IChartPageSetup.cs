using Syncfusion.XlsIO.Interfaces;

namespace Syncfusion.XlsIO
{
    /// <summary>
    /// Provides access and modification to all settings of the Chart Sheet worksheet Page Setup.
    /// </summary>
    public interface IChartPageSetup : IPageSetupBase, IParentApplication
    {
        /// <summary>
        /// True if  
        /// Chart Sheet worksheet is to be printed on one page or the number of pages.
        /// Use VerticalPagesNumber property to set the number of pages for the Chart Sheet worksheet.       
        /// </summary>        
        bool FitToPagesTall { get; set; }

        /// <summary>
        /// True if  
        /// Chart Sheet worksheet is to be printed on one page or the number of pages.
        /// Use HorizaotalPagesNumber property to set the number of pages for the Chart Sheet worksheet.        
        /// </summary>        
        bool FitToPagesWide { get; set; }
    }
}
