// Stand-in for the WPF designer's feature API (not served): feature providers and the attribute that
// ties one to a type.
using System;

namespace Microsoft.Windows.Design.Features
{
    /// <summary>
    /// Base of every designer feature (initializers, adorners, task providers).
    /// </summary>
    public abstract class FeatureProvider
    {
    }

    /// <summary>
    /// Attaches a feature provider type to a type; the designer creates the provider when it needs the
    /// feature.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class FeatureAttribute : Attribute
    {
        public FeatureAttribute(Type featureProviderType)
        {
            FeatureProviderType = featureProviderType ?? throw new ArgumentNullException(nameof(featureProviderType));
        }

        public Type FeatureProviderType { get; }
    }
}
