using System;

namespace Syncfusion.Windows.Forms.Tools
{


	/// <summary>
	/// Provides data for the Resize events, which occurs when size of the control changes.
	/// </summary>
	public class AutoSizeModeEventArgs : EventArgs
	{
		/// <summary>
		/// Fixed at construction; there is no setter, so handlers cannot change the mode.
		/// </summary>
		private AutoSizeModes m_AutoSizeMode;
		/// <summary>
		/// Gets the AutoSizeMode used in the SizeChanged event.
		/// </summary>
		public AutoSizeModes AutoSizeMode
		{
			get{return m_AutoSizeMode;}
		}    

		/// <summary>
		/// Initializes a new instance of the AutoSizeModeEventArgs class.
		/// </summary>
		/// <param name="Mode">Specifies the AutoSizeMode</param>
		public AutoSizeModeEventArgs(AutoSizeModes Mode)
		{
			// Stored as given, with no validation against defined AutoSizeModes values.
			m_AutoSizeMode = Mode;
		}
	}


}
