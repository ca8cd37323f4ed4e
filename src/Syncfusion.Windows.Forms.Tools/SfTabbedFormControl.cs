/*
 * Hosts an inner SfTabbedControl as a fill-docked child and passes its selection, close-button and
 * context-menu settings through to it. The constructor builds the inner control, seven
 * navigation-button objects and a visual style. It then subscribes to three events of the inner
 * control and re-raises them to its own listeners with the inner control as sender.
 * TabPrimitiveMode is a set of flags, and each assignment runs LoadTabPrimitives, which adds or
 * removes each button on the inner host so the host matches the flags. A theme change refreshes
 * the style and pushes the tab and button styles into the inner control's theme style.
 */
using Syncfusion.Licensing;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Core;

namespace Syncfusion.Windows.Forms.Tools
{
	/// <summary>
	/// Hidden from the toolbox. Tabs is the inner control's own Controls collection, so pages added
	/// through Tabs become children of the inner control rather than of this one.
	/// </summary>
	[ToolboxItem(false)]
	public class SfTabbedFormControl : BaseControl
	{
		public SfTabbedFormControl()
		{
			// Created first because every later step in the constructor reads from or subscribes
			// to it.
			TabbedControl = new SfTabbedControl();
			// The seven buttons differ only in their type and are created once. LoadTabPrimitives
			// reuses these same instances, so its Contains checks can tell whether a given button
			// is already on the host.
			dropDown = new CustomTabPrimitive(TabPrimitiveType.DropDown, null, Color.Empty, true, 1, "TabPrimitive0");
			firstTab = new CustomTabPrimitive(TabPrimitiveType.FirstTab, null, Color.Empty, true, 1, "TabPrimitive0");
			lastTab = new CustomTabPrimitive(TabPrimitiveType.LastTab, null, Color.Empty, true, 1, "TabPrimitive0");
			previousPage = new CustomTabPrimitive(TabPrimitiveType.PreviousPage, null, Color.Empty, true, 1, "TabPrimitive0");
			previousTab = new CustomTabPrimitive(TabPrimitiveType.PreviousTab, null, Color.Empty, true, 1, "TabPrimitive0");
			nextTab = new CustomTabPrimitive(TabPrimitiveType.NextTab, null, Color.Empty, true, 1, "TabPrimitive0");
			nextPage = new CustomTabPrimitive(TabPrimitiveType.NextPage, null, Color.Empty, true, 1, "TabPrimitive0");
			TabbedControl.ShowCloseButtonHighLightBackColor = true;
			Dock = DockStyle.Fill;
			Controls.Add(TabbedControl);
			// Tabs shares the inner collection rather than copying it, so later changes to either
			// one are seen through the other.
			Tabs = TabbedControl.Controls;
			style = new TabbedFormVisualStyle(new TabbedFormStyleInfoIdentity(this));
			// These three subscriptions are removed again in Dispose.
			TabbedControl.SelectedIndexChanging += OnSelectedIndexChanging;
			TabbedControl.SelectedIndexChanged += OnSelectedIndexChanged;
			TabbedControl.TabPrimitiveClick += OnTabPrimitiveClick;
			// The host is shown here, but no buttons are added yet. tabPrimitive starts at the
			// enum's zero value and LoadTabPrimitives runs only from the TabPrimitiveMode setter.
			TabbedControl.TabPrimitivesHost.Visible = true;
			// Defaults are set on Style first, then copied into the inner theme style below, so
			// both start with the same style objects.
			Style.TabStyle = TabbedFormStyleInfo.DefaultStyle;
			Style.TabPrimitiveStyle = TabPrimitiveStyleInfo.DefaultStyle;
			// TabbedControl was assigned above, so in practice this test only guards against
			// ThemeStyle being null.
			if (TabbedControl != null && TabbedControl.ThemeStyle != null)
			{
				TabbedControl.ThemeStyle.TabStyle = Style.TabStyle;
				TabbedControl.ThemeStyle.PrimitiveButtonStyle = Style.TabPrimitiveStyle;
			}
			FusionLicenseProvider.GetLicenseType(new Platform[1]);
		}

