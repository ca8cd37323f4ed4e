using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.Serialization;


namespace Syncfusion.Windows.Forms
{
	#if RecordNavigationControl

	[Serializable]
	public class RecordNavigateStyleInfoStore : SplitterControlStyleInfoStore
	{
		public RecordNavigateStyleInfoStore()
		{
		}
		protected RecordNavigateStyleInfoStore(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

        public static readonly Syncfusion.Styles.StyleInfoProperty FontProperty = SplitterControlStyleInfoStore.GetStaticData().CreateStyleInfoProperty(typeof(Font), "Font");
        public static readonly Syncfusion.Styles.StyleInfoProperty BackColorProperty = SplitterControlStyleInfoStore.GetStaticData().CreateStyleInfoProperty(typeof(Color), "BackColor");
        public static readonly Syncfusion.Styles.StyleInfoProperty ForeColorProperty = SplitterControlStyleInfoStore.GetStaticData().CreateStyleInfoProperty(typeof(Color), "ForeColor");
        public static readonly Syncfusion.Styles.StyleInfoProperty ArrowButtonStyleProperty = SplitterControlStyleInfoStore.GetStaticData().CreateStyleInfoProperty(typeof(RecordNavigateButtonStyleInfo), "ArrowButtonStyle");
    }
	#endif
}
