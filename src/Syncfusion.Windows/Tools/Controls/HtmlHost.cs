// Stand-in for the HTML host of the tools controls (not in these parts): it carries only the events
// that the MVVM command behaviours hook. Nothing raises them, since the control itself is not rebuilt.
using System;
using System.Windows;
using System.Windows.Controls;

namespace Syncfusion.Windows.Tools.Controls
{
	/// <summary>
	/// The HTML host.
	/// </summary>
	public class HtmlHost : Control
	{
		/// <summary>
		/// Occurs when FrameOpacity changes.
		/// </summary>
		public event PropertyChangedCallback FrameOpacityChanged;

		/// <summary>
		/// Occurs when HtmlSource changes.
		/// </summary>
		public event PropertyChangedCallback HtmlSourceChanged;

		/// <summary>
		/// Occurs when UrlSource changes.
		/// </summary>
		public event PropertyChangedCallback UrlSourceChanged;
	}
}
