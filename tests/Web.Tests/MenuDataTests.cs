using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml;
using Syncfusion.Web.UI.WebControls.Tools.Common;
using Syncfusion.Web.UI.WebControls.Tools.Menus;
using Xunit;

namespace Web.Tests
{
	/// <summary>
	/// The menu's items from data: the menu is refused its licence on Menu.aspx, so the builder it
	/// uses (internal to the assembly, reached here by reflection) is run on the page's Menu.xml
	/// the way Menu.OnInit runs it: an empty core, the XML read into it, then the core kept as
	/// the view state string and the XML written back from it.
	/// </summary>
	public class MenuDataTests
	{
		private const BindingFlags c_bfAny = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

		private static readonly Type s_typeBuilder = typeof( Menu ).Assembly.GetType( "Syncfusion.Web.UI.WebControls.Tools.Menus.MenuBuilder", true );

		private static XmlDocument SiteMenuXml()
		{
			string repo = Path.GetDirectoryName( typeof( MenuDataTests ).Assembly.Location );
			while( !File.Exists( Path.Combine( repo, "All.sln" ) ) ) repo = Path.GetDirectoryName( repo );
			XmlDocument xml = new XmlDocument();
			xml.Load( Path.Combine( Path.Combine( Path.Combine( repo, "examples" ), "Web" ), "Menu.xml" ) );
			return xml;
		}

		private static ControlCore LoadCore( XmlDocument xml )
		{
			object builder = Activator.CreateInstance( s_typeBuilder, true );
			object[] empty = { null };
			s_typeBuilder.GetMethod( "BuildEmpty", c_bfAny ).Invoke( builder, empty );
			object[] load = { xml, empty[0] };
			s_typeBuilder.GetMethod( "LoadFromXML", c_bfAny ).Invoke( builder, load );
			return (ControlCore)load[1];
		}

		private static IList RootItems( ControlCore core )
		{
			return (IList)core.GetType().GetProperty( "RootPanel", c_bfAny ).GetValue( core, null );
		}

		private static List<string> Texts( IList items )
		{
			List<string> texts = new List<string>();
			foreach( MenuItem item in items )
				texts.Add( item.Text );
			return texts;
		}

		private static MenuItem Find( IList items, string text )
		{
			foreach( MenuItem item in items )
				if( item.Text == text ) return item;
			return null;
		}

		private static void AssertNestedItems( ControlCore core )
		{
			IList roots = RootItems( core );
			Assert.Equal( new[] { "File", "Edit", "Help" }, Texts( roots ) );

			MenuItem file = Find( roots, "File" );
			Assert.True( file.HasSubmenu );
			Assert.Equal( new[] { "New", "Open", "", "Exit" }, Texts( file.Items ) );
			Assert.Equal( EMenuItemClass.Separator, ( (MenuItem)file.Items[2] ).GetItemClass() );
			Assert.True( Find( file.Items, "Exit" ).GetDisabled() );
			Assert.Equal( "Ctrl+N", Find( file.Items, "New" ).GetKeyboardShortcut() );

			MenuItem open = Find( file.Items, "Open" );
			Assert.Equal( new[] { "Recent files", "Browse..." }, Texts( open.Items ) );
			Assert.Equal( "?recent=1", Find( open.Items, "Recent files" ).GetNavigateUrl() );

			Assert.False( Find( roots, "Help" ).HasSubmenu );
		}

		[Fact]
		public void NestedItemsAreReadFromTheSiteData()
		{
			AssertNestedItems( LoadCore( SiteMenuXml() ) );
		}

		[Fact]
		public void NestedItemsSurviveTheViewStateString()
		{
			ControlCore core = LoadCore( SiteMenuXml() );
			string state = ControlCore.ConvertControlCoreToString( core );
			AssertNestedItems( ControlCore.ConvertControlCoreFromString( state ) );
		}

		[Fact]
		public void NestedItemsAreWrittenBackAsXml()
		{
			ControlCore core = LoadCore( SiteMenuXml() );
			object builder = Activator.CreateInstance( s_typeBuilder, true );
			object[] store = { core, new XmlDocument() };
			s_typeBuilder.GetMethod( "StoreToXML", c_bfAny ).Invoke( builder, store );
			XmlDocument written = (XmlDocument)store[1];

			Assert.Equal( "Menu", written.DocumentElement.Name );
			Assert.Equal( 3, written.DocumentElement.SelectNodes( "Item" ).Count );
			XmlElement recent = (XmlElement)written.SelectSingleNode( "/Menu/Item[@Text='File']/Item[@Text='Open']/Item[@ID='Recent']" );
			Assert.NotNull( recent );
			Assert.Equal( "?recent=1", recent.GetAttribute( "NavigateUrl" ) );
			Assert.Equal( "True", ( (XmlElement)written.SelectSingleNode( "//Item[@ID='Exit']" ) ).GetAttribute( "Disabled" ) );
			Assert.NotNull( written.SelectSingleNode( "/Menu/DefaultItemLook/StateDataDefault" ) );
		}
	}
}
