/*
 * Connects events of the TreeViewAdv and TreeViewItemAdv controls to commands, one event per
 * region. Each region pairs a command class with a behavior class. The command class is built from
 * ControlCommandBase with the behavior type and the target control type. The behavior class
 * derives from CommandBehaviorBase. When the base class attaches a behavior to its target,
 * OnTargetAttached subscribes OnEventRaised to one event of that control, and each raise of the
 * event calls ExecuteCommand without passing on sender or event data. The generic subclasses that
 * take T add no members and behave exactly like their non-generic bases.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Syncfusion.Windows.Shared;
using Syncfusion.Windows.Tools.Controls;

namespace Syncfusion.Windows.Tools.MVVM
{
	#region DragLineVisibilityChanged

	/// <summary>
	/// TreeViewAdvDragLineVisibilityChangedCommandBehavior
	/// </summary>
	/// <typeparam name="T"></typeparam>
	public class TreeViewAdvDragLineVisibilityChangedCommandBehavior<T> : TreeViewAdvDragLineVisibilityChangedCommandBehavior
	{
	}

	/// <summary>
	/// TreeViewAdvDragLineVisibilityChangedCommand
	/// </summary>	
	public class TreeViewAdvDragLineVisibilityChangedCommand : ControlCommandBase<TreeViewAdvDragLineVisibilityChangedCommandBehavior, TreeViewAdv>
	{
	}

	/// <summary>
	/// TreeViewAdvDragLineVisibilityChangedCommandBehavior
	/// </summary>	
	public class TreeViewAdvDragLineVisibilityChangedCommandBehavior : CommandBehaviorBase<TreeViewAdv>
	{
		/// <summary>
		/// OnEventRaised
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected virtual void OnEventRaised(Object sender, DependencyPropertyChangedEventArgs e)
		{
			// Neither sender nor e is read, so the command cannot tell the old drag-line
			// visibility from the new one; a subclass that needs the values can override this
			// virtual method and read e before calling the base.
			this.ExecuteCommand();
		}

		/// <summary>
		/// OnTargetAttached
		/// </summary>
		protected override void OnTargetAttached()
		{
			// The base class decides when this override runs. Each call adds one more
			// subscription, so if it ran twice on the same target, every change of drag-line
			// visibility would run the command twice.
			this.TargetObject.DragLineVisibilityChanged += OnEventRaised;
		}
	}

	/// <summary>
	/// TreeViewAdvDragLineColorChangedCommand
	/// </summary>	
	public class TreeViewAdvDragLineColorChangedCommand : ControlCommandBase<TreeViewAdvDragLineColorChangedCommandBehavior, TreeViewAdv>
    {
	}

	/// <summary>
	/// TreeViewAdvDragLineColorChangedCommandBehavior
	/// </summary>	
	public class TreeViewAdvDragLineColorChangedCommandBehavior : CommandBehaviorBase<TreeViewAdv>
	{
		/// <summary>
		/// OnEventRaised
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected virtual void OnEventRaised(Object sender, DependencyPropertyChangedEventArgs e)
		{
			// The property-change data in e is ignored, so the command cannot see which colour was
			// set; any override that skips the base call also stops the command from running.
			this.ExecuteCommand();
		}

		/// <summary>
		/// OnTargetAttached
		/// </summary>
		protected override void OnTargetAttached()
		{
			// The method group converts to the event's delegate type only while the handler
			// signature stays compatible with it, so changing the parameter types of OnEventRaised
			// breaks this subscription at compile time.
			this.TargetObject.DragLineColorChanged += OnEventRaised;
		}
    }

	/// <summary>
	/// TreeViewAdvDragLineColorChangedCommandBehavior
	/// </summary>
	/// <typeparam name="T"></typeparam>
	public class TreeViewAdvDragLineColorChangedCommandBehavior<T> : TreeViewAdvDragLineColorChangedCommandBehavior
	{
	}

	#endregion DragLineVisibilityChanged

	#region ThemeChanged

	/// <summary>
	/// TreeViewAdvThemeChangedCommand
	/// </summary>	
	public class TreeViewAdvThemeChangedCommand : ControlCommandBase<TreeViewAdvThemeChangedCommandBehavior, TreeViewAdv>
    {
	}

	/// <summary>
	/// TreeViewAdvThemeChangedCommandBehavior
	/// </summary>	
	public class TreeViewAdvThemeChangedCommandBehavior : CommandBehaviorBase<TreeViewAdv>
	{
		/// <summary>
		/// OnEventRaised
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected virtual void OnEventRaised(Object sender, DependencyPropertyChangedEventArgs e)
		{
			// Runs the bound command once for every ThemeChanged raise, whatever the old and new
			// theme values in e are.
			this.ExecuteCommand();
		}

		/// <summary>
		/// OnTargetAttached
		/// </summary>
		protected override void OnTargetAttached()
		{
			// TargetObject must already be set when this runs; the base class passes the
			// TreeViewAdv in through its type argument and supplies it before calling this
			// override.
			this.TargetObject.ThemeChanged += OnEventRaised;
		}
    }

	/// <summary>
	/// TreeViewAdvThemeChangedCommandBehavior
	/// </summary>
	/// <typeparam name="T"></typeparam>
	public class TreeViewAdvThemeChangedCommandBehavior<T> : TreeViewAdvThemeChangedCommandBehavior
	{
	}

	#endregion ThemeChanged

	#region ScrollingSpeedChanged

	/// <summary>
	/// TreeViewAdvScrollingSpeedChangedCommand
	/// </summary>	
	public class TreeViewAdvScrollingSpeedChangedCommand : ControlCommandBase<TreeViewAdvScrollingSpeedChangedCommandBehavior, TreeViewAdv>
    {
	}

	/// <summary>
	/// TreeViewAdvScrollingSpeedChangedCommandBehavior
	/// </summary>	
	public class TreeViewAdvScrollingSpeedChangedCommandBehavior : CommandBehaviorBase<TreeViewAdv>
	{
		/// <summary>
		/// OnEventRaised
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected virtual void OnEventRaised(Object sender, DependencyPropertyChangedEventArgs e)
		{
			// Ignores the event arguments, so the command runs even when the scrolling speed is
			// set and it only looks like a change; filtering by value needs an override that
			// inspects e.
			this.ExecuteCommand();
		}

		/// <summary>
		/// OnTargetAttached
		/// </summary>
		protected override void OnTargetAttached()
		{
			// Subscribes to the scrolling-speed change event of the attached TreeViewAdv; the
			// handler runs on the thread that raises the event, which for a dependency-property
			// change is the control's dispatcher thread.
			this.TargetObject.ScrollingSpeedChanged += OnEventRaised;
		}
    }

	/// <summary>
	/// TreeViewAdvScrollingSpeedChangedCommandBehavior
	/// </summary>
	/// <typeparam name="T"></typeparam>
	public class TreeViewAdvScrollingSpeedChangedCommandBehavior<T> : TreeViewAdvScrollingSpeedChangedCommandBehavior
	{
	}

	#endregion ScrollingSpeedChanged

	#region ExpanderTemplateChanged

	/// <summary>
	/// TreeViewAdvExpanderTemplateChangedCommand
	/// </summary>	
	public class TreeViewAdvExpanderTemplateChangedCommand : ControlCommandBase<TreeViewAdvExpanderTemplateChangedCommandBehavior, TreeViewAdv>
    {
	}

	/// <summary>
	/// TreeViewAdvExpanderTemplateChangedCommandBehavior
	/// </summary>	
	public class TreeViewAdvExpanderTemplateChangedCommandBehavior : CommandBehaviorBase<TreeViewAdv>
	{
		/// <summary>
		/// OnEventRaised
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected virtual void OnEventRaised(Object sender, DependencyPropertyChangedEventArgs e)
		{
			// Hands off to ExecuteCommand from the base class with no arguments of its own, so the
			// command's parameter comes from whatever the base class holds and never from the new
			// expander template.
			this.ExecuteCommand();
		}

		/// <summary>
		/// OnTargetAttached
		/// </summary>
		protected override void OnTargetAttached()
		{
			// Wires ExpanderTemplateChanged once per attach; the command class pairs this behavior
			// with TreeViewAdv, so the target here is always that control type.
			this.TargetObject.ExpanderTemplateChanged += OnEventRaised;
		}
    }

	/// <summary>
	/// TreeViewAdvExpanderTemplateChangedCommandBehavior
	/// </summary>
	/// <typeparam name="T"></typeparam>
	public class TreeViewAdvExpanderTemplateChangedCommandBehavior<T> : TreeViewAdvExpanderTemplateChangedCommandBehavior
	{
	}

	#endregion ExpanderTemplateChanged

	#region ContextMenuOpening

	/// <summary>
	/// TreeViewAdvContextMenuOpeningCommand
	/// </summary>	
	public class TreeViewAdvContextMenuOpeningCommand : ControlCommandBase<TreeViewAdvContextMenuOpeningCommandBehavior, TreeViewAdv>
    {
	}

	/// <summary>
	/// TreeViewAdvContextMenuOpeningCommandBehavior
	/// </summary>	
	public class TreeViewAdvContextMenuOpeningCommandBehavior : CommandBehaviorBase<TreeViewAdv>
	{
		/// <summary>
		/// OnEventRaised
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected virtual void OnEventRaised(Object sender, ContextMenuEventArgs e)
		{
			// ContextMenuEventArgs is a routed-event argument, and e.Handled is left untouched
			// here, so running the command does not stop the context menu from opening or the
			// event from routing on.
			this.ExecuteCommand();
		}

		/// <summary>
		/// OnTargetAttached
		/// </summary>
		protected override void OnTargetAttached()
		{
			// ContextMenuOpening is the routed event inherited from FrameworkElement. It is raised
			// on the tree control for menu requests that reach it, including requests that bubble
			// up from child items.
			this.TargetObject.ContextMenuOpening += OnEventRaised;
		}
    }

	/// <summary>
	/// TreeViewAdvContextMenuOpeningCommandBehavior
	/// </summary>
	/// <typeparam name="T"></typeparam>
	public class TreeViewAdvContextMenuOpeningCommandBehavior<T> : TreeViewAdvContextMenuOpeningCommandBehavior
	{
	}

	#endregion ContextMenuOpening

	#region TreeViewItemAdvExpanding

	/// <summary>
	/// TreeViewItemAdvExpandingCommand
	/// </summary>	
	public class TreeViewItemAdvExpandingCommand : ControlCommandBase<TreeViewItemAdvExpandingCommandBehavior, TreeViewItemAdv>
    {
	}

	/// <summary>
	/// TreeViewItemAdvExpandingCommandBehavior
	/// </summary>	
	public class TreeViewItemAdvExpandingCommandBehavior : CommandBehaviorBase<TreeViewItemAdv>
	{
		/// <summary>
		/// OnEventRaised
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected virtual void OnEventRaised(Object sender, ExpandCollapseEventArgs e)
		{
			// The ExpandCollapseEventArgs are passed in but not read, so the command learns only
			// that an item is expanding, not which one or whether anything else changed.
			this.ExecuteCommand();
		}

		/// <summary>
		/// OnTargetAttached
		/// </summary>
		protected override void OnTargetAttached()
		{
			// Here the target is one TreeViewItemAdv rather than the whole tree, so the command
			// only fires for the item this behavior is attached to, not for its children.
			this.TargetObject.Expanding += OnEventRaised;
		}
    }

	/// <summary>
	/// TreeViewItemAdvExpandingCommandBehavior
	/// </summary>
	/// <typeparam name="T"></typeparam>
	public class TreeViewItemAdvExpandingCommandBehavior<T> : TreeViewItemAdvExpandingCommandBehavior
	{
	}

	#endregion TreeViewItemAdvExpanding

	#region TreeViewItemAdvCollapsing

	/// <summary>
	/// TreeViewItemAdvCollapsingCommand
	/// </summary>	
	public class TreeViewItemAdvCollapsingCommand : ControlCommandBase<TreeViewItemAdvCollapsingCommandBehavior, TreeViewItemAdv>
    {
	}

	/// <summary>
	/// TreeViewItemAdvCollapsingCommandBehavior
	/// </summary>	
	public class TreeViewItemAdvCollapsingCommandBehavior : CommandBehaviorBase<TreeViewItemAdv>
	{
		/// <summary>
		/// OnEventRaised
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected virtual void OnEventRaised(Object sender, ExpandCollapseEventArgs e)
		{
			// Mirrors the Expanding behavior: the same argument type arrives and is likewise
			// ignored before ExecuteCommand runs.
			this.ExecuteCommand();
		}

		/// <summary>
		/// OnTargetAttached
		/// </summary>
		protected override void OnTargetAttached()
		{
			// Subscribes to Collapsing on the single attached TreeViewItemAdv; to cover several
			// items, each needs its own behavior instance attached to it.
			this.TargetObject.Collapsing += OnEventRaised;
		}
    }

	/// <summary>
	/// TreeViewItemAdvCollapsingCommandBehavior
	/// </summary>
	/// <typeparam name="T"></typeparam>
	public class TreeViewItemAdvCollapsingCommandBehavior<T> : TreeViewItemAdvCollapsingCommandBehavior
	{
	}

	#endregion TreeViewItemAdvCollapsing

	#region TreeViewItemAdvHasItemsChanged

	/// <summary>
	/// TreeViewItemAdvHasItemsChangedCommand
	/// </summary>	
	public class TreeViewItemAdvHasItemsChangedCommand : ControlCommandBase<TreeViewItemAdvHasItemsChangedCommandBehavior, TreeViewItemAdv>
    {
	}

	/// <summary>
	/// TreeViewItemAdvHasItemsChangedCommandBehavior
	/// </summary>	
	public class TreeViewItemAdvHasItemsChangedCommandBehavior : CommandBehaviorBase<TreeViewItemAdv>
	{
		/// <summary>
		/// OnEventRaised
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected virtual void OnEventRaised(Object sender, DependencyPropertyChangedEventArgs e)
		{
			// Fires the command on every change of the HasItems property in either direction, when
			// the first child is added or when the last one is removed, because e is not checked.
			this.ExecuteCommand();
		}

		/// <summary>
		/// OnTargetAttached
		/// </summary>
		protected override void OnTargetAttached()
		{
			// HasItemsChanged is handled with a DependencyPropertyChangedEventArgs signature, so
			// it must be a plain CLR event carrying dependency-property data and not a routed
			// event.
			this.TargetObject.HasItemsChanged += OnEventRaised;
		}
    }

	/// <summary>
	/// TreeViewItemAdvHasItemsChangedCommandBehavior
	/// </summary>
	/// <typeparam name="T"></typeparam>
	public class TreeViewItemAdvHasItemsChangedCommandBehavior<T> : TreeViewItemAdvHasItemsChangedCommandBehavior
	{
	}

	#endregion TreeViewItemAdvHasItemsChanged

	#region TreeViewItemAdvHeaderChanged

	/// <summary>
	/// TreeViewItemAdvHeaderChangedCommand
	/// </summary>	
	public class TreeViewItemAdvHeaderChangedCommand : ControlCommandBase<TreeViewItemAdvHeaderChangedCommandBehavior, TreeViewItemAdv>
    {
	}

	/// <summary>
	/// TreeViewItemAdvHeaderChangedCommandBehavior
	/// </summary>	
	public class TreeViewItemAdvHeaderChangedCommandBehavior : CommandBehaviorBase<TreeViewItemAdv>
	{
		/// <summary>
		/// OnEventRaised
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected virtual void OnEventRaised(Object sender, DependencyPropertyChangedEventArgs e)
		{
			// The old and new header objects in e are dropped, so the command cannot compare them;
			// an override can read e.OldValue and e.NewValue first.
			this.ExecuteCommand();
		}

		/// <summary>
		/// OnTargetAttached
		/// </summary>
		protected override void OnTargetAttached()
		{
			// Listens for header replacement on the attached item only; changes inside a header
			// object that stays the same instance do not raise a dependency-property change.
			this.TargetObject.HeaderChanged += OnEventRaised;
		}
    }

	/// <summary>
	/// TreeViewItemAdvHeaderChangedCommandBehavior
	/// </summary>
	/// <typeparam name="T"></typeparam>
	public class TreeViewItemAdvHeaderChangedCommandBehavior<T> : TreeViewItemAdvHeaderChangedCommandBehavior
	{
	}

	#endregion TreeViewItemAdvHeaderChanged

	#region TreeViewItemAdvIsExpandedChanged

	/// <summary>
	/// TreeViewItemAdvIsExpandedChangedCommand
	/// </summary>	
	public class TreeViewItemAdvIsExpandedChangedCommand : ControlCommandBase<TreeViewItemAdvIsExpandedChangedCommandBehavior, TreeViewItemAdv>
    {
	}

	/// <summary>
	/// TreeViewItemAdvIsExpandedChangedCommandBehavior
	/// </summary>	
	public class TreeViewItemAdvIsExpandedChangedCommandBehavior : CommandBehaviorBase<TreeViewItemAdv>
	{
		/// <summary>
		/// OnEventRaised
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected virtual void OnEventRaised(Object sender, DependencyPropertyChangedEventArgs e)
		{
			// Runs on every change of IsExpanded, so each expand and each collapse runs the
			// command once. The Expanding and Collapsing behaviors split these cases, but this one
			// does not.
			this.ExecuteCommand();
		}

		/// <summary>
		/// OnTargetAttached
		/// </summary>
		protected override void OnTargetAttached()
		{
			// Attached alongside the Expanding or Collapsing behaviors, one user action can run
			// two commands, one from each event. Their relative order depends on when the control
			// raises the events.
			this.TargetObject.IsExpandedChanged += OnEventRaised;
		}
    }

	/// <summary>
	/// TreeViewItemAdvIsExpandedChangedCommandBehavior
	/// </summary>
	/// <typeparam name="T"></typeparam>
	public class TreeViewItemAdvIsExpandedChangedCommandBehavior<T> : TreeViewItemAdvIsExpandedChangedCommandBehavior
	{
	}

	#endregion TreeViewItemAdvIsExpandedChanged

	#region TreeViewItemAdvIsMouseOverChanged

	/// <summary>
	/// TreeViewItemAdvIsMouseOverChangedCommand
	/// </summary>	
	public class TreeViewItemAdvIsMouseOverChangedCommand : ControlCommandBase<TreeViewItemAdvIsMouseOverChangedCommandBehavior, TreeViewItemAdv>
    {
	}

	/// <summary>
	/// TreeViewItemAdvIsMouseOverChangedCommandBehavior
	/// </summary>	
	public class TreeViewItemAdvIsMouseOverChangedCommandBehavior : CommandBehaviorBase<TreeViewItemAdv>
	{
		/// <summary>
		/// OnEventRaised
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected virtual void OnEventRaised(Object sender, DependencyPropertyChangedEventArgs e)
		{
			// IsMouseOver flips on both entry and exit, so the command runs twice for a pass of
			// the pointer across the item, once for each direction.
			this.ExecuteCommand();
		}

		/// <summary>
		/// OnTargetAttached
		/// </summary>
		protected override void OnTargetAttached()
		{
			// Subscribes to IsMouseOverChanged on the attached item; frequent pointer movement
			// across items can run the command often, once for each flip.
			this.TargetObject.IsMouseOverChanged += OnEventRaised;
		}
    }

	/// <summary>
	/// TreeViewItemAdvIsMouseOverChangedCommandBehavior
	/// </summary>
	/// <typeparam name="T"></typeparam>
	public class TreeViewItemAdvIsMouseOverChangedCommandBehavior<T> : TreeViewItemAdvIsMouseOverChangedCommandBehavior
	{
	}

	#endregion TreeViewItemAdvIsMouseOverChanged

	#region TreeViewItemAdvIsSelectedChanged

	/// <summary>
	/// TreeViewItemAdvIsSelectedChangedCommand
	/// </summary>	
	public class TreeViewItemAdvIsSelectedChangedCommand : ControlCommandBase<TreeViewItemAdvIsSelectedChangedCommandBehavior, TreeViewItemAdv>
    {
	}

	/// <summary>
	/// TreeViewItemAdvIsSelectedChangedCommandBehavior
	/// </summary>	
	public class TreeViewItemAdvIsSelectedChangedCommandBehavior : CommandBehaviorBase<TreeViewItemAdv>
	{
		/// <summary>
		/// OnEventRaised
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected virtual void OnEventRaised(Object sender, DependencyPropertyChangedEventArgs e)
		{
			// The command runs both when the item becomes selected and when it loses selection,
			// because e.NewValue is not read to tell the two apart.
			this.ExecuteCommand();
		}

		/// <summary>
		/// OnTargetAttached
		/// </summary>
		protected override void OnTargetAttached()
		{
			// Selection moving from one item to another changes IsSelected on both items, so
			// behaviors attached to each item run two separate commands.
			this.TargetObject.IsSelectedChanged += OnEventRaised;
		}
    }

	/// <summary>
	/// TreeViewItemAdvIsSelectedChangedCommandBehavior
	/// </summary>
	/// <typeparam name="T"></typeparam>
	public class TreeViewItemAdvIsSelectedChangedCommandBehavior<T> : TreeViewItemAdvIsSelectedChangedCommandBehavior
	{
	}

	#endregion TreeViewItemAdvIsSelectedChanged

	#region TreeViewItemAdvSelectOnExpandChangeChanged

	/// <summary>
	/// TreeViewItemAdvSelectOnExpandChangeChangedCommand
	/// </summary>	
	public class TreeViewItemAdvSelectOnExpandChangeChangedCommand : ControlCommandBase<TreeViewItemAdvSelectOnExpandChangeChangedCommandBehavior, TreeViewItemAdv>
    {
	}

	/// <summary>
	/// TreeViewItemAdvSelectOnExpandChangeChangedCommandBehavior
	/// </summary>	
	public class TreeViewItemAdvSelectOnExpandChangeChangedCommandBehavior : CommandBehaviorBase<TreeViewItemAdv>
	{
		/// <summary>
		/// OnEventRaised
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected virtual void OnEventRaised(Object sender, DependencyPropertyChangedEventArgs e)
		{
			// Runs the command when the SelectOnExpandChange setting itself is changed, not when
			// an expand happens; e is ignored as in the other property-change behaviors.
			this.ExecuteCommand();
		}

		/// <summary>
		/// OnTargetAttached
		/// </summary>
		protected override void OnTargetAttached()
		{
			// Hooks SelectOnExpandChangeChanged on the attached item; the subscription is added
			// once for each call of this override.
			this.TargetObject.SelectOnExpandChangeChanged += OnEventRaised;
		}
    }

	/// <summary>
	/// TreeViewItemAdvSelectOnExpandChangeChangedCommandBehavior
	/// </summary>
	/// <typeparam name="T"></typeparam>
	public class TreeViewItemAdvSelectOnExpandChangeChangedCommandBehavior<T> : TreeViewItemAdvSelectOnExpandChangeChangedCommandBehavior
	{
	}

	#endregion TreeViewItemAdvSelectOnExpandChangeChanged

	#region TreeViewItemAdvLeftImageSourceChanged

	/// <summary>
	/// TreeViewItemAdvLeftImageSourceChangedCommand
	/// </summary>	
	public class TreeViewItemAdvLeftImageSourceChangedCommand : ControlCommandBase<TreeViewItemAdvLeftImageSourceChangedCommandBehavior, TreeViewItemAdv>
    {
	}

	/// <summary>
	/// TreeViewItemAdvLeftImageSourceChangedCommandBehavior
	/// </summary>	
	public class TreeViewItemAdvLeftImageSourceChangedCommandBehavior : CommandBehaviorBase<TreeViewItemAdv>
	{
		/// <summary>
		/// OnEventRaised
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected virtual void OnEventRaised(Object sender, DependencyPropertyChangedEventArgs e)
		{
			// Runs the command with no knowledge of the new image source; setting the same source
			// object again raises no dependency-property change, so it does not reach this
			// handler.
			this.ExecuteCommand();
		}

		/// <summary>
		/// OnTargetAttached
		/// </summary>
		protected override void OnTargetAttached()
		{
			// Subscribes to changes of the left image source on this item only; the right image
			// has its own behavior in the next region.
			this.TargetObject.LeftImageSourceChanged += OnEventRaised;
		}
    }

	/// <summary>
	/// TreeViewItemAdvLeftImageSourceChangedCommandBehavior
	/// </summary>
	/// <typeparam name="T"></typeparam>
	public class TreeViewItemAdvLeftImageSourceChangedCommandBehavior<T> : TreeViewItemAdvLeftImageSourceChangedCommandBehavior
	{
	}

	#endregion TreeViewItemAdvLeftImageSourceChanged

	#region TreeViewItemAdvRightImageSourceChanged

	/// <summary>
	/// TreeViewItemAdvRightImageSourceChangedCommand
	/// </summary>	
	public class TreeViewItemAdvRightImageSourceChangedCommand : ControlCommandBase<TreeViewItemAdvRightImageSourceChangedCommandBehavior, TreeViewItemAdv>
    {
	}

	/// <summary>
	/// TreeViewItemAdvRightImageSourceChangedCommandBehavior
	/// </summary>	
	public class TreeViewItemAdvRightImageSourceChangedCommandBehavior : CommandBehaviorBase<TreeViewItemAdv>
	{
		/// <summary>
		/// OnEventRaised
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected virtual void OnEventRaised(Object sender, DependencyPropertyChangedEventArgs e)
		{
			// Same shape as the left-image handler: e is discarded and ExecuteCommand runs once
			// per raised change.
			this.ExecuteCommand();
		}

		/// <summary>
		/// OnTargetAttached
		/// </summary>
		protected override void OnTargetAttached()
		{
			// Listens to RightImageSourceChanged on the attached item; attaching both image-source
			// behaviors to one item gives two independent commands.
			this.TargetObject.RightImageSourceChanged += OnEventRaised;
		}
    }

	/// <summary>
	/// TreeViewItemAdvRightImageSourceChangedCommandBehavior
	/// </summary>
	/// <typeparam name="T"></typeparam>
	public class TreeViewItemAdvRightImageSourceChangedCommandBehavior<T> : TreeViewItemAdvRightImageSourceChangedCommandBehavior
	{
	}

	#endregion TreeViewItemAdvRightImageSourceChanged

	#region TreeViewItemAdvLeftImageWidthChanged

	/// <summary>
	/// TreeViewItemAdvLeftImageWidthChangedCommand
	/// </summary>	
	public class TreeViewItemAdvLeftImageWidthChangedCommand : ControlCommandBase<TreeViewItemAdvLeftImageWidthChangedCommandBehavior, TreeViewItemAdv>
    {
	}

	/// <summary>
	/// TreeViewItemAdvLeftImageWidthChangedCommandBehavior
	/// </summary>	
	public class TreeViewItemAdvLeftImageWidthChangedCommandBehavior : CommandBehaviorBase<TreeViewItemAdv>
	{
		/// <summary>
		/// OnEventRaised
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected virtual void OnEventRaised(Object sender, DependencyPropertyChangedEventArgs e)
		{
			// A width change from, say, 16 to 24 runs the command once, with neither number passed
			// on; the command must read the item's property itself if it needs the value.
			this.ExecuteCommand();
		}

		/// <summary>
		/// OnTargetAttached
		/// </summary>
		protected override void OnTargetAttached()
		{
			// Subscribes to LeftImageWidthChanged; the width and height behaviors are separate, so
			// resizing both dimensions runs two commands when both behaviors are attached.
			this.TargetObject.LeftImageWidthChanged += OnEventRaised;
		}
    }

	/// <summary>
	/// TreeViewItemAdvLeftImageWidthChangedCommandBehavior
	/// </summary>
	/// <typeparam name="T"></typeparam>
	public class TreeViewItemAdvLeftImageWidthChangedCommandBehavior<T> : TreeViewItemAdvLeftImageWidthChangedCommandBehavior
	{
	}

	#endregion TreeViewItemAdvLeftImageWidthChanged

	#region TreeViewItemAdvRightImageWidthChanged

	/// <summary>
	/// TreeViewItemAdvRightImageWidthChangedCommand
	/// </summary>	
	public class TreeViewItemAdvRightImageWidthChangedCommand : ControlCommandBase<TreeViewItemAdvRightImageWidthChangedCommandBehavior, TreeViewItemAdv>
    {
	}

	/// <summary>
	/// TreeViewItemAdvRightImageWidthChangedCommandBehavior
	/// </summary>	
	public class TreeViewItemAdvRightImageWidthChangedCommandBehavior : CommandBehaviorBase<TreeViewItemAdv>
	{
		/// <summary>
		/// OnEventRaised
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected virtual void OnEventRaised(Object sender, DependencyPropertyChangedEventArgs e)
		{
			// Ignores the width values in e and only triggers the command, the same as the
			// left-width handler.
			this.ExecuteCommand();
		}

		/// <summary>
		/// OnTargetAttached
		/// </summary>
		protected override void OnTargetAttached()
		{
			// Hooks RightImageWidthChanged on the attached TreeViewItemAdv; the command class
			// fixes the target type to TreeViewItemAdv.
			this.TargetObject.RightImageWidthChanged += OnEventRaised;
		}
    }

	/// <summary>
	/// TreeViewItemAdvRightImageWidthChangedCommandBehavior
	/// </summary>
	/// <typeparam name="T"></typeparam>
	public class TreeViewItemAdvRightImageWidthChangedCommandBehavior<T> : TreeViewItemAdvRightImageWidthChangedCommandBehavior
	{
	}

	#endregion TreeViewItemAdvRightImageWidthChanged

	#region TreeViewItemAdvLeftImageHeightChanged

	/// <summary>
	/// TreeViewItemAdvLeftImageHeightChangedCommand
	/// </summary>	
	public class TreeViewItemAdvLeftImageHeightChangedCommand : ControlCommandBase<TreeViewItemAdvLeftImageHeightChangedCommandBehavior, TreeViewItemAdv>
    {
	}

	/// <summary>
	/// TreeViewItemAdvLeftImageHeightChangedCommandBehavior
	/// </summary>	
	public class TreeViewItemAdvLeftImageHeightChangedCommandBehavior : CommandBehaviorBase<TreeViewItemAdv>
	{
		/// <summary>
		/// OnEventRaised
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected virtual void OnEventRaised(Object sender, DependencyPropertyChangedEventArgs e)
		{
			// One command run for each change of the left image height. Animated or repeated
			// updates run it each time, because nothing here filters or coalesces them.
			this.ExecuteCommand();
		}

		/// <summary>
		/// OnTargetAttached
		/// </summary>
		protected override void OnTargetAttached()
		{
			// Subscribes to LeftImageHeightChanged for this item; the handler is public through
			// neither name nor signature, so only this subscription reaches it.
			this.TargetObject.LeftImageHeightChanged += OnEventRaised;
		}
    }

	/// <summary>
	/// TreeViewItemAdvLeftImageHeightChangedCommandBehavior
	/// </summary>
	/// <typeparam name="T"></typeparam>
	public class TreeViewItemAdvLeftImageHeightChangedCommandBehavior<T> : TreeViewItemAdvLeftImageHeightChangedCommandBehavior
	{
	}

	#endregion TreeViewItemAdvLeftImageHeightChanged

	#region TreeViewItemAdvRightImageHeightChanged

	/// <summary>
	/// TreeViewItemAdvRightImageHeightChangedCommand
	/// </summary>	
	public class TreeViewItemAdvRightImageHeightChangedCommand : ControlCommandBase<TreeViewItemAdvRightImageHeightChangedCommandBehavior, TreeViewItemAdv>
    {
	}

	/// <summary>
	/// TreeViewItemAdvRightImageHeightChangedCommandBehavior
	/// </summary>	
	public class TreeViewItemAdvRightImageHeightChangedCommandBehavior : CommandBehaviorBase<TreeViewItemAdv>
	{
		/// <summary>
		/// OnEventRaised
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected virtual void OnEventRaised(Object sender, DependencyPropertyChangedEventArgs e)
		{
			// Discards sender and e and calls ExecuteCommand; an override can read e to act only
			// on particular heights.
			this.ExecuteCommand();
		}

		/// <summary>
		/// OnTargetAttached
		/// </summary>
		protected override void OnTargetAttached()
		{
			// Wires RightImageHeightChanged on the attached item, completing the four image-size
			// behaviors, each bound to one property.
			this.TargetObject.RightImageHeightChanged += OnEventRaised;
		}
    }

	/// <summary>
	/// TreeViewItemAdvRightImageHeightChangedCommandBehavior
	/// </summary>
	/// <typeparam name="T"></typeparam>
	public class TreeViewItemAdvRightImageHeightChangedCommandBehavior<T> : TreeViewItemAdvRightImageHeightChangedCommandBehavior
	{
	}

	#endregion TreeViewItemAdvRightImageHeightChanged

	#region TreeViewItemAdvImageHorizontalAlignmentChanged

	/// <summary>
	/// TreeViewItemAdvImageHorizontalAlignmentChangedCommand
	/// </summary>	
	public class TreeViewItemAdvImageHorizontalAlignmentChangedCommand : ControlCommandBase<TreeViewItemAdvImageHorizontalAlignmentChangedCommandBehavior, TreeViewItemAdv>
    {
	}

	/// <summary>
	/// TreeViewItemAdvImageHorizontalAlignmentChangedCommandBehavior
	/// </summary>	
	public class TreeViewItemAdvImageHorizontalAlignmentChangedCommandBehavior : CommandBehaviorBase<TreeViewItemAdv>
	{
		/// <summary>
		/// OnEventRaised
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected virtual void OnEventRaised(Object sender, DependencyPropertyChangedEventArgs e)
		{
			// The new HorizontalAlignment value in e is not read, so switching from Left to Center
			// looks the same to the command as any other switch.
			this.ExecuteCommand();
		}

		/// <summary>
		/// OnTargetAttached
		/// </summary>
		protected override void OnTargetAttached()
		{
			// Subscribes to ImageHorizontalAlignmentChanged; like the other handlers it is an
			// instance method, so each behavior instance keeps its own subscription.
			this.TargetObject.ImageHorizontalAlignmentChanged += OnEventRaised;
		}
    }

	/// <summary>
	/// TreeViewItemAdvImageHorizontalAlignmentChangedCommandBehavior
	/// </summary>
	/// <typeparam name="T"></typeparam>
	public class TreeViewItemAdvImageHorizontalAlignmentChangedCommandBehavior<T> : TreeViewItemAdvImageHorizontalAlignmentChangedCommandBehavior
	{
	}

	#endregion TreeViewItemAdvImageHorizontalAlignmentChanged

	#region TreeViewItemAdvImageVerticalAlignmentChanged

	/// <summary>
	/// TreeViewItemAdvImageVerticalAlignmentChangedCommand
	/// </summary>	
	public class TreeViewItemAdvImageVerticalAlignmentChangedCommand : ControlCommandBase<TreeViewItemAdvImageVerticalAlignmentChangedCommandBehavior, TreeViewItemAdv>
    {
	}

	/// <summary>
	/// TreeViewItemAdvImageVerticalAlignmentChangedCommandBehavior
	/// </summary>	
	public class TreeViewItemAdvImageVerticalAlignmentChangedCommandBehavior : CommandBehaviorBase<TreeViewItemAdv>
	{
		/// <summary>
		/// OnEventRaised
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected virtual void OnEventRaised(Object sender, DependencyPropertyChangedEventArgs e)
		{
			// Runs the command for any change of the image's vertical alignment, with no value
			// passed.
			this.ExecuteCommand();
		}

		/// <summary>
		/// OnTargetAttached
		/// </summary>
		protected override void OnTargetAttached()
		{
			// Listens to ImageVerticalAlignmentChanged on the attached item only.
			this.TargetObject.ImageVerticalAlignmentChanged += OnEventRaised;
		}
    }

	/// <summary>
	/// TreeViewItemAdvImageVerticalAlignmentChangedCommandBehavior
	/// </summary>
	/// <typeparam name="T"></typeparam>
	public class TreeViewItemAdvImageVerticalAlignmentChangedCommandBehavior<T> : TreeViewItemAdvImageVerticalAlignmentChangedCommandBehavior
	{
	}

	#endregion TreeViewItemAdvImageVerticalAlignmentChanged

	#region TreeViewItemAdvImageMarginChanged

	/// <summary>
	/// TreeViewItemAdvImageMarginChangedCommand
	/// </summary>	
	public class TreeViewItemAdvImageMarginChangedCommand : ControlCommandBase<TreeViewItemAdvImageMarginChangedCommandBehavior, TreeViewItemAdv>
    {
	}

	/// <summary>
	/// TreeViewItemAdvImageMarginChangedCommandBehavior
	/// </summary>	
	public class TreeViewItemAdvImageMarginChangedCommandBehavior : CommandBehaviorBase<TreeViewItemAdv>
	{
		/// <summary>
		/// OnEventRaised
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected virtual void OnEventRaised(Object sender, DependencyPropertyChangedEventArgs e)
		{
			// A Thickness change in any of the four sides counts as one property change and runs
			// the command once; which side changed is not passed on.
			this.ExecuteCommand();
		}

		/// <summary>
		/// OnTargetAttached
		/// </summary>
		protected override void OnTargetAttached()
		{
			// Hooks ImageMarginChanged on the attached item; the text margin has its own behavior
			// at the end of this list.
			this.TargetObject.ImageMarginChanged += OnEventRaised;
		}
    }

	/// <summary>
	/// TreeViewItemAdvImageMarginChangedCommandBehavior
	/// </summary>
	/// <typeparam name="T"></typeparam>
	public class TreeViewItemAdvImageMarginChangedCommandBehavior<T> : TreeViewItemAdvImageMarginChangedCommandBehavior
	{
	}

	#endregion TreeViewItemAdvImageMarginChanged

	#region TreeViewItemAdvTextHorizontalAlignmentChanged

	/// <summary>
	/// TreeViewItemAdvTextHorizontalAlignmentChangedCommand
	/// </summary>	
	public class TreeViewItemAdvTextHorizontalAlignmentChangedCommand : ControlCommandBase<TreeViewItemAdvTextHorizontalAlignmentChangedCommandBehavior, TreeViewItemAdv>
    {
	}

	/// <summary>
	/// TreeViewItemAdvTextHorizontalAlignmentChangedCommandBehavior
	/// </summary>	
	public class TreeViewItemAdvTextHorizontalAlignmentChangedCommandBehavior : CommandBehaviorBase<TreeViewItemAdv>
	{
		/// <summary>
		/// OnEventRaised
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected virtual void OnEventRaised(Object sender, DependencyPropertyChangedEventArgs e)
		{
			// Ignores the alignment values and only executes the command, so repeated different
			// settings each cause one run.
			this.ExecuteCommand();
		}

		/// <summary>
		/// OnTargetAttached
		/// </summary>
		protected override void OnTargetAttached()
		{
			// Subscribes to TextHorizontalAlignmentChanged on the attached TreeViewItemAdv.
			this.TargetObject.TextHorizontalAlignmentChanged += OnEventRaised;
		}
    }

	/// <summary>
	/// TreeViewItemAdvTextHorizontalAlignmentChangedCommandBehavior
	/// </summary>
	/// <typeparam name="T"></typeparam>
	public class TreeViewItemAdvTextHorizontalAlignmentChangedCommandBehavior<T> : TreeViewItemAdvTextHorizontalAlignmentChangedCommandBehavior
	{
	}

	#endregion TreeViewItemAdvTextHorizontalAlignmentChanged

	#region TreeViewItemAdvTextVerticalAlignmentChanged

	/// <summary>
	/// TreeViewItemAdvTextVerticalAlignmentChangedCommand
	/// </summary>	
	public class TreeViewItemAdvTextVerticalAlignmentChangedCommand : ControlCommandBase<TreeViewItemAdvTextVerticalAlignmentChangedCommandBehavior, TreeViewItemAdv>
    {
	}

	/// <summary>
	/// TreeViewItemAdvTextVerticalAlignmentChangedCommandBehavior
	/// </summary>	
	public class TreeViewItemAdvTextVerticalAlignmentChangedCommandBehavior : CommandBehaviorBase<TreeViewItemAdv>
	{
		/// <summary>
		/// OnEventRaised
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected virtual void OnEventRaised(Object sender, DependencyPropertyChangedEventArgs e)
		{
			// Same pattern as the horizontal-text handler: one ExecuteCommand call for each raised
			// change, with e unused.
			this.ExecuteCommand();
		}

		/// <summary>
		/// OnTargetAttached
		/// </summary>
		protected override void OnTargetAttached()
		{
			// Hooks TextVerticalAlignmentChanged; the behavior and its generic subclass subscribe
			// identically, because the subclass adds nothing.
			this.TargetObject.TextVerticalAlignmentChanged += OnEventRaised;
		}
    }

	/// <summary>
	/// TreeViewItemAdvTextVerticalAlignmentChangedCommandBehavior
	/// </summary>
	/// <typeparam name="T"></typeparam>
	public class TreeViewItemAdvTextVerticalAlignmentChangedCommandBehavior<T> : TreeViewItemAdvTextVerticalAlignmentChangedCommandBehavior
	{
	}

	#endregion TreeViewItemAdvTextVerticalAlignmentChanged

	#region TreeViewItemAdvTextMarginChanged

	/// <summary>
	/// TreeViewItemAdvTextMarginChangedCommand
	/// </summary>	
	public class TreeViewItemAdvTextMarginChangedCommand : ControlCommandBase<TreeViewItemAdvTextMarginChangedCommandBehavior, TreeViewItemAdv>
    {
	}

	/// <summary>
	/// TreeViewItemAdvTextMarginChangedCommandBehavior
	/// </summary>	
	public class TreeViewItemAdvTextMarginChangedCommandBehavior : CommandBehaviorBase<TreeViewItemAdv>
	{
		/// <summary>
		/// OnEventRaised
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected virtual void OnEventRaised(Object sender, DependencyPropertyChangedEventArgs e)
		{
			// A new Thickness for the text margin triggers the command once; the old and new
			// margins in e are not forwarded.
			this.ExecuteCommand();
		}

		/// <summary>
		/// OnTargetAttached
		/// </summary>
		protected override void OnTargetAttached()
		{
			// Subscribes to TextMarginChanged on the attached item. Like every OnTargetAttached
			// here, it adds a handler and removes none.
			this.TargetObject.TextMarginChanged += OnEventRaised;
		}
    }

	/// <summary>
	/// TreeViewItemAdvTextMarginChangedCommandBehavior
	/// </summary>
	/// <typeparam name="T"></typeparam>
	public class TreeViewItemAdvTextMarginChangedCommandBehavior<T> : TreeViewItemAdvTextMarginChangedCommandBehavior
	{
	}

	#endregion TreeViewItemAdvTextMarginChanged
}
