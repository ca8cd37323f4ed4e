namespace Syncfusion.Windows.Forms;

using System;
using System.Drawing;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Soap;
using System.Drawing.Design;
using Syncfusion.Windows.Forms.Design;
using Syncfusion.Styles;
using Syncfusion.Drawing;
using Syncfusion.Runtime.Serialization;
using Syncfusion.WinForms.Theme;

/// <summary>
/// Defines a state of the <see cref="ToolTipAdv"/>
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class ToolTipAdvVisualStyle : VisualStyleBase
{
	/// <summary>
	/// Created lazily by DefaultStyle and shared by every instance whose values are unset.
	/// </summary>
	static private ToolTipAdvVisualStyle defaultStyle;

	/// <summary>
	/// Initializes a new instance of the <see cref="ToolTipAdvVisualStyle"/> class.
	/// </summary>
	public ToolTipAdvVisualStyle(): base(new ToolTipAdvStyleInfoStore())
	{}


	/// <summary>
	/// Initializes a new instance of the <see cref="ToolTipAdvVisualStyle"/> class.
	/// </summary>
	/// <param name="identity">The identity.</param>
	public ToolTipAdvVisualStyle(ToolTipAdvStyleInfoIdentity identity): base(identity, new ToolTipAdvStyleInfoStore())
	{}


	/// <summary>
	/// Initializes a new instance of the <see cref="ToolTipAdvVisualStyle"/> class.
	/// </summary>
	/// <param name="identity">The identity.</param>
	/// <param name="store">The store.</param>
	public ToolTipAdvVisualStyle(ToolTipAdvStyleInfoIdentity identity, StyleInfoStore store): base(identity, store)
	{}


	/// <summary>
	/// Gets the default style.
	/// </summary>
	/// <value>The default style.</value>
	public static ToolTipAdvVisualStyle DefaultStyle
	{
		get
		{
			
			// The check is not locked, so two threads reaching here first can each build a
			// default.
			if (defaultStyle == null)
			{
				defaultStyle = new ToolTipAdvVisualStyle();
				defaultStyle.BackColor = ColorTranslator.FromHtml("#FFFFFF");
                defaultStyle.ForeColor = ColorTranslator.FromHtml("#6D6D6D");
                defaultStyle.BorderColor = ColorTranslator.FromHtml("#D2D2D2");
                // The font is set last, after the colours; every default property is filled before
                // the shared instance is returned.
                defaultStyle.Font = new Font("Microsoft Sans Serif", 8.25F);
            }

			return defaultStyle;
		}
	}

	/// <summary>
	/// Specifies the border color of the ToolTipAdv.
	/// </summary>
	/// <value>The border color of the tooltip.</value>
	[Description("Specifies the border color of the ToolTipAdv.")]
    [ThemeStudio]
	public Color BorderColor
	{
		get{return (Color)(this.GetValue(ToolTipAdvStyleInfoStore.BorderColorProperty));}
		set{ this.SetValue(ToolTipAdvStyleInfoStore.BorderColorProperty, value);}
	}

	/// <summary>
	/// Specifies the font of the control.
	/// </summary>
	/// <value>The font of the tooltip.</value>
	[Description("Specifies the font of the control.")]
	public Font Font
	{
		get
		{
			// With a global family override, only the family is replaced; size and style still
			// come from the stored font, and a new Font object is returned on each read.
			if (FontHelper.CanOverrideFontFamily && FontHelper.FontFamily != null)
				return new Font(FontHelper.FontFamily, (GetValue(ToolTipAdvStyleInfoStore.FontProperty) as Font).Size, (GetValue(ToolTipAdvStyleInfoStore.FontProperty) as Font).Style);
			else
				return (Font)(this.GetValue(ToolTipAdvStyleInfoStore.FontProperty));
		}
		set{ this.SetValue(ToolTipAdvStyleInfoStore.FontProperty, value);}
	}

	/// <summary>
	/// Specifies the back color of control.
	/// </summary>
	/// <value>The back color of the tooltip.</value>
	[Description("Specifies the back color of control.")]
	[ThemeStudio]
	public Color BackColor
	{
		get{return (Color)(this.GetValue(ToolTipAdvStyleInfoStore.BackColorProperty));}
		set{ this.SetValue(ToolTipAdvStyleInfoStore.BackColorProperty, value);}
	}

	/// <summary>
	/// Specifies the fore color of the control.
	/// </summary>
	/// <value>The fore color of the tooltip.</value>
	[Description("Specifies the fore color of the control.")]
	[ThemeStudio]
	public Color ForeColor
	{
		get{return (Color)(this.GetValue(ToolTipAdvStyleInfoStore.ForeColorProperty));}
		set{ this.SetValue(ToolTipAdvStyleInfoStore.ForeColorProperty, value);}
	}

    /// <summary>
    /// Supplies the fallback that unset properties resolve to.
    /// </summary>
    protected override StyleInfoBase GetDefaultStyle()
	{
		return DefaultStyle;
	}

	/// <summary>
	/// The designer writes a property only when this store holds its own value, so values inherited
	/// from the default are not saved.
	/// </summary>
	private bool  ShouldSerializeBorderColor()
	{
		return this.Store.HasValue(ToolTipAdvStyleInfoStore.BorderColorProperty);
	}

	private bool  ShouldSerializeFont()
	{
		return this.Store.HasValue(ToolTipAdvStyleInfoStore.FontProperty);
	}

	private bool  ShouldSerializeBackColor()
	{
		return this.Store.HasValue(ToolTipAdvStyleInfoStore.BackColorProperty);
	}

	private bool  ShouldSerializeForeColor()
	{
		return this.Store.HasValue(ToolTipAdvStyleInfoStore.ForeColorProperty);
	}
}


