/*
 * Exposes four colors for the group bar's option button (plain and hover background and
 * foreground) as typed properties over a GroupBarOptionButtonStyleInfoStore. Each getter and
 * setter goes through GetValue and SetValue with one of the store's static StyleInfoProperty keys,
 * so the values live in the store rather than in fields. A lazily built DefaultStyle is handed to
 * the base class through GetDefaultStyle. The ShouldSerialize methods let designer serialization
 * write only the colors set on this instance.
 */
using System.ComponentModel;
using Syncfusion.Styles;
using System.Drawing;
using Syncfusion.WinForms.Theme;

namespace Syncfusion.Windows.Forms
{
    /// <summary>
    /// Groupbarview option button style info object
    /// </summary>
    [TypeConverter( typeof( ExpandableObjectConverter ) )]
    public class GroupBarOptionButtonStyleInfo : StyleInfoSubObjectBase
    {
        /// <summary>
        /// Shared by every instance through DefaultStyle, and created on first access rather than
        /// when the type loads.
        /// </summary>
        static GroupBarOptionButtonStyleInfo defaultStyle;

        /// <summary>
        /// Starts with a fresh store of its own, so no color is held by this instance until a
        /// setter runs.
        /// </summary>
        public GroupBarOptionButtonStyleInfo()
            : base( new GroupBarOptionButtonStyleInfoStore() )
        {
        }

        public GroupBarOptionButtonStyleInfo( StyleInfoSubObjectIdentity identity )
            : base( identity, new GroupBarOptionButtonStyleInfoStore() )
        {
        }

        /// <summary>
        /// Uses the caller's store instead of creating one, so its values are read and written in
        /// place.
        /// </summary>
        public GroupBarOptionButtonStyleInfo( StyleInfoSubObjectIdentity identity, StyleInfoStore store )
            : base( identity, store )
        {
        }

        public static GroupBarOptionButtonStyleInfo DefaultStyle
        {
            get
            {
                // Every caller gets this same object, so later changes to its colors change the
                // defaults seen by every instance that uses DefaultStyle.
                if ( defaultStyle == null )
                {
                    defaultStyle = new GroupBarOptionButtonStyleInfo();
                    defaultStyle.BackColor = ColorTranslator.FromHtml( "#F3F3F3" );
                    defaultStyle.ForeColor = ColorTranslator.FromHtml( "#ABABAB" );
                    defaultStyle.HoverBackColor = ColorTranslator.FromHtml( "#deecf9" );
                    defaultStyle.HoverForeColor = ColorTranslator.FromHtml( "#ABABAB" );
                }
                return defaultStyle;
            }
        }

        /// <summary>
        /// Specifies the option button background color of the StackedViewGroupBar.
        /// </summary>

        [Description( "Specifies the option button background color of the StackedViewGroupBar." )]
        [ThemeStudio( true )]
        public Color BackColor
        {
            get
            {
                // The cast relies on the stored value being a Color, which matches the
                // typeof(Color) the store registered for this key.
                return (Color)this.GetValue( GroupBarOptionButtonStyleInfoStore.BackColorProperty );
            }
            set
            {
                this.SetValue( GroupBarOptionButtonStyleInfoStore.BackColorProperty, value );
            }
        }

        /// <summary>
        /// Specifies the option button hover background color of the StackedViewGroupBar.
        /// </summary>

        [Description( "Specifies the option button hover background color of the StackedViewGroupBar." )]
        [ThemeStudio( true )]
        public Color HoverBackColor
        {
            get
            {
                return (Color)this.GetValue( GroupBarOptionButtonStyleInfoStore.HoverBackColorProperty );
            }
            set
            {
                this.SetValue( GroupBarOptionButtonStyleInfoStore.HoverBackColorProperty, value );
            }
        }
        /// <summary>
        /// Specifies the option button foreground color value of the StackedViewGroupBar.
        /// </summary>
        [Description( "Specifies the option button foreground color value of the StackedViewGroupBar." )]
        [ThemeStudio( true )]
        public Color ForeColor
        {
            get
            {
                return (Color)this.GetValue( GroupBarOptionButtonStyleInfoStore.ForeColorProperty );
            }
            set
            {
                this.SetValue( GroupBarOptionButtonStyleInfoStore.ForeColorProperty, value );
            }
        }
        /// <summary>
        /// Specifies the option button hover foreground color value of the StackedViewGroupBar.
        /// </summary>
        [Description( "Specifies the option button hover foreground color value of the StackedViewGroupBar." )]
        [ThemeStudio( true )]
        public Color HoverForeColor
        {
            get
            {
                return (Color)this.GetValue( GroupBarOptionButtonStyleInfoStore.HoverForeColorProperty );
            }
            set
            {
                this.SetValue( GroupBarOptionButtonStyleInfoStore.HoverForeColorProperty, value );
            }
        }

        /// <summary>
        /// Supplies the base class with the shared DefaultStyle rather than building a new object
        /// on each call.
        /// </summary>
        protected override StyleInfoBase GetDefaultStyle()
        {
            return DefaultStyle;
        }

        /// <summary>
        /// The designer finds this method by name through the ShouldSerialize convention. It
        /// returns true only when this store holds its own BackColor, so a color that comes only
        /// from the default is not written out. The three methods below follow the same rule.
        /// </summary>
        private bool ShouldSerializeBackColor()
        {
            return this.Store.HasValue( GroupBarOptionButtonStyleInfoStore.BackColorProperty );
        }
        private bool ShouldSerializeHoverBackColor()
        {
            return this.Store.HasValue( GroupBarOptionButtonStyleInfoStore.HoverBackColorProperty );
        }
        private bool ShouldSerializeForeColor()
        {
            return this.Store.HasValue( GroupBarOptionButtonStyleInfoStore.ForeColorProperty );
        }
        private bool ShouldSerializeHoverForeColor()
        {
            return this.Store.HasValue( GroupBarOptionButtonStyleInfoStore.HoverForeColorProperty );
        }
    }
}
