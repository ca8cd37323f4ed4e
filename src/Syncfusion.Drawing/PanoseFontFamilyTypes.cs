namespace Syncfusion.Drawing
{
    /// <summary>
    /// The Panose family kind of a font (the bFamilyType byte of its Panose number).
    /// </summary>
    public enum PanoseFontFamilyTypes
    {
        /// <summary>Any kind.</summary>
        PAN_ANY = 0,
        /// <summary>No fit.</summary>
        PAN_NO_FIT = 1,
        /// <summary>A text and display face.</summary>
        PAN_FAMILY_TEXT_DISPLAY = 2,
        /// <summary>A script face.</summary>
        PAN_FAMILY_SCRIPT = 3,
        /// <summary>A decorative face.</summary>
        PAN_FAMILY_DECORATIVE = 4,
        /// <summary>A pictorial (symbol) face.</summary>
        PAN_FAMILY_PICTORIAL = 5
    }
}
