/*
 * Base for per-control auto-format settings: it captures the host and its chosen format name,
 * reports whether a real format is active, and fetches default and disabled item looks from a
 * factory on demand, keeping them in fields.
 */
namespace Syncfusion.Web.UI.WebControls.Tools.Common
{
	public class CommonAutoFormatBase 
	{

		#region Members

		private string c_sControlRootCssClass	= "";

		private IAutoFormat		m_iAutoFormatHost;
		private string			m_sName = "None";

		private IItemLook				m_ilItemLookDefault;
		private IItemLook				m_ilItemLookDisabled;

		#endregion

		#region Constructors

		public CommonAutoFormatBase(IAutoFormat iHost) 
		{
			m_iAutoFormatHost	= iHost;
			// Name is copied once here, so it misses later changes to the host's AutoFormat,
			// unlike UseAutoFormat, which reads the host each time.
			m_sName			= iHost.AutoFormat;
		}

		#endregion

		#region Properties

		public string Name 
		{
			get 
			{
				return m_sName;
			}
		}

		public IAutoFormat AutoFormatControl 
		{
			get 
			{
				return m_iAutoFormatHost;
			}
		}

		public virtual bool UseAutoFormat 
		{
			get 
			{
				bool bResult = false;

				if (AutoFormatControl != null)
				{
					IAutoFormat	iAutoFormat = AutoFormatControl;
					// Ordinal, case-sensitive comparison, so "none" counts as a format; a null
					// host gives false.
					bResult = ((iAutoFormat.AutoFormat != "None"));
				}
				return bResult;
			}
		}

		public virtual string	ControlRootCssClass 
		{
			get 
			{
				return c_sControlRootCssClass;
			}
		}

		#endregion

		#region Methods

		internal virtual IItemLook GetAutoFormatItemLook(bool bDisabled, IFactory iFactory) 
		{

			// Disabled requests build a Disabled-state look and all other requests build a
			// Min-state look.
			if ((bDisabled && m_ilItemLookDisabled == null) || m_ilItemLookDefault == null) 
			{
				if (bDisabled) 
				{
					m_ilItemLookDisabled = iFactory.CreateItemLook(DefaultLookItemState.Disabled);
				}
				else 
				{
					m_ilItemLookDefault = iFactory.CreateItemLook(DefaultLookItemState.Min);
				}
			}
			
			return (bDisabled ? m_ilItemLookDisabled : m_ilItemLookDefault);
		}

		#endregion
	}
}
