/*
 * Minifies JavaScript and CSS text with the NUglify library. JavaScript is parsed into a syntax
 * tree and printed back on a single line, with debug statements removed and local names shortened.
 * CSS is parsed with comments dropped and named colors written as hex.
 */
using NUglify; using NUglify.Css; using NUglify.JavaScript; using NUglify.JavaScript.Syntax; using NUglify.JavaScript.Visitors;
namespace Syncfusion.Mvc.Shared
{
    internal class ResourceMinifier
    {
        /// <summary>
        /// Minify the JS content.
        /// </summary>
        /// <param name="content">Resource content</param>
        /// <returns>Returns minified JS resource.</returns>
        internal static string MinifyJs(string content)
        {
            CodeSettings settings = new CodeSettings();
            settings.OutputMode = OutputMode.SingleLine;
            settings.MinifyCode = true;
            settings.StripDebugStatements = true;
            settings.InlineSafeStrings = true;
            settings.EvalTreatment = EvalTreatment.MakeAllSafe;
            settings.CollapseToLiteral = true;
            settings.MacSafariQuirks = true;
            // CrunchAll shortens all local variable and function names, which changes only names
            // that are not visible outside their scope.
            settings.LocalRenaming = LocalRenaming.CrunchAll;
            JSParser jsparser = new JSParser(content);
            BlockStatement block = jsparser.Parse(settings);
            string result = string.Empty;
            // When parsing yields no block, the result is an empty string rather than the original
            // content.
            if (block != null)
            {
                result = OutputVisitor.Apply(block, settings);
            }
            return result;
        }

        /// <summary>
        /// Minify the CSS content.
        /// </summary>
        /// <param name="content">Resource content</param>
        /// <returns>Returns minified CSS resource.</returns>
        internal static string MinifyCss(string content)
        {
            CssParser parser = new CssParser();

            ////Creating custom settings for CSS.
            CssSettings settings = new CssSettings();
            settings.CommentMode = CssComment.None;
            settings.ColorNames = CssColor.Hex;

            //Setting the settings for parser.
            parser.Settings = settings;

            // Parse returns the minified stylesheet text under the settings above.
            return parser.Parse(content);
        }
    }
}