		/// <summary>
		/// Occurs when the index of the tab is about to change.
		/// </summary>
		[Category("Action")]
		[Description("Occurs when the index of the tab is about to change.")]
		public event EventHandler<TabDraggingEventArgs> TabDragging;

		/// <summary>
		/// Occurs when click on the tab navigation button.
		/// </summary>
		[Category("Action")]
		[Description("Occurs when click on the tab navigation button.")]
		public event EventHandler<TabPrimitiveClickEventArgs> TabPrimitiveClick;

		/// <summary>
		/// Occurs when the selected index of tab is changing.
		/// </summary>
		[Category("Behavior")]
		[Description("Occurs when the selected index of tab is changing.")]
		public event SelectedIndexChangingEventHandler SelectedIndexChanging;

		/// <summary>
		/// Occurs when the selected index of tab has been changed.
		/// </summary>
		[Category("Behavior")]
		[Description("Occurs when the selected index of tab has been changed.")]
		public event EventHandler SelectedIndexChanged;

		/// <summary>
		/// Occurs when context menu on the tab is opening.
		/// </summary>
		[Category("ContextMenu")]
		[Description("Occurs when context menu on the tab is opening.")]
		public event EventHandler<ContextMenuOpeningEventArgs> ContextMenuOpening;

		/// <summary>
		/// Specifies the appearance of the tab
		/// </summary>
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Description("Specifies the appearance of the tab")]
		public TabbedFormVisualStyle Style
		{
			get { return style; }
		}

		/// <summary>
		/// Specifies a value indicating whether close button should be visible for each tab.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Description("Specifies a value indicating whether close button should be visible for each tab.")]
		public bool ShowTabCloseButton
		{
			// The default of true comes from the field initializer, and the inner control also has
			// its own value until this setter runs.
			get { return showTabCloseButton; }
			set
			{
				// Every assignment is forwarded, even one that repeats the current value; compare
				// ShowCloseButtonForActiveTabOnly, which forwards only on a change.
				showTabCloseButton = value;
				if (TabbedControl != null)
					TabbedControl.ShowTabCloseButton = showTabCloseButton;
			}
		}

		/// <summary>
		/// Specifies the tab primitive mode for the tab navigation.
		/// </summary>
		[DefaultValue(null)]
		[Category("Appearance")]
		[Description("Specifies the tab primitive mode for the tab navigation.")]
		public TabPrimitiveMode TabPrimitiveMode
		{
			get { return tabPrimitive; }
			set
			{
				// Stored before LoadTabPrimitives runs because that method reads the flags back
				// through the getter.
				tabPrimitive = value;

				if (TabbedControl != null)
				{
					LoadTabPrimitives();
				}
			}
		}

		/// <summary>
		/// Specifies the index of the currently selected tab page.
		/// </summary>
		[DefaultValue(-1)]
		[Browsable(false)]
		[Category("Behavior")]
		[Description("Specifies the index of the currently selected tab page.")]
		public int SelectedIndex
		{
			// Keeps no state of its own, so the value always matches the inner control. The same
			// holds for SelectedTab.
			get { return TabbedControl.SelectedIndex; }
			set
			{
				TabbedControl.SelectedIndex = value;
			}
		}

		/// <summary>
		/// Specifies the currently selected tab page.
		/// </summary>
		[DefaultValue(null)]
		[Browsable(false)]
		[Category("Behavior")]
		[Description("Specifies the currently selected tab page.")]
		public TabPageAdv SelectedTab
		{
			get { return TabbedControl.SelectedTab; }
			set
			{
				TabbedControl.SelectedTab = value;
			}
		}

