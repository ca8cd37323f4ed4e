namespace Syncfusion.Windows.Forms
{
	using System;
	using System.Drawing;
	using System.Runtime.Serialization;
	using Syncfusion.Styles;

	/// <summary>
	/// Defines a <see cref="VisualStyleInfoStore"/> which contains <see cref="StyleInfo"/> for ScrollButtons.
	/// </summary>
	[Serializable]
	public class ScrollButtonsStyleInfoStore : VisualStyleInfoStore
	{ 
		/// <summary>
		/// <see cref="StaticData"/> for this store.
		/// </summary>
		private static StaticData sd;

		/// <summary>
		/// Initializes a new instance of the <see cref="ScrollButtonsStyleInfoStore"/> class.
		/// </summary>
		public ScrollButtonsStyleInfoStore()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ScrollButtonsStyleInfoStore"/> class.
		/// </summary>
		/// <param name="info">The info.</param>
		/// <param name="context">The context.</param>
		protected ScrollButtonsStyleInfoStore(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		/// <summary>
		/// Gets the static data.
		/// </summary>
		/// <value>The static data.</value>
		protected override StaticData StaticDataStore
		{
			// Static field initializers below call GetStaticData, so sd is already created by the
			// time any instance exists and this getter never returns the unset field through
			// normal construction.
			get { return sd; }
		}

		/// <summary>
		/// Gets the static data.
		/// </summary>
		/// <returns>StaticData.</returns>
		private static StaticData GetStaticData()
		{
			// Lazy creation is needed because the property fields below run in textual order and
			// each calls this method; whichever runs first creates the shared data, and the rest
			// must reuse it so every property registers in the same store.
			if (sd == null)
				sd = new StaticData(typeof(ScrollButtonsStyleInfoStore), typeof(ScrollButtonsVisualStyle), false);
			// Every store instance shares this one StaticData, so properties registered here are
			// visible to all instances.
			return sd;
		}

		#region Register style properties

		/// <summary>
		/// Defines a <see cref="StyleInfoProperty"/> for back color of the buttons.
		/// </summary>
		public static readonly StyleInfoProperty BackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BackColor");

		/// <summary>
		/// Defines a <see cref="StyleInfoProperty"/> for DisabledRightArow image.
		/// </summary>
		public static readonly StyleInfoProperty DisabledRightArrowImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(Image), "DisabledRightArrowImage");

		/// <summary>
		/// Defines a <see cref="StyleInfoProperty"/> for DisabledLeftArow image.
		/// </summary>
		public static readonly StyleInfoProperty DisabledLeftArrowImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(Image), "DisabledLeftArrowImage");

		/// <summary>
		/// Defines a <see cref="StyleInfoProperty"/> for RightArow image.
		/// </summary>
		public static readonly StyleInfoProperty RightArrowImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(Image), "RightArrowImage");

		/// <summary>
		/// Defines a <see cref="StyleInfoProperty"/> for RightArrowHoverImage image.
		/// </summary>
		internal static readonly StyleInfoProperty RightArrowHoverImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(Image), "RightArrowHoverImage");

		/// <summary>
		/// Defines a <see cref="StyleInfoProperty"/> for hover color of the buttons.
		/// </summary>
		public static readonly StyleInfoProperty HoverColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "HoverColor");

		/// <summary>
		/// Defines a <see cref="StyleInfoProperty"/> for DisabledUpArow image.
		/// </summary>
		public static readonly StyleInfoProperty DisabledUpArrowImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(Image), "DisabledUpArrowImage");

		/// <summary>
		/// Defines a <see cref="StyleInfoProperty"/> for UpArow image.
		/// </summary>
		public static readonly StyleInfoProperty UpArrowImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(Image), "UpArrowImage");

		/// <summary>
		/// Defines a <see cref="StyleInfoProperty"/> for UpArrowHoverImage image.
		/// </summary>
		internal static readonly StyleInfoProperty UpArrowHoverImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(Image), "UpArrowHoverImage");

		/// <summary>
		/// Defines a <see cref="StyleInfoProperty"/> for DisabledDownArow image.
		/// </summary>
		public static readonly StyleInfoProperty DisabledDownArrowImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(Image), "DisabledDownArrowImage");

		/// <summary>
		/// Defines a <see cref="StyleInfoProperty"/> for LeftArow image.
		/// </summary>
		public static readonly StyleInfoProperty LeftArrowImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(Image), "LeftArrowImage");

		/// <summary>
		/// Defines a <see cref="StyleInfoProperty"/> for DownArow image.
		/// </summary>
		public static readonly StyleInfoProperty DownArrowImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(Image), "DownArrowImage");

		/// <summary>
		/// Defines a <see cref="StyleInfoProperty"/> for LeftArrowHoverImageProperty image.
		/// </summary>
		internal static readonly StyleInfoProperty LeftArrowHoverImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(Image), "LeftArrowHoverImage");

		/// <summary>
		/// Defines a <see cref="StyleInfoProperty"/> for DownArrowHoverImage image.
		/// </summary>
		internal static readonly StyleInfoProperty DownArrowHoverImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(Image), "DownArrowHoverImage");
		#endregion
	}
}
