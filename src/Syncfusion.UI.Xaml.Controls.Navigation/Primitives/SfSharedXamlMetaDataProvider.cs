namespace Syncfusion.SfShared.Universal.Syncfusion_SfShared_Universal_2013_XamlTypeInfo
{
    using System;
    using global::Windows.UI.Xaml.Markup;

    /// <summary>
    /// XAML metadata of the shared control library, which the tab control's provider consults
    /// for types it does not describe itself. The one shared type the tab control builds on,
    /// <see cref="Syncfusion.UI.Xaml.Primitives.Selector"/>, is described by the tab control's
    /// own provider, so this library adds no further types.
    /// </summary>
    public sealed class XamlMetaDataProvider : IXamlMetadataProvider
    {
        public IXamlType GetXamlType(Type type)
        {
            return null;
        }

        public IXamlType GetXamlType(string fullName)
        {
            return null;
        }

        public XmlnsDefinition[] GetXmlnsDefinitions()
        {
            return new XmlnsDefinition[0];
        }
    }
}
