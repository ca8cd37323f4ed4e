using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Enums;

namespace Syncfusion.Windows.Forms.Tools
{
	/// <summary>
	/// Provides toggle button drawing functionality pertaining to Office2016White theme.
	/// </summary>
	public class Office2016WhiteToggleButtonRenderer : Office2016ToggleButtonRenderer
	{
        /// <summary>
        /// Initializes a new instance of the <see cref="Office2016WhiteToggleButtonRenderer"/> class.
        /// </summary>
        public Office2016WhiteToggleButtonRenderer()
            : base()
		{			
		}
	}
}
