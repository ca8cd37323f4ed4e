namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// The state of a <see cref="ToggleButton"/>: switched on (Active) or off (Inactive).
    /// </summary>
    public enum ToggleButtonState
    {
        /// <summary>Switched on: the slider stands at the right.</summary>
        Active,

        /// <summary>Switched off: the slider stands at the left.</summary>
        Inactive
    }
}
