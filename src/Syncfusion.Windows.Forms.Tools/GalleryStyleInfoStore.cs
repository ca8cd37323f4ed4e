using System;
using System.Drawing;
using System.Runtime.Serialization;
using Syncfusion.Styles;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Drawing;


namespace Syncfusion.Windows.Forms.Tools
{
	/// <summary>
	/// Defines a set of style information (called a style information store) for the <see cref="Syncfusion.Windows.Forms.Tools.GalleryControl"/>.
	/// </summary>
	[Serializable]
	public class GalleryStyleInfoStore : VisualStyleInfoStore
	{
		/// <summary>
		/// Shared by every instance. It is filled by the first GetStaticData call, which runs while
		/// the static property fields below are initialized, before any instance can read
		/// StaticDataStore.
		/// </summary>
		private static StaticData staticData;

		/// <summary>
		/// Initializes a new instance of the <see cref="Syncfusion.Windows.Forms.Tools.GalleryStyleInfoStore"/> class.
		/// </summary>
		public GalleryStyleInfoStore()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Syncfusion.Windows.Forms.Tools.GalleryStyleInfoStore"/> class
		/// from serialized data.
		/// </summary>
		/// <param name="info">A <see cref="System.Runtime.Serialization.SerializationInfo"/> object.</param>
		/// <param name="context">A <see cref="System.Runtime.Serialization.StreamingContext"/> object.</param>
		protected GalleryStyleInfoStore(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}


		/// <summary>
		/// Gets the <see cref="Syncfusion.Styles.StaticData"/> for the style info store.
		/// </summary>
		/// <remarks>
		/// The <see cref="Syncfusion.Styles.StaticData"/> class provides the storage for
		/// all properties in the <see cref="Syncfusion.Windows.Forms.Tools.GalleryStyleInfoStore"/> class.
		/// </remarks>
		/// <seealso cref="Syncfusion.Styles.StaticData"/>
		protected override StaticData StaticDataStore
		{
			get
			{
				return staticData;
			}
		}

		/// <summary>
		/// Lazily creates the one StaticData for this store so each property field initializer
		/// below can register its property on it. The property fields must call this rather than
		/// read the field directly, because the field is still null when the first initializer
		/// runs.
		/// </summary>
		private static StaticData GetStaticData()
		{
			if (staticData == null)
			{
                staticData = new StaticData(typeof(GalleryStyleInfoStore), typeof(GalleryStyleInfo), false);
			}

			return staticData;
		}

		// static member List

		/// <summary>
		/// Declares the <see cref="Syncfusion.Styles.StyleInfoProperty"/>
		/// that identifies the <see cref="Syncfusion.Windows.Forms.Tools.GalleryStyleInfo.BackColor"/> property.
		/// </summary>
		public static readonly StyleInfoProperty BackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BackColor");
		/// <summary>
		/// Every property is registered on the same StaticData in declaration order. Each one is a
		/// Color, so a getter that casts the stored value to Color relies on that type staying
		/// unchanged.
		/// </summary>
		public static readonly StyleInfoProperty ItemBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ItemBackColor");
		public static readonly StyleInfoProperty PressedItemBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "PressedItemBackColor");
		public static readonly StyleInfoProperty CheckedItemBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "CheckedItemBackColor");
		public static readonly StyleInfoProperty HoverItemBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "HoverItemBackColor");
		public static readonly StyleInfoProperty HoverItemForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "HoverItemForeColor");
        public static readonly StyleInfoProperty ItemForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ItemForeColor");
        public static readonly StyleInfoProperty ScrollButtonBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ScrollButtonBackColor");
        public static readonly StyleInfoProperty HoverScrollButtonBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "HoverScrollButtonBackColor");
        public static readonly StyleInfoProperty ScrollButtonBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ScrollButtonBorderColor");
        public static readonly StyleInfoProperty HoverScrollButtonBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "HoverScrollButtonBorderColor");
        public static readonly StyleInfoProperty ScrollBarBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ScrollBarBorderColor");
        public static readonly StyleInfoProperty HoverScrollBarBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "HoverScrollBarBorderColor");
        /// <summary>
        /// ScrollBarBackColor and its hover variant are the last two registrations. A new property
        /// can be added after them without moving the existing ones.
        /// </summary>
        public static readonly StyleInfoProperty ScrollBarBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ScrollBarBackColor");
        public static readonly StyleInfoProperty HoverScrollBarBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "HoverScrollBarBackColor");
    }
}
