using System;
using System.Drawing;
using Syncfusion.WinForms.Core.Enums;

namespace Syncfusion.WinForms.Core
{
    /// <summary>
    /// Describes how an area is filled: a solid colour, a hatch pattern in two colours, or a
    /// gradient over a list of colours. <see cref="BrushPainter"/> paints it.
    /// </summary>
    [Serializable]
    public sealed class BrushInfo : ICloneable
    {
        private readonly BrushStyle style;
        private readonly Color backColor;
        private readonly Color foreColor;
        private readonly PatternStyle patternStyle;
        private readonly GradientStyle gradientStyle;
        private readonly BrushInfoColorList colors;

        /// <summary>
        /// A solid fill.
        /// </summary>
        public BrushInfo(Color color)
        {
            style = BrushStyle.Solid;
            backColor = color;
            foreColor = color;
            colors = new BrushInfoColorList(new Color[] { color });
        }

        /// <summary>
        /// A hatch pattern in the fore colour over the back colour.
        /// </summary>
        public BrushInfo(PatternStyle patternStyle, Color foreColor, Color backColor)
        {
            style = BrushStyle.Pattern;
            this.patternStyle = patternStyle;
            this.foreColor = foreColor;
            this.backColor = backColor;
            colors = new BrushInfoColorList(new Color[] { backColor, foreColor });
        }

        /// <summary>
        /// A gradient from the first colour to the second.
        /// </summary>
        public BrushInfo(GradientStyle gradientStyle, Color foreColor, Color backColor)
            : this(gradientStyle, new Color[] { foreColor, backColor })
        {
        }

        /// <summary>
        /// A gradient over the colours, in order.
        /// </summary>
        public BrushInfo(GradientStyle gradientStyle, Color[] colors)
        {
            style = BrushStyle.Gradient;
            this.gradientStyle = gradientStyle;
            this.colors = new BrushInfoColorList(colors);
            foreColor = colors.Length > 0 ? colors[0] : Color.Empty;
            backColor = colors.Length > 0 ? colors[colors.Length - 1] : Color.Empty;
        }

        public BrushStyle Style
        {
            get { return style; }
        }

        public Color BackColor
        {
            get { return backColor; }
        }

        public Color ForeColor
        {
            get { return foreColor; }
        }

        public PatternStyle PatternStyle
        {
            get { return patternStyle; }
        }

        public GradientStyle GradientStyle
        {
            get { return gradientStyle; }
        }

        /// <summary>
        /// The colours of a gradient, in order.
        /// </summary>
        public BrushInfoColorList BrushInfoColorList
        {
            get { return colors; }
        }

        public object Clone()
        {
            switch (style)
            {
                case BrushStyle.Pattern:
                    return new BrushInfo(patternStyle, foreColor, backColor);
                case BrushStyle.Gradient:
                    return new BrushInfo(gradientStyle, (Color[])colors.ToArray(typeof(Color)));
                default:
                    return new BrushInfo(backColor);
            }
        }

        public override bool Equals(object obj)
        {
            BrushInfo other = obj as BrushInfo;
            if (other == null || other.style != style || other.backColor != backColor || other.foreColor != foreColor
                || other.patternStyle != patternStyle || other.gradientStyle != gradientStyle || other.colors.Count != colors.Count)
            {
                return false;
            }
            for (int i = 0; i < colors.Count; i++)
            {
                if (!colors[i].Equals(other.colors[i]))
                {
                    return false;
                }
            }
            return true;
        }

        public override int GetHashCode()
        {
            return style.GetHashCode() ^ backColor.GetHashCode() ^ (foreColor.GetHashCode() << 1) ^ gradientStyle.GetHashCode();
        }
    }
}
