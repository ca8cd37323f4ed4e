using System.Drawing;
using System.ComponentModel;
using Syncfusion.Styles;

#if WindowsApi
using System.Windows.Forms;
#endif

namespace Syncfusion.Windows.Forms
{
    public class ScrollBarStyleInfo : StyleInfoSubObjectBase
    {
        static private ScrollBarStyleInfo defaultScrollBarStyleInfo;

        public ScrollBarStyleInfo()
            :base(new ScrollBarStyleInfoStore())
        {
        }

        public ScrollBarStyleInfo(StyleInfoSubObjectIdentity identity)
            :base(identity, new ScrollBarStyleInfoStore())
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ScrollBarStyleInfo"/> class.
        /// </summary>
        /// <param name="identity">The style info subobject identity.</param>
        /// <param name="store">The scroll bar style info store.</param>
        public ScrollBarStyleInfo(StyleInfoSubObjectIdentity identity, ScrollBarStyleInfoStore store)
            : base(identity, store)
        {
        }


         /// <summary>
        /// Gets the default properties of ScrollBarStyleInfo class instance.
        /// </summary>
        static public ScrollBarStyleInfo DefaultStyle 
        {
            get
            {
                if (defaultScrollBarStyleInfo == null)
                {
                    defaultScrollBarStyleInfo = new ScrollBarStyleInfo();

                                
                    defaultScrollBarStyleInfo.ArrowButtonForeColor = ColorTranslator.FromHtml("#333333");
                    defaultScrollBarStyleInfo.ArrowButtonHoverForeColor = ColorTranslator.FromHtml("#333333");
                    defaultScrollBarStyleInfo.ArrowButtonPressedForeColor = ColorTranslator.FromHtml("#000000");
                    defaultScrollBarStyleInfo.ArrowButtonDisabledForeColor = Color.DarkGray;
                    defaultScrollBarStyleInfo.ArrowButtonBackColor = ColorTranslator.FromHtml("#FFFFFF");
                    defaultScrollBarStyleInfo.ArrowButtonHoverBackColor = ColorTranslator.FromHtml("#727272");
                    defaultScrollBarStyleInfo.ArrowButtonPressedBackColor = ColorTranslator.FromHtml("#e1e1e1");
                    defaultScrollBarStyleInfo.ArrowButtonDisabledBackColor = ColorTranslator.FromHtml("#e1e1e1");
                    defaultScrollBarStyleInfo.ScrollBarBackColor = ColorTranslator.FromHtml("#e1e1e1");
                    defaultScrollBarStyleInfo.ArrowButtonBorderColor = ColorTranslator.FromHtml("#e1e1e1");
                    defaultScrollBarStyleInfo.ArrowButtonHoverBorderColor = ColorTranslator.FromHtml("#5e5e5e");
                    defaultScrollBarStyleInfo.ArrowButtonPressedBorderColor = ColorTranslator.FromHtml("#969696");
                    defaultScrollBarStyleInfo.ArrowButtonDisabledBorderColor = ColorTranslator.FromHtml("#D2D2D2");
                    defaultScrollBarStyleInfo.ThumbColor = ColorTranslator.FromHtml("#FFFFFF");
                    defaultScrollBarStyleInfo.ThumbHoverColor = ColorTranslator.FromHtml("#c5c5c5");
                    defaultScrollBarStyleInfo.ThumbPressedColor = ColorTranslator.FromHtml("#c5c5c5");
                    defaultScrollBarStyleInfo.ThumbDisabledColor = ColorTranslator.FromHtml("#e1e1e1");
                    defaultScrollBarStyleInfo.ThumbBorderColor = ColorTranslator.FromHtml("#ababab");
                    defaultScrollBarStyleInfo.ThumbHoverBorderColor = ColorTranslator.FromHtml("#ababab");
                    defaultScrollBarStyleInfo.ThumbPressedBorderColor = ColorTranslator.FromHtml("#969696");
                    defaultScrollBarStyleInfo.ThumbDisabledBorderColor = ColorTranslator.FromHtml("#D2D2D2");

                    return defaultScrollBarStyleInfo;
                }

                return defaultScrollBarStyleInfo;
            }
        }



