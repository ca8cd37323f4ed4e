// Stand-in for the XAML designer's smart-tag API (not served): a provider builds groups of actions
// (property rows, links, custom panels) that the designer shows beside the selected control.
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Input;

namespace Microsoft.VisualStudio.DesignTools.Extensibility.Actions
{
    /// <summary>
    /// Identifies a group or a row of the smart-tag panel.
    /// </summary>
    public sealed class ActionToken
    {
        public ActionToken(int id)
        {
            Id = id;
        }

        public int Id { get; }
    }

    /// <summary>
    /// One entry of the smart-tag panel.
    /// </summary>
    public abstract class ActionBase
    {
        /// <summary>
        /// The provider whose panel shows this action; set when the action's group is added.
        /// </summary>
        public SuggestedActionProvider ActionProvider { get; private set; }

        public void SetActionProvider(SuggestedActionProvider provider)
        {
            ActionProvider = provider;
        }
    }

    /// <summary>
    /// A row that edits one property of the selected control, named as on the control.
    /// </summary>
    public class PropertyAction : ActionBase
    {
        public PropertyAction(ActionToken token, string propertyName)
        {
            Token = token;
            PropertyName = propertyName;
        }

        public ActionToken Token { get; }

        public string PropertyName { get; }
    }

    /// <summary>
    /// An entry drawn by its own template.
    /// </summary>
    public class CustomAction : ActionBase
    {
        public ControlTemplate Template { get; set; }
    }

    /// <summary>
    /// A link that runs its action when clicked; as a command, a template can bind a hyperlink to it.
    /// </summary>
    public class LinkAction : ActionBase, ICommand
    {
        private readonly Action action;

        public LinkAction(string displayName, Action action)
        {
            DisplayName = displayName;
            this.action = action;
        }

        public string DisplayName { get; }

        public event EventHandler CanExecuteChanged { add { } remove { } }

        public bool CanExecute(object parameter) => action != null;

        public void Execute(object parameter) => action?.Invoke();
    }

    /// <summary>
    /// A titled group of actions.
    /// </summary>
    public class ActionGroup
    {
        public ActionGroup(ActionToken token, ActionBase[] actions)
        {
            Token = token;
            Actions = actions ?? new ActionBase[0];
        }

        public ActionToken Token { get; }

        public IList<ActionBase> Actions { get; }
    }

    /// <summary>
    /// Builds the smart-tag panel of a control: the designer creates it, calls Initialize, then shows
    /// Header and the groups in the order they were added.
    /// </summary>
    public abstract class SuggestedActionProvider
    {
        private readonly List<ActionGroup> groups = new List<ActionGroup>();

        public virtual string Header => string.Empty;

        /// <summary>
        /// Whether the panel shows the control's name above the groups.
        /// </summary>
        public bool ShowNameProperty { get; set; }

        /// <summary>
        /// Starts the panel afresh; overrides add their groups after calling it.
        /// </summary>
        public virtual void Initialize()
        {
            groups.Clear();
        }

        /// <summary>
        /// Adds a group below the others and ties its actions to this provider.
        /// </summary>
        public void AddGroup(ActionGroup group)
        {
            foreach (ActionBase action in group.Actions)
                action.SetActionProvider(this);
            groups.Add(group);
        }
    }
}