/// <summary>
/// Contains the style information is used by ToolTipAdv.
/// </summary>
[Serializable]
public class ToolTipAdvStyleInfoStore: VisualStyleInfoStore
{
	/// <summary>
	/// Shared property metadata for all stores of this type, filled in by the static field
	/// initializers below.
	/// </summary>
	private static StaticData sd;

	public ToolTipAdvStyleInfoStore()
	{
	}


	/// <summary>
	/// Initializes a new instance of the <see cref="ToolTipAdvStyleInfoStore"/> class from serialized data.
	/// </summary>
	/// <param name="info">serialization info</param>
	/// <param name="context">streaming context</param>
	protected ToolTipAdvStyleInfoStore(SerializationInfo info, StreamingContext context) : base(info,context)
	{
	}

	protected override StaticData StaticDataStore
	{
		get
		{
			return sd;
		}
	}

	/// <summary>
	/// Creates the metadata on first use so the property fields can register against it during type
	/// initialization.
	/// </summary>
	private static StaticData GetStaticData()
	{
		if (sd == null)
			sd = new StaticData(typeof(ToolTipAdvStyleInfoStore), typeof(ToolTipAdvVisualStyle), false);

		return sd;
	}


	/// <summary>
	/// These fields register through GetStaticData in textual order; StaticDataStore returns sd,
	/// which is only set once these initializers have run.
	/// </summary>
	static public readonly StyleInfoProperty BorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BorderColor");
	static public readonly StyleInfoProperty FontProperty = GetStaticData().CreateStyleInfoProperty(typeof(Font), "Font");
	static public readonly StyleInfoProperty ForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ForeColor");
	static public readonly StyleInfoProperty BackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BackColor");
}




/// <summary>
/// Defines the indentity of particular tool tip.
/// </summary>
public class ToolTipAdvStyleInfoIdentity: StyleInfoSubObjectIdentity
{

	private ToolTipAdv toolTipAdv;
	
	/// <summary>
	/// Initializes a new instance of the <see cref="ToolTipAdvStyleInfoIdentity"/> class.
	/// </summary>
	/// <param name="ToolTip">A ToolTipAdv.</param>
	public ToolTipAdvStyleInfoIdentity(ToolTipAdv ToolTip): base(null, null)
	{
		toolTipAdv = ToolTip;
	}


	/// <summary>
	/// Event handler for reacting specific <see cref="StyleInfoBase"/> changes.
	/// </summary>
	/// <param name="style">Changed StyleInfoBase.</param>
	/// <param name="sip">The property of the changed style.</param>
	public override void OnStyleChanged(StyleInfoBase style, StyleInfoProperty sip)
	{
		// A style can change with no tooltip attached, so refresh only when one exists.
		if (toolTipAdv != null)
		{
			// Repaints the tooltip before the base notification runs.
			toolTipAdv.Refresh();
		}

		base.OnStyleChanged (style, sip);
	}

	public override IStyleInfo[] GetBaseStyles(IStyleInfo thisStyleInfo)
	{
		// No base styles, so unset values fall back only to the default style.
		return null;
	}
}
