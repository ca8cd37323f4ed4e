using System;
using System.Drawing;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Syncfusion.Styles;

namespace Syncfusion.Windows.Forms.Tools
{
	/// <summary>
	/// Represents the information store for RadialSlider objects and controls.
	/// </summary>
	/// <!--<codebrief>
	/// <p>RadialSliderStyleInfoStore class defines the style information for the RadialSlider</p>
	/// </codebrief>-->
	[Serializable]
	public class RadialSliderStyleInfoStore : VisualStyleInfoStore
	{
        /// <summary>
        /// This is one property table shared by every RadialSliderStyleInfoStore instance. It has
        /// no initializer of its own. The first static field below that calls GetStaticData creates
        /// it, and the remaining static initializers reuse it. Static field initializers run in
        /// declaration order, so the StyleInfoProperty keys are created in the order they appear,
        /// FontProperty first.
        /// </summary>
        private static StaticData staticData;

        /// <summary>
        /// Initializes a new instance of the RadialSliderStyleInfoStore class.
        /// </summary>
        /// <!--<codebrief>
        /// <p>This section explains why RadialSliderStyleInfoStore constructor initializes a new RadialSliderStyleInfoStore instance</p>
        /// </codebrief>-->
        public RadialSliderStyleInfoStore()
		{
		}

		/// <summary>
		/// Initializes a new instance of the RadialSliderStyleInfoStore class with the specified serialization data and context.
		/// </summary>
		/// <param name="info">
		/// A SerializationInfo object, which contains the information required to serialize RadialSliderStyleInfoStore
		/// </param>
		/// <param name="context">
		/// A StreamingContext object, which contains the source and destination of the serialized stream associated with RadialSliderStyleInfoStore
		/// </param>
        /// <!--<codebrief>
        /// <p>Initializes a new instance of the <see cref="RadialSliderStyleInfoStore"/> class with the specified <see cref="SerializationInfo"/> and <see cref="StreamingContext"/>.</p>
        /// <p>This section describes the operation performed by the RadialSliderStyleInfoStore class constructor</p>
        /// </codebrief>-->
        protected RadialSliderStyleInfoStore(SerializationInfo info, StreamingContext context)
			:base(info, context)
		{
		}

		/// <summary>
		/// Represents the store for static data.
		/// </summary>
        /// <!--<codebrief>
        /// <p>This section explains why StaticDataStore property returns the store for static data</p>
        /// </codebrief>-->
        protected override StaticData StaticDataStore
        {
            // The getter returns the field directly rather than through GetStaticData. Reading a
            // static field first runs the type's static initializers, and the first of those calls
            // GetStaticData, so the field is already set when this getter returns it.
            get { return staticData; }
        }

        /// <summary>
        /// Returns the StaticData.
        /// </summary>
        /// <!--<codebrief>
        /// <p>This section explains why GetStaticData returns the StaticData</p>
        /// </codebrief>-->
        static private StaticData GetStaticData()
        {
            // Lazy creation lets the static readonly fields below call this during type
            // initialization. Whichever field runs first creates the table, and every later call
            // returns that same table, so all 28 keys land in one table.
            if (staticData == null)
            {
                // The table is tied to this store type and to RadialSliderVisualStyle, whose
                // properties read and write these keys. The names passed to
                // CreateStyleInfoProperty below equal the public property names on
                // RadialSliderVisualStyle. Each registered type equals the cast in that property's
                // getter: Color, Font, bool or int. A new property follows the same pattern: a key
                // registered here, a value in DefaultStyle and a matching ShouldSerialize method.
                staticData = new StaticData(typeof(RadialSliderStyleInfoStore), typeof(RadialSliderVisualStyle), false);
            }
            return staticData;
        }

		/// <summary>
		/// Registers the Font property (as ValueType) with the style framework.
		/// </summary>
		public static readonly StyleInfoProperty FontProperty = GetStaticData().CreateStyleInfoProperty(typeof(Font), "Font");

		/// <summary>
		/// Registers the back color property (as ValueType) with the style framework.
		/// </summary>
		public static readonly StyleInfoProperty BackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BackColor");

        /// <summary>
        /// Registers the disabled back color property (as ValueType) with the style framework.
        /// </summary>
        public static readonly StyleInfoProperty DisabledBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledBackColor");

        /// <summary>
        /// Registers the fore color property (as ValueType) with the style framework.
        /// </summary>
        public static readonly StyleInfoProperty ForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ForeColor");

        /// <summary>
        /// Registers the disabled fore color property (as ValueType) with the style framework.
        /// </summary>
        public static readonly StyleInfoProperty DisabledForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledForeColor");

		/// <summary>
		/// Registers the inner circle color property (as ValueType) with the style framework.
		/// </summary>
		public static readonly StyleInfoProperty InnerCircleColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "InnerCircleColor");

