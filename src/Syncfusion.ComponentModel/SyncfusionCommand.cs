/*
 * Wraps an action as a command object with a description, where the action is a reflected call.
 * SyncfusionCommand is the abstract shape: Execute plus a Description. MethodReflectionCommand
 * resolves a public instance method on a target, through three chained constructors that go from
 * argument values to parameter types to a MethodInfo. It then stores the target and arguments and
 * invokes them on Execute. PropertySetReflectionCommand reuses this by resolving a property's
 * public setter and passing the new value as the single argument.
 */
using System;
using System.Reflection;

namespace Syncfusion.ComponentModel
{
	/// <summary>
	/// Base class for commands.
	/// </summary>
	public abstract class SyncfusionCommand
	{
		#region Command 

        /// <summary>
        /// Executes this command.
        /// </summary>
        public abstract void Execute();

        /// <summary>
        /// Gets a summary description for the command.
        /// </summary>
        public abstract string Description { get; } 
		        
		#endregion
	}

	/// <summary>
	/// A command implementation in which execute is bound
	/// to targets, which are usually members of the main model class...
	/// </summary>
	internal class MethodReflectionCommand : SyncfusionCommand
	{
		object target;
		object[] parameters;
		MethodInfo methodInfo;

		string description;
		public static Type[] GetTypes( object[] parameters )
		{
			// Builds the signature used to look up the method, one type per argument; a null
			// argument has no runtime type, so it is listed as object, e.g. ("a", null) gives
			// [string, object].
			Type[] types = new Type[ parameters.Length ];
			for ( int i = 0; i < parameters.Length; i ++ )
				types[ i ] = parameters[ i ] != null ? parameters[ i ].GetType() : typeof( object );
			return types;
		}

		/// <summary>
		/// Entry point that infers parameter types from the argument values and chains to the
		/// overload taking explicit types.
		/// </summary>
		public MethodReflectionCommand( string description, object target, 
			string methodName, params object[] parameters )
			:this( description, target, 
			methodName, GetTypes( parameters ), parameters )
		{
		}

		/// <summary>
		/// Looks the method up by name among public instance methods with exactly the given
		/// parameter types, then chains to the MethodInfo overload.
		/// </summary>
		public MethodReflectionCommand( string description, object target, 
			string methodName, Type[] types, params object[] parameters )
			:this( description, target, 
			target.GetType().GetMethod( methodName, BindingFlags.Public | BindingFlags.Instance,
			null, types, null ), parameters )
		{
		}

		public MethodReflectionCommand( string description, object target, 
			MethodInfo methodInfo, params object[] parameters )
		{
			this.description = description;
			this.methodInfo = methodInfo;
			this.target = target;
			this.parameters = parameters;
		}

		public override string Description
		{
			get
			{
				return description;
			}
		}

		public object Target
		{
			get
			{
				return target;
			}
		}

		/// <summary>
		/// Lets a subclass replace the text returned by Description after construction.
		/// </summary>
		protected void SetDescription( string value )
		{
			description = value;
		}

		public override void Execute()
		{
			// Invokes the stored method on the stored target with the same argument array on every
			// call, so repeated Execute calls repeat the same action.
			methodInfo.Invoke( target, parameters );		    
		}
	}

	internal class PropertySetReflectionCommand : MethodReflectionCommand
	{
		public static MethodInfo GetSetMethod( object target, string propertyName )
		{
			// GetSetMethod without arguments returns only a public setter, so the property must be
			// public with a public setter.
			return target.GetType().GetProperty( propertyName ).GetSetMethod();
		}

		/// <summary>
		/// Passes the value as the only argument, so Execute calls the setter with it.
		/// </summary>
		public PropertySetReflectionCommand( string description, 
			object target, string propertyName, object value )
			:base( description, target, GetSetMethod( target, propertyName), 
			 value )
		{
		}

		public PropertySetReflectionCommand( string description, 
			object target, PropertyInfo pi, object value )
			:base( description, target, pi.GetSetMethod(), 
			value )
		{
		}
	}
}