		/// <summary>
		/// Specifies the context menu to display when user right clicks the tabs.
		/// </summary>
		[DefaultValue(null)]
		[Category("Behavior")]
		[Browsable(false)]
		[Description("Specifies the context menu to display when user right clicks the tabs.")]
		public ContextMenuStrip TabContextMenu
		{
			get { return tabContextMenu; }
			set
			{
				tabContextMenu = value;
				if (TabbedControl != null)
					TabbedControl.TabContextMenu = tabContextMenu;
			}
		}

		/// <summary>
		/// Indicates whether the user can drag and drop the tabs to another tab position.
		/// </summary>
		[DefaultValue(false)]
		[Description("Indicates whether the user can drag and drop the tabs to another tab position.")]
		public bool AllowDraggingTabs
		{
			get { return userMoveTabs; }
			set { userMoveTabs = value; }
		}

		/// <summary>
		/// Specifies a value indicating whether inactive tab close button should be visible or not.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Description("Specifies a value indicating whether inactive tab close button should be visible or not.")]
		public bool ShowCloseButtonForActiveTabOnly
		{
			get { return showCloseButtonForActiveTabOnly; }
			set
			{
				// Forwarded only when the value changes, so setting the current value again leaves
				// the inner control untouched.
				if (showCloseButtonForActiveTabOnly != value)
				{
					showCloseButtonForActiveTabOnly = value;
					if (TabbedControl != null)
						TabbedControl.ShowCloseButtonForActiveTabOnly = showCloseButtonForActiveTabOnly;
				}
			}
		}

		/// <summary>
		/// Specifies the Form associated with this tabbed form.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public Control.ControlCollection Tabs
		{
			get { return controlCol; }
			set { controlCol = value; }
		}

