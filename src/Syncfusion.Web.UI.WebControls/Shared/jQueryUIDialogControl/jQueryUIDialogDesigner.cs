/*
 * Gives the dialog a placeholder box on the design surface and collects its default settings as
 * compile-time constants: header text, behaviour flags, stacking order, size limits, effect,
 * position and client event handler.
 */
using System.Collections;
using System.Web.UI.Design;
using System.Web.UI;
using System.Web.UI.WebControls;
using Syncfusion.jQuery;

namespace Syncfusion.Web.UI.WebControls.Shared.jQueryUIDialogControl
{
    class jQueryUIDialogDesigner : ControlDesigner
    {
        public override string GetDesignTimeHtml()
        {
            return CreatePlaceHolderDesignTimeHtml();
        }
    }

    internal class jQueryUIDialogDefaults
    {
        public const string HeaderText = "Dialog";
        public const bool AutoOpen = true;
        public const bool CloseOnEsc = true;
        public const bool Draggable = true;
        public const bool Resizable = true;
        public const bool Modal = false;
        public const bool Stack = true;
        public const bool EnablePostback = false;
        public const int ZIndex = 1000;
        /// <summary>
        /// The default 300 by 300 size lies within the 150 minimum and 400 maximum for each side.
        /// </summary>
        public const int Width = 300;
        public const int Height = 300;
        public const int MinWidth = 150;
        public const int MinHeight = 150;
        public const int MaxWidth = 400;
        public const int MaxHeight = 400;
        public const DialogEffects Effects = DialogEffects.NoEffect;
        public const DialogPosition Position = DialogPosition.Center;
        /// <summary>
        /// Null means no client event handler is set by default.
        /// </summary>
        public const string DialogEvents = null;
    }
}
