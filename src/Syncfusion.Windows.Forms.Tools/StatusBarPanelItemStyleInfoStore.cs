/*
 * Declares the seven style properties a StatusBarPanelItemStyleInfo can hold and the StaticData
 * that registers them. Each property initializer calls GetStaticData, whose first call builds the
 * shared StaticData that StaticDataStore later returns. The file also defines an identity for
 * panel-item styles that has no owner, offers no base styles and passes style changes straight to
 * the base class.
 */
using System;
using System.Drawing.Design;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Styles;
using Syncfusion.Windows.Forms;
using Syncfusion.WinForms.Theme;

namespace Syncfusion.Windows.Forms.Tools
{
    #region StatusBarPanelItemStyleInfoStore
    /// <exclude/>

    [Serializable]
    public class StatusBarPanelItemStyleInfoStore : VisualStyleInfoStore
    {
        #region StyleInfoProperties
        /// <summary>
        /// Initializers run top to bottom. This first one creates sd, and the other six reuse it.
        /// </summary>
        public static readonly StyleInfoProperty PanelItemBorderThicknessProperty = GetStaticData().CreateStyleInfoProperty(typeof(int), "PanelItemBorderThickness");
        public static readonly StyleInfoProperty PanelItemBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "PanelItemBorderColor");
        public static readonly StyleInfoProperty DisabledPanelItemBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledPanelItemBorderColor");
        public static readonly StyleInfoProperty PanelItemForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "PanelItemForeColor");
        public static readonly StyleInfoProperty DisabledPanelItemForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledPanelItemForeColor");
        public static readonly StyleInfoProperty PanelItemBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "PanelItemBackColor");
        public static readonly StyleInfoProperty DisabledPanelItemBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledPanelItemBackColor");
        #endregion

        #region Private Members

        /// <summary>
        /// Left without an initializer, so it is not reset after the property fields above have
        /// registered with it.
        /// </summary>
        static StaticData sd;

        #endregion

        #region	Constructors

        public StatusBarPanelItemStyleInfoStore()
        { }

        /// <summary>
        /// Deserialization constructor. The base class restores the stored values.
        /// </summary>
        protected StatusBarPanelItemStyleInfoStore(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {

        }
        #endregion

        #region Protected Members

        protected override Syncfusion.Styles.StaticData StaticDataStore
        {
            get
            {
                // Already set by the time any instance exists, because the static property
                // initializers ran first.
                return sd;
            }
        }
        #endregion

        #region Private Methods
        private static StaticData GetStaticData()
        {
            if (sd == null)
            {
                // Pairs this store type with StatusBarPanelItemStyleInfo. Only the first call gets
                // here.
                sd = new StaticData(typeof(StatusBarPanelItemStyleInfoStore), typeof(StatusBarPanelItemStyleInfo), false);

            }
            return sd;
        }
        #endregion
    }
    #endregion

    #region StatusBarPanelItemStyleInfoIdentity 
    /// <exclude/>

    public class StatusBarPanelItemStyleInfoIdentity : StyleInfoSubObjectIdentity
    {
        #region Constructors

        /// <summary>
        /// Passes null for both base arguments, so this identity has no owner style and no owning
        /// property.
        /// </summary>
        public StatusBarPanelItemStyleInfoIdentity()
            : base(null, null)
        {
        }

        #endregion

        #region Public Methods
        public override Syncfusion.Styles.IStyleInfo[] GetBaseStyles(Syncfusion.Styles.IStyleInfo thisStyleInfo)
        {
           
            // Offers no base styles, so a style with this identity inherits nothing through it.
            return null;
        }

        public override void OnStyleChanged(Syncfusion.Styles.StyleInfoBase style, Syncfusion.Styles.StyleInfoProperty sip)
        {
            // Adds no handling of its own. Unlike StatusBarAdvStyleInfoIdentity, it refreshes no
            // control.
            base.OnStyleChanged(style, sip);
        } 
        #endregion
    }
    #endregion

}
