// Stand-in for the WPF designer's interaction and policy API (not served): the policy that selects the
// primary selection and the base of features shown on it.
using System;
using Microsoft.Windows.Design.Features;

namespace Microsoft.Windows.Design.Policy
{
    /// <summary>
    /// The items a policy-bound feature applies to; this one is the primary selection.
    /// </summary>
    public class PrimarySelectionPolicy
    {
    }

    /// <summary>
    /// Binds a feature provider to the items of a policy.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public sealed class UsesItemPolicyAttribute : Attribute
    {
        public UsesItemPolicyAttribute(Type itemPolicyType)
        {
            ItemPolicyType = itemPolicyType;
        }

        public Type ItemPolicyType { get; }
    }
}

namespace Microsoft.Windows.Design.Interaction
{
    /// <summary>
    /// A feature that the designer shows on the control of the primary selection.
    /// </summary>
    [Policy.UsesItemPolicy(typeof(Policy.PrimarySelectionPolicy))]
    public abstract class PrimarySelectionAdornerProvider : FeatureProvider
    {
    }
}
