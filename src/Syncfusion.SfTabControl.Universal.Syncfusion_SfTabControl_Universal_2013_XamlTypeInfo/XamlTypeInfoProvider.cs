namespace Syncfusion.SfTabControl.Universal.Syncfusion_SfTabControl_Universal_2013_XamlTypeInfo
{
    using System;

    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Controls;
    using Windows.UI.Xaml.Controls.Primitives;
    using Windows.UI.Xaml.Markup;

    [System.Diagnostics.DebuggerNonUserCodeAttribute]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks","4.0.0.0")]
    internal class XamlTypeInfoProvider
    {
        private System.Collections.Generic.List<Windows.UI.Xaml.Markup.IXamlMetadataProvider> _otherProviders;

        public Windows.UI.Xaml.Markup.IXamlType GetXamlTypeByType(System.Type type)
        {
            Windows.UI.Xaml.Markup.IXamlType xamlType;
            if (_xamlTypeCacheByType.TryGetValue(type, out xamlType))
            {
                return xamlType;
            }

            int typeIndex = LookupTypeIndexByType(type);
            if (typeIndex != -1)
            {
                xamlType = CreateXamlType(typeIndex);
            }

            XamlUserType userType = xamlType as XamlUserType;
            if (xamlType == null || ( userType != null && userType.IsReturnTypeStub && !userType.IsLocalType ) )
            {
                Windows.UI.Xaml.Markup.IXamlType otherXamlType = CheckOtherMetadataProvidersForType(type);
                if (otherXamlType != null)
                {
                    if (otherXamlType.IsConstructible || ( xamlType == null ))
                    {
                        xamlType = otherXamlType;
                    }
                }
            }

            if (xamlType != null)
            {
                _xamlTypeCacheByName.Add(xamlType.FullName, xamlType);
                _xamlTypeCacheByType.Add(xamlType.UnderlyingType, xamlType);
            }

            return xamlType;
        }

        public Windows.UI.Xaml.Markup.IXamlType GetXamlTypeByName(string typeName)
        {
            if (string.IsNullOrEmpty(typeName))
            {
                return null;
            }

            Windows.UI.Xaml.Markup.IXamlType xamlType;
            if (_xamlTypeCacheByName.TryGetValue(typeName, out xamlType))
            {
                return xamlType;
            }

            int typeIndex = LookupTypeIndexByName(typeName);
            if (typeIndex != -1)
            {
                xamlType = CreateXamlType(typeIndex);
            }

            XamlUserType userType = xamlType as XamlUserType;
            if (xamlType == null || ( userType != null && userType.IsReturnTypeStub && !userType.IsLocalType ) )
            {
                Windows.UI.Xaml.Markup.IXamlType otherXamlType = CheckOtherMetadataProvidersForName(typeName);
                if (otherXamlType != null)
                {
                    if (otherXamlType.IsConstructible || ( xamlType == null ))
                    {
                        xamlType = otherXamlType;
                    }
                }
            }
            if (xamlType != null)
            {
                _xamlTypeCacheByName.Add(xamlType.FullName, xamlType);
                _xamlTypeCacheByType.Add(xamlType.UnderlyingType, xamlType);
            }

            return xamlType;
        }

        public Windows.UI.Xaml.Markup.IXamlMember GetMemberByLongName(string longMemberName)
        {
            if (string.IsNullOrEmpty(longMemberName))
            {
                return null;
            }

            Windows.UI.Xaml.Markup.IXamlMember xamlMember;

            if (_xamlMembers.TryGetValue(longMemberName, out xamlMember))
            {
                return xamlMember;
            }

            xamlMember = CreateXamlMember(longMemberName);
            if (xamlMember != null)
            {
                _xamlMembers.Add(longMemberName, xamlMember);
            }

            return xamlMember;
        }

        private void InitTypeTables()
        {
            _typeNameTable = new string[22] {
                "Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl", 
                "Syncfusion.UI.Xaml.Primitives.Selector", 
                "Windows.UI.Xaml.Controls.ItemsControl", 
                "Windows.UI.Xaml.Media.Animation.TransitionCollection", 
                "Windows.UI.Xaml.Controls.ControlTemplate", 
                "Windows.UI.Xaml.DataTemplate", 
                "Windows.UI.Xaml.Controls.DataTemplateSelector", 
                "Syncfusion.UI.Xaml.Controls.Navigation.TabStripPlacement", 
                "System.Enum", 
                "System.ValueType", 
                "Object", 
                "Syncfusion.UI.Xaml.Controls.Navigation.TabScrollButtonVisibility", 
                "Syncfusion.UI.Xaml.Controls.Navigation.CloseButtonType", 
                "Syncfusion.UI.Xaml.Controls.Navigation.SelectionStyle", 
                "Boolean", 
                "System.Collections.Generic.List`1<Object>", 
                "Int32", 
                "Syncfusion.UI.Xaml.Controls.Navigation.SfTabItem", 
                "Windows.UI.Xaml.Controls.ContentControl", 
                "Windows.UI.Xaml.Media.Brush", 
                "Syncfusion.UI.Xaml.Controls.Navigation.SfTabPanel", 
                "Windows.UI.Xaml.Controls.Panel"};

            _typeTable = new Type[22] {
                typeof( global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl), 
                typeof( global::Syncfusion.UI.Xaml.Primitives.Selector), 
                typeof( global::Windows.UI.Xaml.Controls.ItemsControl), 
                typeof( global::Windows.UI.Xaml.Media.Animation.TransitionCollection), 
                typeof( global::Windows.UI.Xaml.Controls.ControlTemplate), 
                typeof( global::Windows.UI.Xaml.DataTemplate), 
                typeof( global::Windows.UI.Xaml.Controls.DataTemplateSelector), 
                typeof( global::Syncfusion.UI.Xaml.Controls.Navigation.TabStripPlacement), 
                typeof( global::System.Enum), 
                typeof( global::System.ValueType), 
                typeof( global::System.Object), 
                typeof( global::Syncfusion.UI.Xaml.Controls.Navigation.TabScrollButtonVisibility), 
                typeof( global::Syncfusion.UI.Xaml.Controls.Navigation.CloseButtonType), 
                typeof( global::Syncfusion.UI.Xaml.Controls.Navigation.SelectionStyle), 
                typeof( global::System.Boolean), 
                typeof( global::System.Collections.Generic.List<Object>), 
                typeof( global::System.Int32), 
                typeof( global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabItem), 
                typeof( global::Windows.UI.Xaml.Controls.ContentControl), 
                typeof( global::Windows.UI.Xaml.Media.Brush), 
                typeof( global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabPanel), 
                typeof( global::Windows.UI.Xaml.Controls.Panel)};
        }

        private int LookupTypeIndexByName(string typeName)
        {
            if (_typeNameTable == null)
            {
                InitTypeTables();
            }

            for (int i = 0; i < _typeNameTable.Length; i++)
            {
                if (0 == string.CompareOrdinal(_typeNameTable[i], typeName))
                {
                    return i;
                }
            }
            return -1;
        }

        private int LookupTypeIndexByType(Type type)
        {
            if (_typeTable == null)
            {
                InitTypeTables();
            }

            for (int i = 0; i < _typeTable.Length; i++)
            {
                if (type == _typeTable[i])
                {
                    return i;
                }
            }
            return -1;
        }

        private object Activate_0_SfTabControl() { return new global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl(); }

        private object Activate_1_Selector() { return new global::Syncfusion.UI.Xaml.Primitives.Selector(); }

        private object Activate_15_List() { return new global::System.Collections.Generic.List<Object>(); }

        private object Activate_17_SfTabItem() { return new global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabItem(); }

        private object Activate_20_SfTabPanel() { return new global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabPanel(); }

        private void VectorAdd_15_List(object instance, object item)
        {
            System.Collections.Generic.ICollection<Object> collection = (System.Collections.Generic.ICollection<Object>)instance;
            global::System.Object vectorItem = (global::System.Object)item;
            collection.Add(vectorItem);
        }

        private Windows.UI.Xaml.Markup.IXamlType CreateXamlType(int typeIndex)
        {
            XamlSystemBaseType xamlType = null;
            XamlUserType userType;
            string typeName = _typeNameTable[typeIndex];
            Type type = _typeTable[typeIndex];

            switch (typeIndex)
            {

            case 0:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Syncfusion.UI.Xaml.Primitives.Selector"));
                userType.Activator = Activate_0_SfTabControl;
                userType.AddMemberName("ContentTransitions");
                userType.AddMemberName("TabControlHorizontalTemplate");
                userType.AddMemberName("TabControlVerticalTemplate");
                userType.AddMemberName("HeaderTemplate");
                userType.AddMemberName("HeaderTemplateSelector");
                userType.AddMemberName("TabStripPlacement");
                userType.AddMemberName("ContentTemplate");
                userType.AddMemberName("ContentTemplateSelector");
                userType.AddMemberName("TabScrollButtonVisibility");
                userType.AddMemberName("PinnedTabScrollButtonVisibility");
                userType.AddMemberName("CloseButtonType");
                userType.AddMemberName("SelectionStyle");
                userType.AddMemberName("ShowTabstripMenu");
                userType.AddMemberName("TabstripMenuItems");
                userType.AddMemberName("TabstripMenuItemTemplate");
                userType.SetIsLocalType();

                xamlType = userType;
            break;

            case 1:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.ItemsControl"));
                userType.Activator = Activate_1_Selector;
                userType.AddMemberName("SelectedIndex");
                userType.AddMemberName("SelectedItem");

                xamlType = userType;
            break;

            case 2:
                xamlType = new XamlSystemBaseType(typeName, type);
            break;

            case 3:
                xamlType = new XamlSystemBaseType(typeName, type);
            break;

            case 4:
                xamlType = new XamlSystemBaseType(typeName, type);
            break;

            case 5:
                xamlType = new XamlSystemBaseType(typeName, type);
            break;

            case 6:
                xamlType = new XamlSystemBaseType(typeName, type);
            break;

            case 7:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("Left", Syncfusion.UI.Xaml.Controls.Navigation.TabStripPlacement.Left);
                userType.AddEnumValue("Top", Syncfusion.UI.Xaml.Controls.Navigation.TabStripPlacement.Top);
                userType.AddEnumValue("Right", Syncfusion.UI.Xaml.Controls.Navigation.TabStripPlacement.Right);
                userType.AddEnumValue("Bottom", Syncfusion.UI.Xaml.Controls.Navigation.TabStripPlacement.Bottom);
                userType.SetIsLocalType();

                xamlType = userType;
            break;

            case 8:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType"));

                xamlType = userType;
            break;

            case 9:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));

                xamlType = userType;
            break;

            case 10:
                xamlType = new XamlSystemBaseType(typeName, type);
            break;

            case 11:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("Visible", Syncfusion.UI.Xaml.Controls.Navigation.TabScrollButtonVisibility.Visible);
                userType.AddEnumValue("Collapsed", Syncfusion.UI.Xaml.Controls.Navigation.TabScrollButtonVisibility.Collapsed);
                userType.AddEnumValue("Auto", Syncfusion.UI.Xaml.Controls.Navigation.TabScrollButtonVisibility.Auto);
                userType.SetIsLocalType();

                xamlType = userType;
            break;

            case 12:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("Common", Syncfusion.UI.Xaml.Controls.Navigation.CloseButtonType.Common);
                userType.AddEnumValue("Individual", Syncfusion.UI.Xaml.Controls.Navigation.CloseButtonType.Individual);
                userType.AddEnumValue("Both", Syncfusion.UI.Xaml.Controls.Navigation.CloseButtonType.Both);
                userType.AddEnumValue("IndividualOnMouseOver", Syncfusion.UI.Xaml.Controls.Navigation.CloseButtonType.IndividualOnMouseOver);
                userType.AddEnumValue("Hide", Syncfusion.UI.Xaml.Controls.Navigation.CloseButtonType.Hide);
                userType.AddEnumValue("Extended", Syncfusion.UI.Xaml.Controls.Navigation.CloseButtonType.Extended);
                userType.SetIsLocalType();

                xamlType = userType;
            break;

            case 13:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("HeaderText", Syncfusion.UI.Xaml.Controls.Navigation.SelectionStyle.HeaderText);
                userType.AddEnumValue("CompleteHeader", Syncfusion.UI.Xaml.Controls.Navigation.SelectionStyle.CompleteHeader);
                userType.SetIsLocalType();

                xamlType = userType;
            break;

            case 14:
                xamlType = new XamlSystemBaseType(typeName, type);
            break;

            case 15:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.CollectionAdd = VectorAdd_15_List;
                userType.SetIsReturnTypeStub();

                xamlType = userType;
            break;

            case 16:
                xamlType = new XamlSystemBaseType(typeName, type);
            break;

            case 17:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.ContentControl"));
                userType.Activator = Activate_17_SfTabItem;
                userType.AddMemberName("SelectedForeground");
                userType.AddMemberName("SelectedBackground");
                userType.AddMemberName("Header");
                userType.AddMemberName("HeaderTemplate");
                userType.AddMemberName("HeaderTemplateSelector");
                userType.AddMemberName("IsSelected");
                userType.AddMemberName("CanClose");
                userType.AddMemberName("ShowPinnableButton");
                userType.SetIsLocalType();

                xamlType = userType;
            break;

            case 18:
                xamlType = new XamlSystemBaseType(typeName, type);
            break;

            case 19:
                xamlType = new XamlSystemBaseType(typeName, type);
            break;

            case 20:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Panel"));
                userType.Activator = Activate_20_SfTabPanel;
                userType.SetIsLocalType();

                xamlType = userType;
            break;

            case 21:
                xamlType = new XamlSystemBaseType(typeName, type);
            break;
            }
            return xamlType;
        }

        private System.Collections.Generic.List<Windows.UI.Xaml.Markup.IXamlMetadataProvider> OtherProviders
        {
            get
            {
                if (_otherProviders == null)
                {
                    _otherProviders = new System.Collections.Generic.List<Windows.UI.Xaml.Markup.IXamlMetadataProvider>();
            
                    Windows.UI.Xaml.Markup.IXamlMetadataProvider xmp;
                    xmp = new Syncfusion.SfShared.Universal.Syncfusion_SfShared_Universal_2013_XamlTypeInfo.XamlMetaDataProvider();
                    _otherProviders.Add(xmp);
                }
                return _otherProviders;
            }
        }


        private Windows.UI.Xaml.Markup.IXamlType CheckOtherMetadataProvidersForName(string typeName)  
        {
            Windows.UI.Xaml.Markup.IXamlType result = null;
            Windows.UI.Xaml.Markup.IXamlType nonConstructibleResult = null;

            foreach (Windows.UI.Xaml.Markup.IXamlMetadataProvider provider in OtherProviders)
            {
                result = provider.GetXamlType(typeName);
            
                if (result != null)
                {
                    if (result.IsConstructible)
                    {
                        return result;
                    }
                    else
                    {
                        nonConstructibleResult = result;
                    }
                }
            }

            return nonConstructibleResult;
        }

        private Windows.UI.Xaml.Markup.IXamlType CheckOtherMetadataProvidersForType(Type type)  
        {
            Windows.UI.Xaml.Markup.IXamlType result = null;
            Windows.UI.Xaml.Markup.IXamlType nonConstructibleResult = null;

            foreach (Windows.UI.Xaml.Markup.IXamlMetadataProvider provider in OtherProviders)
            {
                result = provider.GetXamlType(type);
            
                if (result != null)
                {
                    if (result.IsConstructible)
                    {
                        return result;
                    }
                    else
                    {
                        nonConstructibleResult = result;
                    }
                }
            }
            return nonConstructibleResult;
        }

        private object get_0_SfTabControl_ContentTransitions(object instance)
        {
            global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl that = (global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl)instance;
            return that.ContentTransitions;
        }
        private void set_0_SfTabControl_ContentTransitions(object instance, object Value)
        {
            global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl that = (global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl)instance;
            that.ContentTransitions = (global::Windows.UI.Xaml.Media.Animation.TransitionCollection) Value;
        }

        private object get_1_SfTabControl_TabControlHorizontalTemplate(object instance)
        {
            global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl that = (global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl)instance;
            return that.TabControlHorizontalTemplate;
        }
        private void set_1_SfTabControl_TabControlHorizontalTemplate(object instance, object Value)
        {
            global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl that = (global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl)instance;
            that.TabControlHorizontalTemplate = (global::Windows.UI.Xaml.Controls.ControlTemplate) Value;
        }

        private object get_2_SfTabControl_TabControlVerticalTemplate(object instance)
        {
            global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl that = (global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl)instance;
            return that.TabControlVerticalTemplate;
        }
        private void set_2_SfTabControl_TabControlVerticalTemplate(object instance, object Value)
        {
            global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl that = (global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl)instance;
            that.TabControlVerticalTemplate = (global::Windows.UI.Xaml.Controls.ControlTemplate) Value;
        }

        private object get_3_SfTabControl_HeaderTemplate(object instance)
        {
            global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl that = (global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl)instance;
            return that.HeaderTemplate;
        }
        private void set_3_SfTabControl_HeaderTemplate(object instance, object Value)
        {
            global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl that = (global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl)instance;
            that.HeaderTemplate = (global::Windows.UI.Xaml.DataTemplate) Value;
        }

        private object get_4_SfTabControl_HeaderTemplateSelector(object instance)
        {
            global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl that = (global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl)instance;
            return that.HeaderTemplateSelector;
        }
        private void set_4_SfTabControl_HeaderTemplateSelector(object instance, object Value)
        {
            global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl that = (global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl)instance;
            that.HeaderTemplateSelector = (global::Windows.UI.Xaml.Controls.DataTemplateSelector) Value;
        }

        private object get_5_SfTabControl_TabStripPlacement(object instance)
        {
            global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl that = (global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl)instance;
            return that.TabStripPlacement;
        }
        private void set_5_SfTabControl_TabStripPlacement(object instance, object Value)
        {
            global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl that = (global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl)instance;
            that.TabStripPlacement = (global::Syncfusion.UI.Xaml.Controls.Navigation.TabStripPlacement) Value;
        }

        private object get_6_SfTabControl_ContentTemplate(object instance)
        {
            global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl that = (global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl)instance;
            return that.ContentTemplate;
        }
        private void set_6_SfTabControl_ContentTemplate(object instance, object Value)
        {
            global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl that = (global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl)instance;
            that.ContentTemplate = (global::Windows.UI.Xaml.DataTemplate) Value;
        }

        private object get_7_SfTabControl_ContentTemplateSelector(object instance)
        {
            global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl that = (global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl)instance;
            return that.ContentTemplateSelector;
        }
        private void set_7_SfTabControl_ContentTemplateSelector(object instance, object Value)
        {
            global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl that = (global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl)instance;
            that.ContentTemplateSelector = (global::Windows.UI.Xaml.Controls.DataTemplateSelector) Value;
        }

        private object get_8_SfTabControl_TabScrollButtonVisibility(object instance)
        {
            global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl that = (global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl)instance;
            return that.TabScrollButtonVisibility;
        }
        private void set_8_SfTabControl_TabScrollButtonVisibility(object instance, object Value)
        {
            global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl that = (global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl)instance;
            that.TabScrollButtonVisibility = (global::Syncfusion.UI.Xaml.Controls.Navigation.TabScrollButtonVisibility) Value;
        }

        private object get_9_SfTabControl_PinnedTabScrollButtonVisibility(object instance)
        {
            global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl that = (global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl)instance;
            return that.PinnedTabScrollButtonVisibility;
        }
        private void set_9_SfTabControl_PinnedTabScrollButtonVisibility(object instance, object Value)
        {
            global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl that = (global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl)instance;
            that.PinnedTabScrollButtonVisibility = (global::Syncfusion.UI.Xaml.Controls.Navigation.TabScrollButtonVisibility) Value;
        }

        private object get_10_SfTabControl_CloseButtonType(object instance)
        {
            global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl that = (global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl)instance;
            return that.CloseButtonType;
        }
        private void set_10_SfTabControl_CloseButtonType(object instance, object Value)
        {
            global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl that = (global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl)instance;
            that.CloseButtonType = (global::Syncfusion.UI.Xaml.Controls.Navigation.CloseButtonType) Value;
        }

        private object get_11_SfTabControl_SelectionStyle(object instance)
        {
            global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl that = (global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl)instance;
            return that.SelectionStyle;
        }
        private void set_11_SfTabControl_SelectionStyle(object instance, object Value)
        {
            global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl that = (global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl)instance;
            that.SelectionStyle = (global::Syncfusion.UI.Xaml.Controls.Navigation.SelectionStyle) Value;
        }

        private object get_12_SfTabControl_ShowTabstripMenu(object instance)
        {
            global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl that = (global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl)instance;
            return that.ShowTabstripMenu;
        }
        private void set_12_SfTabControl_ShowTabstripMenu(object instance, object Value)
        {
            global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl that = (global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl)instance;
            that.ShowTabstripMenu = (global::System.Boolean) Value;
        }

        private object get_13_SfTabControl_TabstripMenuItems(object instance)
        {
            global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl that = (global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl)instance;
            return that.TabstripMenuItems;
        }
        private void set_13_SfTabControl_TabstripMenuItems(object instance, object Value)
        {
            global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl that = (global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl)instance;
            that.TabstripMenuItems = (global::System.Collections.Generic.List<Object>) Value;
        }

        private object get_14_SfTabControl_TabstripMenuItemTemplate(object instance)
        {
            global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl that = (global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl)instance;
            return that.TabstripMenuItemTemplate;
        }
        private void set_14_SfTabControl_TabstripMenuItemTemplate(object instance, object Value)
        {
            global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl that = (global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl)instance;
            that.TabstripMenuItemTemplate = (Windows.UI.Xaml.DataTemplate) Value;
        }

        private object get_15_Selector_SelectedIndex(object instance)
        {
            global::Syncfusion.UI.Xaml.Primitives.Selector that = (global::Syncfusion.UI.Xaml.Primitives.Selector)instance;
            return that.SelectedIndex;
        }
        private void set_15_Selector_SelectedIndex(object instance, object Value)
        {
            global::Syncfusion.UI.Xaml.Primitives.Selector that = (global::Syncfusion.UI.Xaml.Primitives.Selector)instance;
            that.SelectedIndex = (global::System.Int32) Value;
        }

        private object get_16_Selector_SelectedItem(object instance)
        {
            global::Syncfusion.UI.Xaml.Primitives.Selector that = (global::Syncfusion.UI.Xaml.Primitives.Selector)instance;
            return that.SelectedItem;
        }
        private void set_16_Selector_SelectedItem(object instance, object Value)
        {
            global::Syncfusion.UI.Xaml.Primitives.Selector that = (global::Syncfusion.UI.Xaml.Primitives.Selector)instance;
            that.SelectedItem = Value;
        }

        private object get_17_SfTabItem_SelectedForeground(object instance)
        {
            global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabItem that = (global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabItem)instance;
            return that.SelectedForeground;
        }
        private void set_17_SfTabItem_SelectedForeground(object instance, object Value)
        {
            global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabItem that = (global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabItem)instance;
            that.SelectedForeground = (global::Windows.UI.Xaml.Media.Brush) Value;
        }

        private object get_18_SfTabItem_SelectedBackground(object instance)
        {
            global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabItem that = (global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabItem)instance;
            return that.SelectedBackground;
        }
        private void set_18_SfTabItem_SelectedBackground(object instance, object Value)
        {
            global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabItem that = (global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabItem)instance;
            that.SelectedBackground = (global::Windows.UI.Xaml.Media.Brush) Value;
        }

        private object get_19_SfTabItem_Header(object instance)
        {
            global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabItem that = (global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabItem)instance;
            return that.Header;
        }
        private void set_19_SfTabItem_Header(object instance, object Value)
        {
            global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabItem that = (global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabItem)instance;
            that.Header = Value;
        }

        private object get_20_SfTabItem_HeaderTemplate(object instance)
        {
            global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabItem that = (global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabItem)instance;
            return that.HeaderTemplate;
        }
        private void set_20_SfTabItem_HeaderTemplate(object instance, object Value)
        {
            global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabItem that = (global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabItem)instance;
            that.HeaderTemplate = (global::Windows.UI.Xaml.DataTemplate) Value;
        }

        private object get_21_SfTabItem_HeaderTemplateSelector(object instance)
        {
            global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabItem that = (global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabItem)instance;
            return that.HeaderTemplateSelector;
        }
        private void set_21_SfTabItem_HeaderTemplateSelector(object instance, object Value)
        {
            global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabItem that = (global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabItem)instance;
            that.HeaderTemplateSelector = (global::Windows.UI.Xaml.Controls.DataTemplateSelector) Value;
        }

        private object get_22_SfTabItem_IsSelected(object instance)
        {
            global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabItem that = (global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabItem)instance;
            return that.IsSelected;
        }
        private void set_22_SfTabItem_IsSelected(object instance, object Value)
        {
            global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabItem that = (global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabItem)instance;
            that.IsSelected = (global::System.Boolean) Value;
        }

        private object get_23_SfTabItem_CanClose(object instance)
        {
            global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabItem that = (global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabItem)instance;
            return that.CanClose;
        }
        private void set_23_SfTabItem_CanClose(object instance, object Value)
        {
            global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabItem that = (global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabItem)instance;
            that.CanClose = (global::System.Boolean) Value;
        }

        private object get_24_SfTabItem_ShowPinnableButton(object instance)
        {
            global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabItem that = (global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabItem)instance;
            return that.ShowPinnableButton;
        }
        private void set_24_SfTabItem_ShowPinnableButton(object instance, object Value)
        {
            global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabItem that = (global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabItem)instance;
            that.ShowPinnableButton = (global::System.Boolean) Value;
        }

        private global::Windows.UI.Xaml.Markup.IXamlMember CreateXamlMember(string longMemberName)
        {
            XamlMember xamlMember = null;
            XamlUserType userType;

            switch (longMemberName)
            {

            case "Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl.ContentTransitions":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl");
                xamlMember = new XamlMember(this, "ContentTransitions", "Windows.UI.Xaml.Media.Animation.TransitionCollection");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_0_SfTabControl_ContentTransitions;
                xamlMember.Setter = set_0_SfTabControl_ContentTransitions;
                break;

            case "Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl.TabControlHorizontalTemplate":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl");
                xamlMember = new XamlMember(this, "TabControlHorizontalTemplate", "Windows.UI.Xaml.Controls.ControlTemplate");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_1_SfTabControl_TabControlHorizontalTemplate;
                xamlMember.Setter = set_1_SfTabControl_TabControlHorizontalTemplate;
                break;

            case "Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl.TabControlVerticalTemplate":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl");
                xamlMember = new XamlMember(this, "TabControlVerticalTemplate", "Windows.UI.Xaml.Controls.ControlTemplate");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_2_SfTabControl_TabControlVerticalTemplate;
                xamlMember.Setter = set_2_SfTabControl_TabControlVerticalTemplate;
                break;

            case "Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl.HeaderTemplate":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl");
                xamlMember = new XamlMember(this, "HeaderTemplate", "Windows.UI.Xaml.DataTemplate");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_3_SfTabControl_HeaderTemplate;
                xamlMember.Setter = set_3_SfTabControl_HeaderTemplate;
                break;

            case "Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl.HeaderTemplateSelector":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl");
                xamlMember = new XamlMember(this, "HeaderTemplateSelector", "Windows.UI.Xaml.Controls.DataTemplateSelector");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_4_SfTabControl_HeaderTemplateSelector;
                xamlMember.Setter = set_4_SfTabControl_HeaderTemplateSelector;
                break;

            case "Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl.TabStripPlacement":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl");
                xamlMember = new XamlMember(this, "TabStripPlacement", "Syncfusion.UI.Xaml.Controls.Navigation.TabStripPlacement");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_5_SfTabControl_TabStripPlacement;
                xamlMember.Setter = set_5_SfTabControl_TabStripPlacement;
                break;

            case "Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl.ContentTemplate":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl");
                xamlMember = new XamlMember(this, "ContentTemplate", "Windows.UI.Xaml.DataTemplate");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_6_SfTabControl_ContentTemplate;
                xamlMember.Setter = set_6_SfTabControl_ContentTemplate;
                break;

            case "Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl.ContentTemplateSelector":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl");
                xamlMember = new XamlMember(this, "ContentTemplateSelector", "Windows.UI.Xaml.Controls.DataTemplateSelector");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_7_SfTabControl_ContentTemplateSelector;
                xamlMember.Setter = set_7_SfTabControl_ContentTemplateSelector;
                break;

            case "Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl.TabScrollButtonVisibility":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl");
                xamlMember = new XamlMember(this, "TabScrollButtonVisibility", "Syncfusion.UI.Xaml.Controls.Navigation.TabScrollButtonVisibility");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_8_SfTabControl_TabScrollButtonVisibility;
                xamlMember.Setter = set_8_SfTabControl_TabScrollButtonVisibility;
                break;

            case "Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl.PinnedTabScrollButtonVisibility":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl");
                xamlMember = new XamlMember(this, "PinnedTabScrollButtonVisibility", "Syncfusion.UI.Xaml.Controls.Navigation.TabScrollButtonVisibility");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_9_SfTabControl_PinnedTabScrollButtonVisibility;
                xamlMember.Setter = set_9_SfTabControl_PinnedTabScrollButtonVisibility;
                break;

            case "Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl.CloseButtonType":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl");
                xamlMember = new XamlMember(this, "CloseButtonType", "Syncfusion.UI.Xaml.Controls.Navigation.CloseButtonType");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_10_SfTabControl_CloseButtonType;
                xamlMember.Setter = set_10_SfTabControl_CloseButtonType;
                break;

            case "Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl.SelectionStyle":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl");
                xamlMember = new XamlMember(this, "SelectionStyle", "Syncfusion.UI.Xaml.Controls.Navigation.SelectionStyle");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_11_SfTabControl_SelectionStyle;
                xamlMember.Setter = set_11_SfTabControl_SelectionStyle;
                break;

            case "Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl.ShowTabstripMenu":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl");
                xamlMember = new XamlMember(this, "ShowTabstripMenu", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_12_SfTabControl_ShowTabstripMenu;
                xamlMember.Setter = set_12_SfTabControl_ShowTabstripMenu;
                break;

            case "Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl.TabstripMenuItems":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl");
                xamlMember = new XamlMember(this, "TabstripMenuItems", "System.Collections.Generic.List`1<Object>");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_13_SfTabControl_TabstripMenuItems;
                xamlMember.Setter = set_13_SfTabControl_TabstripMenuItems;
                break;

            case "Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl.TabstripMenuItemTemplate":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl");
                xamlMember = new XamlMember(this, "TabstripMenuItemTemplate", "Windows.UI.Xaml.DataTemplate");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_14_SfTabControl_TabstripMenuItemTemplate;
                xamlMember.Setter = set_14_SfTabControl_TabstripMenuItemTemplate;
                break;

            case "Syncfusion.UI.Xaml.Primitives.Selector.SelectedIndex":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Primitives.Selector");
                xamlMember = new XamlMember(this, "SelectedIndex", "Int32");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_15_Selector_SelectedIndex;
                xamlMember.Setter = set_15_Selector_SelectedIndex;
                break;

            case "Syncfusion.UI.Xaml.Primitives.Selector.SelectedItem":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Primitives.Selector");
                xamlMember = new XamlMember(this, "SelectedItem", "Object");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_16_Selector_SelectedItem;
                xamlMember.Setter = set_16_Selector_SelectedItem;
                break;

            case "Syncfusion.UI.Xaml.Controls.Navigation.SfTabItem.SelectedForeground":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Controls.Navigation.SfTabItem");
                xamlMember = new XamlMember(this, "SelectedForeground", "Windows.UI.Xaml.Media.Brush");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_17_SfTabItem_SelectedForeground;
                xamlMember.Setter = set_17_SfTabItem_SelectedForeground;
                break;

            case "Syncfusion.UI.Xaml.Controls.Navigation.SfTabItem.SelectedBackground":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Controls.Navigation.SfTabItem");
                xamlMember = new XamlMember(this, "SelectedBackground", "Windows.UI.Xaml.Media.Brush");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_18_SfTabItem_SelectedBackground;
                xamlMember.Setter = set_18_SfTabItem_SelectedBackground;
                break;

            case "Syncfusion.UI.Xaml.Controls.Navigation.SfTabItem.Header":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Controls.Navigation.SfTabItem");
                xamlMember = new XamlMember(this, "Header", "Object");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_19_SfTabItem_Header;
                xamlMember.Setter = set_19_SfTabItem_Header;
                break;

            case "Syncfusion.UI.Xaml.Controls.Navigation.SfTabItem.HeaderTemplate":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Controls.Navigation.SfTabItem");
                xamlMember = new XamlMember(this, "HeaderTemplate", "Windows.UI.Xaml.DataTemplate");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_20_SfTabItem_HeaderTemplate;
                xamlMember.Setter = set_20_SfTabItem_HeaderTemplate;
                break;

            case "Syncfusion.UI.Xaml.Controls.Navigation.SfTabItem.HeaderTemplateSelector":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Controls.Navigation.SfTabItem");
                xamlMember = new XamlMember(this, "HeaderTemplateSelector", "Windows.UI.Xaml.Controls.DataTemplateSelector");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_21_SfTabItem_HeaderTemplateSelector;
                xamlMember.Setter = set_21_SfTabItem_HeaderTemplateSelector;
                break;

            case "Syncfusion.UI.Xaml.Controls.Navigation.SfTabItem.IsSelected":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Controls.Navigation.SfTabItem");
                xamlMember = new XamlMember(this, "IsSelected", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_22_SfTabItem_IsSelected;
                xamlMember.Setter = set_22_SfTabItem_IsSelected;
                break;

            case "Syncfusion.UI.Xaml.Controls.Navigation.SfTabItem.CanClose":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Controls.Navigation.SfTabItem");
                xamlMember = new XamlMember(this, "CanClose", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_23_SfTabItem_CanClose;
                xamlMember.Setter = set_23_SfTabItem_CanClose;
                break;

            case "Syncfusion.UI.Xaml.Controls.Navigation.SfTabItem.ShowPinnableButton":
                userType = (XamlUserType)GetXamlTypeByName("Syncfusion.UI.Xaml.Controls.Navigation.SfTabItem");
                xamlMember = new XamlMember(this, "ShowPinnableButton", "Boolean");
                xamlMember.SetIsDependencyProperty();
                xamlMember.Getter = get_24_SfTabItem_ShowPinnableButton;
                xamlMember.Setter = set_24_SfTabItem_ShowPinnableButton;
                break;
            }
            return xamlMember;
        }

        private System.Collections.Generic.Dictionary<string, Windows.UI.Xaml.Markup.IXamlType> _xamlTypeCacheByName = new System.Collections.Generic.Dictionary<string, Windows.UI.Xaml.Markup.IXamlType>();

        private System.Collections.Generic.Dictionary<System.Type, Windows.UI.Xaml.Markup.IXamlType> _xamlTypeCacheByType = new System.Collections.Generic.Dictionary<System.Type, Windows.UI.Xaml.Markup.IXamlType>();

        private System.Collections.Generic.Dictionary<string, Windows.UI.Xaml.Markup.IXamlMember> _xamlMembers = new System.Collections.Generic.Dictionary<string, Windows.UI.Xaml.Markup.IXamlMember>();

        private string[] _typeNameTable = null;

        private System.Type[] _typeTable = null;
    }
}
