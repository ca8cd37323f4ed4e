/*
 * Holds the fallback values that the item getters return when nothing is stored, and that their
 * setters compare against to decide whether to keep a value at all.
 */
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Syncfusion.Web.UI;

namespace Syncfusion.Web.UI.WebControls.Shared.ButtonAdvControl
{
    public class ButtonAdvDefaults
    {
        public const string Text = "";
        public const string ExtraText = "";
        public const string ImageUrl = "";
        /// <summary>
        /// Height and Width are static fields rather than constants because Unit is a struct and
        /// cannot be const; assigning them changes the default everywhere.
        /// </summary>
        public static Unit Height = Unit.Pixel(26);
        public static Unit Width = Unit.Pixel(100);
        public const string ClientClick = "";
        public const bool Enabled = true;
        public const DisplayType Type = DisplayType.ImageBeforeText;
        public const string ClassName = "";
        public const string CustomClass = "";
        public const string ScreenTip = "";
        public const string CustomCSS = "";
        public const UIButtonSkins Autoformat = UIButtonSkins.None;
        public const string Name = "";
    }
}
