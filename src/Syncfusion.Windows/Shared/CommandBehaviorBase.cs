using System.Windows;
using System.Windows.Input;

namespace Syncfusion.Windows.Shared
{
	/// <summary>
	/// Base of the behaviours that turn an event of a control into the execution of a command:
	/// a subclass hooks the event of <see cref="TargetObject"/> in <see cref="OnTargetAttached"/>
	/// and calls <see cref="ExecuteCommand"/> from its handler.
	/// </summary>
	/// <typeparam name="T">The type of the control whose event runs the command.</typeparam>
	public class CommandBehaviorBase<T> where T : DependencyObject
	{
		#region Fields
		private T mTargetObject;
		#endregion

		#region Properties
		/// <summary>
		/// Gets or sets the command run when the event occurs.
		/// </summary>
		public ICommand Command { get; set; }

		/// <summary>
		/// Gets or sets the parameter handed to the command.
		/// </summary>
		public object CommandParameter { get; set; }

		/// <summary>
		/// Gets the control this behaviour is attached to.
		/// </summary>
		protected T TargetObject
		{
			get { return mTargetObject; }
		}
		#endregion

		#region Methods
		/// <summary>
		/// Attaches the behaviour to its control, then lets the subclass hook the control's event.
		/// </summary>
		internal void Attach(T targetObject)
		{
			mTargetObject = targetObject;
			OnTargetAttached();
		}

		/// <summary>
		/// Called once the behaviour has its control; a subclass hooks the control's event here.
		/// </summary>
		protected virtual void OnTargetAttached()
		{
		}

		/// <summary>
		/// Runs the command with the command parameter, when the command allows it.
		/// </summary>
		protected virtual void ExecuteCommand()
		{
			ICommand command = Command;
			if(null != command && command.CanExecute(CommandParameter))
				command.Execute(CommandParameter);
		}
		#endregion
	}
}
