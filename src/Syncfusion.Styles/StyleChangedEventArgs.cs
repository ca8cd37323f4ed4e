/*
 * Event data carrying the StyleInfoProperty whose value changed; it is set at construction and
 * read through Sip.
 */
using Syncfusion.ComponentModel;

namespace Syncfusion.Styles {
	public class StyleChangedEventArgs : SyncfusionEventArgs
	{
		private StyleInfoProperty sip;

		public StyleChangedEventArgs( StyleInfoProperty sip )
		{
			this.sip = sip;
		}

		[TraceProperty(true)]
		public StyleInfoProperty Sip
		{
			get
			{
				return sip;
			}
		}
	}
}
