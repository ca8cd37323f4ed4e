// Stand-in for the XAML designer's feature API (not served): the attribute that ties a feature provider
// (an initializer, a smart-tag provider) to a control type.
using System;

namespace Microsoft.VisualStudio.DesignTools.Extensibility.Features
{
    /// <summary>
    /// Attaches a feature provider type to a control; the designer creates the provider when it needs
    /// the feature.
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
