using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Syncfusion.Styles;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// The style of a docking manager's windows in the visual-style themes: the style of its
    /// auto-hide tabs.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class DockingManagerVisualStyle : VisualStyleBase
    {
        public DockingManagerVisualStyle()
            : base(new DockingManagerStyleInfoStore())
        {
        }

        public DockingManagerVisualStyle(DockingManager manager)
            : base(new DockingManagerStyleInfoIdentity(manager), new DockingManagerStyleInfoStore())
        {
        }

        /// <summary>Gets or sets the style of the auto-hide tabs.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AutoHideStyleInfo AutoHideStyle
        {
            get { return (AutoHideStyleInfo)GetValue(DockingManagerStyleInfoStore.AutoHideStyleProperty); }
            set { SetValue(DockingManagerStyleInfoStore.AutoHideStyleProperty, value); }
        }
    }

    /// <summary>
    /// The style of the auto-hide tabs: their font.
    /// </summary>
    public class AutoHideStyleInfo : StyleInfoSubObjectBase
    {
        private static AutoHideStyleInfo defaultStyle;

        public AutoHideStyleInfo()
            : base(new AutoHideStyleInfoStore())
        {
        }

        public AutoHideStyleInfo(StyleInfoSubObjectIdentity identity)
            : base(identity, new AutoHideStyleInfoStore())
        {
        }

        /// <summary>Gets the default style: the menu font.</summary>
        public static AutoHideStyleInfo Default
        {
            get
            {
                if (defaultStyle == null)
                {
                    defaultStyle = new AutoHideStyleInfo();
                    defaultStyle.Font = SystemInformation.MenuFont;
                }
                return defaultStyle;
            }
        }

        /// <summary>Gets or sets the font of the auto-hide tabs.</summary>
        public Font Font
        {
            get { return (Font)GetValue(AutoHideStyleInfoStore.FontProperty); }
            set { SetValue(AutoHideStyleInfoStore.FontProperty, value); }
        }

        protected override StyleInfoBase GetDefaultStyle()
        {
            return Default;
        }
    }

    [Serializable]
    public class AutoHideStyleInfoStore : StyleInfoStore
    {
        private static StaticData staticData;

        public AutoHideStyleInfoStore()
        {
        }

        protected AutoHideStyleInfoStore(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        private static StaticData GetStaticData()
        {
            if (staticData == null)
            {
                staticData = new StaticData(typeof(AutoHideStyleInfoStore), typeof(AutoHideStyleInfo), false);
            }
            return staticData;
        }

        protected override StaticData StaticDataStore
        {
            get { return staticData; }
        }

        public static readonly StyleInfoProperty FontProperty = GetStaticData().CreateStyleInfoProperty(typeof(Font), "Font");
    }

    [Serializable]
    public class DockingManagerStyleInfoStore : VisualStyleInfoStore
    {
        private static StaticData staticData;

        public DockingManagerStyleInfoStore()
        {
        }

        protected DockingManagerStyleInfoStore(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        private static StaticData GetStaticData()
        {
            if (staticData == null)
            {
                staticData = new StaticData(typeof(DockingManagerStyleInfoStore), typeof(DockingManagerVisualStyle), false);
            }
            return staticData;
        }

        protected override StaticData StaticDataStore
        {
            get { return staticData; }
        }

        public static readonly StyleInfoProperty AutoHideStyleProperty = GetStaticData().CreateStyleInfoProperty(typeof(AutoHideStyleInfo), "AutoHideStyle");
    }

    /// <summary>
    /// Ties a docking manager's style to the manager: a change lays its windows out again.
    /// </summary>
    public class DockingManagerStyleInfoIdentity : StyleInfoSubObjectIdentity
    {
        private readonly DockingManager manager;

        public DockingManagerStyleInfoIdentity(DockingManager manager)
            : base(null, null)
        {
            this.manager = manager;
        }

        public override IStyleInfo[] GetBaseStyles(IStyleInfo thisStyleInfo)
        {
            return null;
        }

        public override void OnStyleChanged(StyleInfoBase style, StyleInfoProperty sip)
        {
            base.OnStyleChanged(style, sip);
            if (manager != null)
            {
                manager.UpdateControllers();
            }
        }
    }
}
