/*
 * A named designer auto format that also carries a CSS string given at construction; applying it
 * sets the control's AutoFormat to the format's name.
 */
using System.Web.UI;
using System.Web.UI.Design ;

namespace Syncfusion.Web.UI.WebControls.Shared.Common.Designers
{
	public class CommonDesignerAutoFormat : DesignerAutoFormat
	{
		#region Member variables

		private string m_sAutoFormatCSS = "" ;

		#endregion // Member variables

		#region Constructors

		public CommonDesignerAutoFormat (string name, string sDefaultCSS) : base (name)
		{
			m_sAutoFormatCSS = sDefaultCSS ;
		}

		#endregion // Constructors

		#region CommonDesignerAutoFormat methods

		public override void Apply(Control cControl)
		{
			IAutoFormat iAutoFormat = cControl as IAutoFormat ;
			
			// Only the name is assigned; AutoFormatCSS is not read here.
			iAutoFormat.AutoFormat = this.Name ;
		}

		#endregion // CommonDesignerAutoFormat methods

		#region Public properties

		public string AutoFormatCSS
		{
			get
			{
				return m_sAutoFormatCSS ;
			}
			set
			{
				m_sAutoFormatCSS = value ;
			}
		}
		#endregion // Public properties
	}
}
