using System;
using System.Collections;
using System.Reflection;
using Syncfusion.Web.UI.WebControls.Tools;
using Syncfusion.Web.UI.WebControls.Tools.Common;
using Syncfusion.Web.UI.WebControls.Tools.Menus;
using Xunit;
using GroupBarItemLook = Syncfusion.Web.UI.WebControls.Tools.GroupBarControl.Styles.GroupBarItemLook;

namespace Web.Tests
{
	/// <summary>
	/// The Groupbar's items: the group bar is refused its licence on Groupbar.aspx, so its core is
	/// made the way the control makes it (Groupbar.CreateEmptyGroup, internal, reached here by
	/// reflection), groups and their items are added to it, and their looks and the view state
	/// string the control keeps the core in are checked.
	/// </summary>
	public class GroupbarItemsTests
	{
		private const BindingFlags c_bfAny = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

		private static ControlCore EmptyCore()
		{
			return (ControlCore)typeof( Groupbar ).GetMethod( "CreateEmptyGroup", c_bfAny ).Invoke( null, null );
		}

		private static MenuNodeContainerBase Groups( ControlCore core )
		{
			return (MenuNodeContainerBase)core.GetType().GetProperty( "TreeRoot", c_bfAny ).GetValue( core, null );
		}

		private static GroupBarItem Item( string text )
		{
			GroupBarItem item = new GroupBarItem();
			item.Text = text;
			return item;
		}

		private static ControlCore CoreWithMail()
		{
			ControlCore core = EmptyCore();
			GroupBarItemLook bold = new GroupBarItemLook();
			bold.ID = "Bold";
			bold.ItemCSS = "boldGroup";
			( (IItemLookCollection)core.GetService( typeof( IItemLookCollection ) ) ).Add( bold );

			GroupBarItem mail = Item( "Mail" );
			mail.Expanded = true;
			mail.Look = "Bold";
			Groups( core ).AddItem( mail );
			mail.Items.AddItem( Item( "Inbox" ) );
			mail.Items.AddItem( Item( "Sent items" ) );
			Groups( core ).AddItem( Item( "Contacts" ) );
			return core;
		}

		private static void AssertMail( ControlCore core )
		{
			MenuNodeContainerBase groups = Groups( core );
			Assert.Equal( 2, groups.Count );
			GroupBarItem mail = (GroupBarItem)groups[0];
			Assert.Equal( "Mail", mail.Text );
			Assert.True( mail.IsExpanded );
			Assert.True( mail.HasSubmenu );
			Assert.Equal( "Inbox", ( (GroupBarItem)mail.Items[0] ).Text );
			Assert.Equal( "Sent items", ( (GroupBarItem)mail.Items[1] ).Text );
			Assert.Same( mail, ( (GroupBarItem)mail.Items[1] ).ParentItem );
			Assert.False( ( (GroupBarItem)groups[1] ).HasSubmenu );
		}

		[Fact]
		public void GroupsHoldTheirItems()
		{
			AssertMail( CoreWithMail() );
		}

		[Fact]
		public void AnItemLookIsMergedOverTheDefaultLook()
		{
			ControlCore core = CoreWithMail();
			GroupBarItem mail = (GroupBarItem)Groups( core )[0];
			GroupBarItemLook look = mail.CombinedLook;
			Assert.Equal( "boldGroup", look.ItemCSS );
			Assert.Equal( "TopItemHoverClass", look.ItemHoverCSS );
			Assert.Equal( "TextCell", look.TextCellCSSClass );
			Assert.Equal( 5, look.TextPaddingLeft.Value );
			Assert.Null( look.LeftImageUrl );

			GroupBarItem contacts = (GroupBarItem)Groups( core )[1];
			Assert.Equal( "TopItemClass", contacts.CombinedLook.ItemCSS );
		}

		[Fact]
		public void GroupsSurviveTheViewStateString()
		{
			string state = ControlCore.ConvertControlCoreToString( CoreWithMail() );
			ControlCore back = ControlCore.ConvertControlCoreFromString( state );
			AssertMail( back );
			Assert.Equal( "boldGroup", ( (GroupBarItem)Groups( back )[0] ).CombinedLook.ItemCSS );
		}
	}
}
