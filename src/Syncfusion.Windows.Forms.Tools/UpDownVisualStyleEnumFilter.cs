/*
 * Narrows the visual styles offered for up-down controls by giving the base enum filter a fixed
 * list of styles to skip.
 */
using System;

using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Design;

namespace Syncfusion.Windows.Forms.Tools
{
    ///<exclude/>
    public class UpDownVisualStyleEnumFilter: DefaultVisualStyleEnumFilter 
    {
        private static readonly VisualStyle[] r_valuesToSkip = {
			VisualStyle.Plain, 
			VisualStyle.Sparkle, 
			VisualStyle.Stardust, 
			VisualStyle.QuoVadis, 
			VisualStyle.Jasper, 
			VisualStyle.JustBlack, 
			VisualStyle.JustBlue, 
			VisualStyle.Lilac, 
			VisualStyle.LunaBlue,
			VisualStyle.ExplorerBlue,
			VisualStyle.Aero,
			VisualStyle.KMeleon,
			VisualStyle.Mac2008Gray,
			VisualStyle.Metro,
			VisualStyle.BlitzGreen,
			VisualStyle.Office2003,
			VisualStyle.VS2003,
			VisualStyle.Office2007Rose,
			VisualStyle.OneNote, 
			VisualStyle.InfoPath2017,
			VisualStyle.HighContrastBlack,
			VisualStyle.ExplorerBlue
		};
        /// <summary>
        /// Clone gives the base its own copy of the array, so whatever is done to that copy leaves
        /// the shared static list unchanged.
        /// </summary>
        public UpDownVisualStyleEnumFilter( Type type ) : base( type, (VisualStyle[]) r_valuesToSkip.Clone() )
        {
        }
    }
}
