/*
 * Carries one captcha AJAX request's settings and answer to CaptchaActionResult. The size,
 * character, colour, hatch, skin, case and audio properties are copied into a new CaptchaModel,
 * which draws the next challenge. Id names the client-side control that the returned script
 * targets. ResponseText is the text the user typed, and EncrytedText is the encrypted challenge
 * that text is checked against. CaseSensitive is used twice: it is copied to the new model and
 * also passed to CaptchaService.IsValid for the check.
 */
using Syncfusion.Mvc.Shared;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Syncfusion.Mvc.Tools
{
    /// <summary>
    /// All members are plain settable properties with no validation. CaptchaActionResult turns an
    /// unset ResponseText into an empty string before the check, and a null Id becomes an empty
    /// string in the returned script.
    /// </summary>
    public class CaptchaParams
    {
        /// <summary>
        /// Gets or sets the height.
        /// </summary>
        /// <value>
        /// The height.
        /// </value>
        public int Height { get; set; }

        /// <summary>
        /// Gets or sets the width.
        /// </summary>
        /// <value>
        /// The width.
        /// </value>
        public int Width { get; set; }

        /// <summary>
        /// Gets or sets the character set.
        /// </summary>
        /// <value>
        /// The character set.
        /// </value>
        public string CharacterSet { get; set; }

        /// <summary>
        /// Gets or sets the maximum length.
        /// </summary>
        /// <value>
        /// The maximum length.
        /// </value>
        public int MaximumLength { get; set; }

        /// <summary>
        /// Gets or sets the color of the background back.
        /// </summary>
        /// <value>
        /// The color of the background back.
        /// </value>
        public Color BackgroundBackColor { get; set; }

        /// <summary>
        /// Gets or sets the color of the background fore.
        /// </summary>
        /// <value>
        /// The color of the background fore.
        /// </value>
        public Color BackgroundForeColor { get; set; }

        /// <summary>
        /// Gets or sets the hatch style.
        /// </summary>
        /// <value>
        /// The hatch style.
        /// </value>
        public HatchStyle HatchStyle { get; set; }

        /// <summary>
        /// Gets or sets the color of the text.
        /// </summary>
        /// <value>
        /// The color of the text.
        /// </value>
        public Color TextColor { get; set; }

        /// <summary>
        /// Gets or sets the automatic format.
        /// </summary>
        /// <value>
        /// The automatic format.
        /// </value>
        public Skins AutoFormat { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [case sensitive].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [case sensitive]; otherwise, <c>false</c>.
        /// </value>
        public bool CaseSensitive { get; set; }

        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        /// <value>
        /// The identifier.
        /// </value>
        public string Id { get; set; }

        /// <summary>
        /// Gets or sets the response text.
        /// </summary>
        /// <value>
        /// The response text.
        /// </value>
        public string ResponseText { get; set; }

        /// <summary>
        /// Gets or sets the encrytedText text.
        /// </summary>
        /// <value>
        /// The encrytedText text.
        /// </value>
        public string EncrytedText { get; set; }

        /// <summary>
        /// Gets or sets the Audio file path of custom captcha
        /// </summary>
        public string AudioFilesPath { get; set; }
        /// <summary>
        /// Copied into the new model alongside AudioFilesPath when the next challenge is built.
        /// </summary>
        public bool UseAudioFiles { get; set; }
        public string RequestType { get; set; }

        /// <summary>
        /// Gets or sets the enable Refresh Image.
        /// </summary>        
        public bool EnableRefreshImage { get; set; }
    }
}
