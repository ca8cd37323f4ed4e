namespace Syncfusion.SyvaBex.Android
{
   /// <summary>
   /// Enumerates the selection display modes.
   /// </summary>
    public enum SelectionDisplayMode {

  /// <summary>
   /// Highlights the selection.
   /// </summary>
        HighlightByColor ,
 
 
   /// <summary>
   /// Highlights the opacity.
   /// </summary>
        HighlightByOpacity,
  
 
   /// <summary>
   /// Highlights the stroke.
   /// </summary>
        HighlightByStroke
    }
    
}
