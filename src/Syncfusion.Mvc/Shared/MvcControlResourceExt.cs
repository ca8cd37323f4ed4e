/*
 * String extension helpers that wrap script text in a jQuery document-ready guard or in an inline
 * script tag, using the format templates held in ScriptWriterHelper.
 */
namespace Syncfusion.Mvc.Shared
{
    using System.Web;
    using System.Web.Script.Serialization;

    public static class MvcControlResourceExt
    {
        public static string AppendjQueryValidatorScript(this string script)
        {
            return string.Format(ScriptWriterHelper.jQueryValidator, script);
        }

        public static string AppendScriptTag(this string script)
        {
            return string.Format(ScriptWriterHelper.scriptTagBuilder, script);
        }
    }
}
