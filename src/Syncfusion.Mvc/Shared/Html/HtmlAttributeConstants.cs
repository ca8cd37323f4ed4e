/*
 * String constants for HTML attribute names, each the lowercase name as written in markup, letting
 * code name attributes through members rather than repeated literals.
 */
using System;

namespace Syncfusion.Mvc.Shared.Html
{
    public class HtmlAttributeConstants
    {
        public const string Selected = "selected";
        public const string Rows = "rows";
        public const string For = "for";
        public const string Name = "name";
        public const string Media = "media";
        public const string Rel = "rel";
        public const string Type = "type";
        public const string Href = "href";
        public const string Src = "src";
        public const string Value = "value";
        public const string Colspan = "colspan";
        public const string Multiple = "multiple";
        public const string Size = "size";
        public const string Alt = "alt";
    }
}
