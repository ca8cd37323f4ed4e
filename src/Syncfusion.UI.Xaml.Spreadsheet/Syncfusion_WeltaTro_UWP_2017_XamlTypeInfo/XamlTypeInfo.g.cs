#pragma warning disable 108 // new keyword hiding
#pragma warning disable 114 // new keyword hiding
namespace Syncfusion.UI.Xaml.Spreadsheet.Syncfusion_WeltaTro_UWP_2017_XamlTypeInfo
{
    internal partial class XamlTypeInfoProvider
    {
    
        private void set_413_ObdeDex_DefaultColumnWidth(global::System.Object instance, global::System.Object Value)
        {
            ((global::Syncfusion.UI.Xaml.CellGrid.ObdeDex)instance).DefaultColumnWidth = (global::System.Double)Value;
        }
        private object get_414_ObdeDex_DefaultRowHeight(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.CellGrid.ObdeDex)instance).DefaultRowHeight;
        }
        private void set_414_ObdeDex_DefaultRowHeight(global::System.Object instance, global::System.Object Value)
        {
            ((global::Syncfusion.UI.Xaml.CellGrid.ObdeDex)instance).DefaultRowHeight = (global::System.Double)Value;
        }
        private object get_415_ObdeDex_RowHeights(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.CellGrid.ObdeDex)instance).RowHeights;
        }
        private object get_416_ObdeDex_ColumnWidths(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.CellGrid.ObdeDex)instance).ColumnWidths;
        }
        private object get_417_ObdeDex_ShowGridLines(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.CellGrid.ObdeDex)instance).ShowGridLines;
        }
        private void set_417_ObdeDex_ShowGridLines(global::System.Object instance, global::System.Object Value)
        {
            ((global::Syncfusion.UI.Xaml.CellGrid.ObdeDex)instance).ShowGridLines = (global::System.Boolean)Value;
        }
        private object get_418_ObdeDex_GridLineColor(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.CellGrid.ObdeDex)instance).GridLineColor;
        }
        private void set_418_ObdeDex_GridLineColor(global::System.Object instance, global::System.Object Value)
        {
            ((global::Syncfusion.UI.Xaml.CellGrid.ObdeDex)instance).GridLineColor = (global::Windows.UI.Xaml.Media.Brush)Value;
        }
        private object get_419_ObdeDex_SelectionBorderThickness(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.CellGrid.ObdeDex)instance).SelectionBorderThickness;
        }
        private void set_419_ObdeDex_SelectionBorderThickness(global::System.Object instance, global::System.Object Value)
        {
            ((global::Syncfusion.UI.Xaml.CellGrid.ObdeDex)instance).SelectionBorderThickness = (global::System.Double)Value;
        }
        private object get_420_ObdeDex_SelectionBorderBrush(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.CellGrid.ObdeDex)instance).SelectionBorderBrush;
        }
        private void set_420_ObdeDex_SelectionBorderBrush(global::System.Object instance, global::System.Object Value)
        {
            ((global::Syncfusion.UI.Xaml.CellGrid.ObdeDex)instance).SelectionBorderBrush = (global::Windows.UI.Xaml.Media.Brush)Value;
        }
        private object get_421_ObdeDex_SelectionBrush(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.CellGrid.ObdeDex)instance).SelectionBrush;
        }
        private void set_421_ObdeDex_SelectionBrush(global::System.Object instance, global::System.Object Value)
        {
            ((global::Syncfusion.UI.Xaml.CellGrid.ObdeDex)instance).SelectionBrush = (global::Windows.UI.Xaml.Media.Brush)Value;
        }
        private object get_422_ObdeDex_CoveredCells(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.CellGrid.ObdeDex)instance).CoveredCells;
        }
        private object get_423_CoveredCellInfo_SpanWholeRow(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.CellGrid.CoveredCellInfo)instance).SpanWholeRow;
        }
        private void set_423_CoveredCellInfo_SpanWholeRow(global::System.Object instance, global::System.Object Value)
        {
            ((global::Syncfusion.UI.Xaml.CellGrid.CoveredCellInfo)instance).SpanWholeRow = (global::System.Boolean)Value;
        }
        private object get_424_CoveredCellInfo_SpanWholeColumn(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.CellGrid.CoveredCellInfo)instance).SpanWholeColumn;
        }
        private void set_424_CoveredCellInfo_SpanWholeColumn(global::System.Object instance, global::System.Object Value)
        {
            ((global::Syncfusion.UI.Xaml.CellGrid.CoveredCellInfo)instance).SpanWholeColumn = (global::System.Boolean)Value;
        }
        private object get_425_CellSpanInfo_ClipRows(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.CellGrid.CellSpanInfo)instance).ClipRows;
        }
        private void set_425_CellSpanInfo_ClipRows(global::System.Object instance, global::System.Object Value)
        {
            ((global::Syncfusion.UI.Xaml.CellGrid.CellSpanInfo)instance).ClipRows = (global::System.Boolean)Value;
        }
        private object get_426_CellSpanInfo_ClipColumns(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.CellGrid.CellSpanInfo)instance).ClipColumns;
        }
        private void set_426_CellSpanInfo_ClipColumns(global::System.Object instance, global::System.Object Value)
        {
            ((global::Syncfusion.UI.Xaml.CellGrid.CellSpanInfo)instance).ClipColumns = (global::System.Boolean)Value;
        }
        private object get_427_CellSpanInfoBase_Top(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.CellGrid.CellSpanInfoBase)instance).Top;
        }
        private object get_428_CellSpanInfoBase_Left(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.CellGrid.CellSpanInfoBase)instance).Left;
        }
        private object get_429_CellSpanInfoBase_Bottom(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.CellGrid.CellSpanInfoBase)instance).Bottom;
        }
        private object get_430_CellSpanInfoBase_Right(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.CellGrid.CellSpanInfoBase)instance).Right;
        }
        private object get_431_CellSpanInfoBase_Width(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.CellGrid.CellSpanInfoBase)instance).Width;
        }
        private object get_432_CellSpanInfoBase_Height(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.CellGrid.CellSpanInfoBase)instance).Height;
        }
        private object get_433_ObdeDex_AllowEditing(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.CellGrid.ObdeDex)instance).AllowEditing;
        }
        private void set_433_ObdeDex_AllowEditing(global::System.Object instance, global::System.Object Value)
        {
            ((global::Syncfusion.UI.Xaml.CellGrid.ObdeDex)instance).AllowEditing = (global::System.Boolean)Value;
        }
        private object get_434_ObdeDex_AllowSelection(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.CellGrid.ObdeDex)instance).AllowSelection;
        }
        private void set_434_ObdeDex_AllowSelection(global::System.Object instance, global::System.Object Value)
        {
            ((global::Syncfusion.UI.Xaml.CellGrid.ObdeDex)instance).AllowSelection = (global::System.Boolean)Value;
        }
        private object get_435_ObdeDex_ColumnResizingController(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.CellGrid.ObdeDex)instance).ColumnResizingController;
        }
        private void set_435_ObdeDex_ColumnResizingController(global::System.Object instance, global::System.Object Value)
        {
            ((global::Syncfusion.UI.Xaml.CellGrid.ObdeDex)instance).ColumnResizingController = (global::Syncfusion.UI.Xaml.CellGrid.ColumnResizingController)Value;
        }
        private object get_436_ObdeDex_RowResizingController(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.CellGrid.ObdeDex)instance).RowResizingController;
        }
        private void set_436_ObdeDex_RowResizingController(global::System.Object instance, global::System.Object Value)
        {
            ((global::Syncfusion.UI.Xaml.CellGrid.ObdeDex)instance).RowResizingController = (global::Syncfusion.UI.Xaml.CellGrid.RowResizingController)Value;
        }
        private object get_437_ObdeDex_AllowRowResize(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.CellGrid.ObdeDex)instance).AllowRowResize;
        }
        private void set_437_ObdeDex_AllowRowResize(global::System.Object instance, global::System.Object Value)
        {
            ((global::Syncfusion.UI.Xaml.CellGrid.ObdeDex)instance).AllowRowResize = (global::System.Boolean)Value;
        }
        private object get_438_ObdeDex_AllowColumnResize(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.CellGrid.ObdeDex)instance).AllowColumnResize;
        }
        private void set_438_ObdeDex_AllowColumnResize(global::System.Object instance, global::System.Object Value)
        {
            ((global::Syncfusion.UI.Xaml.CellGrid.ObdeDex)instance).AllowColumnResize = (global::System.Boolean)Value;
        }
        private object get_439_ObdeDex_AllowHiddenRowResize(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.CellGrid.ObdeDex)instance).AllowHiddenRowResize;
        }
        private void set_439_ObdeDex_AllowHiddenRowResize(global::System.Object instance, global::System.Object Value)
        {
            ((global::Syncfusion.UI.Xaml.CellGrid.ObdeDex)instance).AllowHiddenRowResize = (global::System.Boolean)Value;
        }
        private object get_440_ObdeDex_AllowHiddenColumnResize(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.CellGrid.ObdeDex)instance).AllowHiddenColumnResize;
        }
        private void set_440_ObdeDex_AllowHiddenColumnResize(global::System.Object instance, global::System.Object Value)
        {
            ((global::Syncfusion.UI.Xaml.CellGrid.ObdeDex)instance).AllowHiddenColumnResize = (global::System.Boolean)Value;
        }
        private object get_441_ObdeDex_ShowComment(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.CellGrid.ObdeDex)instance).ShowComment;
        }
        private void set_441_ObdeDex_ShowComment(global::System.Object instance, global::System.Object Value)
        {
            ((global::Syncfusion.UI.Xaml.CellGrid.ObdeDex)instance).ShowComment = (global::System.Boolean)Value;
        }
        private object get_442_ObdeDex_ShowTooltip(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.CellGrid.ObdeDex)instance).ShowTooltip;
        }
        private void set_442_ObdeDex_ShowTooltip(global::System.Object instance, global::System.Object Value)
        {
            ((global::Syncfusion.UI.Xaml.CellGrid.ObdeDex)instance).ShowTooltip = (global::System.Boolean)Value;
        }
        private object get_443_ObdeDex_AllowFloatingCell(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.CellGrid.ObdeDex)instance).AllowFloatingCell;
        }
        private void set_443_ObdeDex_AllowFloatingCell(global::System.Object instance, global::System.Object Value)
        {
            ((global::Syncfusion.UI.Xaml.CellGrid.ObdeDex)instance).AllowFloatingCell = (global::System.Boolean)Value;
        }
        private object get_444_ObdeDex_AllowFloatingCellInEdit(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.CellGrid.ObdeDex)instance).AllowFloatingCellInEdit;
        }
        private void set_444_ObdeDex_AllowFloatingCellInEdit(global::System.Object instance, global::System.Object Value)
        {
            ((global::Syncfusion.UI.Xaml.CellGrid.ObdeDex)instance).AllowFloatingCellInEdit = (global::System.Boolean)Value;
        }
        private object get_445_ObdeDex_AllowExcelLikeKeyNavigation(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.CellGrid.ObdeDex)instance).AllowExcelLikeKeyNavigation;
        }
        private void set_445_ObdeDex_AllowExcelLikeKeyNavigation(global::System.Object instance, global::System.Object Value)
        {
            ((global::Syncfusion.UI.Xaml.CellGrid.ObdeDex)instance).AllowExcelLikeKeyNavigation = (global::System.Boolean)Value;
        }
        private object get_446_ObdeDex_ScrollRows(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.CellGrid.ObdeDex)instance).ScrollRows;
        }
        private object get_447_ObdeDex_ScrollColumns(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.CellGrid.ObdeDex)instance).ScrollColumns;
        }
        private object get_448_ObdeDex_CellContextMenu(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.CellGrid.ObdeDex)instance).CellContextMenu;
        }
        private void set_448_ObdeDex_CellContextMenu(global::System.Object instance, global::System.Object Value)
        {
            ((global::Syncfusion.UI.Xaml.CellGrid.ObdeDex)instance).CellContextMenu = (global::Syncfusion.UI.Xaml.CellGrid.ContextMenu)Value;
        }
        private object get_449_ObdeDex_AllowEditorsContextMenu(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.CellGrid.ObdeDex)instance).AllowEditorsContextMenu;
        }
        private void set_449_ObdeDex_AllowEditorsContextMenu(global::System.Object instance, global::System.Object Value)
        {
            ((global::Syncfusion.UI.Xaml.CellGrid.ObdeDex)instance).AllowEditorsContextMenu = (global::System.Boolean)Value;
        }
        private object get_450_WeltaTro_AllowZooming(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.Spreadsheet.WeltaTro)instance).AllowZooming;
        }
        private void set_450_WeltaTro_AllowZooming(global::System.Object instance, global::System.Object Value)
        {
            ((global::Syncfusion.UI.Xaml.Spreadsheet.WeltaTro)instance).AllowZooming = (global::System.Boolean)Value;
        }
        private object get_451_WeltaTro_AllowCellContextMenu(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.Spreadsheet.WeltaTro)instance).AllowCellContextMenu;
        }
        private void set_451_WeltaTro_AllowCellContextMenu(global::System.Object instance, global::System.Object Value)
        {
            ((global::Syncfusion.UI.Xaml.Spreadsheet.WeltaTro)instance).AllowCellContextMenu = (global::System.Boolean)Value;
        }
        private object get_452_WeltaTro_Commands(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.Spreadsheet.WeltaTro)instance).Commands;
        }
        private void set_452_WeltaTro_Commands(global::System.Object instance, global::System.Object Value)
        {
            ((global::Syncfusion.UI.Xaml.Spreadsheet.WeltaTro)instance).Commands = (global::Syncfusion.UI.Xaml.Spreadsheet.Commands.Commands)Value;
        }
        private object get_453_WeltaTro_HistoryManager(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.Spreadsheet.WeltaTro)instance).HistoryManager;
        }
        private object get_454_WeltaTro_FileName(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.Spreadsheet.WeltaTro)instance).FileName;
        }
        private void set_454_WeltaTro_FileName(global::System.Object instance, global::System.Object Value)
        {
            ((global::Syncfusion.UI.Xaml.Spreadsheet.WeltaTro)instance).FileName = (global::System.String)Value;
        }
        private object get_455_WeltaTro_AllowExtendRowColumnCount(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.Spreadsheet.WeltaTro)instance).AllowExtendRowColumnCount;
        }
        private void set_455_WeltaTro_AllowExtendRowColumnCount(global::System.Object instance, global::System.Object Value)
        {
            ((global::Syncfusion.UI.Xaml.Spreadsheet.WeltaTro)instance).AllowExtendRowColumnCount = (global::System.Boolean)Value;
        }
        private object get_456_WeltaTro_DefaultRowCount(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.Spreadsheet.WeltaTro)instance).DefaultRowCount;
        }
        private void set_456_WeltaTro_DefaultRowCount(global::System.Object instance, global::System.Object Value)
        {
            ((global::Syncfusion.UI.Xaml.Spreadsheet.WeltaTro)instance).DefaultRowCount = (global::System.Int32)Value;
        }
        private object get_457_WeltaTro_DefaultColumnCount(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.Spreadsheet.WeltaTro)instance).DefaultColumnCount;
        }
        private void set_457_WeltaTro_DefaultColumnCount(global::System.Object instance, global::System.Object Value)
        {
            ((global::Syncfusion.UI.Xaml.Spreadsheet.WeltaTro)instance).DefaultColumnCount = (global::System.Int32)Value;
        }
        private object get_458_WeltaTro_DisplayAlerts(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.Spreadsheet.WeltaTro)instance).DisplayAlerts;
        }
        private void set_458_WeltaTro_DisplayAlerts(global::System.Object instance, global::System.Object Value)
        {
            ((global::Syncfusion.UI.Xaml.Spreadsheet.WeltaTro)instance).DisplayAlerts = (global::System.Boolean)Value;
        }
        private object get_459_WeltaTro_ActiveGrid(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.Spreadsheet.WeltaTro)instance).ActiveGrid;
        }
        private object get_460_WeltaTro_ActiveSheet(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.Spreadsheet.WeltaTro)instance).ActiveSheet;
        }
        private void set_460_WeltaTro_ActiveSheet(global::System.Object instance, global::System.Object Value)
        {
            ((global::Syncfusion.UI.Xaml.Spreadsheet.WeltaTro)instance).ActiveSheet = (global::Syncfusion.XlsIO.IWorksheet)Value;
        }
        private object get_461_WeltaTro_CurrentCellRange(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.Spreadsheet.WeltaTro)instance).CurrentCellRange;
        }
        private object get_462_WeltaTro_CurrentCellStyle(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.Spreadsheet.WeltaTro)instance).CurrentCellStyle;
        }
        private object get_463_WeltaTro_CurrentCellValue(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.Spreadsheet.WeltaTro)instance).CurrentCellValue;
        }
        private object get_464_WeltaTro_FormulaRangeSelectionController(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.Spreadsheet.WeltaTro)instance).FormulaRangeSelectionController;
        }
        private void set_464_WeltaTro_FormulaRangeSelectionController(global::System.Object instance, global::System.Object Value)
        {
            ((global::Syncfusion.UI.Xaml.Spreadsheet.WeltaTro)instance).FormulaRangeSelectionController = (global::Syncfusion.UI.Xaml.Spreadsheet.FormulaRangeSelectionController)Value;
        }
        private object get_465_WeltaTro_AllowFormulaRangeSelection(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.Spreadsheet.WeltaTro)instance).AllowFormulaRangeSelection;
        }
        private void set_465_WeltaTro_AllowFormulaRangeSelection(global::System.Object instance, global::System.Object Value)
        {
            ((global::Syncfusion.UI.Xaml.Spreadsheet.WeltaTro)instance).AllowFormulaRangeSelection = (global::System.Boolean)Value;
        }
        private object get_466_WeltaTro_ShowBusyIndicator(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.Spreadsheet.WeltaTro)instance).ShowBusyIndicator;
        }
        private void set_466_WeltaTro_ShowBusyIndicator(global::System.Object instance, global::System.Object Value)
        {
            ((global::Syncfusion.UI.Xaml.Spreadsheet.WeltaTro)instance).ShowBusyIndicator = (global::System.Boolean)Value;
        }
        private object get_467_ScrollableContentViewer_HorizontalScrollBarVisibility(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.Grid.GridCommon.ScrollableContentViewer)instance).HorizontalScrollBarVisibility;
        }
        private void set_467_ScrollableContentViewer_HorizontalScrollBarVisibility(global::System.Object instance, global::System.Object Value)
        {
            ((global::Syncfusion.UI.Xaml.Grid.GridCommon.ScrollableContentViewer)instance).HorizontalScrollBarVisibility = (global::Windows.UI.Xaml.Controls.ScrollBarVisibility)Value;
        }
        private object get_468_ScrollableContentViewer_VerticalScrollBarVisibility(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.Grid.GridCommon.ScrollableContentViewer)instance).VerticalScrollBarVisibility;
        }
        private void set_468_ScrollableContentViewer_VerticalScrollBarVisibility(global::System.Object instance, global::System.Object Value)
        {
            ((global::Syncfusion.UI.Xaml.Grid.GridCommon.ScrollableContentViewer)instance).VerticalScrollBarVisibility = (global::Windows.UI.Xaml.Controls.ScrollBarVisibility)Value;
        }
        private object get_469_ScrollableContentViewer_TimeOut(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.Grid.GridCommon.ScrollableContentViewer)instance).TimeOut;
        }
        private object get_470_ScrollableContentViewer_LastMove(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.Grid.GridCommon.ScrollableContentViewer)instance).LastMove;
        }
        private object get_471_ScrollableContentViewer_Owner(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.Grid.GridCommon.ScrollableContentViewer)instance).Owner;
        }
        private void set_471_ScrollableContentViewer_Owner(global::System.Object instance, global::System.Object Value)
        {
            ((global::Syncfusion.UI.Xaml.Grid.GridCommon.ScrollableContentViewer)instance).Owner = (global::Windows.UI.Xaml.DependencyObject)Value;
        }
        private object get_472_ScrollableContentViewer_ComputedHorizontalScrollBarVisibility(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.Grid.GridCommon.ScrollableContentViewer)instance).ComputedHorizontalScrollBarVisibility;
        }
        private object get_473_ScrollableContentViewer_ComputedVerticalScrollBarVisibility(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.Grid.GridCommon.ScrollableContentViewer)instance).ComputedVerticalScrollBarVisibility;
        }
        private object get_474_ScrollableContentViewer_ExtentHeight(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.Grid.GridCommon.ScrollableContentViewer)instance).ExtentHeight;
        }
        private object get_475_ScrollableContentViewer_ExtentWidth(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.Grid.GridCommon.ScrollableContentViewer)instance).ExtentWidth;
        }
        private object get_476_ScrollableContentViewer_HorizontalOffset(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.Grid.GridCommon.ScrollableContentViewer)instance).HorizontalOffset;
        }
        private object get_477_ScrollableContentViewer_ScrollableHeight(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.Grid.GridCommon.ScrollableContentViewer)instance).ScrollableHeight;
        }
        private object get_478_ScrollableContentViewer_ScrollableWidth(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.Grid.GridCommon.ScrollableContentViewer)instance).ScrollableWidth;
        }
        private object get_479_ScrollableContentViewer_VerticalOffset(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.Grid.GridCommon.ScrollableContentViewer)instance).VerticalOffset;
        }
        private object get_480_ScrollableContentViewer_ViewportHeight(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.Grid.GridCommon.ScrollableContentViewer)instance).ViewportHeight;
        }
        private object get_481_ScrollableContentViewer_ViewportWidth(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.Grid.GridCommon.ScrollableContentViewer)instance).ViewportWidth;
        }
        private object get_482_VisualContainerExt_Grid(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.Spreadsheet.VisualContainerExt)instance).Grid;
        }
        private object get_483_ScrollableFrame_HScrollBar(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.CellGrid.ScrollableFrame)instance).HScrollBar;
        }
        private object get_484_ScrollableFrame_VScrollBar(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.CellGrid.ScrollableFrame)instance).VScrollBar;
        }
        private object get_485_ScrollableFrame_ScrollRows(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.CellGrid.ScrollableFrame)instance).ScrollRows;
        }
        private object get_486_ScrollableFrame_ScrollColumns(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.CellGrid.ScrollableFrame)instance).ScrollColumns;
        }
        private object get_487_ScrollableFrame_VerticalPixelScroll(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.CellGrid.ScrollableFrame)instance).VerticalPixelScroll;
        }
        private void set_487_ScrollableFrame_VerticalPixelScroll(global::System.Object instance, global::System.Object Value)
        {
            ((global::Syncfusion.UI.Xaml.CellGrid.ScrollableFrame)instance).VerticalPixelScroll = (global::System.Boolean)Value;
        }
        private object get_488_ScrollableFrame_HorizontalPixelScroll(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.CellGrid.ScrollableFrame)instance).HorizontalPixelScroll;
        }
        private void set_488_ScrollableFrame_HorizontalPixelScroll(global::System.Object instance, global::System.Object Value)
        {
            ((global::Syncfusion.UI.Xaml.CellGrid.ScrollableFrame)instance).HorizontalPixelScroll = (global::System.Boolean)Value;
        }
        private object get_489_ScrollableFrame_VerticalScrollBarVisibility(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.CellGrid.ScrollableFrame)instance).VerticalScrollBarVisibility;
        }
        private void set_489_ScrollableFrame_VerticalScrollBarVisibility(global::System.Object instance, global::System.Object Value)
        {
            ((global::Syncfusion.UI.Xaml.CellGrid.ScrollableFrame)instance).VerticalScrollBarVisibility = (global::Windows.UI.Xaml.Controls.ScrollBarVisibility)Value;
        }
        private object get_490_ScrollableFrame_HorizontalScrollBarVisibility(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.CellGrid.ScrollableFrame)instance).HorizontalScrollBarVisibility;
        }
        private void set_490_ScrollableFrame_HorizontalScrollBarVisibility(global::System.Object instance, global::System.Object Value)
        {
            ((global::Syncfusion.UI.Xaml.CellGrid.ScrollableFrame)instance).HorizontalScrollBarVisibility = (global::Windows.UI.Xaml.Controls.ScrollBarVisibility)Value;
        }
        private object get_491_ScrollableFrame_VerticalScrollBarOffset(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.CellGrid.ScrollableFrame)instance).VerticalScrollBarOffset;
        }
        private void set_491_ScrollableFrame_VerticalScrollBarOffset(global::System.Object instance, global::System.Object Value)
        {
            ((global::Syncfusion.UI.Xaml.CellGrid.ScrollableFrame)instance).VerticalScrollBarOffset = (global::System.Double)Value;
        }
        private object get_492_ScrollableFrame_HorizontalScrollBarOffset(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.CellGrid.ScrollableFrame)instance).HorizontalScrollBarOffset;
        }
        private void set_492_ScrollableFrame_HorizontalScrollBarOffset(global::System.Object instance, global::System.Object Value)
        {
            ((global::Syncfusion.UI.Xaml.CellGrid.ScrollableFrame)instance).HorizontalScrollBarOffset = (global::System.Double)Value;
        }
        private object get_493_ScrollableFrame_CanHorizontallyScroll(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.CellGrid.ScrollableFrame)instance).CanHorizontallyScroll;
        }
        private void set_493_ScrollableFrame_CanHorizontallyScroll(global::System.Object instance, global::System.Object Value)
        {
            ((global::Syncfusion.UI.Xaml.CellGrid.ScrollableFrame)instance).CanHorizontallyScroll = (global::System.Boolean)Value;
        }
        private object get_494_ScrollableFrame_CanVerticallyScroll(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.CellGrid.ScrollableFrame)instance).CanVerticallyScroll;
        }
        private void set_494_ScrollableFrame_CanVerticallyScroll(global::System.Object instance, global::System.Object Value)
        {
            ((global::Syncfusion.UI.Xaml.CellGrid.ScrollableFrame)instance).CanVerticallyScroll = (global::System.Boolean)Value;
        }
        private object get_495_ScrollableFrame_ExtentHeight(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.CellGrid.ScrollableFrame)instance).ExtentHeight;
        }
        private object get_496_ScrollableFrame_ExtentWidth(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.CellGrid.ScrollableFrame)instance).ExtentWidth;
        }
        private object get_497_ScrollableFrame_HorizontalOffset(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.CellGrid.ScrollableFrame)instance).HorizontalOffset;
        }
        private object get_498_ScrollableFrame_ScrollOwner(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.CellGrid.ScrollableFrame)instance).ScrollOwner;
        }
        private void set_498_ScrollableFrame_ScrollOwner(global::System.Object instance, global::System.Object Value)
        {
            ((global::Syncfusion.UI.Xaml.CellGrid.ScrollableFrame)instance).ScrollOwner = (global::Syncfusion.UI.Xaml.Grid.GridCommon.ScrollableContentViewer)Value;
        }
        private object get_499_ScrollableFrame_VerticalOffset(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.CellGrid.ScrollableFrame)instance).VerticalOffset;
        }
        private object get_500_ScrollableFrame_ViewportHeight(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.CellGrid.ScrollableFrame)instance).ViewportHeight;
        }
        private object get_501_ScrollableFrame_ViewportWidth(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.CellGrid.ScrollableFrame)instance).ViewportWidth;
        }
        private object get_502_ScrollableFrame_VerticalPadding(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.CellGrid.ScrollableFrame)instance).VerticalPadding;
        }
        private void set_502_ScrollableFrame_VerticalPadding(global::System.Object instance, global::System.Object Value)
        {
            ((global::Syncfusion.UI.Xaml.CellGrid.ScrollableFrame)instance).VerticalPadding = (global::System.Double)Value;
        }
        private object get_503_ScrollableFrame_HorizontalPadding(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.CellGrid.ScrollableFrame)instance).HorizontalPadding;
        }
        private void set_503_ScrollableFrame_HorizontalPadding(global::System.Object instance, global::System.Object Value)
        {
            ((global::Syncfusion.UI.Xaml.CellGrid.ScrollableFrame)instance).HorizontalPadding = (global::System.Double)Value;
        }
        private object get_504_DalriNixSplitter_ShowsPreview(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.Controls.Input.DalriNixSplitter)instance).ShowsPreview;
        }
        private void set_504_DalriNixSplitter_ShowsPreview(global::System.Object instance, global::System.Object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.Input.DalriNixSplitter)instance).ShowsPreview = (global::System.Boolean)Value;
        }
        private object get_505_DalriNixSplitter_PreviewStyle(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.Controls.Input.DalriNixSplitter)instance).PreviewStyle;
        }
        private void set_505_DalriNixSplitter_PreviewStyle(global::System.Object instance, global::System.Object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.Input.DalriNixSplitter)instance).PreviewStyle = (global::Windows.UI.Xaml.Style)Value;
        }
        private object get_506_DalriNixSplitter_UpButtonTemplate(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.Controls.Input.DalriNixSplitter)instance).UpButtonTemplate;
        }
        private void set_506_DalriNixSplitter_UpButtonTemplate(global::System.Object instance, global::System.Object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.Input.DalriNixSplitter)instance).UpButtonTemplate = (global::Windows.UI.Xaml.Controls.ControlTemplate)Value;
        }
        private object get_507_DalriNixSplitter_DownButtonTemplate(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.Controls.Input.DalriNixSplitter)instance).DownButtonTemplate;
        }
        private void set_507_DalriNixSplitter_DownButtonTemplate(global::System.Object instance, global::System.Object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.Input.DalriNixSplitter)instance).DownButtonTemplate = (global::Windows.UI.Xaml.Controls.ControlTemplate)Value;
        }
        private object get_508_DalriNixSplitter_EnableCollapseButton(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.Controls.Input.DalriNixSplitter)instance).EnableCollapseButton;
        }
        private void set_508_DalriNixSplitter_EnableCollapseButton(global::System.Object instance, global::System.Object Value)
        {
            ((global::Syncfusion.UI.Xaml.Controls.Input.DalriNixSplitter)instance).EnableCollapseButton = (global::System.Boolean)Value;
        }
        private object get_509_OutlinesPanel_Orientation(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.Spreadsheet.OutlinesPanel)instance).Orientation;
        }
        private void set_509_OutlinesPanel_Orientation(global::System.Object instance, global::System.Object Value)
        {
            ((global::Syncfusion.UI.Xaml.Spreadsheet.OutlinesPanel)instance).Orientation = (global::Syncfusion.UI.Xaml.Spreadsheet.OutlinesPanel.GroupingOrientaion)Value;
        }
        private object get_510_OutlinesPanel_WeltaTro(global::System.Object instance)
        {
            return (object)((global::Syncfusion.UI.Xaml.Spreadsheet.OutlinesPanel)instance).WeltaTro;
        }
    }
}
