namespace Syncfusion.UI.Xaml.Spreadsheet.Syncfusion_WeltaTro_UWP_2015_XamlTypeInfo
{
    internal partial class XamlTypeInfoProvider
    {
        private global::System.Collections.Generic.List<global::Windows.UI.Xaml.Markup.IXamlMetadataProvider> OtherProviders
        {
            get
            {
                if (_otherProviders == null)
                {
                    var otherProviders = new global::System.Collections.Generic.List<global::Windows.UI.Xaml.Markup.IXamlMetadataProvider>();
                    
                    global::Windows.UI.Xaml.Markup.IXamlMetadataProvider p;
                    p = new global::Syncfusion.UI.Xaml.CellGrid.Syncfusion_ObdeDex_UWP_2015_XamlTypeInfo.XamlMetaDataProvider();
                    otherProviders.Add(p);
                    p = new global::Syncfusion.UI.Xaml.Controls.Media.Syncfusion_SfColorPickers_UWP_2015_XamlTypeInfo.XamlMetaDataProvider();
                    otherProviders.Add(p);
                    p = new global::Syncfusion.UI.Xaml.Grid.Syncfusion_DalriNixCommon_UWP_2015_XamlTypeInfo.XamlMetaDataProvider();
                    otherProviders.Add(p);
                    p = new global::Syncfusion.UI.Xaml.Controls.Input.Syncfusion_FennoVex_UWP_2015_XamlTypeInfo.XamlMetaDataProvider();
                    otherProviders.Add(p);
                    p = new global::Syncfusion.UI.Xaml.Controls.QuasaTra.Syncfusion_QuasaTra_UWP_2015_XamlTypeInfo.XamlMetaDataProvider();
                    otherProviders.Add(p);
                    p = new global::Syncfusion.UI.Xaml.Controls.Syncfusion_SfShared_UWP_2015_XamlTypeInfo.XamlMetaDataProvider();
                    otherProviders.Add(p);
                    p = new global::Syncfusion.UI.Xaml.Controls.Navigation.Syncfusion_SfTabControl_UWP_2015_XamlTypeInfo.XamlMetaDataProvider();
                    otherProviders.Add(p);
                    _otherProviders = otherProviders;
                }
                return _otherProviders;
            }
        }

        private global::Windows.UI.Xaml.Markup.IXamlType CheckOtherMetadataProvidersForName(string typeName)
        {
            global::Windows.UI.Xaml.Markup.IXamlType xamlType = null;
            global::Windows.UI.Xaml.Markup.IXamlType incompleteXamlType = null;
            
            foreach (global::Windows.UI.Xaml.Markup.IXamlMetadataProvider provider in OtherProviders)
            {
                xamlType = provider.GetXamlType(typeName);
                if (xamlType != null)
                {
                    if (xamlType.IsConstructible)
                    {
                        return xamlType;
                    }
                    incompleteXamlType = xamlType;
                }
            }
            
            return incompleteXamlType;
        }

        private global::Windows.UI.Xaml.Markup.IXamlType CheckOtherMetadataProvidersForType(global::System.Type type)
        {
            global::Windows.UI.Xaml.Markup.IXamlType xamlType = null;
            global::Windows.UI.Xaml.Markup.IXamlType incompleteXamlType = null;
            
            foreach (global::Windows.UI.Xaml.Markup.IXamlMetadataProvider provider in OtherProviders)
            {
                xamlType = provider.GetXamlType(type);
                if (xamlType != null)
                {
                    if (xamlType.IsConstructible)
                    {
                        return xamlType;
                    }
                    incompleteXamlType = xamlType;
                }
            }
            
            return incompleteXamlType;
        }

