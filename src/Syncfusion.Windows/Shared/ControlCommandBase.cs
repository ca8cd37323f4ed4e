using System.Windows;
using System.Windows.Input;

namespace Syncfusion.Windows.Shared
{
	/// <summary>
	/// Holds the attached properties <c>Command</c> and <c>CommandParameter</c> that bind a command to
	/// an event of a control. Setting them on a control of type <typeparamref name="TControl"/> gives
	/// the control one behaviour of type <typeparamref name="TBehavior"/>, which runs the command each
	/// time the event occurs.
	/// </summary>
	/// <typeparam name="TBehavior">The behaviour that hooks the event of the control.</typeparam>
	/// <typeparam name="TControl">The type of the control.</typeparam>
	public class ControlCommandBase<TBehavior, TControl>
		where TBehavior : CommandBehaviorBase<TControl>, new()
		where TControl : DependencyObject
	{
		#region Dependency properties
		/// <summary>
		/// Identifies the attached <c>Command</c> property: the command run when the event occurs.
		/// </summary>
		public static readonly DependencyProperty CommandProperty = DependencyProperty.RegisterAttached(
			"Command", typeof(ICommand), typeof(ControlCommandBase<TBehavior, TControl>), new PropertyMetadata(null, OnCommandChanged));

		/// <summary>
		/// Identifies the attached <c>CommandParameter</c> property: the parameter handed to the command.
		/// </summary>
		public static readonly DependencyProperty CommandParameterProperty = DependencyProperty.RegisterAttached(
			"CommandParameter", typeof(object), typeof(ControlCommandBase<TBehavior, TControl>), new PropertyMetadata(null, OnCommandParameterChanged));

		private static readonly DependencyProperty BehaviorProperty = DependencyProperty.RegisterAttached(
			"Behavior", typeof(TBehavior), typeof(ControlCommandBase<TBehavior, TControl>), new PropertyMetadata(null));
		#endregion

		#region Accessors
		/// <summary>
		/// Gets the command bound to the control's event.
		/// </summary>
		public static ICommand GetCommand(DependencyObject obj)
		{
			return (ICommand)obj.GetValue(CommandProperty);
		}

		/// <summary>
		/// Binds a command to the control's event.
		/// </summary>
		public static void SetCommand(DependencyObject obj, ICommand value)
		{
			obj.SetValue(CommandProperty, value);
		}

		/// <summary>
		/// Gets the parameter handed to the command.
		/// </summary>
		public static object GetCommandParameter(DependencyObject obj)
		{
			return obj.GetValue(CommandParameterProperty);
		}

		/// <summary>
		/// Sets the parameter handed to the command.
		/// </summary>
		public static void SetCommandParameter(DependencyObject obj, object value)
		{
			obj.SetValue(CommandParameterProperty, value);
		}
		#endregion

		#region Implementation
		private static void OnCommandChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			TControl control = d as TControl;
			if(null != control)
				GetOrCreateBehavior(control).Command = (ICommand)e.NewValue;
		}

		private static void OnCommandParameterChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			TControl control = d as TControl;
			if(null != control)
				GetOrCreateBehavior(control).CommandParameter = e.NewValue;
		}

		/// <summary>
		/// One behaviour serves a control for both properties, so its event is hooked once.
		/// </summary>
		private static TBehavior GetOrCreateBehavior(TControl control)
		{
			TBehavior behavior = (TBehavior)control.GetValue(BehaviorProperty);
			if(null == behavior)
			{
				behavior = new TBehavior();
				control.SetValue(BehaviorProperty, behavior);
				behavior.Attach(control);
			}
			return behavior;
		}
		#endregion
	}
}
