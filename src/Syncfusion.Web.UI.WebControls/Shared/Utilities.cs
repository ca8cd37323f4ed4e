using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.IO;
using System.Net;
using System.Reflection;
using System.Web.UI;

namespace Syncfusion.Web.UI.WebControls.Shared
{
	/// <summary>
	/// The helpers of the shared controls: those of the Tools controls, and the ones the script
	/// (AJAX) controls add.
	/// </summary>
	public class Utilities : Syncfusion.Web.UI.WebControls.Tools.Utilities
	{
		private const string c_sIDPartSeparator = "_";

		/// <summary>
		/// Joins a control ID and the part naming one of its elements, as in "Calendar1_HiddenEl".
		/// </summary>
		public static string CombineIDParts( string sControlID, string sPart )
		{
			return sControlID + c_sIDPartSeparator + sPart;
		}

		/// <summary>
		/// True while the page answers a partial (update panel) post back.
		/// </summary>
		public static bool IsAsyncPostBack( Page page )
		{
			ScriptManager sm = ( page != null ) ? ScriptManager.GetCurrent( page ) : null;
			return sm != null && sm.IsInAsyncPostBack;
		}

		/// <summary>
		/// Throws when the page of the control holds no ScriptManager.
		/// </summary>
		public static void VerifyScriptManagerExist( Control ctrl )
		{
			if( ScriptManager.GetCurrent( ctrl.Page ) == null )
				throw new InvalidOperationException( "The control '" + ctrl.ID + "' requires a ScriptManager on the page." );
		}

		public static void RegisterScriptControl<TControl>( TControl ctrl ) where TControl : Control
		{
			CallScriptManager( "RegisterScriptControl", ctrl );
		}

		public static void RegisterScriptDescriptors<TControl>( TControl ctrl ) where TControl : Control
		{
			ScriptManager sm = ScriptManager.GetCurrent( ctrl.Page );
			if( sm != null ) sm.RegisterScriptDescriptors( (IScriptControl)ctrl );
		}

		/// <summary>
		/// Reads the text an URL of the site answers, as a style sheet's body.
		/// </summary>
		public static string LoadStringAsync( Page page, string sUrl )
		{
			Uri uri = new Uri( page.Request.Url, sUrl );
			using( WebClient client = new WebClient() )
			{
				return client.DownloadString( uri );
			}
		}

		/// <summary>
		/// Finds a control by ID in the naming containers of a control, from the nearest outward;
		/// at design time the designer host's container is searched too.
		/// </summary>
		public static Control FindControl( IServiceProvider serviceProvider, Control control, string sControlID )
		{
			for( Control container = control; container != null; container = container.NamingContainer )
			{
				Control found = container.FindControl( sControlID );
				if( found != null ) return found;
				if( container.NamingContainer == container ) break;
			}
			IContainer host = ( serviceProvider != null ) ? serviceProvider.GetService( typeof( IContainer ) ) as IContainer : null;
			if( host != null )
			{
				foreach( IComponent component in host.Components )
				{
					Control ctrl = component as Control;
					if( ctrl != null && ctrl.ID == sControlID ) return ctrl;
				}
			}
			return null;
		}

		private static void CallScriptManager( string sMethod, Control ctrl )
		{
			ScriptManager sm = ScriptManager.GetCurrent( ctrl.Page );
			if( sm == null ) return;
			MethodInfo method = typeof( ScriptManager ).GetMethod( sMethod ).MakeGenericMethod( ctrl.GetType() );
			try
			{
				method.Invoke( sm, new object[] { ctrl } );
			}
			catch( TargetInvocationException e )
			{
				throw e.InnerException;
			}
		}
	}
}

namespace Syncfusion.Web.UI.WebControls.Shared.Common
{
	/// <summary>
	/// The shared helpers under the name the common classes use.
	/// </summary>
	public class Utilities : Syncfusion.Web.UI.WebControls.Shared.Utilities
	{
	}
}

namespace Syncfusion.Web.UI
{
	/// <summary>
	/// The shared helpers under the name the HTML helpers use.
	/// </summary>
	public class Utilities : Syncfusion.Web.UI.WebControls.Shared.Utilities
	{
	}
}
