using System;

namespace Syncfusion.Web.UI.WebControls.Tools.ToolBar
{
	/// <summary>
	/// A toolbar, as its renderers ask it for their services: the renderer factory, the resource
	/// manager, the client script manager and the item looks.
	/// </summary>
	public interface IToolBarServiceProvider : IServiceProvider
	{
	}

	/// <summary>
	/// A toolbar item, as its renderers ask it for its client ID manager and template container.
	/// </summary>
	public interface IToolBarItemServiceProvider : IServiceProvider
	{
	}
}
