using System;
using System.Windows.Forms;
using System.ComponentModel;
using Syncfusion.Styles;

using System.Runtime.Serialization;
using System.Drawing;
using Syncfusion.Runtime.Serialization;
using Syncfusion.Windows.Forms;
using Syncfusion.WinForms.Theme;

namespace Syncfusion.Windows.Forms
{
	/// <summary>
	/// Defines style informations of a <see cref="Syncfusion.Windows.Forms.Tools.SfTooltip" />.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class ToolTipStyleInfo : StyleInfoSubObjectBase
	{
        /// <summary>
        /// DefaultStyle
        /// </summary>
		private static ToolTipStyleInfo defaultStyle = null;

		/// <summary>
		/// Initializes a new instance of the <see cref="ToolTipStyleInfo"/> class with the default settings.
        /// </summary>
		public ToolTipStyleInfo() :
			base(new ToolTipStyleInfoStore())
		{
		}


		/// <summary>
		/// Initializes a new instance of the <see cref="ToolTipStyleInfo"/> class with the specified identity object.
        /// </summary>
        /// <param name="identity">a new <see cref="StyleInfoSubObjectIdentity"/> as identity
        /// </param>
		public ToolTipStyleInfo(StyleInfoSubObjectIdentity identity) :
			base(identity, new ToolTipStyleInfoStore())
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ToolTipStyleInfo"/> class with the specified identity object.
        /// </summary>
        /// <param name="identity">a new <see cref="StyleInfoSubObjectIdentity"/> as identity
        /// </param>
        /// <param name="store">a new <see cref="StyleInfoStore"/> that will be attached to the new object.
		/// Instead of a new StyleInfoStore a derived class may be specified to implement a specific behavior of the object.
        /// </param>
		public ToolTipStyleInfo(StyleInfoSubObjectIdentity identity, StyleInfoStore store) : base(identity, store)
		{
		}

		/// <summary>
		/// Gets the Default <see cref="Syncfusion.Windows.Forms.ToolTipStyleInfo" /> for <see cref="Syncfusion.Windows.Forms.Tools.SfTooltip" />
		/// </summary>
		public static ToolTipStyleInfo DefaultStyle
		{
			get
			{


				// The default is created on first access and then shared by every tooltip style.
				// Changing a property on it changes the look of all styles that have no value of
				// their own.
				if (defaultStyle == null)
				{
					defaultStyle = new ToolTipStyleInfo();
					// The size is in points, the default unit of this Font constructor.
					defaultStyle.Font = new Font("Microsoft Sans Serif", (float)8.25f);

					defaultStyle.BackColor = ColorTranslator.FromHtml("#FFFFFF");
					defaultStyle.ForeColor = ColorTranslator.FromHtml("#444444");
					defaultStyle.BorderColor = ColorTranslator.FromHtml("#D2D2D2");
					defaultStyle.DropShadow = false;
					defaultStyle.BorderThickness = 1;

				}

				return defaultStyle;
			}
		}

		/// <summary>
		/// Gets or sets the <see cref="System.Drawing.Font" /> for <see cref="Syncfusion.Windows.Forms.Tools.SfTooltip" />
		/// </summary>
		[Description("Specifies the Font of the ToolTip.")]
		public System.Drawing.Font Font
		{
			get
			{
				if ((FontHelper.CanOverrideFontFamily && FontHelper.FontFamily != null))
				{
					// With a theme font active, a new Font is built on every read. It keeps the
					// size and style of the stored or inherited font and swaps in the theme's
					// family, so the 8.25 pt default reads as 8.25 pt in the theme family. Callers
					// get a different instance each time, so compare fonts by value, not by
					// reference.
					return new Font(FontHelper.FontFamily, (GetValue(ToolTipStyleInfoStore.FontProperty) as Font).Size, (GetValue(ToolTipStyleInfoStore.FontProperty) as Font).Style);
				}
				// Without a theme override the stored or inherited font is returned as is, with no
				// copy made.
				return (System.Drawing.Font)GetValue(ToolTipStyleInfoStore.FontProperty);
			}
			set
			{
				SetValue(ToolTipStyleInfoStore.FontProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the <see cref="System.Drawing.Color" /> for background areas of <see cref="Syncfusion.Windows.Forms.Tools.SfTooltip" />.
		/// </summary>
		[Description("Specifies the back color of the ToolTip.")]
		[ThemeStudio(true)]
		public System.Drawing.Color BackColor
		{
			get
			{
				return (System.Drawing.Color)GetValue(ToolTipStyleInfoStore.BackColorProperty);
			}
			set
			{
				SetValue(ToolTipStyleInfoStore.BackColorProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the border <see cref="System.Drawing.Color" /> for <see cref="Syncfusion.Windows.Forms.Tools.SfTooltip" />.
		/// </summary>
		[Description("Specifies the border color of the ToolTip.")]
		[ThemeStudio(true)]
		public System.Drawing.Color BorderColor
		{
			get
			{
				return (System.Drawing.Color)GetValue(ToolTipStyleInfoStore.BorderColorProperty);
			}
			set
			{
				SetValue(ToolTipStyleInfoStore.BorderColorProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the <see cref="System.Drawing.Color" /> for text appearance of <see cref="Syncfusion.Windows.Forms.Tools.SfTooltip" />.
		/// </summary>
		[Description("Specifies the fore color of the ToolTip.")]
		[ThemeStudio(true)]
		public System.Drawing.Color ForeColor
		{
			get
			{
				return (System.Drawing.Color)GetValue(ToolTipStyleInfoStore.ForeColorProperty);
			}
			set
			{
				SetValue(ToolTipStyleInfoStore.ForeColorProperty, value);
			}
		}

        /// <summary>
        /// Gets or sets Drop Shadow support for <see cref="Syncfusion.Windows.Forms.Tools.SfTooltip" />.
        /// </summary>
        [Description("Specifies whether to show shadow of the ToolTip.")]
        [ThemeStudio(true)]
        public bool DropShadow
        {
            get
            {
                return (bool)GetValue(ToolTipStyleInfoStore.DropShadowProperty);
            }
            set
            {
                SetValue(ToolTipStyleInfoStore.DropShadowProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the BorderThickness for <see cref="Syncfusion.Windows.Forms.Tools.SfTooltip" />.
        /// </summary>
        [Description("Specifies border thickness of the ToolTip.")]
        [ThemeStudio(true)]
        public int BorderThickness
        {
            get
            {
                return (int)GetValue(ToolTipStyleInfoStore.BorderThicknessProperty);
            }
            set
            {
                SetValue(ToolTipStyleInfoStore.BorderThicknessProperty, value);
            }
        }

        /// <summary>
        /// GetDefaultStyle
        /// </summary>
		protected override StyleInfoBase GetDefaultStyle()
		{
			// Any property not set on this instance is read from DefaultStyle, so the getters
			// below return a value even when nothing was assigned.
			return DefaultStyle;
		}

        /// <summary>
        /// ShouldSerializeFont
        /// </summary>
		private bool ShouldSerializeFont()
		{
			// Windows Forms finds ShouldSerialize methods by name through reflection, so each must
			// match its property name exactly. Each returns true only for values set on this
			// instance, so inherited defaults are never written out.
			return this.Store.HasValue(ToolTipStyleInfoStore.FontProperty);
		}

        /// <summary>
        /// ShouldSerializeBackColor
        /// </summary>
        private bool ShouldSerializeBackColor()
		{
			return this.Store.HasValue(ToolTipStyleInfoStore.BackColorProperty);
		}

        /// <summary>
        /// ShouldSerializeBorderColor
        /// </summary>
        private bool ShouldSerializeBorderColor()
		{
			return this.Store.HasValue(ToolTipStyleInfoStore.BorderColorProperty);
		}

        /// <summary>
        /// ShouldSerializeForeColor
        /// </summary>
        private bool ShouldSerializeForeColor()
		{
			return this.Store.HasValue(ToolTipStyleInfoStore.ForeColorProperty);
		}


        /// <summary>
        ///  ShouldSerializeDropShadow
        /// </summary>
        private bool ShouldSerializeDropShadow()
        {
            return this.Store.HasValue(ToolTipStyleInfoStore.DropShadowProperty);
        }


        /// <summary>
        /// ShouldSerializeBorderThickness
        /// </summary>
        private bool ShouldSerializeBorderThickness()
        {
            return this.Store.HasValue(ToolTipStyleInfoStore.BorderThicknessProperty);
        }



    }

	/// <summary>
	/// Deserialization relies on the protected constructor that takes SerializationInfo and
	/// StreamingContext, so it must stay when fields or bases change.
	/// </summary>
	[Serializable]
	public class ToolTipStyleInfoStore : VisualStyleInfoStore
	{
        /// <summary>
        /// StaticData
        /// </summary>
		private static StaticData staticData = null;



		/// <summary>
		/// These initializers run in textual order, so staticData must stay declared above them. If
		/// it were moved below, its "= null" initializer would run after GetStaticData() had filled
		/// it and wipe it, leaving the registered properties without their shared data.
		/// </summary>
		public static readonly StyleInfoProperty FontProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Font), "Font");
		public static readonly StyleInfoProperty BackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "BackColor");
		public static readonly StyleInfoProperty BorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "BorderColor");
		public static readonly StyleInfoProperty ForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "ForeColor");
		public static readonly StyleInfoProperty DropShadowProperty = GetStaticData().CreateStyleInfoProperty(typeof(bool), "DropShadow");
		public static readonly StyleInfoProperty BorderThicknessProperty = GetStaticData().CreateStyleInfoProperty(typeof(int), "BorderThickness");


		public ToolTipStyleInfoStore()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ToolTipStyleInfoStore" /> class with serialized data.
		/// </summary>
		/// <param name="info">The <see cref="System.Runtime.Serialization.SerializationInfo" /> object that holds the serialized data about the style.</param>
		/// <param name="context">The <see cref="System.Runtime.Serialization.StreamingContext" /> that contains the contextual information about the source or destination.
		/// </param>
		protected ToolTipStyleInfoStore(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		protected override Syncfusion.Styles.StaticData StaticDataStore
		{
			get
			{
				// This returns the field without creating it. The static property initializers
				// above have already filled it before any instance can exist.
				return staticData;
			}
		}

		private static StaticData GetStaticData()
		{
			if (staticData == null)
			{
				staticData = new StaticData(typeof(ToolTipStyleInfoStore), typeof(ToolTipStyleInfo), false);
			}
			return staticData;
		}

	}
}
