#pragma warning disable 1591

namespace Syncfusion.UI.Xaml.Spreadsheet.Syncfusion_WeltaTro_UWP_2017_XamlTypeInfo
{
    internal partial class XamlTypeInfoProvider 
    {
        private Windows.UI.Xaml.Markup.IXamlType CreateXamlType(int typeIndex)
        {
            Windows.UI.Xaml.Markup.IXamlType xamlType = null;
            XamlUserType userType;
            string typeName = _typeNameTable[typeIndex];
            global::System.Type type = _typeTable[typeIndex];
            
            switch (typeIndex)
            {
            case 0:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                userType.AddMemberName("WeltaTro");
                userType.AddMemberName("WorkSheet");
                userType.AddMemberName("CommandName");
                userType.AddMemberName("Title");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 1:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 2:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 3:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                userType.Activator = Activate_3_WeltaTro;
                userType.AddMemberName("SelectedTabIndex");
                userType.AddMemberName("SelectedTabItem");
                userType.AddMemberName("FormulaBarVisibility");
                userType.AddMemberName("Workbook");
                userType.AddMemberName("CopyPaste");
                userType.AddMemberName("GraphicCopyPaste");
                userType.AddMemberName("SearchManager");
                userType.AddMemberName("GridCollection");
                userType.AddMemberName("AllowZooming");
                userType.AddMemberName("AllowCellContextMenu");
                userType.AddMemberName("Commands");
                userType.AddMemberName("HistoryManager");
                userType.AddMemberName("FileName");
                userType.AddMemberName("AllowExtendRowColumnCount");
                userType.AddMemberName("DefaultRowCount");
                userType.AddMemberName("DefaultColumnCount");
                userType.AddMemberName("DisplayAlerts");
                userType.AddMemberName("ActiveGrid");
                userType.AddMemberName("ActiveSheet");
                userType.AddMemberName("CurrentCellRange");
                userType.AddMemberName("CurrentCellStyle");
                userType.AddMemberName("CurrentCellValue");
                userType.AddMemberName("FormulaRangeSelectionController");
                userType.AddMemberName("AllowFormulaRangeSelection");
                userType.AddMemberName("ShowBusyIndicator");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 4:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 5:
                userType = new XamlUserType(this, typeName, type, null /* baseType */);
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 6:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 7:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Syncfusion.UI.Xaml.Spreadsheet.Commands.CommandPage"));
                userType.AddMemberName("Description");
                userType.AddMemberName("Operator");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 8:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("None", global::Syncfusion.XlsIO.ExcelComparisonOperator.None);
                userType.AddEnumValue("Between", global::Syncfusion.XlsIO.ExcelComparisonOperator.Between);
                userType.AddEnumValue("NotBetween", global::Syncfusion.XlsIO.ExcelComparisonOperator.NotBetween);
                userType.AddEnumValue("Equal", global::Syncfusion.XlsIO.ExcelComparisonOperator.Equal);
                userType.AddEnumValue("NotEqual", global::Syncfusion.XlsIO.ExcelComparisonOperator.NotEqual);
                userType.AddEnumValue("Greater", global::Syncfusion.XlsIO.ExcelComparisonOperator.Greater);
                userType.AddEnumValue("Less", global::Syncfusion.XlsIO.ExcelComparisonOperator.Less);
                userType.AddEnumValue("GreaterOrEqual", global::Syncfusion.XlsIO.ExcelComparisonOperator.GreaterOrEqual);
                userType.AddEnumValue("LessOrEqual", global::Syncfusion.XlsIO.ExcelComparisonOperator.LessOrEqual);
                userType.AddEnumValue("BeginsWith", global::Syncfusion.XlsIO.ExcelComparisonOperator.BeginsWith);
                userType.AddEnumValue("ContainsText", global::Syncfusion.XlsIO.ExcelComparisonOperator.ContainsText);
                userType.AddEnumValue("EndsWith", global::Syncfusion.XlsIO.ExcelComparisonOperator.EndsWith);
                userType.AddEnumValue("NotContainsText", global::Syncfusion.XlsIO.ExcelComparisonOperator.NotContainsText);
                xamlType = userType;
                break;
            case 9:
                xamlType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType"));
                break;
            case 10:
                xamlType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                break;
            case 11:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 12:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_12_GridResourceWrapper;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 13:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_13_BooleanToVisibilityConverter;
                xamlType = userType;
                break;
            case 14:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_14_StringToBoolConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 15:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_15_StringToVisibilityforMinValue;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 16:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_16_StringToVisibiltyforMaxValue;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 17:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_17_ExcelDataTypeToStringConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 18:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_18_ExcelDataValidationComparisonOperatorToStringConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 19:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_19_CellAddressConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 20:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_20_NullToBoolConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 21:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_21_IndexToBoolConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 22:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Syncfusion.UI.Xaml.Spreadsheet.Commands.CommandPage"));
                userType.AddMemberName("Description");
                userType.AddMemberName("Operator");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 23:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Syncfusion.UI.Xaml.Primitives.Selector"));
                userType.Activator = Activate_23_SfTabControl;
                userType.AddMemberName("ShowCustomContextMenu");
                userType.AddMemberName("ShowContextMenu");
                userType.AddMemberName("LeftHeader");
                userType.AddMemberName("RightHeader");
                userType.AddMemberName("DisableTabItemContentUnload");
                userType.AddMemberName("HeaderFontSize");
                userType.AddMemberName("ShowIcon");
                userType.AddMemberName("HighlightOnSelection");
                userType.AddMemberName("HeaderTemplate");
                userType.AddMemberName("HeaderTemplateSelector");
                userType.AddMemberName("TabStripPlacement");
                userType.AddMemberName("ContentTemplate");
                userType.AddMemberName("ContentTransitions");
                userType.AddMemberName("ContentTemplateSelector");
                userType.AddMemberName("TabScrollButtonVisibility");
                userType.AddMemberName("PinnedTabScrollButtonVisibility");
                userType.AddMemberName("CloseButtonType");
                userType.AddMemberName("SelectionStyle");
                userType.AddMemberName("ShowTabstripMenu");
                userType.AddMemberName("TabstripMenuItems");
                userType.AddMemberName("TabstripMenuItemTemplate");
                userType.AddMemberName("TabControlHorizontalTemplate");
                userType.AddMemberName("TabControlVerticalTemplate");
                userType.AddMemberName("EnableSwipeGestures");
                xamlType = userType;
                break;
            case 24:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.ItemsControl"));
                userType.Activator = Activate_24_Selector;
                userType.AddMemberName("SelectedIndex");
                userType.AddMemberName("SelectedItem");
                xamlType = userType;
                break;
            case 25:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 26:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 27:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 28:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 29:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 30:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 31:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("Left", global::Syncfusion.UI.Xaml.Controls.Navigation.TabStripPlacement.Left);
                userType.AddEnumValue("Top", global::Syncfusion.UI.Xaml.Controls.Navigation.TabStripPlacement.Top);
                userType.AddEnumValue("Right", global::Syncfusion.UI.Xaml.Controls.Navigation.TabStripPlacement.Right);
                userType.AddEnumValue("Bottom", global::Syncfusion.UI.Xaml.Controls.Navigation.TabStripPlacement.Bottom);
                xamlType = userType;
                break;
            case 32:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 33:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("Visible", global::Syncfusion.UI.Xaml.Controls.Navigation.TabScrollButtonVisibility.Visible);
                userType.AddEnumValue("Collapsed", global::Syncfusion.UI.Xaml.Controls.Navigation.TabScrollButtonVisibility.Collapsed);
                userType.AddEnumValue("Auto", global::Syncfusion.UI.Xaml.Controls.Navigation.TabScrollButtonVisibility.Auto);
                xamlType = userType;
                break;
            case 34:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("Common", global::Syncfusion.UI.Xaml.Controls.Navigation.CloseButtonType.Common);
                userType.AddEnumValue("Individual", global::Syncfusion.UI.Xaml.Controls.Navigation.CloseButtonType.Individual);
                userType.AddEnumValue("Both", global::Syncfusion.UI.Xaml.Controls.Navigation.CloseButtonType.Both);
                userType.AddEnumValue("IndividualOnMouseOver", global::Syncfusion.UI.Xaml.Controls.Navigation.CloseButtonType.IndividualOnMouseOver);
                userType.AddEnumValue("Hide", global::Syncfusion.UI.Xaml.Controls.Navigation.CloseButtonType.Hide);
                userType.AddEnumValue("Extended", global::Syncfusion.UI.Xaml.Controls.Navigation.CloseButtonType.Extended);
                xamlType = userType;
                break;
            case 35:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("HeaderText", global::Syncfusion.UI.Xaml.Controls.Navigation.SelectionStyle.HeaderText);
                userType.AddEnumValue("CompleteHeader", global::Syncfusion.UI.Xaml.Controls.Navigation.SelectionStyle.CompleteHeader);
                xamlType = userType;
                break;
            case 36:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.CollectionAdd = VectorAdd_36_List;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 37:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 38:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.ContentControl"));
                userType.Activator = Activate_38_SfTabItem;
                userType.AddMemberName("Header");
                userType.AddMemberName("CustomContextMenuItems");
                userType.AddMemberName("ShowCloseMenuItem");
                userType.AddMemberName("ShowCloseAllMenuItem");
                userType.AddMemberName("ShowCloseAllButThisMenuItem");
                userType.AddMemberName("Icon");
                userType.AddMemberName("IconPosition");
                userType.AddMemberName("HeaderTemplate");
                userType.AddMemberName("HeaderTemplateSelector");
                userType.AddMemberName("IsSelected");
                userType.AddMemberName("SelectedBackground");
                userType.AddMemberName("CanClose");
                userType.AddMemberName("ShowPinnableButton");
                userType.AddMemberName("SelectedForeground");
                xamlType = userType;
                break;
            case 39:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 40:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Object>"));
                userType.CollectionAdd = VectorAdd_40_ObservableCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 41:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.CollectionAdd = VectorAdd_41_Collection;
                userType.Activator = Activate_41_Collection;
                xamlType = userType;
                break;
            case 42:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("Left", global::Syncfusion.UI.Xaml.Controls.Navigation.TabIconPosition.Left);
                userType.AddEnumValue("Right", global::Syncfusion.UI.Xaml.Controls.Navigation.TabIconPosition.Right);
                xamlType = userType;
                break;
            case 43:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 44:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Syncfusion.UI.Xaml.Spreadsheet.Commands.CommandPage"));
                userType.AddMemberName("ValidationRange");
                userType.AddMemberName("AllowTypeList");
                userType.AddMemberName("DataList");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 45:
                userType = new XamlUserType(this, typeName, type, null /* baseType */);
                userType.AddMemberName("Address");
                userType.AddMemberName("AddressLocal");
                userType.AddMemberName("AddressGlobal");
                userType.AddMemberName("AddressR1C1");
                userType.AddMemberName("AddressR1C1Local");
                userType.AddMemberName("Boolean");
                userType.AddMemberName("Borders");
                userType.AddMemberName("Cells");
                userType.AddMemberName("Column");
                userType.AddMemberName("ColumnGroupLevel");
                userType.AddMemberName("ColumnWidth");
                userType.AddMemberName("Count");
                userType.AddMemberName("DateTime");
                userType.AddMemberName("DisplayText");
                userType.AddMemberName("End");
                userType.AddMemberName("EntireColumn");
                userType.AddMemberName("EntireRow");
                userType.AddMemberName("Error");
                userType.AddMemberName("Formula");
                userType.AddMemberName("FormulaArray");
                userType.AddMemberName("FormulaArrayR1C1");
                userType.AddMemberName("FormulaHidden");
                userType.AddMemberName("FormulaDateTime");
                userType.AddMemberName("FormulaR1C1");
                userType.AddMemberName("FormulaBoolValue");
                userType.AddMemberName("FormulaErrorValue");
                userType.AddMemberName("HasDataValidation");
                userType.AddMemberName("HasBoolean");
                userType.AddMemberName("HasDateTime");
                userType.AddMemberName("HasFormula");
                userType.AddMemberName("HasFormulaArray");
                userType.AddMemberName("HasNumber");
                userType.AddMemberName("HasRichText");
                userType.AddMemberName("HasString");
                userType.AddMemberName("HasStyle");
                userType.AddMemberName("HorizontalAlignment");
                userType.AddMemberName("Hyperlinks");
                userType.AddMemberName("IndentLevel");
                userType.AddMemberName("IsBlank");
                userType.AddMemberName("IsBoolean");
                userType.AddMemberName("IsError");
                userType.AddMemberName("IsGroupedByColumn");
                userType.AddMemberName("IsGroupedByRow");
                userType.AddMemberName("IsInitialized");
                userType.AddMemberName("LastColumn");
                userType.AddMemberName("LastRow");
                userType.AddMemberName("Number");
                userType.AddMemberName("NumberFormat");
                userType.AddMemberName("Row");
                userType.AddMemberName("RowGroupLevel");
                userType.AddMemberName("RowHeight");
                userType.AddMemberName("Rows");
                userType.AddMemberName("Columns");
                userType.AddMemberName("CellStyle");
                userType.AddMemberName("CellStyleName");
                userType.AddMemberName("Text");
                userType.AddMemberName("TimeSpan");
                userType.AddMemberName("Value");
                userType.AddMemberName("CalculatedValue");
                userType.AddMemberName("Value2");
                userType.AddMemberName("VerticalAlignment");
                userType.AddMemberName("Worksheet");
                userType.AddMemberName("ConditionalFormats");
                userType.AddMemberName("DataValidation");
                userType.AddMemberName("FormulaStringValue");
                userType.AddMemberName("FormulaNumberValue");
                userType.AddMemberName("HasFormulaBoolValue");
                userType.AddMemberName("HasFormulaErrorValue");
                userType.AddMemberName("HasFormulaDateTime");
                userType.AddMemberName("HasFormulaNumberValue");
                userType.AddMemberName("HasFormulaStringValue");
                userType.AddMemberName("Comment");
                userType.AddMemberName("ThreadedComment");
                userType.AddMemberName("RichText");
                userType.AddMemberName("IsMerged");
                userType.AddMemberName("MergeArea");
                userType.AddMemberName("WrapText");
                userType.AddMemberName("HasExternalFormula");
                userType.AddMemberName("IgnoreErrorOptions");
                userType.AddMemberName("IsStringsPreserved");
                userType.AddMemberName("BuiltInStyle");
                xamlType = userType;
                break;
            case 46:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.CollectionAdd = VectorAdd_46_List;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 47:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_47_DV_ExcelDataTypeInfo;
                userType.AddMemberName("DV_ExcelDataTypeName");
                userType.AddMemberName("DV_ExcelDataType");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 48:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("Any", global::Syncfusion.XlsIO.ExcelDataType.Any);
                userType.AddEnumValue("Integer", global::Syncfusion.XlsIO.ExcelDataType.Integer);
                userType.AddEnumValue("Decimal", global::Syncfusion.XlsIO.ExcelDataType.Decimal);
                userType.AddEnumValue("User", global::Syncfusion.XlsIO.ExcelDataType.User);
                userType.AddEnumValue("Date", global::Syncfusion.XlsIO.ExcelDataType.Date);
                userType.AddEnumValue("Time", global::Syncfusion.XlsIO.ExcelDataType.Time);
                userType.AddEnumValue("TextLength", global::Syncfusion.XlsIO.ExcelDataType.TextLength);
                userType.AddEnumValue("Formula", global::Syncfusion.XlsIO.ExcelDataType.Formula);
                xamlType = userType;
                break;
            case 49:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.CollectionAdd = VectorAdd_49_List;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 50:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_50_DV_ComparisionOperatorInfo;
                userType.AddMemberName("DV_ComparisionOperatorName");
                userType.AddMemberName("DV_ComparisionOperator");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 51:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("Between", global::Syncfusion.XlsIO.ExcelDataValidationComparisonOperator.Between);
                userType.AddEnumValue("NotBetween", global::Syncfusion.XlsIO.ExcelDataValidationComparisonOperator.NotBetween);
                userType.AddEnumValue("Equal", global::Syncfusion.XlsIO.ExcelDataValidationComparisonOperator.Equal);
                userType.AddEnumValue("NotEqual", global::Syncfusion.XlsIO.ExcelDataValidationComparisonOperator.NotEqual);
                userType.AddEnumValue("Greater", global::Syncfusion.XlsIO.ExcelDataValidationComparisonOperator.Greater);
                userType.AddEnumValue("Less", global::Syncfusion.XlsIO.ExcelDataValidationComparisonOperator.Less);
                userType.AddEnumValue("GreaterOrEqual", global::Syncfusion.XlsIO.ExcelDataValidationComparisonOperator.GreaterOrEqual);
                userType.AddEnumValue("LessOrEqual", global::Syncfusion.XlsIO.ExcelDataValidationComparisonOperator.LessOrEqual);
                xamlType = userType;
                break;
            case 52:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Syncfusion.UI.Xaml.Spreadsheet.Commands.CommandPage"));
                userType.AddMemberName("Description");
                userType.AddMemberName("Operator");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 53:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Syncfusion.UI.Xaml.Spreadsheet.Commands.CommandPage"));
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 54:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Syncfusion.UI.Xaml.Spreadsheet.Commands.CommandPage"));
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 55:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Syncfusion.UI.Xaml.Spreadsheet.Commands.CommandPage"));
                userType.AddMemberName("FoundRanges");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 56:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.CollectionAdd = VectorAdd_56_List;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 57:
                userType = new XamlUserType(this, typeName, type, null /* baseType */);
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 58:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Array"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 59:
                xamlType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                break;
            case 60:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 61:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("HAlignGeneral", global::Syncfusion.XlsIO.ExcelHAlign.HAlignGeneral);
                userType.AddEnumValue("HAlignLeft", global::Syncfusion.XlsIO.ExcelHAlign.HAlignLeft);
                userType.AddEnumValue("HAlignCenter", global::Syncfusion.XlsIO.ExcelHAlign.HAlignCenter);
                userType.AddEnumValue("HAlignRight", global::Syncfusion.XlsIO.ExcelHAlign.HAlignRight);
                userType.AddEnumValue("HAlignFill", global::Syncfusion.XlsIO.ExcelHAlign.HAlignFill);
                userType.AddEnumValue("HAlignJustify", global::Syncfusion.XlsIO.ExcelHAlign.HAlignJustify);
                userType.AddEnumValue("HAlignCenterAcrossSelection", global::Syncfusion.XlsIO.ExcelHAlign.HAlignCenterAcrossSelection);
                userType.AddEnumValue("HAlignDistributed", global::Syncfusion.XlsIO.ExcelHAlign.HAlignDistributed);
                xamlType = userType;
                break;
            case 62:
                userType = new XamlUserType(this, typeName, type, null /* baseType */);
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 63:
                userType = new XamlUserType(this, typeName, type, null /* baseType */);
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 64:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 65:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("VAlignTop", global::Syncfusion.XlsIO.ExcelVAlign.VAlignTop);
                userType.AddEnumValue("VAlignCenter", global::Syncfusion.XlsIO.ExcelVAlign.VAlignCenter);
                userType.AddEnumValue("VAlignBottom", global::Syncfusion.XlsIO.ExcelVAlign.VAlignBottom);
                userType.AddEnumValue("VAlignJustify", global::Syncfusion.XlsIO.ExcelVAlign.VAlignJustify);
                userType.AddEnumValue("VAlignDistributed", global::Syncfusion.XlsIO.ExcelVAlign.VAlignDistributed);
                xamlType = userType;
                break;
            case 66:
                userType = new XamlUserType(this, typeName, type, null /* baseType */);
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 67:
                userType = new XamlUserType(this, typeName, type, null /* baseType */);
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 68:
                userType = new XamlUserType(this, typeName, type, null /* baseType */);
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 69:
                userType = new XamlUserType(this, typeName, type, null /* baseType */);
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 70:
                userType = new XamlUserType(this, typeName, type, null /* baseType */);
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 71:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("None", global::Syncfusion.XlsIO.ExcelIgnoreError.None);
                userType.AddEnumValue("EvaluateToError", global::Syncfusion.XlsIO.ExcelIgnoreError.EvaluateToError);
                userType.AddEnumValue("EmptyCellReferences", global::Syncfusion.XlsIO.ExcelIgnoreError.EmptyCellReferences);
                userType.AddEnumValue("NumberAsText", global::Syncfusion.XlsIO.ExcelIgnoreError.NumberAsText);
                userType.AddEnumValue("OmittedCells", global::Syncfusion.XlsIO.ExcelIgnoreError.OmittedCells);
                userType.AddEnumValue("InconsistentFormula", global::Syncfusion.XlsIO.ExcelIgnoreError.InconsistentFormula);
                userType.AddEnumValue("TextDate", global::Syncfusion.XlsIO.ExcelIgnoreError.TextDate);
                userType.AddEnumValue("UnlockedFormulaCells", global::Syncfusion.XlsIO.ExcelIgnoreError.UnlockedFormulaCells);
                userType.AddEnumValue("All", global::Syncfusion.XlsIO.ExcelIgnoreError.All);
                xamlType = userType;
                break;
            case 72:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 73:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 74:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Syncfusion.UI.Xaml.Spreadsheet.Commands.CommandPage"));
                userType.AddMemberName("Text");
                userType.AddMemberName("Value");
                userType.AddMemberName("TableStyle");
                userType.AddMemberName("IsRangeSingleCell");
                userType.AddMemberName("IsIntersectCell");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 75:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("None", global::Syncfusion.XlsIO.TableBuiltInStyles.None);
                userType.AddEnumValue("TableStyleMedium28", global::Syncfusion.XlsIO.TableBuiltInStyles.TableStyleMedium28);
                userType.AddEnumValue("TableStyleMedium27", global::Syncfusion.XlsIO.TableBuiltInStyles.TableStyleMedium27);
                userType.AddEnumValue("TableStyleMedium26", global::Syncfusion.XlsIO.TableBuiltInStyles.TableStyleMedium26);
                userType.AddEnumValue("TableStyleMedium25", global::Syncfusion.XlsIO.TableBuiltInStyles.TableStyleMedium25);
                userType.AddEnumValue("TableStyleMedium24", global::Syncfusion.XlsIO.TableBuiltInStyles.TableStyleMedium24);
                userType.AddEnumValue("TableStyleMedium23", global::Syncfusion.XlsIO.TableBuiltInStyles.TableStyleMedium23);
                userType.AddEnumValue("TableStyleMedium22", global::Syncfusion.XlsIO.TableBuiltInStyles.TableStyleMedium22);
                userType.AddEnumValue("TableStyleMedium21", global::Syncfusion.XlsIO.TableBuiltInStyles.TableStyleMedium21);
                userType.AddEnumValue("TableStyleMedium20", global::Syncfusion.XlsIO.TableBuiltInStyles.TableStyleMedium20);
                userType.AddEnumValue("TableStyleMedium19", global::Syncfusion.XlsIO.TableBuiltInStyles.TableStyleMedium19);
                userType.AddEnumValue("TableStyleMedium18", global::Syncfusion.XlsIO.TableBuiltInStyles.TableStyleMedium18);
                userType.AddEnumValue("TableStyleMedium17", global::Syncfusion.XlsIO.TableBuiltInStyles.TableStyleMedium17);
                userType.AddEnumValue("TableStyleMedium16", global::Syncfusion.XlsIO.TableBuiltInStyles.TableStyleMedium16);
                userType.AddEnumValue("TableStyleMedium15", global::Syncfusion.XlsIO.TableBuiltInStyles.TableStyleMedium15);
                userType.AddEnumValue("TableStyleMedium14", global::Syncfusion.XlsIO.TableBuiltInStyles.TableStyleMedium14);
                userType.AddEnumValue("TableStyleMedium13", global::Syncfusion.XlsIO.TableBuiltInStyles.TableStyleMedium13);
                userType.AddEnumValue("TableStyleMedium12", global::Syncfusion.XlsIO.TableBuiltInStyles.TableStyleMedium12);
                userType.AddEnumValue("TableStyleMedium11", global::Syncfusion.XlsIO.TableBuiltInStyles.TableStyleMedium11);
                userType.AddEnumValue("TableStyleMedium10", global::Syncfusion.XlsIO.TableBuiltInStyles.TableStyleMedium10);
                userType.AddEnumValue("TableStyleMedium9", global::Syncfusion.XlsIO.TableBuiltInStyles.TableStyleMedium9);
                userType.AddEnumValue("TableStyleMedium8", global::Syncfusion.XlsIO.TableBuiltInStyles.TableStyleMedium8);
                userType.AddEnumValue("TableStyleMedium7", global::Syncfusion.XlsIO.TableBuiltInStyles.TableStyleMedium7);
                userType.AddEnumValue("TableStyleMedium6", global::Syncfusion.XlsIO.TableBuiltInStyles.TableStyleMedium6);
                userType.AddEnumValue("TableStyleMedium5", global::Syncfusion.XlsIO.TableBuiltInStyles.TableStyleMedium5);
                userType.AddEnumValue("TableStyleMedium4", global::Syncfusion.XlsIO.TableBuiltInStyles.TableStyleMedium4);
                userType.AddEnumValue("TableStyleMedium3", global::Syncfusion.XlsIO.TableBuiltInStyles.TableStyleMedium3);
                userType.AddEnumValue("TableStyleMedium2", global::Syncfusion.XlsIO.TableBuiltInStyles.TableStyleMedium2);
                userType.AddEnumValue("TableStyleMedium1", global::Syncfusion.XlsIO.TableBuiltInStyles.TableStyleMedium1);
                userType.AddEnumValue("TableStyleLight21", global::Syncfusion.XlsIO.TableBuiltInStyles.TableStyleLight21);
                userType.AddEnumValue("TableStyleLight20", global::Syncfusion.XlsIO.TableBuiltInStyles.TableStyleLight20);
                userType.AddEnumValue("TableStyleLight19", global::Syncfusion.XlsIO.TableBuiltInStyles.TableStyleLight19);
                userType.AddEnumValue("TableStyleLight18", global::Syncfusion.XlsIO.TableBuiltInStyles.TableStyleLight18);
                userType.AddEnumValue("TableStyleLight17", global::Syncfusion.XlsIO.TableBuiltInStyles.TableStyleLight17);
                userType.AddEnumValue("TableStyleLight16", global::Syncfusion.XlsIO.TableBuiltInStyles.TableStyleLight16);
                userType.AddEnumValue("TableStyleLight15", global::Syncfusion.XlsIO.TableBuiltInStyles.TableStyleLight15);
                userType.AddEnumValue("TableStyleLight14", global::Syncfusion.XlsIO.TableBuiltInStyles.TableStyleLight14);
                userType.AddEnumValue("TableStyleLight13", global::Syncfusion.XlsIO.TableBuiltInStyles.TableStyleLight13);
                userType.AddEnumValue("TableStyleLight12", global::Syncfusion.XlsIO.TableBuiltInStyles.TableStyleLight12);
                userType.AddEnumValue("TableStyleLight11", global::Syncfusion.XlsIO.TableBuiltInStyles.TableStyleLight11);
                userType.AddEnumValue("TableStyleLight10", global::Syncfusion.XlsIO.TableBuiltInStyles.TableStyleLight10);
                userType.AddEnumValue("TableStyleLight9", global::Syncfusion.XlsIO.TableBuiltInStyles.TableStyleLight9);
                userType.AddEnumValue("TableStyleLight8", global::Syncfusion.XlsIO.TableBuiltInStyles.TableStyleLight8);
                userType.AddEnumValue("TableStyleLight7", global::Syncfusion.XlsIO.TableBuiltInStyles.TableStyleLight7);
                userType.AddEnumValue("TableStyleLight6", global::Syncfusion.XlsIO.TableBuiltInStyles.TableStyleLight6);
                userType.AddEnumValue("TableStyleLight5", global::Syncfusion.XlsIO.TableBuiltInStyles.TableStyleLight5);
                userType.AddEnumValue("TableStyleLight4", global::Syncfusion.XlsIO.TableBuiltInStyles.TableStyleLight4);
                userType.AddEnumValue("TableStyleLight3", global::Syncfusion.XlsIO.TableBuiltInStyles.TableStyleLight3);
                userType.AddEnumValue("TableStyleLight2", global::Syncfusion.XlsIO.TableBuiltInStyles.TableStyleLight2);
                userType.AddEnumValue("TableStyleLight1", global::Syncfusion.XlsIO.TableBuiltInStyles.TableStyleLight1);
                userType.AddEnumValue("TableStyleDark11", global::Syncfusion.XlsIO.TableBuiltInStyles.TableStyleDark11);
                userType.AddEnumValue("TableStyleDark10", global::Syncfusion.XlsIO.TableBuiltInStyles.TableStyleDark10);
                userType.AddEnumValue("TableStyleDark9", global::Syncfusion.XlsIO.TableBuiltInStyles.TableStyleDark9);
                userType.AddEnumValue("TableStyleDark8", global::Syncfusion.XlsIO.TableBuiltInStyles.TableStyleDark8);
                userType.AddEnumValue("TableStyleDark7", global::Syncfusion.XlsIO.TableBuiltInStyles.TableStyleDark7);
                userType.AddEnumValue("TableStyleDark6", global::Syncfusion.XlsIO.TableBuiltInStyles.TableStyleDark6);
                userType.AddEnumValue("TableStyleDark5", global::Syncfusion.XlsIO.TableBuiltInStyles.TableStyleDark5);
                userType.AddEnumValue("TableStyleDark4", global::Syncfusion.XlsIO.TableBuiltInStyles.TableStyleDark4);
                userType.AddEnumValue("TableStyleDark3", global::Syncfusion.XlsIO.TableBuiltInStyles.TableStyleDark3);
                userType.AddEnumValue("TableStyleDark2", global::Syncfusion.XlsIO.TableBuiltInStyles.TableStyleDark2);
                userType.AddEnumValue("TableStyleDark1", global::Syncfusion.XlsIO.TableBuiltInStyles.TableStyleDark1);
                xamlType = userType;
                break;
            case 76:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_76_ColorConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 77:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_77_StringToFontStyleConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 78:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_78_StringToFontWeightConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 79:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Button"));
                userType.Activator = Activate_79_SfButtonBase;
                userType.AddMemberName("ToolTip");
                userType.AddMemberName("Label");
                userType.AddMemberName("SizeMode");
                userType.AddMemberName("Icon");
                userType.AddMemberName("FontIcon");
                userType.AddMemberName("FontIconSize");
                userType.AddMemberName("FontIconFontFamily");
                xamlType = userType;
                break;
            case 80:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 81:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("ExtraSmall", global::Syncfusion.UI.Xaml.Controls.QuasaTra.SizeMode.ExtraSmall);
                userType.AddEnumValue("Small", global::Syncfusion.UI.Xaml.Controls.QuasaTra.SizeMode.Small);
                userType.AddEnumValue("Large", global::Syncfusion.UI.Xaml.Controls.QuasaTra.SizeMode.Large);
                xamlType = userType;
                break;
            case 82:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 83:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 84:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.ItemsControl"));
                userType.Activator = Activate_84_SfDropDownButton;
                userType.AddMemberName("IsDropDownOpen");
                userType.AddMemberName("Header");
                userType.AddMemberName("Label");
                userType.AddMemberName("SizeMode");
                userType.AddMemberName("Icon");
                userType.AddMemberName("ToolTip");
                userType.AddMemberName("FontIcon");
                userType.AddMemberName("FontIconSize");
                userType.AddMemberName("FontIconFontFamily");
                xamlType = userType;
                break;
            case 85:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                userType.Activator = Activate_85_SfColorPicker;
                userType.AddMemberName("SelectedColor");
                userType.AddMemberName("PreviousColor");
                xamlType = userType;
                break;
            case 86:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 87:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Syncfusion.UI.Xaml.Spreadsheet.Commands.CommandPage"));
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 88:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Syncfusion.UI.Xaml.Spreadsheet.Commands.CommandPage"));
                userType.AddMemberName("Text");
                userType.AddMemberName("FileName");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 89:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Syncfusion.UI.Xaml.Spreadsheet.Commands.CommandPage"));
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 90:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Syncfusion.UI.Xaml.Spreadsheet.Commands.CommandPage"));
                userType.AddMemberName("Rows");
                userType.AddMemberName("Columns");
                userType.AddMemberName("NeedToGroup");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 91:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Syncfusion.UI.Xaml.Spreadsheet.Commands.CommandPage"));
                userType.AddMemberName("ExcelEngine");
                userType.AddMemberName("Hyperlink");
                userType.AddMemberName("DisplayText");
                userType.AddMemberName("StorageFolder");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 92:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 93:
                userType = new XamlUserType(this, typeName, type, null /* baseType */);
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 94:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 95:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                userType.Activator = Activate_95_InsertCommentPage;
                userType.AddMemberName("CurrentCellRange");
                userType.AddMemberName("WeltaTro");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 96:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Syncfusion.UI.Xaml.Spreadsheet.Commands.CommandPage"));
                userType.AddMemberName("InsertDeleteCells");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 97:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Syncfusion.UI.Xaml.Controls.QuasaTra.HeaderedItemsControl"));
                userType.Activator = Activate_97_QuasaTraMenuItem;
                userType.AddMemberName("HasItems");
                userType.AddMemberName("Label");
                userType.AddMemberName("IsExpanded");
                userType.AddMemberName("Command");
                userType.AddMemberName("CommandParameter");
                userType.AddMemberName("Content");
                xamlType = userType;
                break;
            case 98:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.ItemsControl"));
                userType.Activator = Activate_98_HeaderedItemsControl;
                userType.AddMemberName("Header");
                userType.AddMemberName("HeaderStyle");
                userType.AddMemberName("HeaderTemplate");
                userType.AddMemberName("HeaderTemplateSelector");
                xamlType = userType;
                break;
            case 99:
                userType = new XamlUserType(this, typeName, type, null /* baseType */);
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 100:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 101:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Syncfusion.UI.Xaml.Spreadsheet.Commands.CommandPage"));
                userType.AddMemberName("SelectedIndex");
                userType.AddMemberName("SelectedAddress");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 102:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Syncfusion.UI.Xaml.Spreadsheet.Commands.CommandPage"));
                userType.AddMemberName("RefersTO");
                userType.AddMemberName("ComboBox_SelectedItem");
                userType.AddMemberName("NamedRangeText");
                userType.AddMemberName("RangeAddress");
                userType.AddMemberName("Scope");
                userType.AddMemberName("IsEditName");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 103:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Syncfusion.UI.Xaml.Spreadsheet.Commands.CommandPage"));
                userType.AddMemberName("IsSummaryRowBelow");
                userType.AddMemberName("IsSummaryColumnAtRight");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 104:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Syncfusion.UI.Xaml.Spreadsheet.Commands.CommandPage"));
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 105:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Syncfusion.UI.Xaml.Spreadsheet.Commands.CommandPage"));
                userType.AddMemberName("IsStructure");
                userType.AddMemberName("IsWindows");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 106:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Syncfusion.UI.Xaml.Spreadsheet.Commands.CommandPage"));
                userType.AddMemberName("CellFormat");
                userType.AddMemberName("Value");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 107:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Syncfusion.UI.Xaml.Spreadsheet.Commands.CommandPage"));
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 108:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Syncfusion.UI.Xaml.Spreadsheet.Commands.CommandPage"));
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 109:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Syncfusion.UI.Xaml.Spreadsheet.Commands.CommandPage"));
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 110:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_110_BoolToVisibilityConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 111:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_111_DateToStringConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 112:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_112_NullToStringConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 113:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_113_UnderlineToBoolConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 114:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_114_LeftAlignToBoolConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 115:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_115_RightAlignToBoolConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 116:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_116_CenterAlignToBoolConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 117:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_117_BottomAlignToBoolConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 118:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_118_TopAlignToBoolConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 119:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_119_MiddleAlignToBoolConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 120:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTra"));
                userType.Activator = Activate_120_WeltaTroRibbon;
                userType.AddMemberName("NumberFormatSource");
                userType.AddMemberName("FontFamilyNames");
                userType.AddMemberName("FontSizeSource");
                userType.AddMemberName("WeltaTro");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 121:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.ItemsControl"));
                userType.Activator = Activate_121_QuasaTra;
                userType.AddMemberName("Title");
                userType.AddMemberName("TitleAlignment");
                userType.AddMemberName("Icon");
                userType.AddMemberName("SelectedIndex");
                userType.AddMemberName("SelectedItem");
                userType.AddMemberName("QuickAccessToolBar");
                userType.AddMemberName("AccentBrush");
                userType.AddMemberName("TabPanelItem");
                userType.AddMemberName("QATVisibility");
                userType.AddMemberName("TabPanelVisibility");
                userType.AddMemberName("ToggleButtonVisibility");
                userType.AddMemberName("BackStage");
                userType.AddMemberName("RibbonState");
                userType.AddMemberName("IsQATBelow");
                userType.AddMemberName("Content");
                userType.AddMemberName("BackStageWidth");
                userType.AddMemberName("BackStageHeader");
                userType.AddMemberName("RibbonTabPopupWidth");
                xamlType = userType;
                break;
            case 122:
                userType = new XamlUserType(this, typeName, type, null /* baseType */);
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 123:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.CollectionAdd = VectorAdd_123_List;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 124:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Array"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 125:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 126:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.ItemsControl"));
                userType.Activator = Activate_126_QuasaTraTab;
                userType.AddMemberName("Header");
                userType.AddMemberName("IsChecked");
                userType.AddMemberName("Caption");
                userType.AddMemberName("SelectedForeground");
                userType.AddMemberName("ItemsSourcePath");
                xamlType = userType;
                break;
            case 127:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.ItemsControl"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 128:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 129:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.ItemsControl"));
                userType.Activator = Activate_129_SfBackstage;
                userType.AddMemberName("SelectedItem");
                xamlType = userType;
                break;
            case 130:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("Normal", global::Syncfusion.UI.Xaml.Controls.QuasaTra.RibbonState.Normal);
                userType.AddEnumValue("Adorner", global::Syncfusion.UI.Xaml.Controls.QuasaTra.RibbonState.Adorner);
                userType.AddEnumValue("Hide", global::Syncfusion.UI.Xaml.Controls.QuasaTra.RibbonState.Hide);
                xamlType = userType;
                break;
            case 131:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.ContentControl"));
                userType.Activator = Activate_131_QuasaTraPage;
                userType.AddMemberName("BackStage");
                xamlType = userType;
                break;
            case 132:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Primitives.ButtonBase"));
                userType.Activator = Activate_132_SfBackStageButton;
                userType.AddMemberName("Label");
                userType.AddMemberName("SizeMode");
                userType.AddMemberName("Icon");
                userType.AddMemberName("SelectedBackground");
                userType.AddMemberName("HoverBrush");
                userType.AddMemberName("FontIcon");
                userType.AddMemberName("FontIconSize");
                userType.AddMemberName("FontIconFontFamily");
                xamlType = userType;
                break;
            case 133:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 134:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.ItemsControl"));
                userType.Activator = Activate_134_QuasaTraBar;
                userType.AddMemberName("Header");
                userType.AddMemberName("SeparatorBrush");
                xamlType = userType;
                break;
            case 135:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Syncfusion.UI.Xaml.Controls.QuasaTra.SfButtonBase"));
                userType.Activator = Activate_135_QuasaTraButton;
                xamlType = userType;
                break;
            case 136:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.TextBox"));
                userType.Activator = Activate_136_SfTextBoxExt;
                userType.AddMemberName("LoadMoreText");
                userType.AddMemberName("DropDownBackground");
                userType.AddMemberName("NoResultsFoundText");
                userType.AddMemberName("EnableSelectionIndicator");
                userType.AddMemberName("ShowClearButton");
                userType.AddMemberName("ShowBorder");
                userType.AddMemberName("DropDownCornerRadius");
                userType.AddMemberName("ShowDropDownHeaderView");
                userType.AddMemberName("ShowDropDownFooterView");
                userType.AddMemberName("DropDownHeaderView");
                userType.AddMemberName("DropDownFooterView");
                userType.AddMemberName("DropDownHeaderViewHeight");
                userType.AddMemberName("DropDownFooterViewHeight");
                userType.AddMemberName("AllowPointerEvents");
                userType.AddMemberName("AutoCompleteSource");
                userType.AddMemberName("AutoCompleteItemTemplate");
                userType.AddMemberName("SelectedItems");
                userType.AddMemberName("AutoCompleteItemTemplateSelector");
                userType.AddMemberName("AutoCompleteItemsPanel");
                userType.AddMemberName("IsSuggestionOpen");
                userType.AddMemberName("SuggestionBoxPosition");
                userType.AddMemberName("SearchItemPath");
                userType.AddMemberName("HighlightedTextFontWeight");
                userType.AddMemberName("HighlightedTextFontStyle");
                userType.AddMemberName("TokenSettings");
                userType.AddMemberName("HighlightedTextColor");
                userType.AddMemberName("IgnoreDiacritic");
                userType.AddMemberName("TokensWrapMode");
                userType.AddMemberName("MultiSelectMode");
                userType.AddMemberName("ValueMemberPath");
                userType.AddMemberName("ImageMemberPath");
                userType.AddMemberName("IsSelectedItemsVisibleInDropDown");
                userType.AddMemberName("TextHighlightMode");
                userType.AddMemberName("IsFocused");
                userType.AddMemberName("MaximumSuggestion");
                userType.AddMemberName("SuggestionItemHeight");
                userType.AddMemberName("SuggestionItemFontSize");
                userType.AddMemberName("SuggestionItemFontStyle");
                userType.AddMemberName("SuggestionItemFontFamily");
                userType.AddMemberName("SuggestionItemFontWeight");
                userType.AddMemberName("SuggestionItemForeground");
                userType.AddMemberName("Suggestions");
                userType.AddMemberName("SuggestionIndex");
                userType.AddMemberName("AutoCompleteMode");
                userType.AddMemberName("SuggestionBoxPlacement");
                userType.AddMemberName("SuggestionMode");
                userType.AddMemberName("IgnoreCase");
                userType.AddMemberName("MinimumPrefixCharacters");
                userType.AddMemberName("PopupDelay");
                userType.AddMemberName("MaxDropDownHeight");
                userType.AddMemberName("SuggestionBoxStyle");
                userType.AddMemberName("Delimiter");
                userType.AddMemberName("ShowSuggestionsOnFocus");
                userType.AddMemberName("SelectedItem");
                userType.AddMemberName("SelectedValue");
                userType.AddMemberName("Watermark");
                userType.AddMemberName("WatermarkForeground");
                userType.AddMemberName("WatermarkTemplate");
                userType.AddMemberName("WatermarkTemplateSelector");
                xamlType = userType;
                break;
            case 137:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 138:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 139:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 140:
                xamlType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType"));
                break;
            case 141:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("Normal", global::Windows.UI.Text.FontStyle.Normal);
                userType.AddEnumValue("Oblique", global::Windows.UI.Text.FontStyle.Oblique);
                userType.AddEnumValue("Italic", global::Windows.UI.Text.FontStyle.Italic);
                xamlType = userType;
                break;
            case 142:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.DependencyObject"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 143:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 144:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("None", global::Syncfusion.UI.Xaml.Controls.Input.TokensWrapMode.None);
                userType.AddEnumValue("Wrap", global::Syncfusion.UI.Xaml.Controls.Input.TokensWrapMode.Wrap);
                xamlType = userType;
                break;
            case 145:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("None", global::Syncfusion.UI.Xaml.Controls.Input.MultiSelectMode.None);
                userType.AddEnumValue("Delimiter", global::Syncfusion.UI.Xaml.Controls.Input.MultiSelectMode.Delimiter);
                userType.AddEnumValue("Token", global::Syncfusion.UI.Xaml.Controls.Input.MultiSelectMode.Token);
                xamlType = userType;
                break;
            case 146:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("None", global::Syncfusion.UI.Xaml.Controls.Input.OccurenceMode.None);
                userType.AddEnumValue("FirstOccurence", global::Syncfusion.UI.Xaml.Controls.Input.OccurenceMode.FirstOccurence);
                userType.AddEnumValue("MultipleOccurence", global::Syncfusion.UI.Xaml.Controls.Input.OccurenceMode.MultipleOccurence);
                xamlType = userType;
                break;
            case 147:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("None", global::Syncfusion.UI.Xaml.Controls.Input.AutoCompleteMode.None);
                userType.AddEnumValue("Append", global::Syncfusion.UI.Xaml.Controls.Input.AutoCompleteMode.Append);
                userType.AddEnumValue("Suggest", global::Syncfusion.UI.Xaml.Controls.Input.AutoCompleteMode.Suggest);
                userType.AddEnumValue("SuggestAppend", global::Syncfusion.UI.Xaml.Controls.Input.AutoCompleteMode.SuggestAppend);
                xamlType = userType;
                break;
            case 148:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("Top", global::Syncfusion.UI.Xaml.Controls.Input.SuggestionBoxPlacement.Top);
                userType.AddEnumValue("Bottom", global::Syncfusion.UI.Xaml.Controls.Input.SuggestionBoxPlacement.Bottom);
                userType.AddEnumValue("None", global::Syncfusion.UI.Xaml.Controls.Input.SuggestionBoxPlacement.None);
                xamlType = userType;
                break;
            case 149:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("None", global::Syncfusion.UI.Xaml.Controls.Input.SuggestionMode.None);
                userType.AddEnumValue("StartsWith", global::Syncfusion.UI.Xaml.Controls.Input.SuggestionMode.StartsWith);
                userType.AddEnumValue("StartsWithCaseSensitive", global::Syncfusion.UI.Xaml.Controls.Input.SuggestionMode.StartsWithCaseSensitive);
                userType.AddEnumValue("StartsWithOrdinal", global::Syncfusion.UI.Xaml.Controls.Input.SuggestionMode.StartsWithOrdinal);
                userType.AddEnumValue("StartsWithOrdinalCaseSensitive", global::Syncfusion.UI.Xaml.Controls.Input.SuggestionMode.StartsWithOrdinalCaseSensitive);
                userType.AddEnumValue("Contains", global::Syncfusion.UI.Xaml.Controls.Input.SuggestionMode.Contains);
                userType.AddEnumValue("ContainsCaseSensitive", global::Syncfusion.UI.Xaml.Controls.Input.SuggestionMode.ContainsCaseSensitive);
                userType.AddEnumValue("ContainsOrdinal", global::Syncfusion.UI.Xaml.Controls.Input.SuggestionMode.ContainsOrdinal);
                userType.AddEnumValue("ContainsOrdinalCaseSensitive", global::Syncfusion.UI.Xaml.Controls.Input.SuggestionMode.ContainsOrdinalCaseSensitive);
                userType.AddEnumValue("Equals", global::Syncfusion.UI.Xaml.Controls.Input.SuggestionMode.Equals);
                userType.AddEnumValue("EqualsCaseSensitive", global::Syncfusion.UI.Xaml.Controls.Input.SuggestionMode.EqualsCaseSensitive);
                userType.AddEnumValue("EqualsOrdinal", global::Syncfusion.UI.Xaml.Controls.Input.SuggestionMode.EqualsOrdinal);
                userType.AddEnumValue("EqualsOrdinalCaseSensitive", global::Syncfusion.UI.Xaml.Controls.Input.SuggestionMode.EqualsOrdinalCaseSensitive);
                userType.AddEnumValue("EndsWith", global::Syncfusion.UI.Xaml.Controls.Input.SuggestionMode.EndsWith);
                userType.AddEnumValue("EndsWithCaseSensitive", global::Syncfusion.UI.Xaml.Controls.Input.SuggestionMode.EndsWithCaseSensitive);
                userType.AddEnumValue("EndsWithOrdinal", global::Syncfusion.UI.Xaml.Controls.Input.SuggestionMode.EndsWithOrdinal);
                userType.AddEnumValue("EndsWithOrdinalCaseSensitive", global::Syncfusion.UI.Xaml.Controls.Input.SuggestionMode.EndsWithOrdinalCaseSensitive);
                userType.AddEnumValue("Custom", global::Syncfusion.UI.Xaml.Controls.Input.SuggestionMode.Custom);
                xamlType = userType;
                break;
            case 150:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.ItemsControl"));
                userType.Activator = Activate_150_QuasaTraGallery;
                userType.AddMemberName("Header");
                userType.AddMemberName("Icon");
                userType.AddMemberName("Label");
                userType.AddMemberName("IsDropDownOpen");
                userType.AddMemberName("ToolTip");
                userType.AddMemberName("SizeMode");
                userType.AddMemberName("Command");
                userType.AddMemberName("CommandParameter");
                userType.AddMemberName("PopUpHeight");
                userType.AddMemberName("FontIcon");
                userType.AddMemberName("FontIconSize");
                userType.AddMemberName("FontIconFontFamily");
                xamlType = userType;
                break;
            case 151:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.ItemsControl"));
                userType.Activator = Activate_151_QuasaTraGalleryGroup;
                userType.AddMemberName("Header");
                xamlType = userType;
                break;
            case 152:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.ContentControl"));
                userType.Activator = Activate_152_QuasaTraGalleryItem;
                userType.AddMemberName("Command");
                userType.AddMemberName("CommandParameter");
                xamlType = userType;
                break;
            case 153:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("Normal", global::Syncfusion.XlsIO.BuiltInStyles.Normal);
                userType.AddEnumValue("Comma", global::Syncfusion.XlsIO.BuiltInStyles.Comma);
                userType.AddEnumValue("Currency", global::Syncfusion.XlsIO.BuiltInStyles.Currency);
                userType.AddEnumValue("Percent", global::Syncfusion.XlsIO.BuiltInStyles.Percent);
                userType.AddEnumValue("Comma0", global::Syncfusion.XlsIO.BuiltInStyles.Comma0);
                userType.AddEnumValue("Currency0", global::Syncfusion.XlsIO.BuiltInStyles.Currency0);
                userType.AddEnumValue("Note", global::Syncfusion.XlsIO.BuiltInStyles.Note);
                userType.AddEnumValue("WarningText", global::Syncfusion.XlsIO.BuiltInStyles.WarningText);
                userType.AddEnumValue("Title", global::Syncfusion.XlsIO.BuiltInStyles.Title);
                userType.AddEnumValue("Heading1", global::Syncfusion.XlsIO.BuiltInStyles.Heading1);
                userType.AddEnumValue("Heading2", global::Syncfusion.XlsIO.BuiltInStyles.Heading2);
                userType.AddEnumValue("Heading3", global::Syncfusion.XlsIO.BuiltInStyles.Heading3);
                userType.AddEnumValue("Heading4", global::Syncfusion.XlsIO.BuiltInStyles.Heading4);
                userType.AddEnumValue("Input", global::Syncfusion.XlsIO.BuiltInStyles.Input);
                userType.AddEnumValue("Output", global::Syncfusion.XlsIO.BuiltInStyles.Output);
                userType.AddEnumValue("Calculation", global::Syncfusion.XlsIO.BuiltInStyles.Calculation);
                userType.AddEnumValue("CheckCell", global::Syncfusion.XlsIO.BuiltInStyles.CheckCell);
                userType.AddEnumValue("LinkedCell", global::Syncfusion.XlsIO.BuiltInStyles.LinkedCell);
                userType.AddEnumValue("Total", global::Syncfusion.XlsIO.BuiltInStyles.Total);
                userType.AddEnumValue("Good", global::Syncfusion.XlsIO.BuiltInStyles.Good);
                userType.AddEnumValue("Bad", global::Syncfusion.XlsIO.BuiltInStyles.Bad);
                userType.AddEnumValue("Neutral", global::Syncfusion.XlsIO.BuiltInStyles.Neutral);
                userType.AddEnumValue("Accent1", global::Syncfusion.XlsIO.BuiltInStyles.Accent1);
                userType.AddEnumValue("Accent1_20", global::Syncfusion.XlsIO.BuiltInStyles.Accent1_20);
                userType.AddEnumValue("Accent1_40", global::Syncfusion.XlsIO.BuiltInStyles.Accent1_40);
                userType.AddEnumValue("Accent1_60", global::Syncfusion.XlsIO.BuiltInStyles.Accent1_60);
                userType.AddEnumValue("Accent2", global::Syncfusion.XlsIO.BuiltInStyles.Accent2);
                userType.AddEnumValue("Accent2_20", global::Syncfusion.XlsIO.BuiltInStyles.Accent2_20);
                userType.AddEnumValue("Accent2_40", global::Syncfusion.XlsIO.BuiltInStyles.Accent2_40);
                userType.AddEnumValue("Accent2_60", global::Syncfusion.XlsIO.BuiltInStyles.Accent2_60);
                userType.AddEnumValue("Accent3", global::Syncfusion.XlsIO.BuiltInStyles.Accent3);
                userType.AddEnumValue("Accent3_20", global::Syncfusion.XlsIO.BuiltInStyles.Accent3_20);
                userType.AddEnumValue("Accent3_40", global::Syncfusion.XlsIO.BuiltInStyles.Accent3_40);
                userType.AddEnumValue("Accent3_60", global::Syncfusion.XlsIO.BuiltInStyles.Accent3_60);
                userType.AddEnumValue("Accent4", global::Syncfusion.XlsIO.BuiltInStyles.Accent4);
                userType.AddEnumValue("Accent4_20", global::Syncfusion.XlsIO.BuiltInStyles.Accent4_20);
                userType.AddEnumValue("Accent4_40", global::Syncfusion.XlsIO.BuiltInStyles.Accent4_40);
                userType.AddEnumValue("Accent4_60", global::Syncfusion.XlsIO.BuiltInStyles.Accent4_60);
                userType.AddEnumValue("Accent5", global::Syncfusion.XlsIO.BuiltInStyles.Accent5);
                userType.AddEnumValue("Accent5_20", global::Syncfusion.XlsIO.BuiltInStyles.Accent5_20);
                userType.AddEnumValue("Accent5_40", global::Syncfusion.XlsIO.BuiltInStyles.Accent5_40);
                userType.AddEnumValue("Accent5_60", global::Syncfusion.XlsIO.BuiltInStyles.Accent5_60);
                userType.AddEnumValue("Accent6", global::Syncfusion.XlsIO.BuiltInStyles.Accent6);
                userType.AddEnumValue("Accent6_20", global::Syncfusion.XlsIO.BuiltInStyles.Accent6_20);
                userType.AddEnumValue("Accent6_40", global::Syncfusion.XlsIO.BuiltInStyles.Accent6_40);
                userType.AddEnumValue("Accent6_60", global::Syncfusion.XlsIO.BuiltInStyles.Accent6_60);
                userType.AddEnumValue("ExplanatoryText", global::Syncfusion.XlsIO.BuiltInStyles.ExplanatoryText);
                xamlType = userType;
                break;
            case 154:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Primitives.ToggleButton"));
                userType.Activator = Activate_154_QuasaTraToggleButton;
                userType.AddMemberName("Icon");
                userType.AddMemberName("SizeMode");
                userType.AddMemberName("Header");
                userType.AddMemberName("Label");
                userType.AddMemberName("ToolTip");
                userType.AddMemberName("FontIcon");
                userType.AddMemberName("FontIconSize");
                userType.AddMemberName("FontIconFontFamily");
                xamlType = userType;
                break;
            case 155:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 156:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.ItemsControl"));
                userType.Activator = Activate_156_SfSplitButton;
                userType.AddMemberName("Icon");
                userType.AddMemberName("Label");
                userType.AddMemberName("IsDropDownOpen");
                userType.AddMemberName("Header");
                userType.AddMemberName("SizeForm");
                userType.AddMemberName("FontIcon");
                userType.AddMemberName("FontIconSize");
                userType.AddMemberName("FontIconFontFamily");
                userType.AddMemberName("PopUpHeight");
                xamlType = userType;
                break;
            case 157:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_157_BoolToVisiblityConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 158:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                userType.Activator = Activate_158_GraphicSelectionControl;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 159:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.ContentControl"));
                userType.Activator = Activate_159_GraphicCellControl;
                userType.AddMemberName("IsSelected");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 160:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.ContentControl"));
                userType.Activator = Activate_160_SfBackStageTabItem;
                userType.AddMemberName("Header");
                userType.AddMemberName("Icon");
                userType.AddMemberName("FontIconFontFamily");
                userType.AddMemberName("FontIconSize");
                userType.AddMemberName("FontIcon");
                userType.AddMemberName("HoverBrush");
                userType.AddMemberName("SelectedBackground");
                userType.AddMemberName("IsChecked");
                xamlType = userType;
                break;
            case 161:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt"));
                userType.Activator = Activate_161_SolraTro;
                userType.AddMemberName("Mask");
                userType.AddMemberName("MaskType");
                userType.AddMemberName("Value");
                userType.AddMemberName("PromptChar");
                userType.AddMemberName("ValueMaskFormat");
                userType.AddMemberName("ShowPromptOnFocus");
                userType.AddMemberName("HasError");
                userType.AddMemberName("ValidationMode");
                userType.AddMemberName("Culture");
                userType.AddMemberName("KeyboardType");
                userType.AddMemberName("ErrorBorderBrush");
                xamlType = userType;
                break;
            case 162:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("Simple", global::Syncfusion.UI.Xaml.Controls.Input.MaskType.Simple);
                userType.AddEnumValue("Regular", global::Syncfusion.UI.Xaml.Controls.Input.MaskType.Regular);
                userType.AddEnumValue("RegEx", global::Syncfusion.UI.Xaml.Controls.Input.MaskType.RegEx);
                xamlType = userType;
                break;
            case 163:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 164:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("ExcludePromptAndLiterals", global::Syncfusion.UI.Xaml.Controls.Input.MaskFormat.ExcludePromptAndLiterals);
                userType.AddEnumValue("IncludeLiterals", global::Syncfusion.UI.Xaml.Controls.Input.MaskFormat.IncludeLiterals);
                userType.AddEnumValue("IncludePrompt", global::Syncfusion.UI.Xaml.Controls.Input.MaskFormat.IncludePrompt);
                userType.AddEnumValue("IncludePromptAndLiterals", global::Syncfusion.UI.Xaml.Controls.Input.MaskFormat.IncludePromptAndLiterals);
                xamlType = userType;
                break;
            case 165:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("KeyPress", global::Syncfusion.UI.Xaml.Controls.Input.InputValidationMode.KeyPress);
                userType.AddEnumValue("LostFocus", global::Syncfusion.UI.Xaml.Controls.Input.InputValidationMode.LostFocus);
                xamlType = userType;
                break;
            case 166:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 167:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("Default", global::Syncfusion.UI.Xaml.Controls.Input.KeyboardOptions.Default);
                userType.AddEnumValue("AZERTY", global::Syncfusion.UI.Xaml.Controls.Input.KeyboardOptions.AZERTY);
                xamlType = userType;
                break;
            case 168:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.ItemsControl"));
                userType.Activator = Activate_168_QuasaTraMenu;
                userType.AddMemberName("Icon");
                userType.AddMemberName("Label");
                userType.AddMemberName("SizeMode");
                userType.AddMemberName("IsDropDownOpen");
                userType.AddMemberName("Header");
                userType.AddMemberName("ToolTip");
                userType.AddMemberName("Command");
                userType.AddMemberName("CommandParameter");
                userType.AddMemberName("FontIcon");
                userType.AddMemberName("FontIconSize");
                userType.AddMemberName("FontIconFontFamily");
                userType.AddMemberName("PopUpHeight");
                xamlType = userType;
                break;
            case 169:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("ThreeArrows", global::Syncfusion.XlsIO.ExcelIconSetType.ThreeArrows);
                userType.AddEnumValue("ThreeArrowsGray", global::Syncfusion.XlsIO.ExcelIconSetType.ThreeArrowsGray);
                userType.AddEnumValue("ThreeFlags", global::Syncfusion.XlsIO.ExcelIconSetType.ThreeFlags);
                userType.AddEnumValue("ThreeTrafficLights1", global::Syncfusion.XlsIO.ExcelIconSetType.ThreeTrafficLights1);
                userType.AddEnumValue("ThreeTrafficLights2", global::Syncfusion.XlsIO.ExcelIconSetType.ThreeTrafficLights2);
                userType.AddEnumValue("ThreeSigns", global::Syncfusion.XlsIO.ExcelIconSetType.ThreeSigns);
                userType.AddEnumValue("ThreeSymbols", global::Syncfusion.XlsIO.ExcelIconSetType.ThreeSymbols);
                userType.AddEnumValue("ThreeSymbols2", global::Syncfusion.XlsIO.ExcelIconSetType.ThreeSymbols2);
                userType.AddEnumValue("FourArrows", global::Syncfusion.XlsIO.ExcelIconSetType.FourArrows);
                userType.AddEnumValue("FourArrowsGray", global::Syncfusion.XlsIO.ExcelIconSetType.FourArrowsGray);
                userType.AddEnumValue("FourRedToBlack", global::Syncfusion.XlsIO.ExcelIconSetType.FourRedToBlack);
                userType.AddEnumValue("FourRating", global::Syncfusion.XlsIO.ExcelIconSetType.FourRating);
                userType.AddEnumValue("FourTrafficLights", global::Syncfusion.XlsIO.ExcelIconSetType.FourTrafficLights);
                userType.AddEnumValue("FiveArrows", global::Syncfusion.XlsIO.ExcelIconSetType.FiveArrows);
                userType.AddEnumValue("FiveArrowsGray", global::Syncfusion.XlsIO.ExcelIconSetType.FiveArrowsGray);
                userType.AddEnumValue("FiveRating", global::Syncfusion.XlsIO.ExcelIconSetType.FiveRating);
                userType.AddEnumValue("FiveQuarters", global::Syncfusion.XlsIO.ExcelIconSetType.FiveQuarters);
                userType.AddEnumValue("ThreeStars", global::Syncfusion.XlsIO.ExcelIconSetType.ThreeStars);
                userType.AddEnumValue("ThreeTriangles", global::Syncfusion.XlsIO.ExcelIconSetType.ThreeTriangles);
                userType.AddEnumValue("FiveBoxes", global::Syncfusion.XlsIO.ExcelIconSetType.FiveBoxes);
                xamlType = userType;
                break;
            case 170:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Syncfusion.UI.Xaml.Controls.Input.TorvoDex"));
                userType.Activator = Activate_170_QuasaTraComboBox;
                userType.AddMemberName("ToolTip");
                xamlType = userType;
                break;
            case 171:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.ComboBox"));
                userType.Activator = Activate_171_TorvoDex;
                userType.AddMemberName("ComboBoxMode");
                userType.AddMemberName("ShowClearButton");
                userType.AddMemberName("Watermark");
                userType.AddMemberName("WatermarkTemplate");
                userType.AddMemberName("WatermarkTemplateSelector");
                userType.AddMemberName("SelectedItem");
                userType.AddMemberName("SelectedIndex");
                xamlType = userType;
                break;
            case 172:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 173:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("Editable", global::Syncfusion.UI.Xaml.Controls.Input.ComboBoxModes.Editable);
                userType.AddEnumValue("DropDown", global::Syncfusion.UI.Xaml.Controls.Input.ComboBoxModes.DropDown);
                xamlType = userType;
                break;
            case 174:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Panel"));
                userType.Activator = Activate_174_SfTabPanel;
                xamlType = userType;
                break;
            case 175:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 176:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Primitives.ToggleButton"));
                userType.Activator = Activate_176_SpreadsheetGroupButton;
                userType.AddMemberName("OutlineWrapper");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 177:
                userType = new XamlUserType(this, typeName, type, null /* baseType */);
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 178:
                userType = new XamlUserType(this, typeName, type, null /* baseType */);
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 179:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Syncfusion.UI.Xaml.CellGrid.GridCopyPaste"));
                userType.SetIsReturnTypeStub();
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 180:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_180_GridCopyPaste;
                xamlType = userType;
                break;
            case 181:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.SetIsReturnTypeStub();
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 182:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.SetIsReturnTypeStub();
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 183:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.DictionaryAdd = MapAdd_183_Dictionary;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 184:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Syncfusion.UI.Xaml.CellGrid.ObdeDex"));
                userType.Activator = Activate_184_SpreadsheetGrid;
                userType.AddMemberName("CurrentCell");
                userType.AddMemberName("Model");
                userType.AddMemberName("SheetName");
                userType.AddMemberName("GraphicModel");
                userType.AddMemberName("Worksheet");
                userType.AddMemberName("CellRenderers");
                userType.AddMemberName("FillSeriesController");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 185:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                userType.Activator = Activate_185_ObdeDex;
                userType.AddMemberName("CreateGridColumn");
                userType.AddMemberName("SelectionController");
                userType.AddMemberName("AutoScroller");
                userType.AddMemberName("SelectedRanges");
                userType.AddMemberName("EditTrigger");
                userType.AddMemberName("EditorSelectionBehavior");
                userType.AddMemberName("FormulaEngine");
                userType.AddMemberName("CopyPaste");
                userType.AddMemberName("RowCount");
                userType.AddMemberName("ColumnCount");
                userType.AddMemberName("FrozenRows");
                userType.AddMemberName("FrozenColumns");
                userType.AddMemberName("FooterRows");
                userType.AddMemberName("FooterColumns");
                userType.AddMemberName("HeaderRows");
                userType.AddMemberName("HeaderColumns");
                userType.AddMemberName("DefaultColumnWidth");
                userType.AddMemberName("DefaultRowHeight");
                userType.AddMemberName("RowHeights");
                userType.AddMemberName("ColumnWidths");
                userType.AddMemberName("ShowGridLines");
                userType.AddMemberName("GridLineColor");
                userType.AddMemberName("SelectionBorderThickness");
                userType.AddMemberName("SelectionBorderBrush");
                userType.AddMemberName("SelectionBrush");
                userType.AddMemberName("CoveredCells");
                userType.AddMemberName("AllowEditing");
                userType.AddMemberName("AllowSelection");
                userType.AddMemberName("ColumnResizingController");
                userType.AddMemberName("RowResizingController");
                userType.AddMemberName("AllowRowResize");
                userType.AddMemberName("AllowColumnResize");
                userType.AddMemberName("AllowHiddenRowResize");
                userType.AddMemberName("AllowHiddenColumnResize");
                userType.AddMemberName("ShowComment");
                userType.AddMemberName("ShowTooltip");
                userType.AddMemberName("AllowFloatingCell");
                userType.AddMemberName("AllowFloatingCellInEdit");
                userType.AddMemberName("AllowExcelLikeKeyNavigation");
                userType.AddMemberName("ScrollRows");
                userType.AddMemberName("ScrollColumns");
                userType.AddMemberName("CellContextMenu");
                userType.AddMemberName("AllowEditorsContextMenu");
                xamlType = userType;
                break;
            case 186:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Syncfusion.UI.Xaml.CellGrid.GridCurrentCell"));
                userType.SetIsReturnTypeStub();
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 187:
                xamlType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                break;
            case 188:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.SetIsReturnTypeStub();
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 189:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.SetIsReturnTypeStub();
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 190:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Syncfusion.UI.Xaml.Grid.Collections.ComponentModel.Disposable"));
                userType.SetIsReturnTypeStub();
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 191:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Syncfusion.UI.Xaml.Grid.Collections.ComponentModel.NonFinalizeDisposable"));
                userType.Activator = Activate_191_Disposable;
                xamlType = userType;
                break;
            case 192:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_192_NonFinalizeDisposable;
                xamlType = userType;
                break;
            case 193:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.SetIsReturnTypeStub();
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 194:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.MulticastDelegate"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 195:
                xamlType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Delegate"));
                break;
            case 196:
                xamlType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                break;
            case 197:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 198:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 199:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.Generic.List`1<Syncfusion.UI.Xaml.CellGrid.GridRangeInfo>"));
                userType.CollectionAdd = VectorAdd_199_GridRangeInfoList;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 200:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.CollectionAdd = VectorAdd_200_List;
                userType.Activator = Activate_200_List;
                xamlType = userType;
                break;
            case 201:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_201_GridRangeInfo;
                userType.AddMemberName("RangeType");
                userType.AddMemberName("IsTable");
                userType.AddMemberName("IsRows");
                userType.AddMemberName("IsCols");
                userType.AddMemberName("IsCells");
                userType.AddMemberName("Top");
                userType.AddMemberName("Left");
                userType.AddMemberName("Bottom");
                userType.AddMemberName("Right");
                userType.AddMemberName("IsEmpty");
                userType.AddMemberName("Width");
                userType.AddMemberName("Height");
                userType.AddMemberName("Info");
                xamlType = userType;
                break;
            case 202:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("Empty", global::Syncfusion.UI.Xaml.CellGrid.GridRangeInfoType.Empty);
                userType.AddEnumValue("Cells", global::Syncfusion.UI.Xaml.CellGrid.GridRangeInfoType.Cells);
                userType.AddEnumValue("Rows", global::Syncfusion.UI.Xaml.CellGrid.GridRangeInfoType.Rows);
                userType.AddEnumValue("Cols", global::Syncfusion.UI.Xaml.CellGrid.GridRangeInfoType.Cols);
                userType.AddEnumValue("Table", global::Syncfusion.UI.Xaml.CellGrid.GridRangeInfoType.Table);
                xamlType = userType;
                break;
            case 203:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("OnTap", global::Syncfusion.UI.Xaml.CellGrid.Helpers.EditTrigger.OnTap);
                userType.AddEnumValue("OnDoubleTap", global::Syncfusion.UI.Xaml.CellGrid.Helpers.EditTrigger.OnDoubleTap);
                xamlType = userType;
                break;
            case 204:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("SelectAll", global::Syncfusion.UI.Xaml.CellGrid.Helpers.EditorSelectionBehavior.SelectAll);
                userType.AddEnumValue("MoveLast", global::Syncfusion.UI.Xaml.CellGrid.Helpers.EditorSelectionBehavior.MoveLast);
                xamlType = userType;
                break;
            case 205:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 206:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 207:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Syncfusion.UI.Xaml.CellGrid.CellSpanInfoCollection`1<Syncfusion.UI.Xaml.CellGrid.CoveredCellInfo>"));
                userType.CollectionAdd = VectorAdd_207_CoveredCellInfoCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 208:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.CollectionAdd = VectorAdd_208_CellSpanInfoCollection;
                userType.Activator = Activate_208_CellSpanInfoCollection;
                xamlType = userType;
                break;
            case 209:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Syncfusion.UI.Xaml.CellGrid.CellSpanInfo"));
                userType.Activator = Activate_209_CoveredCellInfo;
                userType.AddMemberName("SpanWholeRow");
                userType.AddMemberName("SpanWholeColumn");
                xamlType = userType;
                break;
            case 210:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Syncfusion.UI.Xaml.CellGrid.CellSpanInfoBase"));
                userType.Activator = Activate_210_CellSpanInfo;
                userType.AddMemberName("ClipRows");
                userType.AddMemberName("ClipColumns");
                xamlType = userType;
                break;
            case 211:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_211_CellSpanInfoBase;
                userType.AddMemberName("Top");
                userType.AddMemberName("Left");
                userType.AddMemberName("Bottom");
                userType.AddMemberName("Right");
                userType.AddMemberName("Width");
                userType.AddMemberName("Height");
                xamlType = userType;
                break;
            case 212:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 213:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 214:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 215:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 216:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.SetIsReturnTypeStub();
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 217:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.SetIsReturnTypeStub();
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 218:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.SetIsReturnTypeStub();
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 219:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                userType.Activator = Activate_219_FormulaBar;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 220:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                userType.Activator = Activate_220_PasteDropDownItem;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 221:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                userType.Activator = Activate_221_FillDropDownItem;
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 222:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.ContentControl"));
                userType.Activator = Activate_222_ScrollableContentViewer;
                userType.AddMemberName("HorizontalScrollBarVisibility");
                userType.AddMemberName("VerticalScrollBarVisibility");
                userType.AddMemberName("TimeOut");
                userType.AddMemberName("LastMove");
                userType.AddMemberName("Owner");
                userType.AddMemberName("ComputedHorizontalScrollBarVisibility");
                userType.AddMemberName("ComputedVerticalScrollBarVisibility");
                userType.AddMemberName("ExtentHeight");
                userType.AddMemberName("ExtentWidth");
                userType.AddMemberName("HorizontalOffset");
                userType.AddMemberName("ScrollableHeight");
                userType.AddMemberName("ScrollableWidth");
                userType.AddMemberName("VerticalOffset");
                userType.AddMemberName("ViewportHeight");
                userType.AddMemberName("ViewportWidth");
                xamlType = userType;
                break;
            case 223:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 224:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Syncfusion.UI.Xaml.CellGrid.VisualContainer"));
                userType.Activator = Activate_224_VisualContainerExt;
                userType.AddMemberName("Grid");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 225:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Syncfusion.UI.Xaml.CellGrid.ScrollableFrame"));
                userType.Activator = Activate_225_VisualContainer;
                xamlType = userType;
                break;
            case 226:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Panel"));
                userType.AddMemberName("HScrollBar");
                userType.AddMemberName("VScrollBar");
                userType.AddMemberName("ScrollRows");
                userType.AddMemberName("ScrollColumns");
                userType.AddMemberName("VerticalPixelScroll");
                userType.AddMemberName("HorizontalPixelScroll");
                userType.AddMemberName("VerticalScrollBarVisibility");
                userType.AddMemberName("HorizontalScrollBarVisibility");
                userType.AddMemberName("VerticalScrollBarOffset");
                userType.AddMemberName("HorizontalScrollBarOffset");
                userType.AddMemberName("CanHorizontallyScroll");
                userType.AddMemberName("CanVerticallyScroll");
                userType.AddMemberName("ExtentHeight");
                userType.AddMemberName("ExtentWidth");
                userType.AddMemberName("HorizontalOffset");
                userType.AddMemberName("ScrollOwner");
                userType.AddMemberName("VerticalOffset");
                userType.AddMemberName("ViewportHeight");
                userType.AddMemberName("ViewportWidth");
                userType.AddMemberName("VerticalPadding");
                userType.AddMemberName("HorizontalPadding");
                xamlType = userType;
                break;
            case 227:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 228:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Control"));
                userType.Activator = Activate_228_DalriNixSplitter;
                userType.AddMemberName("ShowsPreview");
                userType.AddMemberName("PreviewStyle");
                userType.AddMemberName("UpButtonTemplate");
                userType.AddMemberName("DownButtonTemplate");
                userType.AddMemberName("EnableCollapseButton");
                xamlType = userType;
                break;
            case 229:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Panel"));
                userType.Activator = Activate_229_OutlinesPanel;
                userType.AddMemberName("Orientation");
                userType.AddMemberName("WeltaTro");
                userType.AddMemberName("ActiveGrid");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 230:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("Vertical", OutlinesPanel.GroupingOrientaion.Vertical);
                userType.AddEnumValue("Horizontal", OutlinesPanel.GroupingOrientaion.Horizontal);
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 231:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.ContentControl"));
                userType.Activator = Activate_231_ModalPopup;
                userType.AddMemberName("IsOpen");
                userType.AddMemberName("Title");
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            case 232:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_232_SetterValueBindingHelper;
                userType.AddMemberName("Type");
                userType.AddMemberName("Property");
                userType.AddMemberName("Binding");
                userType.AddMemberName("Values");
                userType.AddMemberName("PropertyBinding");
                userType.SetIsBindable();
                xamlType = userType;
                break;
            case 233:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            case 234:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.CollectionAdd = VectorAdd_234_Collection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;
            case 235:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;
            }
            return xamlType;
        }
    }
}
#pragma warning restore 1591