		internal SfTabbedForm TabbedForm
		{
			get
			{
				// Yields null when the containing form is not an SfTabbedForm, or when there is no
				// form yet.
				return this.FindForm() as SfTabbedForm;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal SfTabbedControl TabbedControl { get; set; }

		public override string GetControlName(string controlName)
		{
			// The argument is ignored, and this class's name is always passed to the base.
			return base.GetControlName(nameof(SfTabbedFormControl));
		}
		public override void OnThemeNameChanged(string themeName)
		{
			// The styles are refreshed first so that the assignments below copy the updated
			// objects. The base call runs last.
			Style.UpdateStyles(this);
			if (TabbedControl != null && TabbedControl.ThemeStyle != null)
				TabbedControl.ThemeStyle.TabStyle = Style.TabStyle;
			if (Style.TabPrimitiveStyle != null)
				TabbedControl.ThemeStyle.PrimitiveButtonStyle = Style.TabPrimitiveStyle;
			base.OnThemeNameChanged(themeName);
		}
		protected override void Dispose(bool disposing)
		{
			// Unhooked before the inner control is disposed, so nothing it raises while being
			// disposed reaches this control's handlers.
			if (disposing && TabbedControl != null)
			{
				TabbedControl.SelectedIndexChanged -= OnSelectedIndexChanged;
				TabbedControl.SelectedIndexChanging -= OnSelectedIndexChanging;
				TabbedControl.TabPrimitiveClick -= OnTabPrimitiveClick;
				TabbedControl.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Listeners receive the inner control as sender, not this control. By contrast, the
		/// context-menu and dragging events use this control.
		/// </summary>
		void OnSelectedIndexChanged(object sender, EventArgs e)
		{
			if (SelectedIndexChanged != null)
				SelectedIndexChanged(TabbedControl, e);
		}

		/// <summary>
		/// The same args object is passed on, so any change a listener makes to it is visible to
		/// the inner control after this handler returns.
		/// </summary>
		void OnSelectedIndexChanging(object sender, SelectedIndexChangingEventArgs args)
		{
			if (SelectedIndexChanging != null)
				SelectedIndexChanging(TabbedControl, args);
		}

		void OnTabPrimitiveClick(object sender, TabPrimitiveClickEventArgs e)
		{
			if (TabPrimitiveClick != null)
			{
				TabPrimitiveClick(TabbedControl, e);
			}
		}

		/// <summary>
		/// Lets a caller skip building event args when no one has subscribed. CanTabDraggingEvent
		/// does the same for dragging.
		/// </summary>
		internal bool CanContextMenuShowingEvent()
		{
			return ContextMenuOpening != null;
		}

		internal bool CanTabDraggingEvent()
		{
			return TabDragging != null;
		}

		/// <summary>
		/// Re-checks for listeners itself, so calling it without asking first is harmless. Unlike
		/// the forwarded inner events, the sender is this control.
		/// </summary>
		internal void RaiseContextMenuShowingEvent(ContextMenuOpeningEventArgs e)
		{
			if (ContextMenuOpening != null)
				ContextMenuOpening(this, e);
		}
		internal void RaiseTabDraggingEvent(TabDraggingEventArgs e)
		{
			if (TabDragging != null)
				TabDragging(this, e);
		}

		/// <summary>
		/// Brings the host in line with the flags, one button at a time: a button is added when its
		/// flag is set and it is absent, and removed when its flag is clear and it is present.
		/// Buttons are checked in the order FirstTab, PreviousTab, PreviousPage, NextPage, NextTab,
		/// LastTab, DropDown. Buttons already on the host are never re-added, so a call changes
		/// only the buttons whose flag changed. For example, going from FirstTab|LastTab to
		/// FirstTab|LastTab|NextTab adds only nextTab.
		/// </summary>
		void LoadTabPrimitives()
		{
			// When the flag is set and the button is already present, neither branch runs and
			// the button stays. Keep that in mind if this condition is restructured.
			if ((TabPrimitiveMode & TabPrimitiveMode.FirstTab) == TabPrimitiveMode.FirstTab &&
				!TabbedControl.TabPrimitivesHost.TabPrimitives.Contains(firstTab))
			{
				TabbedControl.TabPrimitivesHost.TabPrimitives.Add(firstTab);
			}
			else if ((TabPrimitiveMode & TabPrimitiveMode.FirstTab) != TabPrimitiveMode.FirstTab &&
				TabbedControl.TabPrimitivesHost.TabPrimitives.Contains(firstTab))
			{
				TabbedControl.TabPrimitivesHost.TabPrimitives.Remove(firstTab);
			}

			if ((TabPrimitiveMode & TabPrimitiveMode.PreviousTab) == TabPrimitiveMode.PreviousTab &&
				  !TabbedControl.TabPrimitivesHost.TabPrimitives.Contains(previousTab))
			{
				TabbedControl.TabPrimitivesHost.TabPrimitives.Add(previousTab);
			}
			else if ((TabPrimitiveMode & TabPrimitiveMode.PreviousTab) != TabPrimitiveMode.PreviousTab &&
				TabbedControl.TabPrimitivesHost.TabPrimitives.Contains(previousTab))
			{
				TabbedControl.TabPrimitivesHost.TabPrimitives.Remove(previousTab);
			}

			if ((TabPrimitiveMode & TabPrimitiveMode.PreviousPage) == TabPrimitiveMode.PreviousPage &&
				  !TabbedControl.TabPrimitivesHost.TabPrimitives.Contains(previousPage))
			{
				TabbedControl.TabPrimitivesHost.TabPrimitives.Add(previousPage);
			}
			else if ((TabPrimitiveMode & TabPrimitiveMode.PreviousPage) != TabPrimitiveMode.PreviousPage &&
				TabbedControl.TabPrimitivesHost.TabPrimitives.Contains(previousPage))
			{
				TabbedControl.TabPrimitivesHost.TabPrimitives.Remove(previousPage);
			}

			if ((TabPrimitiveMode & TabPrimitiveMode.NextPage) == TabPrimitiveMode.NextPage &&
				  !TabbedControl.TabPrimitivesHost.TabPrimitives.Contains(nextPage))
			{
				TabbedControl.TabPrimitivesHost.TabPrimitives.Add(nextPage);
			}
			else if ((TabPrimitiveMode & TabPrimitiveMode.NextPage) != TabPrimitiveMode.NextPage &&
				TabbedControl.TabPrimitivesHost.TabPrimitives.Contains(nextPage))
			{
				TabbedControl.TabPrimitivesHost.TabPrimitives.Remove(nextPage);
			}

			if ((TabPrimitiveMode & TabPrimitiveMode.NextTab) == TabPrimitiveMode.NextTab &&
				  !TabbedControl.TabPrimitivesHost.TabPrimitives.Contains(nextTab))
			{
				TabbedControl.TabPrimitivesHost.TabPrimitives.Add(nextTab);
			}
			else if ((TabPrimitiveMode & TabPrimitiveMode.NextTab) != TabPrimitiveMode.NextTab &&
				TabbedControl.TabPrimitivesHost.TabPrimitives.Contains(nextTab))
			{
				TabbedControl.TabPrimitivesHost.TabPrimitives.Remove(nextTab);
			}

			if ((TabPrimitiveMode & TabPrimitiveMode.LastTab) == TabPrimitiveMode.LastTab &&
				  !TabbedControl.TabPrimitivesHost.TabPrimitives.Contains(lastTab))
			{
				TabbedControl.TabPrimitivesHost.TabPrimitives.Add(lastTab);
			}
			else if ((TabPrimitiveMode & TabPrimitiveMode.LastTab) != TabPrimitiveMode.LastTab &&
				TabbedControl.TabPrimitivesHost.TabPrimitives.Contains(lastTab))
			{
				TabbedControl.TabPrimitivesHost.TabPrimitives.Remove(lastTab);
			}

			if ((TabPrimitiveMode & TabPrimitiveMode.DropDown) == TabPrimitiveMode.DropDown &&
				 !TabbedControl.TabPrimitivesHost.TabPrimitives.Contains(dropDown))
			{
				TabbedControl.TabPrimitivesHost.TabPrimitives.Add(dropDown);
			}
			else if ((TabPrimitiveMode & TabPrimitiveMode.DropDown) != TabPrimitiveMode.DropDown &&
				TabbedControl.TabPrimitivesHost.TabPrimitives.Contains(dropDown))
			{
				TabbedControl.TabPrimitivesHost.TabPrimitives.Remove(dropDown);
			}
		}
		/// <summary>
		/// Aliases TabbedControl.Controls from the constructor onward; the Tabs setter can point it
		/// elsewhere without changing the inner control.
		/// </summary>
		private Control.ControlCollection controlCol;
		TabbedFormVisualStyle style;
		/// <summary>
		/// Backs AllowDraggingTabs; it is only written and returned here.
		/// </summary>
		bool userMoveTabs;
		/// <summary>
		/// Starts false, matching what the setter's change check compares against.
		/// </summary>
		bool showCloseButtonForActiveTabOnly = false;
		bool showTabCloseButton = true;
		ContextMenuStrip tabContextMenu;
		/// <summary>
		/// Flags that select which of the seven buttons below are shown. It starts at the enum's
		/// zero value, and no buttons are added until it is assigned.
		/// </summary>
		TabPrimitiveMode tabPrimitive;
		/// <summary>
		/// One instance per navigation button, kept for the control's lifetime so that
		/// LoadTabPrimitives can add and remove the same objects.
		/// </summary>
		CustomTabPrimitive dropDown;
		CustomTabPrimitive firstTab;
		CustomTabPrimitive lastTab;
		CustomTabPrimitive previousPage;
		CustomTabPrimitive previousTab;
		CustomTabPrimitive nextTab;
		CustomTabPrimitive nextPage;
	}
}
