/*
 * Holds the colours a flat message dialog draws with. They cover the caption bar and its text, the
 * close button and its hover state, the body, the border, and a back and fore colour for each
 * standard button. Every colour sits in a private field set by its initializer. Its property
 * returns that field, and the setter writes it only when the incoming value is not equal to the
 * stored one. The ShouldSerialize and Reset methods at the end pair with these properties by name.
 * Four of the ShouldSerialize methods compare against a fixed default value.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using System.Windows.Forms.Design;
using System.Windows.Forms.Layout;


namespace Syncfusion.Windows.Forms
{
    /// <summary>
    /// Colour scheme for a flat-styled message dialog. Every colour is a plain value field with a
    /// public property, and no setter raises a change event or repaints anything.
    /// </summary>
    public class MetroStyleColorTable
    {
        /// <summary>
        /// The caption, close-button and body defaults are known colours (White, Black, Red). A
        /// colour made with FromArgb from the same RGB is therefore not equal to them under the
        /// equality the setters and ShouldSerialize methods use.
        /// </summary>
        private Color captionBarColor = Color.White;
        private Color captionForeColor = Color.Black;
        private Color closeButtonColor = Color.Black;
        private Color closeButtonHoverColor = Color.Red;
        private Color backColor = System.Drawing.Color.White;
        private Color foreColor = System.Drawing.Color.Black;
        /// <summary>
        /// The border and every button back colour start from the same RGB value (22, 165, 220).
        /// Each field is independent, so changing one property never changes the others.
        /// </summary>
        private Color borderColor = Color.FromArgb(22, 165, 220);
        private Color okbuttonbackcolor = Color.FromArgb(22, 165, 220);
        /// <summary>
        /// Every button fore colour starts as White, to stand out against the shared back colour
        /// above.
        /// </summary>
        private Color okbuttonforecolor = Color.White;
        private Color detailsbuttonforecolor = Color.White;
        private Color detailsbuttonbackcolor = Color.FromArgb(22, 165, 220);
        private Color yesbuttonbackcolor = Color.FromArgb(22, 165, 220);
        private Color yesbuttonforecolor = Color.White;
        private Color abortbuttonbackcolor = Color.FromArgb(22, 165, 220);
        private Color abortbuttonforecolor = Color.White;
        private Color retrybuttonbackcolor = Color.FromArgb(22, 165, 220);
        private Color retrybuttonforecolor = Color.White;
        private Color ignorebuttonbackcolor = Color.FromArgb(22, 165, 220);
        private Color ignorebuttonforecolor = Color.White;
        private Color nobuttonbackcolor = Color.FromArgb(22, 165, 220);
        private Color nobuttonforecolor = Color.White;
        private Color cancelbuttonbackcolor = Color.FromArgb(22, 165, 220);
        private Color cancelbuttonforecolor = Color.White;

        /// <summary>
        /// Nothing to set up here, because all defaults come from the field initializers.
        /// </summary>
        public MetroStyleColorTable()
        {
        }

        [Category("Appearance")]
        [Description("Gets/sets the captionbarcolor")]
        public Color CaptionBarColor
        {
            // Color is a struct, so callers get a copy of the stored value and cannot change the
            // table through it.
            get { return this.captionBarColor; }
                
            set
            {
                // Color equality compares the ARGB value, the known-colour state and the name. So
                // Color.White and Color.FromArgb(255, 255, 255) count as different, and setting
                // one over the other still writes the field.
                if (this.captionBarColor != value)
                {
                    this.captionBarColor = value;
                }
            }
        }
        [Category("Appearance")]
        [Description("Gets/sets the captionforecolor")]
        public Color CaptionForeColor
        {
            get { return this.captionForeColor; }
                

            set
            {
                if (this.captionForeColor != value)
                {
                    this.captionForeColor = value;
                }
            }
        }
        [Category("Appearance"),
        Description("Gets/Sets the CloseButton back color of MessageBoxAdv.")]
        public Color CloseButtonColor
        {
            get { return this.closeButtonColor; }


            set
            {
                // Equals and != give the same result for Color, so this setter acts exactly like
                // the ones that use the operator.
                if (!(this.closeButtonColor.Equals(value)))
                {
                    this.closeButtonColor = value;
                }
            }
        }

        [Category("Appearance"),
        Description("Gets/Sets the CloseButton hover color of MessageBoxAdv.")]
        public Color CloseButtonHoverColor
        {
            get { return this.closeButtonHoverColor; }


            set
            {
                if (!(this.closeButtonHoverColor.Equals(value)))
                {
                    this.closeButtonHoverColor = value;
                }
            }
        }
        [Category("Appearance")]
        [Description("Gets/sets the backcolor")]
        public Color BackColor
        {
            get { return this.backColor; }

            set
            {
                if (this.backColor != value)
                {
                    this.backColor = value;
                }
            }
        }

        [Category("Appearance")]
        [Description("Gets/sets the forecolor")]
        public Color ForeColor
        {
            get { return this.foreColor; }

            set
            {
                if (this.foreColor != value)
                {
                    foreColor = value;
                }
            }
        }
        [Category("Appearance")]
        [Description("Gets/sets the bordercolor")]
        public Color BorderColor
        {
            get { return this.borderColor; }


            set
            {
                if (this.borderColor != value)
                {
                    this.borderColor = value;
                }
            }
        }

        /// <summary>
        /// One value serves both the OK button and any custom buttons, so restyling OK also
        /// restyles them.
        /// </summary>
        [Category("Appearance"),
        Description("Gets/sets the OKButtonBackColor and Custom Buttons BackColor")]
        public Color OKButtonBackColor
        {
            get { return this.okbuttonbackcolor; }


            set
            {
                if (!(this.okbuttonbackcolor.Equals(value)))
                {
                    this.okbuttonbackcolor = value;
                }
            }
        }
        [Category("Appearance"),
        Description("Gets/sets the OKButtonForeColor and Custom Buttons ForeColor")]
        public Color OKButtonForeColor
        {
            get { return this.okbuttonforecolor; }


            set
            {
                if (!(this.okbuttonforecolor.Equals(value)))
                {
                    this.okbuttonforecolor = value;
                }
            }
        }

        /// <summary>
        /// The Details button has its own pair of colours, separate from the OK and custom buttons.
        /// </summary>
        [Category("Appearance"),
        Description("Gets/sets the Details Button ForeColor")]
        public Color DetailsButtonForeColor
        {
            get { return this.detailsbuttonforecolor; }

            set
            {
                if (!(this.detailsbuttonforecolor.Equals(value)))
                {
                    this.detailsbuttonforecolor = value;
                }
            }
        }

        [Category("Appearance"),
        Description("Gets/sets the Details Button BackColor")]
        public Color DetailsButtonBackColor
        {
            get { return this.detailsbuttonbackcolor; }

            set
            {
                if (!(this.detailsbuttonbackcolor.Equals(value)))
                {
                    this.detailsbuttonbackcolor = value;
                }
            }
        }

        [Category("Appearance"),
        Description("Gets/sets the YesButtonBackColor")]
        public Color YesButtonBackColor
        {
            get { return this.yesbuttonbackcolor; }


            set
            {
                if (!(this.yesbuttonbackcolor.Equals(value)))
                {
                    this.yesbuttonbackcolor = value;
                }
            }
        }
        [Category("Appearance"),
        Description("Gets/sets the YesButtonForeColor")]
        public Color YesButtonForeColor
        {
            get { return this.yesbuttonforecolor; }


            set
            {
                if (!(this.yesbuttonforecolor.Equals(value)))
                {
                    this.yesbuttonforecolor = value;
                }
            }
        }
        [Category("Appearance"),
        Description("Gets/sets the AbortButtonBackColor")]
        public Color AbortButtonBackColor
        {
            get { return this.abortbuttonbackcolor; }


            set
            {
                if (!(this.abortbuttonbackcolor.Equals(value)))
                {
                    this.abortbuttonbackcolor = value;
                }
            }
        }
        [Category("Appearance"),
        Description("Gets/sets the AbortButtonForeColor")]
        public Color AbortButtonForeColor
        {
            get { return this.abortbuttonforecolor; }


            set
            {
                if (!(this.abortbuttonforecolor.Equals(value)))
                {
                    this.abortbuttonforecolor = value;
                }
            }
        }
        [Category("Appearance"),
        Description("Gets/sets the RetryButtonBackColor")]
        public Color RetryButtonBackColor
        {
            get { return this.retrybuttonbackcolor; }


            set
            {
                if (!(this.retrybuttonbackcolor.Equals(value)))
                {
                    this.retrybuttonbackcolor = value;
                }
            }
        }
        [Category("Appearance"),
        Description("Gets/sets the RetryButtonForeColor")]
        public Color RetryButtonForeColor
        {
            get { return this.retrybuttonforecolor; }


            set
            {
                if (!(this.retrybuttonforecolor.Equals(value)))
                {
                    this.retrybuttonforecolor = value;
                }
            }
        }
        [Category("Appearance"),
        Description("Gets/sets the IgnoreButtonBackColor")]
        public Color IgnoreButtonBackColor
        {
            get { return this.ignorebuttonbackcolor; }


            set
            {
                if (!(this.ignorebuttonbackcolor.Equals(value)))
                {
                    this.ignorebuttonbackcolor = value;
                }
            }
        }
        [Category("Appearance"),
        Description("Gets/sets the IgnoreButtonForeColor")]
        public Color IgnoreButtonForeColor
        {
            get { return this.ignorebuttonforecolor; }


            set
            {
                if (!(this.ignorebuttonforecolor.Equals(value)))
                {
                    this.ignorebuttonforecolor = value;
                }
            }
        }
        [Category("Appearance"),
        Description("Gets/sets the NoButtonBackColor")]
        public Color NoButtonBackColor
        {
            get { return this.nobuttonbackcolor; }


            set
            {
                if (!(this.nobuttonbackcolor.Equals(value)))
                {
                    this.nobuttonbackcolor = value;
                }
            }
        }
        [Category("Appearance"),
        Description("Gets/sets the NoButtonForeColor")]
        public Color NoButtonForeColor
        {
            get { return this.nobuttonforecolor; }


            set
            {
                if (!(this.nobuttonforecolor.Equals(value)))
                {
                    this.nobuttonforecolor = value;
                }
            }
        }
        [Category("Appearance"),
        Description("Gets/sets the CancelButtonBackColor")]
        public Color CancelButtonBackColor
        {
            get { return this.cancelbuttonbackcolor; }


            set
            {
                if (!(this.cancelbuttonbackcolor.Equals(value)))
                {
                    this.cancelbuttonbackcolor = value;
                }
            }
        }
        [Category("Appearance"),
        Description("Gets/sets the CancelButtonForeColor")]
        public Color CancelButtonForeColor
        {
            get { return this.cancelbuttonforecolor; }


            set
            {
                if (!(this.cancelbuttonforecolor.Equals(value)))
                {
                    this.cancelbuttonforecolor = value;
                }
            }
        }


        /// <summary>
        /// The designer finds ShouldSerialize and Reset methods by name. The text after the prefix
        /// must match the property name exactly, or the designer ignores the hook.
        /// </summary>
        protected bool ShouldSerializeCaptionBarColor()
        {
            // The method is protected, yet the designer still finds it, because its lookup by name
            // includes non-public methods. Example: after CaptionBarColor = Color.FromArgb(255,
            // 255, 255) this returns true and the value is written out, even though it draws the
            // same white. After Color.White it returns false.
            return this.CaptionBarColor != Color.White;
        }

        /// <summary>
        /// Reset is public and virtual, so a derived colour table can supply its own reset for each
        /// colour.
        /// </summary>
        public virtual void ResetCaptionBarColor()
        {
            this.CaptionBarColor = this.captionBarColor;
        }

        protected bool ShouldSerializeCaptionForeColor()
        {
            return this.CaptionForeColor != this.captionForeColor;
        }

        public virtual void ResetCaptionForeColor()
        {
            this.CaptionForeColor = this.captionForeColor;
        }


        protected bool ShouldSerializeCloseButtonColor()
        {
            return this.CloseButtonColor != this.closeButtonColor;
        }

        public virtual void ResetCloseButtonColor()
        {
            this.CloseButtonColor = this.closeButtonColor;
        }

        protected bool ShouldSerializeCloseButtonHoverColor()
        {
            return this.CloseButtonHoverColor != this.closeButtonHoverColor;
        }

        public virtual void ResetCloseButtonHoverColor()
        {
            this.CloseButtonHoverColor = this.closeButtonHoverColor;
        }

        protected bool ShouldSerializeBackColor()
        {
            // Compared with the known colour White that the field starts with. A BackColor of
            // Color.FromArgb(255, 255, 255) therefore counts as changed and is serialized.
            return this.BackColor != System.Drawing.Color.White;
        }

        public virtual void ResetBackColor()
        {
            this.BackColor = this.backColor;
        }

        protected bool ShouldSerializeForeColor()
        {
            return this.ForeColor != this.foreColor;
        }

        public virtual void ResetForeColor()
        {
            this.ForeColor = this.foreColor;
        }
        protected bool ShouldSerializeBorderColor()
        {
            // The default here is a FromArgb colour. Any colour built with FromArgb from the same
            // ARGB matches it, so Color.FromArgb(255, 22, 165, 220) is not serialized.
            // Color.FromArgb(200, 22, 165, 220) differs in alpha and is serialized. A named colour
            // never matches.
            return this.BorderColor != Color.FromArgb(22, 165, 220);
        }

        public virtual void ResetBorderColor()
        {
            this.BorderColor = this.borderColor;
        }
        /// <summary>
        /// The OK hooks control serialization of the colour that OK and custom buttons share.
        /// </summary>
        protected bool ShouldSerializeOKButtonBackColor()
        {
            // Uses the same FromArgb(22, 165, 220) default as BorderColor, so the same alpha and
            // named-colour cases apply to the colour that OK and custom buttons share.
            return this.OKButtonBackColor != Color.FromArgb(22, 165, 220);
        }

        public virtual void ResetOKButtonBackColor()
        {
            this.OKButtonBackColor = this.okbuttonbackcolor;
        }

        protected bool ShouldSerializeOKButtonForeColor()
        {
            return this.OKButtonForeColor != this.okbuttonforecolor;
        }

        public virtual void ResetOKButtonForeColor()
        {
            this.OKButtonForeColor = this.okbuttonforecolor;
        }

        protected bool ShouldSerializeYesButtonBackColor()
        {
            return this.YesButtonBackColor != this.yesbuttonbackcolor;
        }

        public virtual void ResetYesButtonBackColor()
        {
            this.YesButtonBackColor = this.yesbuttonbackcolor;
        }

        protected bool ShouldSerializeYesButtonForeColor()
        {
            return this.YesButtonForeColor != this.yesbuttonforecolor;
        }

        public virtual void ResetYesButtonForeColor()
        {
            this.YesButtonForeColor = this.yesbuttonforecolor;
        }

        protected bool ShouldSerializeAbortButtonBackColor()
        {
            return this.AbortButtonBackColor != this.abortbuttonbackcolor;
        }

        public virtual void ResetAbortButtonBackColor()
        {
            this.AbortButtonBackColor = this.abortbuttonbackcolor;
        }

        protected bool ShouldSerializeAbortButtonForeColor()
        {
            return this.AbortButtonForeColor != this.abortbuttonforecolor;
        }

        public virtual void ResetAbortButtonForeColor()
        {
            this.AbortButtonForeColor = this.abortbuttonforecolor;
        }

        protected bool ShouldSerializeIgnoreButtonBackColor()
        {
            return this.IgnoreButtonBackColor != this.ignorebuttonbackcolor;
        }

        public virtual void ResetIgnoreButtonBackColor()
        {
            this.IgnoreButtonBackColor = this.ignorebuttonbackcolor;
        }

        protected bool ShouldSerializeIgnoreButtonForeColor()
        {
            return this.IgnoreButtonForeColor != this.ignorebuttonforecolor;
        }

        public virtual void ResetIgnoreButtonForeColor()
        {
            this.IgnoreButtonForeColor = this.ignorebuttonforecolor;
        }

        protected bool ShouldSerializeRetryButtonBackColor()
        {
            return this.RetryButtonBackColor != this.retrybuttonbackcolor;
        }

        public virtual void ResetRetryButtonBackColor()
        {
            this.RetryButtonBackColor = this.retrybuttonbackcolor;
        }

        protected bool ShouldSerializeRetryButtonForeColor()
        {
            return this.RetryButtonForeColor != this.retrybuttonforecolor;
        }

        public virtual void ResetRetryButtonForeColor()
        {
            this.RetryButtonForeColor = this.retrybuttonforecolor;
        }
        protected bool ShouldSerializeNoButtonBackColor()
        {
            return this.NoButtonBackColor != this.nobuttonbackcolor;
        }

        public virtual void ResetNoButtonBackColor()
        {
            this.NoButtonBackColor = this.nobuttonbackcolor;
        }

        protected bool ShouldSerializeNoButtonForeColor()
        {
            return this.NoButtonForeColor != this.nobuttonforecolor;
        }

        public virtual void ResetNoButtonForeColor()
        {
            this.NoButtonForeColor = this.nobuttonforecolor;
        }

        protected bool ShouldSerializeCancelButtonBackColor()
        {
            return this.CancelButtonBackColor != this.cancelbuttonbackcolor;
        }

        public virtual void ResetCancelButtonBackColor()
        {
            this.CancelButtonBackColor = this.cancelbuttonbackcolor;
        }

        protected bool ShouldSerializeCancelButtonForeColor()
        {
            return this.CancelButtonForeColor != this.cancelbuttonforecolor;
        }

        public virtual void ResetCancelButtonForeColor()
        {
            this.CancelButtonForeColor = this.cancelbuttonforecolor;
        }



    }
}
