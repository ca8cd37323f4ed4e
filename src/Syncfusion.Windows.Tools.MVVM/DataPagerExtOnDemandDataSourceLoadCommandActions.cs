using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Syncfusion.Windows.Tools.MVVM
{
    /// <summary>
    /// Action class used to declair MVVM commands
    /// </summary>
    public class DataPagerExtOnDemandDataSourceLoadCommand : Syncfusion.Windows.Shared.ControlCommandBase<Syncfusion.Windows.Tools.MVVM.DataPagerExtOnDemandDataSourceLoadCommandBehavior, Syncfusion.Windows.Shared.DataPagerExt>
    {
    }
    /// <summary>
    /// Provides necessary events to activate the provided Command when the OnDemandDataSourceLoad event is triggered
    /// </summary>
    public class DataPagerExtOnDemandDataSourceLoadCommandBehavior<T>
           : DataPagerExtOnDemandDataSourceLoadCommandBehavior
    {
    }
    /// <summary>
    /// Provides necessary events to activate the provided Command when the OnDemandDataSourceLoad event is triggered
    /// </summary>
    public class DataPagerExtOnDemandDataSourceLoadCommandBehavior
            : Syncfusion.Windows.Shared.CommandBehaviorBase<Syncfusion.Windows.Shared.DataPagerExt>
    {
        /// <summary>
        /// The paging arguments, which describe the page to load, are not passed on; the command
        /// must read what it needs from the pager or its own state.
        /// </summary>
        protected virtual void OnEventRaised(object sender, Syncfusion.Windows.Shared.GridDataOnDemandPageLoadingEventArgs e)
        {
            this.ExecuteCommand();
        }

        /// <summary>
        /// Hooks OnDemandDataSourceLoad when the pager is attached; the handler stays attached
        /// because nothing here removes it.
        /// </summary>
        protected override void OnTargetAttached()
        {
            this.TargetObject.OnDemandDataSourceLoad += OnEventRaised;
        }
    }
}
