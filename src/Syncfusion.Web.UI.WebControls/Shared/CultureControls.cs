namespace Syncfusion.Web.UI.WebControls.Shared
{
    //**********************************************************
    // Culture support classes


    /// <summary>
    /// Interface to have the culture separators.
    /// </summary>
    public interface ICultureSeparators
    {
        /// <summary>
        /// These separators are single characters, while ICultureInfo exposes its separators as
        /// strings.
        /// </summary>
        char DecimalSeparator { get; }        
        char ThousandSeparator { get; }
        char TimeSeparator { get; }
        char DateSeparator { get; }        
    }

    /// <summary>
    /// Interface to have the culture information.
    /// </summary>
    public interface ICultureInfo
    {        
        string AMDesignator { get; }
        string PMDesignator { get; }        
        string FormatString { get; }
        /// <summary>
        /// TimeSeparator and DateSeparator are strings here, so separators longer than one
        /// character can be held.
        /// </summary>
        string TimeSeparator { get; }
        string DateSeparator { get; } 
    }    
    //**********************************************************
}
