using Syncfusion.Windows.Forms;

namespace Syncfusion.Windows.Forms
{
#if RecordNavigationControl
	public class RecordNavigateStyleInfoIdentity : SplitterControlStyleInfoIdentity
	{
		private RecordNavigationControl recordNavigateControl;
		public RecordNavigateStyleInfoIdentity(RecordNavigationControl recordNavigateControl) 
            : base(null)
		{
			this.recordNavigateControl = recordNavigateControl;		
		}

		public override Syncfusion.Styles.IStyleInfo[] GetBaseStyles(Syncfusion.Styles.IStyleInfo thisStyleInfo)
		{
			return null;
		}

        public override void OnStyleChanged(Syncfusion.Styles.StyleInfoBase style, Syncfusion.Styles.StyleInfoProperty sip)
        {
            if (this.recordNavigateControl != null)
            {
                this.recordNavigateControl.Refresh();
            }
            base.OnStyleChanged(style, sip);
        }
    }
#endif
}
