/*
 * Wraps members of the classic Windows Forms menu classes and ToolBar in static one-line
 * pass-throughs, each acting directly on the object passed in. The class keeps no state, so there
 * is no required call order except where one helper reads what another set: the popup handlers act
 * on whatever menu SetContextMenu last assigned. Browsable(false) and EditorBrowsable(Never) on
 * the class and on every method hide them from the property grid and from IntelliSense. Every
 * helper dereferences its first argument, so a null argument throws NullReferenceException.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Menu = System.Windows.Forms.Menu;

namespace Syncfusion.Windows.Forms.Utils
{
    /// <summary>
    /// Static class providing <see cref="System.Windows.Forms.Menu"/> and <see cref="System.Windows.Forms.ContextMenu"/> related Helper methods.
    /// </summary>
    [Browsable( false )]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public static class ContextMenuHelper
    {
        #region Helper static class 
        [Browsable( false )]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static void AddMenuItem( ContextMenu contextmenu , MenuItem menuItem )
        {
            // The item is appended at the end of the menu's collection; SetIndex can move it
            // afterwards.
            contextmenu.MenuItems.Add( menuItem );
        }

        [Browsable( false )]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static void SetShortcut( MenuItem menuItem , Shortcut shortCut )
        {
            menuItem.Shortcut = shortCut;
        }

        [Browsable( false )]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static Shortcut GetShortcut( MenuItem menuItem )
        {
            return menuItem.Shortcut;
        }

        [Browsable( false )]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static void SetShowShortCut( MenuItem menuItem , bool value )
        {
            menuItem.ShowShortcut = value;
        }


        [Browsable( false )]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static void AddPopupHandler( Control control , EventHandler handler )
        {
            // The control must already have a ContextMenu, or the += throws. The handler is
            // attached to that menu object, so if another menu is assigned later, the handler
            // stays on the old menu and stops firing for this control.
            control.ContextMenu.Popup += handler;
        }

        [Browsable( false )]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static void RemovePopupHandler( Control control , EventHandler handler )
        {
            // Detaches from whichever menu is assigned now, so it must run before the control's
            // menu is replaced to reach the menu the handler was added to.
            control.ContextMenu.Popup -= handler;
        }

        [Browsable( false )]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static void AddPopupHandler( MenuItem menuItem , EventHandler handler )
        {
            menuItem.Popup += handler;
        }


        [Browsable( false )]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static void SetContextMenu( Control control , ContextMenu contextmenu)
        {
            control.ContextMenu = contextmenu;
        }

        [Browsable( false )]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static ContextMenu GetContextMenu( Control control)
        {
            return control.ContextMenu;
        }

        [Browsable( false )]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static Menu.MenuItemCollection GetContextMenuItems( ContextMenu contextMenu )
        {
            // The returned collection is the menu's own, so adding or removing through it changes
            // the menu directly.
            return contextMenu.MenuItems;
        }

        [Browsable( false )]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static Menu.MenuItemCollection GetMenuItems( MenuItem menuItem )
        {
            return menuItem.MenuItems;
        }

        [Browsable( false )]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static ToolBar.ToolBarButtonCollection GetButtons( ToolBar toolBar )
        {
            return toolBar.Buttons;
        }

        [Browsable( false )]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static void SetIndex( MenuItem menuItem , int index )
        {
            // Setting Index moves the item to that position within its parent menu's collection.
            menuItem.Index = index;
        }

        [Browsable( false )]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static MainMenu GetMenu( Form form )
        {
            return form.Menu;
        }

        [Browsable( false )]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static void SetMenu( Form form , MainMenu menu )
        {
            form.Menu = menu;
        }

        [Browsable ( false )]
		[EditorBrowsable (EditorBrowsableState.Never)]
        public static MainMenu GetMainMenu( MenuItem menuItem )
        {
            return menuItem.GetMainMenu();
        }

        [Browsable ( false )]
		[EditorBrowsable (EditorBrowsableState.Never)]
        public static Form GetForm( MainMenu menuItem )
        {
            return menuItem.GetForm();
        }
        #endregion Helper static class 
    }
}
