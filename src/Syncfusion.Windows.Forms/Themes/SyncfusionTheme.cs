/*
 * Raises a theme change for the whole process after rebuilding the shared brushes.
 */
using System;

namespace Syncfusion.Windows.Forms.Themes
{
    public static class SyncfusionTheme
    {
        public static event EventHandler ThemeChanged;

        public static void InvokeThemeChanged()
        {
            // Rebuilds first so handlers find fresh brushes; sender and args are passed as null.
            CustomBrushes.ReInitializeBrushes();
            if (ThemeChanged != null)
                ThemeChanged.Invoke(null, null);
        }               
    }
    
}