        /// <summary>
        /// Gets or sets the background color of the arrow button. Default is #F2F2F2.
        /// </summary>
        [DefaultValue(typeof(Color), "#F2F2F2")]
        [Description(@"Specifies the background color of the arrow button.")]
        [Syncfusion.WinForms.Theme.ThemeStudio]
        public Color ArrowButtonBackColor 
        {
            get
            {
                return (Color)GetValue(ScrollBarStyleInfoStore.ArrowButtonBackColorProperty);
            }
            set
            {
                SetValue(ScrollBarStyleInfoStore.ArrowButtonBackColorProperty, value);
            }
        }

        /// <summary>
        /// Gets a value indicating whether the ArrowButtonBackColor property should be persisted. 
        /// </summary>
        /// <value>
        /// <c>true</c> if the ArrowButtonBackColor property should be persisted; otherwise, <c>false</c>.
        /// </value>
        [Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public bool HasArrowButtonBackColor
        {
            get
            {
                return HasValue(ScrollBarStyleInfoStore.ArrowButtonBackColorProperty);
            }
        }


        /// <summary>
        /// Gets or sets the background color of the arrow button in hovering state. Default is #E6E6E6.
        /// </summary>
        [DefaultValue(typeof(Color), "#E6E6E6")]
        [Description(@"Specifies the background color of the arrow button in hovering state.")]
        [Syncfusion.WinForms.Theme.ThemeStudio]
        public Color ArrowButtonHoverBackColor
        {
            get
            {
                return (Color)GetValue(ScrollBarStyleInfoStore.ArrowButtonHoverBackColorProperty);
            }
            set
            {
                SetValue(ScrollBarStyleInfoStore.ArrowButtonHoverBackColorProperty, value);
            }
        }

        /// <summary>
        /// Gets a value indicating whether the ArrowButtonHoverBackColor property should be persisted. 
        /// </summary>
        /// <value>
        /// <c>true</c> if the ArrowButtonHoverBackColor property should be persisted; otherwise, <c>false</c>.
        /// </value>
        [Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public bool HasArrowButtonHoverBackColor
        {
            get
            {
                return HasValue(ScrollBarStyleInfoStore.ArrowButtonHoverBackColorProperty);
            }
        }


        /// <summary>
        /// Gets or sets the background color of the arrow button in pressed state. Default is #999999.
        /// </summary>
        [DefaultValue(typeof(Color), "#999999")]
        [Description(@"Specifies the background color of the arrow button in pressed state.")]
        [Syncfusion.WinForms.Theme.ThemeStudio]
        public Color ArrowButtonPressedBackColor
        {
            get
            {
                return (Color)GetValue(ScrollBarStyleInfoStore.ArrowButtonPressedBackColorProperty);
            }
            set
            {
                SetValue(ScrollBarStyleInfoStore.ArrowButtonPressedBackColorProperty, value);
            }
        }

        /// <summary>
        /// Gets a value indicating whether the ArrowButtonPressedBackColor property should be persisted. 
        /// </summary>
        /// <value>
        /// <c>true</c> if the ArrowButtonPressedBackColor property should be persisted; otherwise, <c>false</c>.
        /// </value>
        [Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public bool HasArrowButtonPressedBackColor
        {
            get
            {
                return HasValue(ScrollBarStyleInfoStore.ArrowButtonPressedBackColorProperty);
            }
        }
        /// <summary>
        /// Gets or sets the foreground color of the arrow button. Default is #333333.
        /// </summary>
        [DefaultValue(typeof(Color),"#333333")]
        [Description(@"Specifies the foreground color of the arrow button.")]
        [Syncfusion.WinForms.Theme.ThemeStudio]
        public Color ArrowButtonForeColor
        {
            get
            {
                return (Color)GetValue(ScrollBarStyleInfoStore.ArrowButtonForeColorProperty);
            }
            set
            {
                SetValue(ScrollBarStyleInfoStore.ArrowButtonForeColorProperty, value);
            }
        }

        /// <summary>
        /// Gets a value indicating whether the ArrowButtonForeColor property should be persisted. 
        /// </summary>
        /// <value>
        /// <c>true</c> if the ArrowButtonForeColor property should be persisted; otherwise, <c>false</c>.
        /// </value>
        [Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public bool HasArrowButtonForeColor
        {
            get
            {
                return HasValue(ScrollBarStyleInfoStore.ArrowButtonForeColorProperty);
            }
        }

        /// <summary>
        /// Gets or sets the foreground color of the arrow button in hovering state. Default is #333333.
        /// </summary>
        [DefaultValue(typeof(Color), "#333333")]
        [Description(@"Specifies the foreground color of the arrow button in hovering state.")]
        [Syncfusion.WinForms.Theme.ThemeStudio]
        public Color ArrowButtonHoverForeColor
        {
            get
            {
                return (Color)GetValue(ScrollBarStyleInfoStore.ArrowButtonHoverForeColorProperty);
            }
            set
            {
                SetValue(ScrollBarStyleInfoStore.ArrowButtonHoverForeColorProperty, value);
            }
        }

        /// <summary>
        /// Gets a value indicating whether the ArrowButtonHoverForeColor property should be persisted. 
        /// </summary>
        /// <value>
        /// <c>true</c> if the ArrowButtonHoverForeColor property should be persisted; otherwise, <c>false</c>.
        /// </value>
        [Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public bool HasArrowButtonHoverForeColor
        {
            get
            {
                return HasValue(ScrollBarStyleInfoStore.ArrowButtonHoverForeColorProperty);
            }
        }

        /// <summary>
        /// Gets or sets the foreground color of the arrow button in pressed state.
        /// </summary>
        [Description(@"Specifies the foreground color of the arrow button in pressed state.")]
        [Syncfusion.WinForms.Theme.ThemeStudio]
        public Color ArrowButtonPressedForeColor
        {
            get
            {
                return (Color)GetValue(ScrollBarStyleInfoStore.ArrowButtonPressedForeColorProperty);
            }
            set
            {
                SetValue(ScrollBarStyleInfoStore.ArrowButtonPressedForeColorProperty, value);
            }
        }

        /// <summary>
        /// Gets a value indicating whether the ArrowButtonPressedForeColor property should be persisted. 
        /// </summary>
        /// <value>
        /// <c>true</c> if the ArrowButtonPressedForeColor property should be persisted; otherwise, <c>false</c>.
        /// </value>
        [Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public bool HasArrowButtonPressedForeColor
        {
            get
            {
                return HasValue(ScrollBarStyleInfoStore.ArrowButtonPressedForeColorProperty);
            }
        }

        /// <summary>
        /// Gets or sets the background color of the scrollbar. Default is #F2F2F2.
        /// </summary>
        [DefaultValue(typeof(Color), "#F2F2F2")]
        [Description(@"Specifies the background color of the scrollbar.")]
        [Syncfusion.WinForms.Theme.ThemeStudio]
        public Color ScrollBarBackColor
        {
            get
            {
                return (Color)GetValue(ScrollBarStyleInfoStore.ScrollBarBackColorProperty);
            }
            set
            {
                SetValue(ScrollBarStyleInfoStore.ScrollBarBackColorProperty, value);
            }
        }

        /// <summary>
        /// Gets a value indicating whether the ScrollBarBackColor property should be persisted. 
        /// </summary>
        /// <value>
        /// <c>true</c> if the ScrollBarBackColor property should be persisted; otherwise, <c>false</c>.
        /// </value>
        [Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public bool HasScrollBarBackColor
        {
            get
            {
                return HasValue(ScrollBarStyleInfoStore.ScrollBarBackColorProperty);
            }
        }
        
        /// <summary>
        /// Gets or sets the background color of the thumb. Default is #CCCCCC.
        /// </summary>
        [DefaultValue(typeof(Color), "#CCCCCC")]
        [Description(@"Specifies the background color of the thumb.")]
        [Syncfusion.WinForms.Theme.ThemeStudio]
        public Color ThumbColor
        {
            get
            {
                return (Color)GetValue(ScrollBarStyleInfoStore.ThumbColorProperty);
            }
            set
            {
                SetValue(ScrollBarStyleInfoStore.ThumbColorProperty, value);
            }
        }

        /// <summary>
        /// Gets a value indicating whether the ThumbColor property should be persisted. 
        /// </summary>
        /// <value>
        /// <c>true</c> if the ThumbColor property should be persisted; otherwise, <c>false</c>.
        /// </value>
        [Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public bool HasThumbColor
        {
            get
            {
                return HasValue(ScrollBarStyleInfoStore.ThumbColorProperty);
            }
        }


        /// <summary>
        /// Gets or sets the background color of the thumb in hovering state. Default is #999999.
        /// </summary>
        [DefaultValue(typeof(Color), "#999999")]
        [Description(@"Specifies the background color of the thumb in hovering state.")]
        [Syncfusion.WinForms.Theme.ThemeStudio]
        public Color ThumbHoverColor
        {
            get
            {
                return (Color)GetValue(ScrollBarStyleInfoStore.ThumbHoverColorProperty);
            }
            set
            {
                SetValue(ScrollBarStyleInfoStore.ThumbHoverColorProperty, value);
            }
        }

        /// <summary>
        /// Gets a value indicating whether the ThumbHoverColor property should be persisted. 
        /// </summary>
        /// <value>
        /// <c>true</c> if the ThumbHoverColor property should be persisted; otherwise, <c>false</c>.
        /// </value>
        [Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public bool HasThumbHoverColor
        {
            get
            {
                return HasValue(ScrollBarStyleInfoStore.ThumbHoverColorProperty);
            }
        }

        /// <summary>
        /// Gets or sets the background color of the thumb in pressed state. Default is #7A7A7A.
        /// </summary>
        [DefaultValue(typeof(Color), "#7A7A7A")]
        [Description(@"Specifies the background color of the thumb in pressed state.")]
        [Syncfusion.WinForms.Theme.ThemeStudio]
        public Color ThumbPressedColor
        {
            get
            {
                return (Color)GetValue(ScrollBarStyleInfoStore.ThumbPressedColorProperty);
            }
            set
            {
                SetValue(ScrollBarStyleInfoStore.ThumbPressedColorProperty, value);
            }
        }

        /// <summary>
        /// Gets a value indicating whether the ThumbPressedColor property should be persisted. 
        /// </summary>
        /// <value>
        /// <c>true</c> if the ThumbPressedColor property should be persisted; otherwise, <c>false</c>.
        /// </value>
        [Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public bool HasThumbPressedColor
        {
            get
            {
                return HasValue(ScrollBarStyleInfoStore.ThumbPressedColorProperty);
            }
        }

        /// <summary>
        /// Gets or sets the border background color of the arrow button. Default is Empty.
        /// </summary>
        [DefaultValue(typeof(Color), "")]
        [Description(@"Specifies the border background color of the arrow button.")]
        [Syncfusion.WinForms.Theme.ThemeStudio]
        public Color ArrowButtonBorderColor
        {
            get
            {
                return (Color)GetValue(ScrollBarStyleInfoStore.ArrowButtonBorderColorProperty);
            }
            set
            {
                SetValue(ScrollBarStyleInfoStore.ArrowButtonBorderColorProperty, value);
            }
        }

        /// <summary>
        /// Gets a value indicating whether the ArrowButtonBorderColor property should be persisted. 
        /// </summary>
        /// <value>
        /// <c>true</c> if the ArrowButtonBorderColor property should be persisted; otherwise, <c>false</c>.
        /// </value>
        [Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public bool HasArrowButtonBorderColor
        {
            get
            {
                return HasValue(ScrollBarStyleInfoStore.ArrowButtonBorderColorProperty);
            }
        }


        /// <summary>
        /// Gets or sets the border background color of the arrow button. Default is Empty.
        /// </summary>
        [DefaultValue(typeof(Color), "")]
        [Description(@"Specifies the border background color of the arrow button.")]
        [Syncfusion.WinForms.Theme.ThemeStudio]
        public Color ArrowButtonHoverBorderColor
        {
            get
            {
                return (Color)GetValue(ScrollBarStyleInfoStore.ArrowButtonHoverBorderColorProperty);
            }
            set
            {
                SetValue(ScrollBarStyleInfoStore.ArrowButtonHoverBorderColorProperty, value);
            }
        }

        /// <summary>
        /// Gets a value indicating whether the ArrowButtonHoverBorderColor property should be persisted. 
        /// </summary>
        /// <value>
        /// <c>true</c> if the ArrowButtonHoverBorderColor property should be persisted; otherwise, <c>false</c>.
        /// </value>
        [Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public bool HasArrowButtonHoverBorderColor
        {
            get
            {
                return HasValue(ScrollBarStyleInfoStore.ArrowButtonHoverBorderColorProperty);
            }
        }


        /// <summary>
        /// Gets or sets the border background color of the arrow button. Default is Empty.
        /// </summary>
        [DefaultValue(typeof(Color), "")]
        [Description(@"Specifies the border background color of the arrow button.")]
        [Syncfusion.WinForms.Theme.ThemeStudio]
        public Color ArrowButtonPressedBorderColor
        {
            get
            {
                return (Color)GetValue(ScrollBarStyleInfoStore.ArrowButtonPressedBorderColorProperty);
            }
            set
            {
                SetValue(ScrollBarStyleInfoStore.ArrowButtonPressedBorderColorProperty, value);
            }
        }


        /// <summary>
        /// Gets or sets the border background color of the arrow button. Default is Empty.
        /// </summary>
        [DefaultValue(typeof(Color), "")]
        [Description(@"Specifies the border background color of the arrow button.")]
        [Syncfusion.WinForms.Theme.ThemeStudio]
        public Color ArrowButtonDisabledBorderColor
        {
            get
            {
                return (Color)GetValue(ScrollBarStyleInfoStore.ArrowButtonDisabledBorderColorProperty);
            }
            set
            {
                SetValue(ScrollBarStyleInfoStore.ArrowButtonDisabledBorderColorProperty, value);
            }
        }

        /// <summary>
        /// Gets a value indicating whether the ArrowButtonPressedBorderColor property should be persisted. 
        /// </summary>
        /// <value>
        /// <c>true</c> if the ArrowButtonPressedBorderColor property should be persisted; otherwise, <c>false</c>.
        /// </value>
        [Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public bool HasArrowButtonPressedBorderColor
        {
            get
            {
                return HasValue(ScrollBarStyleInfoStore.ArrowButtonPressedBorderColorProperty);
            }
        }

        /// <summary>
        /// Gets a value indicating whether the ArrowButtonDisabledBorderColor property should be persisted. 
        /// </summary>
        /// <value>
        /// <c>true</c> if the ArrowButtonDisabledBorderColor property should be persisted; otherwise, <c>false</c>.
        /// </value>
        [Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public bool HasArrowButtonDisabledBorderColor
        {
            get
            {
                return HasValue(ScrollBarStyleInfoStore.ArrowButtonDisabledBorderColorProperty);
            }
        }


        /// <summary>
        /// Gets a value indicating whether the ThumbDisabledBorderColor property should be persisted. 
        /// </summary>
        /// <value>
        /// <c>true</c> if the ThumbDisabledBorderColor property should be persisted; otherwise, <c>false</c>.
        /// </value>
        [Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public bool HasThumbDisabledBorderColor
        {
            get
            {
                return HasValue(ScrollBarStyleInfoStore.ThumbDisabledBorderColorProperty);
            }
        }

        /// <summary>
        /// Gets or sets the border color of the thumb. Default is Empty.
        /// </summary>
        [DefaultValue(typeof(Color), "")]
        [Description(@"Specifies the border color of the thumb.")]
        [Syncfusion.WinForms.Theme.ThemeStudio]
        public Color ThumbBorderColor
        {
            get
            {
                return (Color)GetValue(ScrollBarStyleInfoStore.ThumbBorderColorProperty);
            }
            set
            {
                SetValue(ScrollBarStyleInfoStore.ThumbBorderColorProperty, value);
            }
        }

        /// <summary>
        /// Gets a value indicating whether the ThumbBorderColor property should be persisted. 
        /// </summary>
        /// <value>
        /// <c>true</c> if the ThumbBorderColor property should be persisted; otherwise, <c>false</c>.
        /// </value>
        [Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public bool HasThumbBorderColor
        {
            get
            {
                return HasValue(ScrollBarStyleInfoStore.ThumbBorderColorProperty);
            }
        }

        /// <summary>
        /// Gets or sets the border color of the thumb. Default is Empty.
        /// </summary>
        [DefaultValue(typeof(Color), "")]
        [Description(@"Specifies the border color of the thumb.")]
        [Syncfusion.WinForms.Theme.ThemeStudio]
        public Color ThumbHoverBorderColor
        {
            get
            {
                return (Color)GetValue(ScrollBarStyleInfoStore.ThumbHoverBorderColorProperty);
            }
            set
            {
                SetValue(ScrollBarStyleInfoStore.ThumbHoverBorderColorProperty, value);
            }
        }

        /// <summary>
        /// Gets a value indicating whether the ThumbHoverBorderColor property should be persisted. 
        /// </summary>
        /// <value>
        /// <c>true</c> if the ThumbHoverBorderColor property should be persisted; otherwise, <c>false</c>.
        /// </value>
        [Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public bool HasThumbHoverBorderColor
        {
            get
            {
                return HasValue(ScrollBarStyleInfoStore.ThumbHoverBorderColorProperty);
            }
        }

        /// <summary>
        /// Gets or sets the border color of the thumb. Default is Empty.
        /// </summary>
        [DefaultValue(typeof(Color), "")]
        [Description(@"Specifies the border color of the thumb.")]
        [Syncfusion.WinForms.Theme.ThemeStudio]
        public Color ThumbPressedBorderColor
        {
            get
            {
                return (Color)GetValue(ScrollBarStyleInfoStore.ThumbPressedBorderColorProperty);
            }
            set
            {
                SetValue(ScrollBarStyleInfoStore.ThumbPressedBorderColorProperty, value);
            }
        }


        /// <summary>
        /// Gets or sets the border color of the thumb. Default is Empty.
        /// </summary>
        [DefaultValue(typeof(Color), "")]
        [Description(@"Specifies the border color of the thumb.")]
        [Syncfusion.WinForms.Theme.ThemeStudio]
        public Color ThumbDisabledBorderColor
        {
            get
            {
                return (Color)GetValue(ScrollBarStyleInfoStore.ThumbDisabledBorderColorProperty);
            }
            set
            {
                SetValue(ScrollBarStyleInfoStore.ThumbDisabledBorderColorProperty, value);
            }
        }
        /// <summary>
        /// Gets a value indicating whether the ThumbPressedBorderColor property should be persisted. 
        /// </summary>
        /// <value>
        /// <c>true</c> if the ThumbPressedBorderColor property should be persisted; otherwise, <c>false</c>.
        /// </value>
        [Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public bool HasThumbPressedBorderColor
        {
            get
            {
                return HasValue(ScrollBarStyleInfoStore.ThumbPressedBorderColorProperty);
            }
        }

        /// <summary>
        /// Gets or sets the color of the disabled thumb. Default is Control.
        /// </summary>
        [DefaultValue(typeof(Color), "Control")]
        [Description(@"Specifies the color of the disabled thumb.")]
        [Syncfusion.WinForms.Theme.ThemeStudio]
        public Color ThumbDisabledColor
        {
            get
            {
                return (Color)GetValue(ScrollBarStyleInfoStore.ThumbDisabledColorProperty);
            }
            set
            {
                SetValue(ScrollBarStyleInfoStore.ThumbDisabledColorProperty, value);
            }
        }

        /// <summary>
        /// Gets a value indicating whether the ThumbDisabledColor property should be persisted. 
        /// </summary>
        /// <value>
        /// <c>true</c> if the ThumbDisabledColor property should be persisted; otherwise, <c>false</c>.
        /// </value>
        [Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public bool HasThumbDisabledColor
        {
            get
            {
                return HasValue(ScrollBarStyleInfoStore.ThumbDisabledColorProperty);
            }
        }


        /// <summary>
        /// Gets or sets the foreground color of the disabled arrow button. Default is DarkGray.
        /// </summary>
        [DefaultValue(typeof(Color), "DarkGray")]
        [Description(@"Specifies the foreground color of the disabled arrow button.")]
        [Syncfusion.WinForms.Theme.ThemeStudio]
        public Color ArrowButtonDisabledForeColor
        {
            get
            {
                return (Color)GetValue(ScrollBarStyleInfoStore.ArrowButtonDisabledForeColorProperty);
            }
            set
            {
                SetValue(ScrollBarStyleInfoStore.ArrowButtonDisabledForeColorProperty, value);
            }
        }

        /// <summary>
        /// Gets a value indicating whether the ArrowButtonDisabledForeColor property should be persisted. 
        /// </summary>
        /// <value>
        /// <c>true</c> if the ArrowButtonDisabledForeColor property should be persisted; otherwise, <c>false</c>.
        /// </value>
        [Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public bool HasArrowButtonDisabledForeColor
        {
            get
            {
                return HasValue(ScrollBarStyleInfoStore.ArrowButtonDisabledForeColorProperty);
            }
        }

        /// <summary>
        /// Gets or sets the background color of the disabled arrow button. Default is Control.
        /// </summary>
        [DefaultValue(typeof(Color), "Control")]
        [Description(@"Specifies the background color of the disabled arrow button.")]
        [Syncfusion.WinForms.Theme.ThemeStudio]
        public Color ArrowButtonDisabledBackColor
        {
            get
            {
                return (Color)GetValue(ScrollBarStyleInfoStore.ArrowButtonDisabledBackColorProperty);
            }
            set
            {
                SetValue(ScrollBarStyleInfoStore.ArrowButtonDisabledBackColorProperty, value);
            }
        }

        /// <summary>
        /// Gets a value indicating whether the ArrowButtonDisabledBackColor property should be persisted. 
        /// </summary>
        /// <value>
        /// <c>true</c> if the ArrowButtonDisabledBackColor property should be persisted; otherwise, <c>false</c>.
        /// </value>
        [Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public bool HasArrowButtonDisabledBackColor
        {
            get
            {
                return HasValue(ScrollBarStyleInfoStore.ArrowButtonDisabledBackColorProperty);
            }
        }

        /// <summary>
        /// Returns copy of the <see cref="ScrollBarStyleInfo"/> instance.
        /// </summary>
        /// <param name="newOwner">The parent object of created instance.</param>
        /// <param name="sip">The style info property.</param>
        /// <returns>
        /// Returns new instance of the <see cref="ScrollBarStyleInfo"/> with the same values.
        /// </returns>
        /// <remarks>
        /// <para>This method clones ScrollBarStyleInfo obj and returns exact copy of existing instance.</para>
        /// </remarks>
        public override IStyleInfoSubObject MakeCopy(StyleInfoBase newOwner, StyleInfoProperty sip)
        {
            return new ScrollBarStyleInfo(newOwner.CreateSubObjectIdentity(sip), (ScrollBarStyleInfoStore)Store.Clone());
        }

        /// <summary>
        /// Gets the default style of ScrollBarStyleInfoStore.
        /// </summary>
        protected override StyleInfoBase GetDefaultStyle()
        {
            return DefaultStyle;
        }
        
        
        private bool ShouldSerializeArrowButtonForeColor()
        {
            return Store.HasValue(ScrollBarStyleInfoStore.ArrowButtonForeColorProperty);
        }

        private bool ShouldSerializeArrowButtonHoverForeColor()
        {
            return Store.HasValue(ScrollBarStyleInfoStore.ArrowButtonHoverForeColorProperty);
        }

        private bool ShouldSerializeArrowButtonPressedForeColor()
        {
            return Store.HasValue(ScrollBarStyleInfoStore.ArrowButtonPressedForeColorProperty);
        }

        private bool ShouldSerializeArrowButtonDisabledForeColor()
        {
            return Store.HasValue(ScrollBarStyleInfoStore.ArrowButtonDisabledForeColorProperty);
        }

        private bool ShouldSerializeArrowButtonBackColor()
        {
            return Store.HasValue(ScrollBarStyleInfoStore.ArrowButtonBackColorProperty);
        }

        private bool ShouldSerializeArrowButtonHoverBackColor()
        {
            return Store.HasValue(ScrollBarStyleInfoStore.ArrowButtonHoverBackColorProperty);
        }

        private bool ShouldSerializeArrowButtonPressedBackColor()
        {
            return Store.HasValue(ScrollBarStyleInfoStore.ArrowButtonPressedBackColorProperty);
        }

        private bool ShouldSerializeArrowButtonDisabledBackColor()
        {
            return Store.HasValue(ScrollBarStyleInfoStore.ArrowButtonDisabledBackColorProperty);
        }

        private bool ShouldSerializeScrollBarBackColor()
        {
            return Store.HasValue(ScrollBarStyleInfoStore.ScrollBarBackColorProperty);
        }

        private bool ShouldSerializeArrowButtonBorderColor()
        {
            return Store.HasValue(ScrollBarStyleInfoStore.ArrowButtonBorderColorProperty);
        }

        private bool ShouldSerializeArrowButtonHoverBorderColor()
        {
            return Store.HasValue(ScrollBarStyleInfoStore.ArrowButtonHoverBorderColorProperty);
        }

        private bool ShouldSerializeArrowButtonPressedBorderColor()
        {
            return Store.HasValue(ScrollBarStyleInfoStore.ArrowButtonPressedBorderColorProperty);
        }

        private bool ShouldSerializeArrowButtonDisabledBorderColor()
        {
            return Store.HasValue(ScrollBarStyleInfoStore.ArrowButtonDisabledBorderColorProperty);
        }


        private bool ShouldSerializeThumbColor()
        {
            return Store.HasValue(ScrollBarStyleInfoStore.ThumbColorProperty);
        }

        private bool ShouldSerializeThumbHoverColor()
        {
            return Store.HasValue(ScrollBarStyleInfoStore.ThumbHoverColorProperty);
        }

        private bool ShouldSerializeThumbPressedColor()
        {
            return Store.HasValue(ScrollBarStyleInfoStore.ThumbPressedColorProperty);
        }

        private bool ShouldSerializeThumbDisabledColor()
        {
            return Store.HasValue(ScrollBarStyleInfoStore.ThumbDisabledColorProperty);
        }

        private bool ShouldSerializeThumbBorderColor()
        {
            return Store.HasValue(ScrollBarStyleInfoStore.ThumbBorderColorProperty);
        }

        private bool ShouldSerializeThumbHoverBorderColor()
        {
            return Store.HasValue(ScrollBarStyleInfoStore.ThumbHoverBorderColorProperty);
        }

        private bool ShouldSerializeThumbPressedBorderColor()
        {
            return Store.HasValue(ScrollBarStyleInfoStore.ThumbPressedBorderColorProperty);
        }

        private bool ShouldSerializeThumbDisabledBorderColor()
        {
            return Store.HasValue(ScrollBarStyleInfoStore.ThumbDisabledBorderColorProperty);
        }

    }
}
