/*
 * A base post-processor that keeps an IServiceProvider for subclasses, set by SetupServiceProvider
 * and read through ServicePorvider. Its Process does nothing.
 */
using System;
using System.Xml;
using Syncfusion.Web.UI;

namespace Syncfusion.Web.UI.WebControls.Tools.MenuControl
{
	internal class MenuBuilderXmlElementPostProcessor : IMenuBuilderXmlElementPostProcessor
	{
		/// <summary>
		/// Stays null until SetupServiceProvider is called.
		/// </summary>
		private IServiceProvider m_iServiceProvider;

		protected IServiceProvider ServicePorvider
		{
			get
			{
				return m_iServiceProvider;
			}
		}

		public virtual void SetupServiceProvider(IServiceProvider iServiceProvider)
		{
			m_iServiceProvider = iServiceProvider;
		}
		
		public virtual void Process(XmlElement xeCurrent, IMenuItemSetup iItemSetup)
		{

		}
	}
}
