/*
 * Lowercase HTML element names kept as constants, covering text, list, form, link, script, image,
 * frame and table tags, so element names come from one place.
 */
using System;

namespace Syncfusion.Mvc.Shared.Html
{
    public class HtmlTagConstants
    {
        public const string TextArea = "textarea";
        public const string Span = "span";
        public const string Div = "div";
        public const string Ul = "ul";
        public const string Li = "li";
        public const string Label = "label";
        public const string Input = "input";
        public const string A = "a";
        public const string Base = "base";
        public const string Link = "link";
        public const string Script = "script";
        public const string Br = "br";
        public const string Caption = "caption";
        /// <summary>
        /// Table parts: rows, cells and header cells, followed by the body, footer, head and
        /// column-group sections.
        /// </summary>
        public const string Tr = "tr";
        public const string Td = "td";
        public const string Th = "th";
        public const string Table = "table";
        public const string TBody = "tbody";
        public const string TFoot = "tfoot";
        public const string THead = "thead";
        public const string ColGroup = "colgroup";
        public const string Col = "col";
        public const string Select = "select";
        public const string Option = "option";
        /// <summary>
        /// Para maps to the single-letter tag p. It is the only member whose name differs from its
        /// tag apart from letter case.
        /// </summary>
        public const string Para = "p";
        public const string Img = "img";
        public const string IFrame = "iframe";
        public const string Form = "form";        

    }
}