        private object get_0_CommandPage_WeltaTro(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Spreadsheet.Commands.CommandPage)instance).WeltaTro;
        }

        private void set_0_CommandPage_WeltaTro(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Spreadsheet.Commands.CommandPage)instance).WeltaTro = (global::Syncfusion.UI.Xaml.Spreadsheet.WeltaTro)Value;
        }

        private object get_1_CommandPage_WorkSheet(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Spreadsheet.Commands.CommandPage)instance).WorkSheet;
        }

        private void set_1_CommandPage_WorkSheet(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Spreadsheet.Commands.CommandPage)instance).WorkSheet = (global::Syncfusion.XlsIO.IWorksheet)Value;
        }

        private object get_2_CommandPage_CommandName(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Spreadsheet.Commands.CommandPage)instance).CommandName;
        }

        private void set_2_CommandPage_CommandName(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Spreadsheet.Commands.CommandPage)instance).CommandName = (string)Value;
        }

        private object get_3_CommandPage_Title(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Spreadsheet.Commands.CommandPage)instance).Title;
        }

        private void set_3_CommandPage_Title(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Spreadsheet.Commands.CommandPage)instance).Title = (string)Value;
        }

        private object get_4_BetweenNotBetweenCondition_Description(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Spreadsheet.Commands.BetweenNotBetweenCondition)instance).Description;
        }

        private void set_4_BetweenNotBetweenCondition_Description(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Spreadsheet.Commands.BetweenNotBetweenCondition)instance).Description = (string)Value;
        }

        private object get_5_BetweenNotBetweenCondition_Operator(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Spreadsheet.Commands.BetweenNotBetweenCondition)instance).Operator;
        }

        private void set_5_BetweenNotBetweenCondition_Operator(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Spreadsheet.Commands.BetweenNotBetweenCondition)instance).Operator = (global::Syncfusion.XlsIO.ExcelComparisonOperator)Value;
        }

        private object get_6_ConditionalFormatting_Description(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Spreadsheet.Commands.ConditionalFormatting)instance).Description;
        }

        private void set_6_ConditionalFormatting_Description(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Spreadsheet.Commands.ConditionalFormatting)instance).Description = (string)Value;
        }

        private object get_7_ConditionalFormatting_Operator(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Spreadsheet.Commands.ConditionalFormatting)instance).Operator;
        }

        private void set_7_ConditionalFormatting_Operator(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Spreadsheet.Commands.ConditionalFormatting)instance).Operator = (global::Syncfusion.XlsIO.ExcelComparisonOperator)Value;
        }

        private object get_8_Selector_SelectedIndex(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Primitives.Selector)instance).SelectedIndex;
        }

        private void set_8_Selector_SelectedIndex(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Primitives.Selector)instance).SelectedIndex = (int)Value;
        }

        private object get_9_SfTabControl_ShowCustomContextMenu(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl)instance).ShowCustomContextMenu;
        }

        private void set_9_SfTabControl_ShowCustomContextMenu(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl)instance).ShowCustomContextMenu = (bool)Value;
        }

        private object get_10_SfTabControl_ShowContextMenu(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl)instance).ShowContextMenu;
        }

        private void set_10_SfTabControl_ShowContextMenu(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl)instance).ShowContextMenu = (bool)Value;
        }

        private object get_11_SfTabControl_LeftHeader(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl)instance).LeftHeader;
        }

        private void set_11_SfTabControl_LeftHeader(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl)instance).LeftHeader = (object)Value;
        }

        private object get_12_SfTabControl_RightHeader(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl)instance).RightHeader;
        }

        private void set_12_SfTabControl_RightHeader(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl)instance).RightHeader = (object)Value;
        }

        private object get_13_SfTabControl_DisableTabItemContentUnload(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl)instance).DisableTabItemContentUnload;
        }

        private void set_13_SfTabControl_DisableTabItemContentUnload(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl)instance).DisableTabItemContentUnload = (bool)Value;
        }

        private object get_14_SfTabControl_HeaderFontSize(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl)instance).HeaderFontSize;
        }

        private void set_14_SfTabControl_HeaderFontSize(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl)instance).HeaderFontSize = (double)Value;
        }

        private object get_15_SfTabControl_ShowIcon(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl)instance).ShowIcon;
        }

        private void set_15_SfTabControl_ShowIcon(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl)instance).ShowIcon = (bool)Value;
        }

        private object get_16_SfTabControl_HighlightOnSelection(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl)instance).HighlightOnSelection;
        }

        private void set_16_SfTabControl_HighlightOnSelection(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl)instance).HighlightOnSelection = (bool)Value;
        }

        private object get_17_SfTabControl_HeaderTemplate(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl)instance).HeaderTemplate;
        }

        private void set_17_SfTabControl_HeaderTemplate(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl)instance).HeaderTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }

        private object get_18_SfTabControl_HeaderTemplateSelector(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl)instance).HeaderTemplateSelector;
        }

        private void set_18_SfTabControl_HeaderTemplateSelector(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl)instance).HeaderTemplateSelector = (global::Windows.UI.Xaml.Controls.DataTemplateSelector)Value;
        }

        private object get_19_SfTabControl_TabStripPlacement(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl)instance).TabStripPlacement;
        }

        private void set_19_SfTabControl_TabStripPlacement(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl)instance).TabStripPlacement = (global::Syncfusion.UI.Xaml.Controls.Navigation.TabStripPlacement)Value;
        }

        private object get_20_SfTabControl_ContentTemplate(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl)instance).ContentTemplate;
        }

        private void set_20_SfTabControl_ContentTemplate(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl)instance).ContentTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }

        private object get_21_SfTabControl_ContentTransitions(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl)instance).ContentTransitions;
        }

        private void set_21_SfTabControl_ContentTransitions(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl)instance).ContentTransitions = (global::Windows.UI.Xaml.Media.Animation.TransitionCollection)Value;
        }

        private object get_22_SfTabControl_ContentTemplateSelector(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl)instance).ContentTemplateSelector;
        }

        private void set_22_SfTabControl_ContentTemplateSelector(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl)instance).ContentTemplateSelector = (global::Windows.UI.Xaml.Controls.DataTemplateSelector)Value;
        }

        private object get_23_SfTabControl_TabScrollButtonVisibility(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl)instance).TabScrollButtonVisibility;
        }

        private void set_23_SfTabControl_TabScrollButtonVisibility(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl)instance).TabScrollButtonVisibility = (global::Syncfusion.UI.Xaml.Controls.Navigation.TabScrollButtonVisibility)Value;
        }

        private object get_24_SfTabControl_PinnedTabScrollButtonVisibility(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl)instance).PinnedTabScrollButtonVisibility;
        }

        private void set_24_SfTabControl_PinnedTabScrollButtonVisibility(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl)instance).PinnedTabScrollButtonVisibility = (global::Syncfusion.UI.Xaml.Controls.Navigation.TabScrollButtonVisibility)Value;
        }

        private object get_25_SfTabControl_CloseButtonType(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl)instance).CloseButtonType;
        }

        private void set_25_SfTabControl_CloseButtonType(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl)instance).CloseButtonType = (global::Syncfusion.UI.Xaml.Controls.Navigation.CloseButtonType)Value;
        }

        private object get_26_SfTabControl_SelectionStyle(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl)instance).SelectionStyle;
        }

        private void set_26_SfTabControl_SelectionStyle(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl)instance).SelectionStyle = (global::Syncfusion.UI.Xaml.Controls.Navigation.SelectionStyle)Value;
        }

        private object get_27_SfTabControl_ShowTabstripMenu(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl)instance).ShowTabstripMenu;
        }

        private void set_27_SfTabControl_ShowTabstripMenu(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl)instance).ShowTabstripMenu = (bool)Value;
        }

        private object get_28_SfTabControl_TabstripMenuItems(object instance)
        {
            return (global::System.Collections.Generic.List<object>)((global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl)instance).TabstripMenuItems;
        }

        private void set_28_SfTabControl_TabstripMenuItems(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl)instance).TabstripMenuItems = (global::System.Collections.Generic.List<object>)Value;
        }

        private object get_29_SfTabControl_TabstripMenuItemTemplate(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl)instance).TabstripMenuItemTemplate;
        }

        private void set_29_SfTabControl_TabstripMenuItemTemplate(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl)instance).TabstripMenuItemTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }

        private object get_30_SfTabControl_TabControlHorizontalTemplate(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl)instance).TabControlHorizontalTemplate;
        }

        private void set_30_SfTabControl_TabControlHorizontalTemplate(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl)instance).TabControlHorizontalTemplate = (global::Windows.UI.Xaml.Controls.ControlTemplate)Value;
        }

        private object get_31_SfTabControl_TabControlVerticalTemplate(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl)instance).TabControlVerticalTemplate;
        }

        private void set_31_SfTabControl_TabControlVerticalTemplate(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl)instance).TabControlVerticalTemplate = (global::Windows.UI.Xaml.Controls.ControlTemplate)Value;
        }

        private object get_32_SfTabControl_EnableSwipeGestures(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl)instance).EnableSwipeGestures;
        }

        private void set_32_SfTabControl_EnableSwipeGestures(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl)instance).EnableSwipeGestures = (bool)Value;
        }

        private object get_33_Selector_SelectedItem(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Primitives.Selector)instance).SelectedItem;
        }

        private void set_33_Selector_SelectedItem(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Primitives.Selector)instance).SelectedItem = (object)Value;
        }

        private object get_34_SfTabItem_Header(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabItem)instance).Header;
        }

        private void set_34_SfTabItem_Header(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabItem)instance).Header = (object)Value;
        }

        private object get_35_SfTabItem_CustomContextMenuItems(object instance)
        {
            return (global::System.Collections.ObjectModel.ObservableCollection<object>)((global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabItem)instance).CustomContextMenuItems;
        }

        private object get_36_SfTabItem_ShowCloseMenuItem(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabItem)instance).ShowCloseMenuItem;
        }

        private void set_36_SfTabItem_ShowCloseMenuItem(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabItem)instance).ShowCloseMenuItem = (bool)Value;
        }

        private object get_37_SfTabItem_ShowCloseAllMenuItem(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabItem)instance).ShowCloseAllMenuItem;
        }

        private void set_37_SfTabItem_ShowCloseAllMenuItem(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabItem)instance).ShowCloseAllMenuItem = (bool)Value;
        }

        private object get_38_SfTabItem_ShowCloseAllButThisMenuItem(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabItem)instance).ShowCloseAllButThisMenuItem;
        }

        private void set_38_SfTabItem_ShowCloseAllButThisMenuItem(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabItem)instance).ShowCloseAllButThisMenuItem = (bool)Value;
        }

        private object get_39_SfTabItem_Icon(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabItem)instance).Icon;
        }

        private void set_39_SfTabItem_Icon(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabItem)instance).Icon = (object)Value;
        }

        private object get_40_SfTabItem_IconPosition(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabItem)instance).IconPosition;
        }

        private void set_40_SfTabItem_IconPosition(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabItem)instance).IconPosition = (global::Syncfusion.UI.Xaml.Controls.Navigation.TabIconPosition)Value;
        }

        private object get_41_SfTabItem_HeaderTemplate(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabItem)instance).HeaderTemplate;
        }

        private void set_41_SfTabItem_HeaderTemplate(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabItem)instance).HeaderTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }

        private object get_42_SfTabItem_HeaderTemplateSelector(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabItem)instance).HeaderTemplateSelector;
        }

        private void set_42_SfTabItem_HeaderTemplateSelector(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabItem)instance).HeaderTemplateSelector = (global::Windows.UI.Xaml.Controls.DataTemplateSelector)Value;
        }

        private object get_43_SfTabItem_IsSelected(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabItem)instance).IsSelected;
        }

        private void set_43_SfTabItem_IsSelected(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabItem)instance).IsSelected = (bool)Value;
        }

        private object get_44_SfTabItem_SelectedBackground(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabItem)instance).SelectedBackground;
        }

        private void set_44_SfTabItem_SelectedBackground(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabItem)instance).SelectedBackground = (global::Windows.UI.Xaml.Media.Brush)Value;
        }

        private object get_45_SfTabItem_CanClose(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabItem)instance).CanClose;
        }

        private void set_45_SfTabItem_CanClose(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabItem)instance).CanClose = (bool)Value;
        }

        private object get_46_SfTabItem_ShowPinnableButton(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabItem)instance).ShowPinnableButton;
        }

        private void set_46_SfTabItem_ShowPinnableButton(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabItem)instance).ShowPinnableButton = (bool)Value;
        }

        private object get_47_SfTabItem_SelectedForeground(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabItem)instance).SelectedForeground;
        }

        private void set_47_SfTabItem_SelectedForeground(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabItem)instance).SelectedForeground = (global::Windows.UI.Xaml.Media.Brush)Value;
        }

        private object get_48_DataValidationPage_ValidationRange(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Spreadsheet.Commands.DataValidationPage)instance).ValidationRange;
        }

        private void set_48_DataValidationPage_ValidationRange(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Spreadsheet.Commands.DataValidationPage)instance).ValidationRange = (global::Syncfusion.XlsIO.IRange)Value;
        }

        private object get_49_DataValidationPage_AllowTypeList(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Spreadsheet.Commands.DataValidationPage)instance).AllowTypeList;
        }

        private void set_49_DataValidationPage_AllowTypeList(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Spreadsheet.Commands.DataValidationPage)instance).AllowTypeList = (global::System.Collections.Generic.List<global::Syncfusion.UI.Xaml.Spreadsheet.Commands.DV_ExcelDataTypeInfo>)Value;
        }

        private object get_50_DV_ExcelDataTypeInfo_DV_ExcelDataTypeName(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Spreadsheet.Commands.DV_ExcelDataTypeInfo)instance).DV_ExcelDataTypeName;
        }

        private void set_50_DV_ExcelDataTypeInfo_DV_ExcelDataTypeName(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Spreadsheet.Commands.DV_ExcelDataTypeInfo)instance).DV_ExcelDataTypeName = (string)Value;
        }

        private object get_51_DV_ExcelDataTypeInfo_DV_ExcelDataType(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Spreadsheet.Commands.DV_ExcelDataTypeInfo)instance).DV_ExcelDataType;
        }

        private void set_51_DV_ExcelDataTypeInfo_DV_ExcelDataType(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Spreadsheet.Commands.DV_ExcelDataTypeInfo)instance).DV_ExcelDataType = (global::Syncfusion.XlsIO.ExcelDataType)Value;
        }

        private object get_52_DataValidationPage_DataList(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Spreadsheet.Commands.DataValidationPage)instance).DataList;
        }

        private void set_52_DataValidationPage_DataList(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Spreadsheet.Commands.DataValidationPage)instance).DataList = (global::System.Collections.Generic.List<global::Syncfusion.UI.Xaml.Spreadsheet.Commands.DV_ComparisionOperatorInfo>)Value;
        }

        private object get_53_DV_ComparisionOperatorInfo_DV_ComparisionOperatorName(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Spreadsheet.Commands.DV_ComparisionOperatorInfo)instance).DV_ComparisionOperatorName;
        }

        private void set_53_DV_ComparisionOperatorInfo_DV_ComparisionOperatorName(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Spreadsheet.Commands.DV_ComparisionOperatorInfo)instance).DV_ComparisionOperatorName = (string)Value;
        }

        private object get_54_DV_ComparisionOperatorInfo_DV_ComparisionOperator(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Spreadsheet.Commands.DV_ComparisionOperatorInfo)instance).DV_ComparisionOperator;
        }

        private void set_54_DV_ComparisionOperatorInfo_DV_ComparisionOperator(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Spreadsheet.Commands.DV_ComparisionOperatorInfo)instance).DV_ComparisionOperator = (global::Syncfusion.XlsIO.ExcelDataValidationComparisonOperator)Value;
        }

        private object get_55_DateOccurringCondition_Description(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Spreadsheet.Commands.DateOccurringCondition)instance).Description;
        }

        private void set_55_DateOccurringCondition_Description(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Spreadsheet.Commands.DateOccurringCondition)instance).Description = (string)Value;
        }

        private object get_56_DateOccurringCondition_Operator(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Spreadsheet.Commands.DateOccurringCondition)instance).Operator;
        }

        private void set_56_DateOccurringCondition_Operator(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Spreadsheet.Commands.DateOccurringCondition)instance).Operator = (global::Syncfusion.XlsIO.ExcelComparisonOperator)Value;
        }

        private object get_57_FindAndReplacePage_FoundRanges(object instance)
        {
            return ((global::Syncfusion.UI.Xaml.Spreadsheet.Commands.FindAndReplacePage)instance).FoundRanges;
        }

        private void set_57_FindAndReplacePage_FoundRanges(object instance, object Value)
        {
            ((global::Syncfusion.UI.Xaml.Spreadsheet.Commands.FindAndReplacePage)instance).FoundRanges = (global::System.Collections.Generic.List<global::Syncfusion.XlsIO.IRange>)Value;
        }

        private object get_58_IRange_Address(object instance)
        {
            return ((global::Syncfusion.XlsIO.IRange)instance).Address;
        }

        private object get_59_IRange_AddressLocal(object instance)
        {
            return ((global::Syncfusion.XlsIO.IRange)instance).AddressLocal;
        }

        private object get_60_IRange_AddressGlobal(object instance)
        {
            return ((global::Syncfusion.XlsIO.IRange)instance).AddressGlobal;
        }

        private object get_61_IRange_AddressR1C1(object instance)
        {
            return ((global::Syncfusion.XlsIO.IRange)instance).AddressR1C1;
        }

        private object get_62_IRange_AddressR1C1Local(object instance)
        {
            return ((global::Syncfusion.XlsIO.IRange)instance).AddressR1C1Local;
        }

        private object get_63_IRange_Boolean(object instance)
        {
            return ((global::Syncfusion.XlsIO.IRange)instance).Boolean;
        }

        private void set_63_IRange_Boolean(object instance, object Value)
        {
            ((global::Syncfusion.XlsIO.IRange)instance).Boolean = (bool)Value;
        }

        private object get_64_IRange_Borders(object instance)
        {
            return ((global::Syncfusion.XlsIO.IRange)instance).Borders;
        }

        private object get_65_IRange_Cells(object instance)
        {
            return ((global::Syncfusion.XlsIO.IRange)instance).Cells;
        }

        private object get_66_IRange_Column(object instance)
        {
            return ((global::Syncfusion.XlsIO.IRange)instance).Column;
        }

        private object get_67_IRange_ColumnGroupLevel(object instance)
        {
            return ((global::Syncfusion.XlsIO.IRange)instance).ColumnGroupLevel;
        }

        private object get_68_IRange_ColumnWidth(object instance)
        {
            return ((global::Syncfusion.XlsIO.IRange)instance).ColumnWidth;
        }

        private void set_68_IRange_ColumnWidth(object instance, object Value)
        {
            ((global::Syncfusion.XlsIO.IRange)instance).ColumnWidth = (double)Value;
        }

        private object get_69_IRange_Count(object instance)
        {
            return ((global::Syncfusion.XlsIO.IRange)instance).Count;
        }

        private object get_70_IRange_DateTime(object instance)
        {
            return ((global::Syncfusion.XlsIO.IRange)instance).DateTime;
        }

        private void set_70_IRange_DateTime(object instance, object Value)
        {
            ((global::Syncfusion.XlsIO.IRange)instance).DateTime = (global::System.DateTime)Value;
        }

        private object get_71_IRange_DisplayText(object instance)
        {
            return ((global::Syncfusion.XlsIO.IRange)instance).DisplayText;
        }

        private object get_72_IRange_End(object instance)
        {
            return ((global::Syncfusion.XlsIO.IRange)instance).End;
        }

        private object get_73_IRange_EntireColumn(object instance)
        {
            return ((global::Syncfusion.XlsIO.IRange)instance).EntireColumn;
        }

    }
}