		/// <summary>
		/// Registers the disabled inner circle color property (as ValueType) with the style framework.
		/// </summary>
		public static readonly StyleInfoProperty DisabledInnerCircleColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledInnerCircleColor");

		/// <summary>
		/// Registers the outer circle color property (as ValueType) with the style framework.
		/// </summary>
		public static readonly StyleInfoProperty OuterCircleColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "OuterCircleColor");

		/// <summary>
		/// Registers the disabled outer circle color property (as ValueType) with the style framework.
		/// </summary>
		public static readonly StyleInfoProperty DisabledOuterCircleColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledOuterCircleColor");

		/// <summary>
		/// Registers the tick color property (as ValueType) with the style framework.
		/// </summary>
		public static readonly StyleInfoProperty TickColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "TickColor");

		/// <summary>
		/// Registers the disabled tick color property (as ValueType) with the style framework.
		/// </summary>
		public static readonly StyleInfoProperty DisabledTickColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledTickColor");

		/// <summary>
		/// Registers the needle color property (as ValueType) with the style framework.
		/// </summary>
		public static readonly StyleInfoProperty NeedleColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "NeedleColor");

		/// <summary>
		/// Registers the disabled needle color property (as ValueType) with the style framework.
		/// </summary>
		public static readonly StyleInfoProperty DisabledNeedleColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledNeedleColor");

		/// <summary>
		/// Registers the fill color property (as ValueType) with the style framework.
		/// </summary>
		public static readonly StyleInfoProperty FillColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "FillColor");

		/// <summary>
		/// Registers the disabled fill color property (as ValueType) with the style framework.
		/// </summary>
		public static readonly StyleInfoProperty DisabledFillColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledFillColor");

		/// <summary>
		/// Registers the frame border color property (as ValueType) with the style framework.
		/// </summary>
		public static readonly StyleInfoProperty FrameBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "FrameBorderColor");

		/// <summary>
		/// Registers the disabled frame border color property (as ValueType) with the style framework.
		/// </summary>
		public static readonly StyleInfoProperty DisabledFrameBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledFrameBorderColor");

		/// <summary>
		/// Registers the label fore color property (as ValueType) with the style framework.
		/// </summary>
		public static readonly StyleInfoProperty LabelForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "LabelForeColor");

        /// <summary>
        /// Registers the label fore disabled color property (as ValueType) with the style framework.
        /// </summary>
        public static readonly StyleInfoProperty DisabledLabelForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledLabelForeColor");

        /// <summary>
        /// Registers the label font property (as ValueType) with the style framework.
        /// </summary>
        public static readonly StyleInfoProperty LabelFontProperty = GetStaticData().CreateStyleInfoProperty(typeof(Font), "LabelFont");

		/// <summary>
		/// Registers the show label property (as ValueType) with the style framework.
		/// </summary>
		public static readonly StyleInfoProperty ShowLabelProperty = GetStaticData().CreateStyleInfoProperty(typeof(bool), "ShowLabel");

		/// <summary>
		/// Registers the show value property (as ValueType) with the style framework.
		/// </summary>
		public static readonly StyleInfoProperty ShowValueProperty = GetStaticData().CreateStyleInfoProperty(typeof(bool), "ShowValue");

		/// <summary>
		/// Registers the show tick property (as ValueType) with the style framework.
		/// </summary>
		public static readonly StyleInfoProperty ShowTickProperty = GetStaticData().CreateStyleInfoProperty(typeof(bool), "ShowTick");

		/// <summary>
		/// Registers the show slider label property (as ValueType) with the style framework.
		/// </summary>
		public static readonly StyleInfoProperty ShowSliderLabelProperty = GetStaticData().CreateStyleInfoProperty(typeof(bool), "ShowSliderLabel");

		/// <summary>
		/// Registers the inner circle border thickness property (as ValueType) with the style framework.
		/// </summary>
		public static readonly StyleInfoProperty InnerCircleThicknessProperty = GetStaticData().CreateStyleInfoProperty(typeof(int), "InnerCircleThickness");

		/// <summary>
		/// Registers the outer circle border thickness property (as ValueType) with the style framework.
		/// </summary>
		public static readonly StyleInfoProperty OuterCircleThicknessProperty = GetStaticData().CreateStyleInfoProperty(typeof(int), "OuterCircleThickness");

		/// <summary>
		/// Registers the needle thickness property (as ValueType) with the style framework.
		/// </summary>
		public static readonly StyleInfoProperty NeedleThicknessProperty = GetStaticData().CreateStyleInfoProperty(typeof(int), "NeedleThickness");

		/// <summary>
		/// Registers the frame border thickness property (as ValueType) with the style framework.
		/// </summary>
		public static readonly StyleInfoProperty FrameBorderThicknessProperty = GetStaticData().CreateStyleInfoProperty(typeof(int), "FrameBorderThickness");
	}
}
