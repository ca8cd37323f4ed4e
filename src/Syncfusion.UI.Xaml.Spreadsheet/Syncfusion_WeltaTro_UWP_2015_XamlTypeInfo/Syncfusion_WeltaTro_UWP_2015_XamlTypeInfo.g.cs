namespace Syncfusion.UI.Xaml.Spreadsheet.Syncfusion_WeltaTro_UWP_2015_XamlTypeInfo
{
    using System;
    using System.Collections;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Data;
    using Windows.UI.Xaml.Markup;
    using Windows.UI.Xaml.Controls.Primitives;
    using Syncfusion.UI.Xaml.Grid.GridCommon;
    using Syncfusion.UI.Xaml.Grid.Utility;
    using Syncfusion.UI.Xaml.SpreadsheetCommon;
    using Syncfusion.XlsIO;
    using Syncfusion.UI.Xaml.Spreadsheet.Resources;
    using Syncfusion.UI.Xaml.Converters;
    using Syncfusion.UI.Xaml.Spreadsheet.Commands;
    using Syncfusion.UI.Xaml.Spreadsheet.CommentMapping;
    using Syncfusion.UI.Xaml.Controls.Navigation;
    using Syncfusion.UI.Xaml.Controls.QuasaTra;
    using Syncfusion.UI.Xaml.Spreadsheet;
    using Syncfusion.UI.Xaml.Spreadsheet.GraphicCells;
    using Syncfusion.UI.Xaml.CellGrid;
    using Syncfusion.UI.Xaml.CellGrid.Utility;
    using Windows.UI.Core;
    using Syncfusion.UI.Xaml.Grid.Collections.ComponentModel;
    using InfoAttribute = Syncfusion.UI.Xaml.Grid.Collections.ComponentModel.InfoAttribute;
    using Syncfusion.UI.Xaml.Grid.ScrollAxis;
    using Syncfusion.UI.Xaml.Controls.Input;
    using Syncfusion.UI.Xaml.Spreadsheet.UndoRedoImpl;
    
    internal partial class XamlTypeInfoProvider
    {
        private int LookupTypeIndexByName(string typeName)
        {
            if (_typeNameTable == null)
            {
                InitTypeTables();
            }

            for (int i = 0; i < _typeNameTable.Length; i++)
            {
                if (string.CompareOrdinal(_typeNameTable[i], typeName) == 0)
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

            for (int i=0; i < _typeTable.Length; i++)
            {
                if (type == _typeTable[i])
                {
                    return i;
                }
            }
            return -1;
        }
        
        private object Activate_3_WeltaTro() { return new global::Syncfusion.UI.Xaml.Spreadsheet.WeltaTro(); }
        private object Activate_12_GridResourceWrapper() { return new global::Syncfusion.UI.Xaml.Spreadsheet.Resources.GridResourceWrapper(); }
        private object Activate_13_BooleanToVisibilityConverter() { return new global::Syncfusion.UI.Xaml.Converters.BooleanToVisibilityConverter(); }
        private object Activate_14_StringToBoolConverter() { return new global::Syncfusion.UI.Xaml.Spreadsheet.StringToBoolConverter(); }
        private object Activate_15_StringToVisibilityforMinValue() { return new global::Syncfusion.UI.Xaml.Spreadsheet.StringToVisibilityforMinValue(); }
        private object Activate_16_StringToVisibiltyforMaxValue() { return new global::Syncfusion.UI.Xaml.Spreadsheet.StringToVisibiltyforMaxValue(); }
        private object Activate_17_ExcelDataTypeToStringConverter() { return new global::Syncfusion.UI.Xaml.Spreadsheet.ExcelDataTypeToStringConverter(); }
        private object Activate_18_ExcelDataValidationComparisonOperatorToStringConverter() { return new global::Syncfusion.UI.Xaml.Spreadsheet.ExcelDataValidationComparisonOperatorToStringConverter(); }
        private object Activate_19_CellAddressConverter() { return new global::Syncfusion.UI.Xaml.Spreadsheet.CellAddressConverter(); }
        private object Activate_20_NullToBoolConverter() { return new global::Syncfusion.UI.Xaml.Spreadsheet.NullToBoolConverter(); }
        private object Activate_21_IndexToBoolConverter() { return new global::Syncfusion.UI.Xaml.Spreadsheet.IndexToBoolConverter(); }
        private object Activate_23_SfTabControl() { return new global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabControl(); }
        private object Activate_24_Selector() { return new global::Syncfusion.UI.Xaml.Primitives.Selector(); }
        private object Activate_36_List() { return new global::System.Collections.Generic.List<object>(); }
        private object Activate_38_SfTabItem() { return new global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabItem(); }
        private object Activate_40_ObservableCollection() { return new global::System.Collections.ObjectModel.ObservableCollection<object>(); }
        private object Activate_41_Collection() { return new global::System.Collections.ObjectModel.Collection<object>(); }
        private object Activate_46_List() { return new global::System.Collections.Generic.List<global::Syncfusion.UI.Xaml.Spreadsheet.Commands.DV_ExcelDataTypeInfo>(); }
        private object Activate_47_DV_ExcelDataTypeInfo() { return new global::Syncfusion.UI.Xaml.Spreadsheet.Commands.DV_ExcelDataTypeInfo(); }
        private object Activate_49_List() { return new global::System.Collections.Generic.List<global::Syncfusion.UI.Xaml.Spreadsheet.Commands.DV_ComparisionOperatorInfo>(); }

        private object Activate_50_DV_ComparisionOperatorInfo() { return new global::Syncfusion.UI.Xaml.Spreadsheet.Commands.DV_ComparisionOperatorInfo(); }

        private object Activate_56_List() { return new global::System.Collections.Generic.List<Syncfusion.XlsIO.IRange>(); }
        private object Activate_75_ColorConverter() { return new global::Syncfusion.UI.Xaml.Spreadsheet.ColorConverter(); }
        private object Activate_76_StringToFontStyleConverter() { return new global::Syncfusion.UI.Xaml.Spreadsheet.StringToFontStyleConverter(); }
        private object Activate_77_StringToFontWeightConverter() { return new global::Syncfusion.UI.Xaml.Spreadsheet.StringToFontWeightConverter(); }
        private object Activate_78_SfButtonBase() { return new global::Syncfusion.UI.Xaml.Controls.QuasaTra.SfButtonBase(); }
        private object Activate_83_SfDropDownButton() { return new global::Syncfusion.UI.Xaml.Controls.QuasaTra.SfDropDownButton(); }
        private object Activate_84_SfColorPicker() { return new global::Syncfusion.UI.Xaml.Controls.Media.SfColorPicker(); }
        private object Activate_91_ExcelEngine() { return new global::Syncfusion.XlsIO.ExcelEngine(); }
        private object Activate_94_InsertCommentPage() { return new global::Syncfusion.UI.Xaml.Spreadsheet.Commands.InsertCommentPage(); }
        private object Activate_96_QuasaTraMenuItem() { return new global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTraMenuItem(); }
        private object Activate_97_HeaderedItemsControl() { return new global::Syncfusion.UI.Xaml.Controls.QuasaTra.HeaderedItemsControl(); }
        private object Activate_109_BoolToVisibilityConverter() { return new global::Syncfusion.UI.Xaml.Spreadsheet.BoolToVisibilityConverter(); }
        private object Activate_110_DateToStringConverter() { return new global::Syncfusion.UI.Xaml.Spreadsheet.DateToStringConverter(); }
        private object Activate_111_NullToStringConverter() { return new global::Syncfusion.UI.Xaml.Spreadsheet.NullToStringConverter(); }
        private object Activate_112_UnderlineToBoolConverter() { return new global::Syncfusion.UI.Xaml.Spreadsheet.UnderlineToBoolConverter(); }
        private object Activate_113_LeftAlignToBoolConverter() { return new global::Syncfusion.UI.Xaml.Spreadsheet.LeftAlignToBoolConverter(); }
        private object Activate_114_RightAlignToBoolConverter() { return new global::Syncfusion.UI.Xaml.Spreadsheet.RightAlignToBoolConverter(); }
        private object Activate_115_CenterAlignToBoolConverter() { return new global::Syncfusion.UI.Xaml.Spreadsheet.CenterAlignToBoolConverter(); }
        private object Activate_116_BottomAlignToBoolConverter() { return new global::Syncfusion.UI.Xaml.Spreadsheet.BottomAlignToBoolConverter(); }
        private object Activate_117_TopAlignToBoolConverter() { return new global::Syncfusion.UI.Xaml.Spreadsheet.TopAlignToBoolConverter(); }
        private object Activate_118_MiddleAlignToBoolConverter() { return new global::Syncfusion.UI.Xaml.Spreadsheet.MiddleAlignToBoolConverter(); }
        private object Activate_119_WeltaTroRibbon() { return new global::Syncfusion.UI.Xaml.Spreadsheet.WeltaTroRibbon(); }
        private object Activate_120_QuasaTra() { return new global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTra(); }
        private object Activate_122_List() { return new global::System.Collections.Generic.List<string>(); }
        private object Activate_125_QuasaTraTab() { return new global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTraTab(); }
        private object Activate_126_QuickAccessToolBar() { return new global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuickAccessToolBar(); }
        private object Activate_128_SfBackstage() { return new global::Syncfusion.UI.Xaml.Controls.QuasaTra.SfBackstage(); }
        private object Activate_130_QuasaTraPage() { return new global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTraPage(); }
        private object Activate_131_SfBackStageButton() { return new global::Syncfusion.UI.Xaml.Controls.QuasaTra.SfBackStageButton(); }
        private object Activate_133_QuasaTraBar() { return new global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTraBar(); }
        private object Activate_134_QuasaTraButton() { return new global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTraButton(); }
        private object Activate_135_SfTextBoxExt() { return new global::Syncfusion.UI.Xaml.Controls.Input.SfTextBoxExt(); }
        private object Activate_139_TokenSettings() { return new global::Syncfusion.UI.Xaml.Controls.Input.TokenSettings(); }
        private object Activate_149_QuasaTraGallery() { return new global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTraGallery(); }
        private object Activate_150_QuasaTraGalleryGroup() { return new global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTraGalleryGroup(); }
        private object Activate_151_QuasaTraGalleryItem() { return new global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTraGalleryItem(); }
        private object Activate_153_QuasaTraToggleButton() { return new global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTraToggleButton(); }
        private object Activate_155_SfSplitButton() { return new global::Syncfusion.UI.Xaml.Controls.QuasaTra.SfSplitButton(); }
        private object Activate_156_BoolToVisiblityConverter() { return new global::Syncfusion.UI.Xaml.Spreadsheet.GraphicCells.BoolToVisiblityConverter(); }
        private object Activate_157_GraphicSelectionControl() { return new global::Syncfusion.UI.Xaml.Spreadsheet.GraphicCells.GraphicSelectionControl(); }
        private object Activate_158_GraphicCellControl() { return new global::Syncfusion.UI.Xaml.Spreadsheet.GraphicCells.GraphicCellControl(); }
        private object Activate_159_SfBackStageTabItem() { return new global::Syncfusion.UI.Xaml.Controls.QuasaTra.SfBackStageTabItem(); }
        private object Activate_160_SolraTro() { return new global::Syncfusion.UI.Xaml.Controls.Input.SolraTro(); }
        private object Activate_167_QuasaTraMenu() { return new global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTraMenu(); }
        private object Activate_169_QuasaTraComboBox() { return new global::Syncfusion.UI.Xaml.Controls.QuasaTra.QuasaTraComboBox(); }
        private object Activate_170_TorvoDex() { return new global::Syncfusion.UI.Xaml.Controls.Input.TorvoDex(); }
        private object Activate_173_SfTabPanel() { return new global::Syncfusion.UI.Xaml.Controls.Navigation.SfTabPanel(); }

        private object Activate_175_SpreadsheetGroupButton() { return new global::Syncfusion.UI.Xaml.Spreadsheet.SpreadsheetGroupButton(); }
        private object Activate_178_SpreadsheetCopyPaste() { return new global::Syncfusion.UI.Xaml.Spreadsheet.SpreadsheetCopyPaste(); }

        private object Activate_179_GridCopyPaste() { return new global::Syncfusion.UI.Xaml.CellGrid.GridCopyPaste(); }

        private object Activate_182_Dictionary() { return new global::System.Collections.Generic.Dictionary<string, global::Syncfusion.UI.Xaml.Spreadsheet.SpreadsheetGrid>(); }
        private object Activate_183_SpreadsheetGrid() { return new global::Syncfusion.UI.Xaml.Spreadsheet.SpreadsheetGrid(); }
        private object Activate_184_ObdeDex() { return new global::Syncfusion.UI.Xaml.CellGrid.ObdeDex(); }
        private object Activate_190_Disposable() { return new global::Syncfusion.UI.Xaml.Grid.Collections.ComponentModel.Disposable(); }
        private object Activate_191_NonFinalizeDisposable() { return new global::Syncfusion.UI.Xaml.Grid.Collections.ComponentModel.NonFinalizeDisposable(); }

        private object Activate_197_GridAutoScroller() { return new global::Syncfusion.UI.Xaml.CellGrid.GridAutoScroller(); }
        private object Activate_198_GridRangeInfoList() { return new global::Syncfusion.UI.Xaml.CellGrid.GridRangeInfoList(); }

        private object Activate_199_List() { return new global::System.Collections.Generic.List<Syncfusion.UI.Xaml.CellGrid.GridRangeInfo>(); }

        private object Activate_200_GridRangeInfo() { return new global::Syncfusion.UI.Xaml.CellGrid.GridRangeInfo(); }
        private object Activate_205_LineSizeCollection() { return new global::Syncfusion.UI.Xaml.Grid.ScrollAxis.LineSizeCollection(); }

        private object Activate_207_CellSpanInfoCollection() { return new global::Syncfusion.UI.Xaml.CellGrid.CellSpanInfoCollection<Syncfusion.UI.Xaml.CellGrid.CoveredCellInfo>(); }

        private object Activate_208_CoveredCellInfo() { return new global::Syncfusion.UI.Xaml.CellGrid.CoveredCellInfo(); }
        private object Activate_209_CellSpanInfo() { return new global::Syncfusion.UI.Xaml.CellGrid.CellSpanInfo(); }
        private object Activate_210_CellSpanInfoBase() { return new global::Syncfusion.UI.Xaml.CellGrid.CellSpanInfoBase(); }
        private object Activate_214_ContextMenu() { return new global::Syncfusion.UI.Xaml.CellGrid.ContextMenu(); }

        private object Activate_217_FormulaRangeSelectionController() { return new global::Syncfusion.UI.Xaml.Spreadsheet.FormulaRangeSelectionController(); }
        private object Activate_218_FormulaBar() { return new global::Syncfusion.UI.Xaml.Spreadsheet.FormulaBar(); }
        private object Activate_219_PasteDropDownItem() { return new global::Syncfusion.UI.Xaml.Spreadsheet.PasteDropDownItem(); }
        private object Activate_220_FillDropDownItem() { return new global::Syncfusion.UI.Xaml.Spreadsheet.FillDropDownItem(); }
        private object Activate_221_ScrollableContentViewer() { return new global::Syncfusion.UI.Xaml.Grid.GridCommon.ScrollableContentViewer(); }
        private object Activate_223_VisualContainerExt() { return new global::Syncfusion.UI.Xaml.Spreadsheet.VisualContainerExt(); }
        private object Activate_224_VisualContainer() { return new global::Syncfusion.UI.Xaml.CellGrid.VisualContainer(); }
        private object Activate_226_ScrollInfo() { return new global::Syncfusion.UI.Xaml.Grid.ScrollAxis.ScrollInfo(); }
        private object Activate_227_DalriNixSplitter() { return new global::Syncfusion.UI.Xaml.Controls.Input.DalriNixSplitter(); }
        private object Activate_228_OutlinesPanel() { return new global::Syncfusion.UI.Xaml.Spreadsheet.OutlinesPanel(); }

        private object Activate_230_ModalPopup() { return new global::Syncfusion.UI.Xaml.Spreadsheet.Commands.ModalPopup(); }

        private void VectorAdd_36_List(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<object> vector = (global::System.Collections.Generic.ICollection<object>)instance;
            object add = item;
            vector.Add(add);
        }
        private void VectorAdd_40_ObservableCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<object> vector = (global::System.Collections.Generic.ICollection<object>)instance;
            object add = item;
            vector.Add(add);
        }
        private void VectorAdd_41_Collection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<object> vector = (global::System.Collections.Generic.ICollection<object>)instance;
            object add = item;
            vector.Add(add);
        }
        private void VectorAdd_46_List(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Syncfusion.UI.Xaml.Spreadsheet.Commands.DV_ExcelDataTypeInfo> vector = (global::System.Collections.Generic.ICollection<global::Syncfusion.UI.Xaml.Spreadsheet.Commands.DV_ExcelDataTypeInfo>)instance;
            global::Syncfusion.UI.Xaml.Spreadsheet.Commands.DV_ExcelDataTypeInfo add = (global::Syncfusion.UI.Xaml.Spreadsheet.Commands.DV_ExcelDataTypeInfo)item;
            vector.Add(add);
        }
        private void VectorAdd_49_List(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Syncfusion.UI.Xaml.Spreadsheet.Commands.DV_ComparisionOperatorInfo> vector = (global::System.Collections.Generic.ICollection<global::Syncfusion.UI.Xaml.Spreadsheet.Commands.DV_ComparisionOperatorInfo>)instance;
            global::Syncfusion.UI.Xaml.Spreadsheet.Commands.DV_ComparisionOperatorInfo add = (global::Syncfusion.UI.Xaml.Spreadsheet.Commands.DV_ComparisionOperatorInfo)item;
            vector.Add(add);
        }
        private void VectorAdd_56_List(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<Syncfusion.XlsIO.IRange> vector = (global::System.Collections.Generic.ICollection<Syncfusion.XlsIO.IRange>)instance;
            global::Syncfusion.XlsIO.IRange add = (global::Syncfusion.XlsIO.IRange)item;
            vector.Add(add);
        }
        private void VectorAdd_122_List(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<string> vector = (global::System.Collections.Generic.ICollection<string>)instance;
            string add = (string)item;
            vector.Add(add);
        }

        private void MapAdd_182_Dictionary(object instance, object key, object item)
        {
            global::System.Collections.Generic.IDictionary<string, global::Syncfusion.UI.Xaml.Spreadsheet.SpreadsheetGrid> map = (global::System.Collections.Generic.IDictionary<string, global::Syncfusion.UI.Xaml.Spreadsheet.SpreadsheetGrid>)instance;
            string mapKey = (string)key;
            global::Syncfusion.UI.Xaml.Spreadsheet.SpreadsheetGrid mapItem = (global::Syncfusion.UI.Xaml.Spreadsheet.SpreadsheetGrid)item;
            map.Add(mapKey, mapItem);
        }

        private void VectorAdd_198_GridRangeInfoList(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Syncfusion.UI.Xaml.CellGrid.GridRangeInfo> vector = (global::System.Collections.Generic.ICollection<global::Syncfusion.UI.Xaml.CellGrid.GridRangeInfo>)instance;
            global::Syncfusion.UI.Xaml.CellGrid.GridRangeInfo add = (global::Syncfusion.UI.Xaml.CellGrid.GridRangeInfo)item;
            vector.Add(add);
        }
        private void VectorAdd_199_List(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Syncfusion.UI.Xaml.CellGrid.GridRangeInfo> vector = (global::System.Collections.Generic.ICollection<global::Syncfusion.UI.Xaml.CellGrid.GridRangeInfo>)instance;
            global::Syncfusion.UI.Xaml.CellGrid.GridRangeInfo add = (global::Syncfusion.UI.Xaml.CellGrid.GridRangeInfo)item;
            vector.Add(add);
        }
        private void VectorAdd_206_CoveredCellInfoCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Syncfusion.UI.Xaml.CellGrid.CoveredCellInfo> vector = (global::System.Collections.Generic.ICollection<global::Syncfusion.UI.Xaml.CellGrid.CoveredCellInfo>)instance;
            global::Syncfusion.UI.Xaml.CellGrid.CoveredCellInfo add = (global::Syncfusion.UI.Xaml.CellGrid.CoveredCellInfo)item;
            vector.Add(add);
        }
        private void VectorAdd_207_CellSpanInfoCollection(object instance, object item)
        {
            global::System.Collections.Generic.ICollection<global::Syncfusion.UI.Xaml.CellGrid.CoveredCellInfo> vector = (global::System.Collections.Generic.ICollection<global::Syncfusion.UI.Xaml.CellGrid.CoveredCellInfo>)instance;
            global::Syncfusion.UI.Xaml.CellGrid.CoveredCellInfo add = (global::Syncfusion.UI.Xaml.CellGrid.CoveredCellInfo)item;
            vector.Add(add);
        }
    }
}
