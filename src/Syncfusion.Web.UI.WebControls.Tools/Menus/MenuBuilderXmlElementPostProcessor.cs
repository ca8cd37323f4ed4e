/*
 * Base post-processor: SetupServicePorvider stores a provider that subclasses read through
 * ServicePorvider, and Process does nothing, so subclasses override only what they need.
 */
using System;
using System.Xml;

namespace Syncfusion.Web.UI.WebControls.Tools.Menus
{
	internal class MenuBuilderXmlElementPostProcessor : IMenuBuilderXmlElementPostProcessor
	{
		#region IMenuBuilderXmlElementPostProcessor Implementations

		public virtual void SetupServicePorvider(IServiceProvider iServiceProvider) 
		{
			m_iServiceProvider = iServiceProvider;
		}

		public virtual void Process(XmlElement xeCurrent, IMenuItemSetup iItemSetup) 
		{
			
		}
		#endregion IMenuBuilderXmlElementPostProcessor Members
	
		#region Private Fields

		/// <summary>
		/// Null until SetupServicePorvider is called; each call replaces the previous value.
		/// </summary>
		IServiceProvider m_iServiceProvider;
		#endregion Private Fields

		#region Protected Properties

		protected IServiceProvider ServicePorvider 
		{
			get 
			{
				return m_iServiceProvider;
			}
		}
		#endregion Protected Properties
	}
}
