using System.ComponentModel;
using Syncfusion.Windows.Forms.Design;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// The smart-tag list of a <see cref="StatusBarAdv"/> in the designer: its theme and size grip.
    /// </summary>
    internal class StatusBarAdvActionList : SyncActionListBase<StatusBarAdv>
    {
        internal StatusBarAdvActionList(IComponent component)
            : base(component)
        {
        }

        public string ThemeName
        {
            get { return Control != null ? Control.ThemeName : string.Empty; }
            set { SetValue("ThemeName", value); }
        }

        public bool SizingGrip
        {
            get { return Control == null || Control.SizingGrip; }
            set { SetValue("SizingGrip", value); }
        }

        protected override void InitializeActionList()
        {
            AddDesignerActionHeaderItem("Appearance");
            AddDesignerActionPropertyItem("ThemeName", "Theme Name", "Appearance", "Gets or sets the theme of the status bar.");
            AddDesignerActionPropertyItem("SizingGrip", "Sizing Grip", "Appearance", "Gets or sets whether the size grip is shown.");
        }
    }
}
