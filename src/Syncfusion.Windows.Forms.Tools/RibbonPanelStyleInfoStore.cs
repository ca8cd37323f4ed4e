/*
 * Registers the six keys of a ribbon panel style (four colors and two images) in a serializable
 * store whose registry pairs it with RibbonPanelStyleInfo.
 */
using System;

using System.Runtime.Serialization;

using System.Drawing;

using Syncfusion.Styles;
using Syncfusion.Windows.Forms.Tools;

namespace Syncfusion.Windows.Forms.Tools
{
	[Serializable]
	public class RibbonPanelStyleInfoStore : VisualStyleInfoStore
	{
		/// <summary>
		/// Declared above the keys and without an initializer, so it stays null until the first
		/// key's initializer calls GetStaticData, which creates it; all six keys then share that
		/// registry.
		/// </summary>
		private static StaticData staticData;
		#region StyleProperties
		public static readonly StyleInfoProperty PanelBackColorProperty = 
			GetStaticData().CreateStyleInfoProperty(typeof(Color), "PanelBackColor");

        public static readonly StyleInfoProperty RibbonPanelBorderColorProperty =
            GetStaticData().CreateStyleInfoProperty(typeof(Color), "RibbonPanelBorderColor");

        public static readonly StyleInfoProperty UpDownBackColorProperty =
            GetStaticData().CreateStyleInfoProperty(typeof(Color), "UpDownBackColor");

        public static readonly StyleInfoProperty UpDownHoverBackColorProperty =
            GetStaticData().CreateStyleInfoProperty(typeof(Color), "UpDownHoverBackColor");

		public static readonly StyleInfoProperty UpImageProperty = 
			GetStaticData().CreateStyleInfoProperty(typeof(Image), "UpImage");

		public static readonly StyleInfoProperty PinImageProperty = 
			GetStaticData().CreateStyleInfoProperty(typeof(Image), "PinImage");

		#endregion

		public RibbonPanelStyleInfoStore()
		{
		}

		/// <summary>
		/// Deserialization constructor for the [Serializable] store; all reading of info is left to
		/// the base constructor.
		/// </summary>
		protected RibbonPanelStyleInfoStore(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
		/// <summary>
		/// Reading this static field triggers type initialization first, so it returns the registry
		/// already holding the keys.
		/// </summary>
		protected override StaticData StaticDataStore
		{
			get { return staticData; }
		}
		private static StaticData GetStaticData()
		{
			if (staticData == null)
			{
				staticData = new StaticData(typeof(RibbonPanelStyleInfoStore), typeof(RibbonPanelStyleInfo), false);
			}
			return staticData;
		}
	}
}
