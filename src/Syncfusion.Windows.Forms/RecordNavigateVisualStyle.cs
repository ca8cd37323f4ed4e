using System.Drawing;

namespace Syncfusion.Windows.Forms
{
#if RecordNavigationControl
	
	[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	public class RecordNavigateVisualStyle : SplitterControlVisualStyle
	{
				
		private static RecordNavigateVisualStyle defaultStyle;

        public RecordNavigateVisualStyle() : base(new RecordNavigateStyleInfoStore())
        {
        }
        public RecordNavigateVisualStyle(RecordNavigateStyleInfoStore store) : base(store)
		{ 
		}

		public RecordNavigateVisualStyle(RecordNavigateStyleInfoIdentity identity) :
			base(identity, new RecordNavigateStyleInfoStore())
		{ 
		}

		public RecordNavigateVisualStyle(RecordNavigateStyleInfoIdentity identity, RecordNavigateStyleInfoStore store) :
			base(identity, store)
		{ 
		}

		public override Syncfusion.Styles.StyleInfoSubObjectIdentity CreateSubObjectIdentity(Syncfusion.Styles.StyleInfoProperty sip)
		{
			return new RecordNavigateStyleInfoSubObjectIdentity(this, sip);
		}

        public static RecordNavigateVisualStyle DefaultStyle
        {
            get
            {
                if (RecordNavigateVisualStyle.defaultStyle == null)
                {
                    RecordNavigateVisualStyle.defaultStyle = new RecordNavigateVisualStyle();

                    // VerticalScrollBarStyle & HorizontalScrollBarStyle
                    RecordNavigateVisualStyle.defaultStyle.VerticalScrollBarStyle = ScrollBarStyleInfo.DefaultStyle;
                    RecordNavigateVisualStyle.defaultStyle.HorizontalScrollBarStyle = ScrollBarStyleInfo.DefaultStyle;
                    // SplitterStyle
                    RecordNavigateVisualStyle.defaultStyle.SplitterStyle = SplitterBarStyleInfo.DefaultStyle;
                    // ArrowButtonStyle
                    RecordNavigateVisualStyle.defaultStyle.ArrowButtonStyle = RecordNavigateButtonStyleInfo.DefaultStyle;
                    RecordNavigateVisualStyle.defaultStyle.ForeColor = System.Drawing.ColorTranslator.FromHtml("#6D6D6D");
                    RecordNavigateVisualStyle.defaultStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#F3F3F3");
                    RecordNavigateVisualStyle.defaultStyle.Font = new Font("Microsoft San Serif", 8.25f, FontStyle.Regular);
                }
                return RecordNavigateVisualStyle.defaultStyle;
            }
        }

        protected override Syncfusion.Styles.StyleInfoBase GetDefaultStyle()
        {
            return RecordNavigateVisualStyle.DefaultStyle;
        }

        [System.ComponentModel.Category("Appearance")]
        [System.ComponentModel.Description("Specifies the styles of navigate buttons.")]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        [Syncfusion.WinForms.Theme.ThemeStudio()]
        public RecordNavigateButtonStyleInfo ArrowButtonStyle
        {
            get
            {
                return (RecordNavigateButtonStyleInfo)GetValue(RecordNavigateStyleInfoStore.ArrowButtonStyleProperty);
            }
            set
            {
                SetValue(RecordNavigateStyleInfoStore.ArrowButtonStyleProperty, value);
            }
        }

        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        [Syncfusion.WinForms.Theme.ThemeStudio()]
        public Font Font
        {
            get
            {
                if (Syncfusion.WinForms.Theme.FontHelper.CanOverrideFontFamily && Syncfusion.WinForms.Theme.FontHelper.FontFamily != null)
                {
                    return new Font(Syncfusion.WinForms.Theme.FontHelper.FontFamily, (GetValue(RecordNavigateStyleInfoStore.FontProperty) as Font).Size, (GetValue(RecordNavigateStyleInfoStore.FontProperty) as Font).Style);
                }
                else
                {
                    return (Font)GetValue(RecordNavigateStyleInfoStore.FontProperty);
                }
            }
            set
            {
                SetValue(RecordNavigateStyleInfoStore.FontProperty, value);
            }
        }

        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        [Syncfusion.WinForms.Theme.ThemeStudio()]
        public Color BackColor
        {
            get
            {
                return (Color)GetValue(RecordNavigateStyleInfoStore.BackColorProperty);
            }
            set
            {
                SetValue(RecordNavigateStyleInfoStore.BackColorProperty, value);
            }
        }

        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        [Syncfusion.WinForms.Theme.ThemeStudio()]
        public Color ForeColor
        {
            get
            {
                return (Color)GetValue(RecordNavigateStyleInfoStore.ForeColorProperty);
            }
            set
            {
                SetValue(RecordNavigateStyleInfoStore.ForeColorProperty, value);
            }
        }

        private bool ShouldSerializeArrowButtonStyle()
        {
            return this.Store.HasValue(RecordNavigateStyleInfoStore.ArrowButtonStyleProperty);
        }

        private bool ShouldSerializeFont()
        {
            return this.Store.HasValue(RecordNavigateStyleInfoStore.FontProperty);
        }

        private bool ShouldSerializeBackColor()
        {
            return this.Store.HasValue(RecordNavigateStyleInfoStore.BackColorProperty);
        }

        private bool ShouldSerializeForeColor()
        {
            return this.Store.HasValue(RecordNavigateStyleInfoStore.ForeColorProperty);
        }
    }
#endif
}
