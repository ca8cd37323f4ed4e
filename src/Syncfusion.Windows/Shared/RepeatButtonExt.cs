using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;


namespace Syncfusion.Windows.Shared
{
	#region RepeatButtonExt
	/// <summary>
	/// Represents a control similiar to SpinnerButton in WinForms
	/// </summary>
	public class RepeatButtonExt : RepeatButton
	{
		/// <summary>
		/// Runs once before any instance exists; without this override, instances would keep
		/// RepeatButton's theme style instead of one keyed to this type.
		/// </summary>
		static RepeatButtonExt()
		{
			// with the defaultStyleKeyProperty overridden like this, we can just use a TargetType="{x:Type local:MyControl}" trigger in wpf. 
			DefaultStyleKeyProperty.OverrideMetadata(typeof(RepeatButtonExt), new FrameworkPropertyMetadata(typeof(RepeatButtonExt)));
		}

		public RepeatButtonExt()
		{

		}
	}
	#endregion

}
