using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Syncfusion.Windows.Tools.MVVM
{
    /// <summary>
    /// Action class used to declair MVVM commands
    /// </summary>
    public class DataPagerExtPageIndexChangingCommand : Syncfusion.Windows.Shared.ControlCommandBase<Syncfusion.Windows.Tools.MVVM.DataPagerExtPageIndexChangingCommandBehavior, Syncfusion.Windows.Shared.DataPagerExt>
    {
    }
    /// <summary>
    /// Provides necessary events to activate the provided Command when the PageIndexChanging event is triggered
    /// </summary>
    public class DataPagerExtPageIndexChangingCommandBehavior<T>
           : DataPagerExtPageIndexChangingCommandBehavior
    {
    }
    /// <summary>
    /// Provides necessary events to activate the provided Command when the PageIndexChanging event is triggered
    /// </summary>
    public class DataPagerExtPageIndexChangingCommandBehavior
            : Syncfusion.Windows.Shared.CommandBehaviorBase<Syncfusion.Windows.Shared.DataPagerExt>
    {
        /// <summary>
        /// The cancel arguments are never touched, so the command cannot cancel the page change
        /// from here and the change always goes ahead as far as this handler is concerned.
        /// </summary>
        protected virtual void OnEventRaised(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.ExecuteCommand();
        }

        /// <summary>
        /// Hooks PageIndexChanging, which is raised before the index moves, so the command sees the
        /// pager's old page index.
        /// </summary>
        protected override void OnTargetAttached()
        {
            this.TargetObject.PageIndexChanging += OnEventRaised;
        }
    }
}
