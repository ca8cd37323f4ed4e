namespace Syncfusion.Windows.Tools.MVVM
{
    using System.Windows;
    using System.Windows.Controls;
	using Syncfusion.Windows.Tools;
	using Syncfusion.Windows.Tools.Controls;
    using Syncfusion.Windows.Shared;
    
    /// <summary>
    /// MVVM Command for UrlSourceChanged event of HtmlHost.
    /// </summary>
    public class HtmlHostUrlSourceChangedCommand : ControlCommandBase<HtmlHostUrlSourceChangedCommandBehavior, HtmlHost>
    {
    }
    
    /// <summary>
    /// Behavior class for HtmlHostUrlSourceChangedCommand.
    /// </summary>
    public class HtmlHostUrlSourceChangedCommandBehavior : CommandBehaviorBase<HtmlHost>
    {
        /// <summary>
        /// DependencyPropertyChangedEventArgs holds the old and new URL, but this handler discards
        /// both, so the command sees only that a change happened.
        /// </summary>
        protected virtual void OnEventRaised(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Setting the URL to the value it already holds normally raises no change, so the
            // command does not run for it.
            this.ExecuteCommand();
        }

        /// <summary>
        /// Called when [target attached].
        /// </summary>
        protected override void OnTargetAttached()
        {
            // The subscription begins only once the behavior is attached; a URL set in markup
            // before that runs no command.
            this.TargetObject.UrlSourceChanged += OnEventRaised;
        }
    }
    
    /// <summary>
    /// Behavior for HtmlHostUrlSourceChangedCommand
    /// </summary>
    public class HtmlHostUrlSourceChangedCommandBehavior<T> : HtmlHostUrlSourceChangedCommandBehavior
    {
    }
    
    /// <summary>
    /// MVVM Command for HtmlSourceChanged event of HtmlHost.
    /// </summary>
    public class HtmlHostHtmlSourceChangedCommand : ControlCommandBase<HtmlHostHtmlSourceChangedCommandBehavior, HtmlHost>
    {
    }
    
    /// <summary>
    /// Behavior class for HtmlHostHtmlSourceChangedCommand.
    /// </summary>
    public class HtmlHostHtmlSourceChangedCommandBehavior : CommandBehaviorBase<HtmlHost>
    {
        /// <summary>
        /// The HTML source change arrives with its old and new values, and neither one is passed on
        /// to the command.
        /// </summary>
        protected virtual void OnEventRaised(object sender, DependencyPropertyChangedEventArgs e)
        {
            // The command runs for each HTML source change, so setting the HTML repeatedly in a
            // loop runs it each time.
            this.ExecuteCommand();
        }

        /// <summary>
        /// Called when [target attached].
        /// </summary>
        protected override void OnTargetAttached()
        {
            // The subscription is made once in OnTargetAttached, with no matching removal in this
            // class.
            this.TargetObject.HtmlSourceChanged += OnEventRaised;
        }
    }
    
    /// <summary>
    /// Behavior for HtmlHostHtmlSourceChangedCommand
    /// </summary>
    public class HtmlHostHtmlSourceChangedCommandBehavior<T> : HtmlHostHtmlSourceChangedCommandBehavior
    {
    }
    
    /// <summary>
    /// MVVM Command for FrameOpacityChanged event of HtmlHost.
    /// </summary>
    public class HtmlHostFrameOpacityChangedCommand : ControlCommandBase<HtmlHostFrameOpacityChangedCommandBehavior, HtmlHost>
    {
    }
    
    /// <summary>
    /// Behavior class for HtmlHostFrameOpacityChangedCommand.
    /// </summary>
    public class HtmlHostFrameOpacityChangedCommandBehavior : CommandBehaviorBase<HtmlHost>
    {
        /// <summary>
        /// The old and new opacity values are dropped, so a command that needs the new value must
        /// read it from the control itself.
        /// </summary>
        protected virtual void OnEventRaised(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Animating the frame opacity can raise this event on many frames in a row, and each
            // one runs the command.
            this.ExecuteCommand();
        }

        /// <summary>
        /// Called when [target attached].
        /// </summary>
        protected override void OnTargetAttached()
        {
            // The handler is attached to the HtmlHost's FrameOpacityChanged event with no matching
            // removal in this class.
            this.TargetObject.FrameOpacityChanged += OnEventRaised;
        }
    }
    
    /// <summary>
    /// Behavior for HtmlHostFrameOpacityChangedCommand
    /// </summary>
    public class HtmlHostFrameOpacityChangedCommandBehavior<T> : HtmlHostFrameOpacityChangedCommandBehavior
    {
    }
}
