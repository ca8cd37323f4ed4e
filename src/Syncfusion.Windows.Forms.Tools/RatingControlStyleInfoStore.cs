using System;
using System.Drawing;
using System.Linq;
using Syncfusion.Styles;
using System.Runtime.Serialization;
using System.Runtime.CompilerServices;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Serializable so the store, the property values of a style, can be written and read back; the
    /// protected constructor below handles reading.
    /// </summary>
    [Serializable]
    public class RatingControlStyleInfoStore : VisualStyleInfoStore
    {
		#region Constructors

		 /// <summary>
		 /// Public Constructor to initialize the class.
		 /// </summary>
        public RatingControlStyleInfoStore()
        {
			
        }

        /// <summary>
          /// Protected Constructor to initialize the class from serialized data.
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected RatingControlStyleInfoStore(SerializationInfo info, StreamingContext context) : base(info, context)
        {

        }
      
        #endregion

		#region Implementation

		/// <summary>
		/// One shared StaticData holds the property list of the type; it is made by the first
		/// GetStaticData call, which the field initializers below cause.
		/// </summary>
		private static StaticData staticData;

		/// <summary>
		/// This property allows access to the static data store.
		/// </summary>
		protected override StaticData StaticDataStore
		{
			get
			{
				// This may return null if read before any field initializer has run GetStaticData;
				// the initializers fill it when the type is first used.
				return RatingControlStyleInfoStore.staticData;
			}
		}
		
		/// <summary>
		/// The lazy creation needs no lock because it runs from static field initializers, which
		/// the runtime runs once on one thread.
		/// </summary>
		private static StaticData GetStaticData()
		{
			if(staticData == null)
			{
				// The store is tied to RatingControlVisualStyle as the style type for its
				// properties.
				staticData = new StaticData(typeof(RatingControlStyleInfoStore), typeof(RatingControlVisualStyle), false);
			}
			return staticData;
		}
		
		#endregion

		#region Properties
		/// <summary>
		/// Specifies the back color.
		/// </summary>
		public static readonly StyleInfoProperty BackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BackColor");

		/// <summary>
		/// Specifies the disabled back color.
		/// </summary>
		public static readonly StyleInfoProperty DisabledBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledBackColor");

		/// <summary>
		/// Specifies the border color.
		/// </summary>
		public static readonly StyleInfoProperty BorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BorderColor");

		/// <summary>
		/// Specifies the disabled border color.
		/// </summary>
		public static readonly StyleInfoProperty DisabledBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledBorderColor");

		/// <summary>
		/// Specifies the border thickness.
		/// </summary>
		public static readonly StyleInfoProperty BorderThicknessProperty = GetStaticData().CreateStyleInfoProperty(typeof(int), "BorderThickness");


		/// <summary>
		/// Specifies the item's back color.
		/// </summary>
		public static readonly StyleInfoProperty ItemBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ItemBackColor");

		/// <summary>
		/// Specifies the item's disabled back color.
		/// </summary>
		public static readonly StyleInfoProperty DisabledItemBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledItemBackColor");

		/// <summary>
		/// Specifies the item's border color.
		/// </summary>
		public static readonly StyleInfoProperty ItemBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ItemBorderColor");

		/// <summary>
		/// Specifies the item's disabled border color.
		/// </summary>
		public static readonly StyleInfoProperty DisabledItemBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledItemBorderColor");

		/// <summary>
		/// Specifies the item's border thickness.
		/// </summary>
		public static readonly StyleInfoProperty ItemBorderThicknessProperty = GetStaticData().CreateStyleInfoProperty(typeof(int), "ItemBorderThickness");

		/// <summary>
		/// Specifies the item's selection back color.
		/// </summary>
		public static readonly StyleInfoProperty ItemSelectionBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ItemSelectionBackColor");

		/// <summary>
		/// Specifies the item's disabled selection back color.
		/// </summary>
		public static readonly StyleInfoProperty DisabledItemSelectionBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledItemSelectionBackColor");

		/// <summary>
		/// Specifies the item's selection border color.
		/// </summary>
		public static readonly StyleInfoProperty ItemSelectionBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ItemSelectionBorderColor");

		/// <summary>
		/// Specifies the item's disabled selection border color.
		/// </summary>
		public static readonly StyleInfoProperty DisabledItemSelectionBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledItemSelectionBorderColor");

		/// <summary>
		/// Specifies the item's hover back color.
		/// </summary>
		public static readonly StyleInfoProperty HoverItemBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "HoverItemBackColor");

		/// <summary>
		/// Specifies the item's hover border color.
		/// </summary>
		public static readonly StyleInfoProperty HoverItemBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "HoverItemBorderColor");

		#endregion
	}
}
