/*
 * Declares the style keys for tooltips: a lazily built StaticData record for this store paired
 * with ToolTipVisualStyle, plus one StyleInfoProperty per setting. ToolTipVisualStyle passes these
 * keys to GetValue, SetValue and HasValue. Its getters cast the result to the type registered
 * here, so a key's type and its getter's cast must match.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;
using Syncfusion.Styles;
using Syncfusion.WinForms.Controls.Enums;
using Syncfusion.WinForms.Core;
using System;
#nullable disable
using System.Windows.Forms;
using Syncfusion.WinForms.Theme;
#nullable enable

namespace Syncfusion.WinForms.Controls.Styles {
	/// <summary>
	/// Serializable together with the protected constructor below. ToolTipVisualStyle.MakeCopy
	/// clones a store of this type when it copies a style.
	/// </summary>
	[Serializable]
	public class ToolTipVisualStyleInfoStore : VisualStyleInfoStore {
		private static StaticData staticData;

		public ToolTipVisualStyleInfoStore() {
		}

		protected ToolTipVisualStyleInfoStore(SerializationInfo info, StreamingContext context)
			: base(info, context) {
		}

		protected override StaticData StaticDataStore {
			get { return ToolTipVisualStyleInfoStore.staticData; }
		}

		private static StaticData GetStaticData() {
			// Created on first call and reused after that, so every key shares one record no
			// matter which field initializer runs first.
			if (ToolTipVisualStyleInfoStore.staticData == null)
				ToolTipVisualStyleInfoStore.staticData = new StaticData(typeof(ToolTipVisualStyleInfoStore), typeof(ToolTipVisualStyle), false);

			return ToolTipVisualStyleInfoStore.staticData;
		}

		/// <summary>
		/// Identifies the <see cref="StyleInfoProperty"/> that is the key to the <see cref="ToolTipVisualStyle.BorderColor"/> style property.
		/// </summary>
		public readonly static StyleInfoProperty BorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BorderColor");

		public readonly static StyleInfoProperty BorderThicknessProperty = GetStaticData().CreateStyleInfoProperty(typeof(int), "BorderThickness");

		/// <summary>
		/// ToolTipVisualStyle.Default fills these keys with its fallback values, such as a Segoe UI
		/// font at size 8.5.
		/// </summary>
		public readonly static StyleInfoProperty ForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ForeColor");

		public readonly static StyleInfoProperty BackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BackColor");

		public readonly static StyleInfoProperty FontProperty = GetStaticData().CreateStyleInfoProperty(typeof(Font), "Font");

		public readonly static StyleInfoProperty GradientBrushProperty = GetStaticData().CreateStyleInfoProperty(typeof(BrushInfo), "GradientBrush");

		public readonly static StyleInfoProperty TextAlignmentProperty = GetStaticData().CreateStyleInfoProperty(typeof(ContentAlignment), "TextAlignment");

		public readonly static StyleInfoProperty ImageAlignmentProperty = GetStaticData().CreateStyleInfoProperty(typeof(ToolTipImageAlignment), "ImageAlignment");

		public readonly static StyleInfoProperty ImageSizeProperty = GetStaticData().CreateStyleInfoProperty(typeof(Size), "ImageSize");

		public readonly static StyleInfoProperty SeparatorColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "SeparatorColor");

		public readonly static StyleInfoProperty SeparatorStyleProperty = GetStaticData().CreateStyleInfoProperty(typeof(DashStyle), "SeparatorStyle");

		/// <summary>
		/// Typed float[]; the default style stores the dash lengths 5, 3, 5, 3 here.
		/// </summary>
		public readonly static StyleInfoProperty SeparatorPatternProperty = GetStaticData().CreateStyleInfoProperty(typeof(float[]), "SeparatorPattern");

		public readonly static StyleInfoProperty ImageToTextOffsetProperty = GetStaticData().CreateStyleInfoProperty(typeof(int), "ImageToTextOffset");

		/// <summary>
		/// Internal, like the BeakBackColor property that reads it, so code outside the assembly
		/// can't reach this key.
		/// </summary>
		internal static readonly StyleInfoProperty BeakBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BeakBackColor");
    }
}
