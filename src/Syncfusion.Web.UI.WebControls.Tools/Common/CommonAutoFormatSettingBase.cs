/*
 * Hands out cached item looks for auto-formatting. Each look is built on first need by the
 * supplied factory: Disabled state for disabled items, Min state otherwise.
 */
namespace Syncfusion.Web.UI.WebControls.Tools.Common
{
    using Syncfusion.Web.UI.WebControls;
    using Syncfusion.Web.UI.WebControls.Shared.Common;

    internal class CommonAutoFormatSettingBase : CommonAutoFormatBase
    {
        private IItemLook m_ilItemLookDefault;
		private IItemLook m_ilItemLookDisabled;

		/// <summary>
		/// Constructor
		/// </summary>
        public CommonAutoFormatSettingBase(IAutoFormat iHost):
            base(iHost)
        {
        }
		internal virtual IItemLook GetAutoFormatItemLook(bool bDisabled, IFactory iFactory)
		{
			// The factory is called only when the needed look is unset, with one exception: a
			// disabled request while the default look is still null rebuilds the disabled look,
			// even if it is already cached.
			if( (bDisabled && m_ilItemLookDisabled == null) || m_ilItemLookDefault == null)
			{
				if(bDisabled)
				{
					m_ilItemLookDisabled = iFactory.CreateItemLook(DefaultLookItemState.Disabled);
				}
				else
				{
					m_ilItemLookDefault = iFactory.CreateItemLook(DefaultLookItemState.Min);
				}
			}
			
			// Returns the field for the requested state, so the factory's result is reused on
			// later calls.
			return (!bDisabled)?m_ilItemLookDefault:m_ilItemLookDisabled;
		}
    }
}
