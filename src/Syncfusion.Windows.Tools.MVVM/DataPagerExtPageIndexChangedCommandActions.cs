using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Syncfusion.Windows.Tools.MVVM
{
    /// <summary>
    /// Action class used to declair MVVM commands
    /// </summary>
    public class DataPagerExtPageIndexChangedCommand : Syncfusion.Windows.Shared.ControlCommandBase<Syncfusion.Windows.Tools.MVVM.DataPagerExtPageIndexChangedCommandBehavior, Syncfusion.Windows.Shared.DataPagerExt>
    {
    }
    /// <summary>
    /// Provides necessary events to activate the provided Command when the PageIndexChanged event is triggered
    /// </summary>
    public class DataPagerExtPageIndexChangedCommandBehavior<T>
           : DataPagerExtPageIndexChangedCommandBehavior
    {
    }
    /// <summary>
    /// Provides necessary events to activate the provided Command when the PageIndexChanged event is triggered
    /// </summary>
    public class DataPagerExtPageIndexChangedCommandBehavior
            : Syncfusion.Windows.Shared.CommandBehaviorBase<Syncfusion.Windows.Shared.DataPagerExt>
    {
        /// <summary>
        /// Runs the command after the page index has changed, so the pager already reports the new
        /// page; the event arguments are ignored.
        /// </summary>
        protected virtual void OnEventRaised(object sender, System.EventArgs e)
        {
            this.ExecuteCommand();
        }

        /// <summary>
        /// Hooks PageIndexChanged at attach time; attaching twice would run the command twice per
        /// page change.
        /// </summary>
        protected override void OnTargetAttached()
        {
            this.TargetObject.PageIndexChanged += OnEventRaised;
        }
    }
}
