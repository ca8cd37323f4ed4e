using System;
using System.Drawing;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Syncfusion.Styles;
using Syncfusion.Windows.Forms;

namespace Syncfusion.Windows.Forms
{
	/// <summary>
	/// Represents the StyleInfoStore of GroupView
	/// </summary>
	[Serializable]
	public class GroupViewStyleInfoStore : VisualStyleInfoStore
	{
		/// <summary>
		/// Left without an initializer. The property fields below create it through GetStaticData
		/// during static initialization. An initializer placed after those fields would run later
		/// and replace the instance they were registered in.
		/// </summary>
		static StaticData staticData;

		/// <summary>
		/// Constructor
		/// </summary>
		public GroupViewStyleInfoStore()
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected GroupViewStyleInfoStore(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		/// <summary>
		/// Gets the property for backcolor
		/// </summary>
		public static readonly StyleInfoProperty BackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "BackColor");

		/// <summary>
		/// Gets the property for border color
		/// </summary>
		public static readonly StyleInfoProperty BorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "BorderColor");

		/// <summary>
		/// Gets the property for border thickness
		/// </summary>
		public static readonly StyleInfoProperty BorderThicknessProperty = GetStaticData().CreateStyleInfoProperty(typeof(int), "BorderThickness");

		/// <summary>
		/// Gets the property for DragDropIndicatorColor
		/// </summary>
		public static readonly StyleInfoProperty DragDropIndicatorColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "DragDropIndicatorColor");

		/// <summary>
		/// Gets the property for ScrollButtonBackColor
		/// </summary>
		public static readonly StyleInfoProperty ScrollButtonBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "ScrollButtonBackColor");

		/// <summary>
		/// Gets the property for ScrollButtonHoverBackColor
		/// </summary>
		public static readonly StyleInfoProperty ScrollButtonHoverBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "ScrollButtonHoverBackColor");

		/// <summary>
		/// Gets the property for ScrollButtonPressedBackColorProperty
		/// </summary>
		public static readonly StyleInfoProperty ScrollButtonPressedBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "ScrollButtonPressedBackColor");

		/// <summary>
		/// Gets the property for ScrollButtonForeColor
		/// </summary>
		public static readonly StyleInfoProperty ScrollButtonForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "ScrollButtonForeColor");

		/// <summary>
		/// Gets the property for ScrollButtonHoverForeColor
		/// </summary>
		public static readonly StyleInfoProperty ScrollButtonHoverForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "ScrollButtonHoverForeColor");

		/// <summary>
		/// Gets the property for ScrollButtonPressedForeColorProperty
		/// </summary>
		public static readonly StyleInfoProperty ScrollButtonPressedForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "ScrollButtonPressedForeColor");

		/// <summary>
		/// Gets the property for ScrollButtonBorderColorProperty
		/// </summary>
		public static readonly StyleInfoProperty ScrollButtonBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "ScrollButtonBorderColor");

		/// <summary>
		/// Gets the property for ScrollButtonHoverBorderColorProperty
		/// </summary>
		public static readonly StyleInfoProperty ScrollButtonHoverBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "ScrollButtonHoverBorderColor");

		/// <summary>
		/// Gets the property for ScrollButtonPressedBorderColorProperty
		/// </summary>
		public static readonly StyleInfoProperty ScrollButtonPressedBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "ScrollButtonPressedBorderColor");

		/// <summary>
		/// Gets the property for ScrollButtonBorderThicknessProperty
		/// </summary>
		public static readonly StyleInfoProperty ScrollButtonBorderThicknessProperty = GetStaticData().CreateStyleInfoProperty(typeof(int), "ScrollButtonBorderThickness");

		/// <summary>
		/// Gets the property for ItemStyleProperty
		/// </summary>
		public static readonly StyleInfoProperty ItemStyleProperty = GetStaticData().CreateStyleInfoProperty(typeof(GroupViewItemStyleInfo), "ItemStyle");

		/// <summary>
		/// Gets the static data
		/// </summary>
		protected override StaticData StaticDataStore
		{
			get
			{
				// Reading staticData triggers the static field initializers first. By the time
				// this returns, the property fields have created it and registered in it.
				return staticData;
			}
		}

		/// <summary>
		/// Gets the static data
		/// </summary>
		/// <returns></returns>
		static private StaticData GetStaticData()
		{
			// Created on the first call, which comes from the first property field's initializer.
			// Later calls return the same instance, so all fifteen properties register in one
			// StaticData.
			if (staticData == null)
			{
				// Links this store type to GroupViewVisualStyle, the style class whose getters
				// read these properties.
				staticData = new StaticData(typeof(GroupViewStyleInfoStore),
									 typeof(GroupViewVisualStyle), false);

			}
			return staticData;
		}
	}
}
