/*
 * Describes the collapse button of a stacked GroupBar as a style sub-object with two colours,
 * BackColor and HoverBackColor, whose values live in a store rather than in fields.
 * GroupBarCollapseButtonStyleInfoStore registers the two StyleInfoProperty keys once, through a
 * shared StaticData, and the style class reads and writes through those keys with GetValue and
 * SetValue. GetDefaultStyle hands the base class one lazily built DefaultStyle instance.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Serialization;
using Syncfusion.Styles;
using Syncfusion.WinForms.Theme;

namespace Syncfusion.Windows.Forms
{
    /// <summary>
    /// The look of the collapse button of a stacked GroupBar.
    /// </summary>
    [TypeConverter( typeof( ExpandableObjectConverter ) )]
    public class GroupBarCollapseButtonStyleInfo : StyleInfoSubObjectBase
    {
        /// <summary>
        /// Built on the first read of DefaultStyle and returned by every later read, so a change
        /// made to it reaches every caller.
        /// </summary>
        static GroupBarCollapseButtonStyleInfo defaultStyle;

        /// <summary>
        /// Each instance made this way gets its own empty store.
        /// </summary>
        public GroupBarCollapseButtonStyleInfo()
            : base( new GroupBarCollapseButtonStyleInfoStore() )
        {
        }

        public GroupBarCollapseButtonStyleInfo( StyleInfoSubObjectIdentity identity )
            : base( identity, new GroupBarCollapseButtonStyleInfoStore() )
        {
        }

        /// <summary>
        /// Uses the caller's store as given, so two style objects built on one store see each
        /// other's values.
        /// </summary>
        public GroupBarCollapseButtonStyleInfo( StyleInfoSubObjectIdentity identity, StyleInfoStore store )
            : base( identity, store )
        {
        }

        public static GroupBarCollapseButtonStyleInfo DefaultStyle
        {
            get
            {
                if ( defaultStyle == null )
                {
                    defaultStyle = new GroupBarCollapseButtonStyleInfo();
                    // The colours are parsed from HTML hex notation.
                    defaultStyle.BackColor = ColorTranslator.FromHtml( "#F3F3F3" );
                    defaultStyle.HoverBackColor = ColorTranslator.FromHtml( "#deecf9" );
                }
                return defaultStyle;
            }
        }

        [Description( "Specifies the collapse button background color of the StackedViewGroupBar." )]
        [ThemeStudio( true )]
        public Color BackColor
        {
            get
            {
                return (Color)this.GetValue( GroupBarCollapseButtonStyleInfoStore.BackColorProperty );
            }
            set
            {
                this.SetValue( GroupBarCollapseButtonStyleInfoStore.BackColorProperty, value );
            }
        }

        [Description( "Specifies the collapse button hover background color of the StackedViewGroupBar." )]
        [ThemeStudio( true )]
        public Color HoverBackColor
        {
            get
            {
                return (Color)this.GetValue( GroupBarCollapseButtonStyleInfoStore.HoverBackColorProperty );
            }
            set
            {
                this.SetValue( GroupBarCollapseButtonStyleInfoStore.HoverBackColorProperty, value );
            }
        }

        protected override StyleInfoBase GetDefaultStyle()
        {
            return DefaultStyle;
        }

        /// <summary>
        /// Checks the store directly rather than comparing colours, so a value that was set is
        /// serialized even when it equals the default.
        /// </summary>
        private bool ShouldSerializeBackColor()
        {
            return this.Store.HasValue( GroupBarCollapseButtonStyleInfoStore.BackColorProperty );
        }

        private bool ShouldSerializeHoverBackColor()
        {
            return this.Store.HasValue( GroupBarCollapseButtonStyleInfoStore.HoverBackColorProperty );
        }
    }

    [Serializable]
    public class GroupBarCollapseButtonStyleInfoStore : VisualStyleInfoStore
    {
        /// <summary>
        /// Has no initializer, so it stays null until GetStaticData runs while the property fields
        /// below initialize.
        /// </summary>
        private static StaticData staticData;

        public GroupBarCollapseButtonStyleInfoStore()
        {
        }

        protected GroupBarCollapseButtonStyleInfoStore( SerializationInfo info, StreamingContext context )
            : base( info, context )
        {
        }

        /// <summary>
        /// Reading staticData triggers type initialization first, so the property field
        /// initializers have already filled it by the time this returns.
        /// </summary>
        protected override StaticData StaticDataStore
        {
            get
            {
                return staticData;
            }
        }

        private static StaticData GetStaticData()
        {
            if ( staticData == null )
            {
                staticData = new StaticData( typeof( GroupBarCollapseButtonStyleInfoStore ), typeof( GroupBarCollapseButtonStyleInfo ), false );
            }
            return staticData;
        }

        /// <summary>
        /// Static initializers run in textual order, so the first of these calls creates the
        /// StaticData and both properties register into that same instance.
        /// </summary>
        public readonly static StyleInfoProperty BackColorProperty = GetStaticData().CreateStyleInfoProperty( typeof( Color ), "BackColor" );

        public readonly static StyleInfoProperty HoverBackColorProperty = GetStaticData().CreateStyleInfoProperty( typeof( Color ), "HoverBackColor" );
    }
}
