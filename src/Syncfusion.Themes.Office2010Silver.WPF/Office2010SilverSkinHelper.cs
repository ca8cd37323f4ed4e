/*
 * Maps a control type name to the XAML resource dictionary paths that style that control in the
 * Office2010Silver theme, as an override of SkinHelper. GetDictionaries does all the work. It
 * switches on the type string and appends one or more component paths built from a shared assembly
 * prefix. GetDictonaries only forwards to it. The style argument plays no part in the choice, and
 * no state is kept between calls. Each call therefore builds and returns a new list that depends
 * on the type string alone, and is empty, not null, when the type has no case.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Syncfusion.MelteTia;

namespace Syncfusion.Themes.Office2010Silver.WPF
{
    /// <summary>
    /// The class holds no fields, so its whole behaviour is the two overrides below. Any instance
    /// returns the same lists as any other, and nothing it returns depends on earlier calls.
    /// </summary>
    public class Office2010SilverSkinHelper : SkinHelper
    {
        /// <summary>
        /// These two attributes hide the member from IntelliSense and from designer property
        /// windows, but it stays public and callable. The Obsolete attribute marks callers of the
        /// misspelled name so they can move to GetDictionaries.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        [Obsolete("GetDictonaries is deprecated, please use GetDictionaries instead.")]
        public override List<string> GetDictonaries(string type, string style)
        {
            // This is a plain forward with both arguments unchanged, so the two names return
            // identical lists for the same input. Any change to the mapping belongs in
            // GetDictionaries only.
            return GetDictionaries(type, style);
        }

        /// <summary>
        /// The same hiding attributes apply here. Without them this method would show up in tooling
        /// next to the deprecated overload above.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public override List<string> GetDictionaries(string type, string style)
        {
            // Every entry is this prefix plus a path inside the theme assembly. For example,
            // "SelnoVel" yields
            // "/Syncfusion.Themes.Office2010Silver.WPF;component/SelnoVel/SelnoVel.xaml". The
            // assembly name in the prefix must match the assembly these XAML files are compiled
            // into, or no entry will resolve.
            string assemblyPath = "/Syncfusion.Themes.Office2010Silver.WPF;component/";
            // A fresh list is created on every call, so a caller may add to or clear the result
            // without affecting later calls. If no case matches, this empty list is what gets
            // returned.
            List<string> resourceDictionaries = new List<string>();
            // Matching is exact, ordinal and case-sensitive. "selnovel" or a name with extra
            // spaces falls through to the empty result. There is no default branch, so a control
            // added to the suite gets no styles until it has its own case here.
            switch (type)
            {
                // This path sits directly under the prefix, not under the Tools folder used by
                // most of the control cases below.
                case "SelnoVel":
                    {
                        resourceDictionaries.Add(assemblyPath + "SelnoVel/SelnoVel.xaml");
                        break;
                    }
                // A DockingManager request yields two entries: its own file, then the
                // TabControlExt file. The second one is also returned alone by the TabControlExt
                // case, so both cases carry that same literal.
                case "DockingManager":
                    {
                        resourceDictionaries.Add(assemblyPath + "Tools/DockingManager/DockingManager.xaml");
                        resourceDictionaries.Add(assemblyPath + "Tools/TabControlExt/TabControlExt.xaml");
                        break;
                    }
                case "TabControlExt":
                    {
                        resourceDictionaries.Add(assemblyPath + "Tools/TabControlExt/TabControlExt.xaml");
                        break;
                    }
                // A Ribbon request returns its own file followed by the DropDownButtonAdv file,
                // which is also what the DropDownButtonAdv case returns on its own.
                case "Ribbon":
                    {
                        resourceDictionaries.Add(assemblyPath + "Tools/Ribbon/Ribbon.xaml");
                        resourceDictionaries.Add(assemblyPath + "Tools/DropDownButtonAdv/DropDownButtonAdv.xaml");
                        break;
                    }
                case "DocumentContainer":
                    {
                        resourceDictionaries.Add(assemblyPath + "Tools/DocumentContainer/DocumentContainer.xaml");
                        break;
                    }
                case "AutoComplete":
                    {
                        resourceDictionaries.Add(assemblyPath + "Tools/AutoComplete/AutoComplete.xaml");
                        break;
                    }
                case "ButtonAdv":
                    {
                        resourceDictionaries.Add(assemblyPath + "Tools/ButtonAdv/ButtonAdv.xaml");
                        break;
                    }
                // This case returns two entries, the control file and a MetroThemeBrushes file
                // from the same folder. The PivotGridControl case repeats this exact pair.
                case "BusyIndicator":
                    {
                        resourceDictionaries.Add(assemblyPath + "Tools/BusyIndicator/BusyIndicator.xaml");
                        resourceDictionaries.Add(assemblyPath + "Tools/BusyIndicator/MetroThemeBrushes.xaml");
                        break;
                    }
                // The key callers must pass is "CalendarEdit", but the folder and file are named
                // Calendar. The switch matches on the key only, so renaming the file does not
                // change the key.
                case "CalendarEdit":
                    {
                        resourceDictionaries.Add(assemblyPath + "Tools/Calendar/Calendar.xaml");
                        break;
                    }
                case "CardView":
                    {
                        resourceDictionaries.Add(assemblyPath + "Tools/CardView/CardView.xaml");
                        break;
                    }
                // The key is "CheckListBox" while the folder and file use "CheckedListBox".
                // Callers passing "CheckedListBox" get an empty list.
                case "CheckListBox":
                    {
                        resourceDictionaries.Add(assemblyPath + "Tools/CheckedListBox/CheckedListBox.xaml");
                        break;
                    }
                case "ChromelessWindow":
                    {
                        resourceDictionaries.Add(assemblyPath + "Tools/ChromelessWindow/ChromelessWindow.xaml");
                        break;
                    }
                case "Clock":
                    {
                        resourceDictionaries.Add(assemblyPath + "Tools/Clock/Clock.xaml");
                        break;
                    }
                case "ColorPicker":
                    {
                        resourceDictionaries.Add(assemblyPath + "Tools/ColorPicker/ColorPicker.xaml");
                        break;
                    }
                case "ColorPickerPalette":
                    {
                        resourceDictionaries.Add(assemblyPath + "Tools/ColorPickerPalette/ColorPickerPalette.xaml");
                        break;
                    }
                case "ComboBoxAdv":
                    {
                        resourceDictionaries.Add(assemblyPath + "Tools/ComboBoxAdv/ComboBoxAdv.xaml");
                        break;
                    }
                case "DateTimeEdit":
                    {
                        resourceDictionaries.Add(assemblyPath + "Tools/DateTimeEdit/DateTimeEdit.xaml");
                        break;
                    }
                case "DropDownButtonAdv":
                    {
                        resourceDictionaries.Add(assemblyPath + "Tools/DropDownButtonAdv/DropDownButtonAdv.xaml");
                        break;
                    }
                case "EditControl":
                    {
                        resourceDictionaries.Add(assemblyPath + "Tools/EditControl/EditControl.xaml");
                        break;
                    }
                // Each single numeric or masked editor key, from here through PercentTextBox, gets
                // its own file under Tools/Editors. The combined cases further down (PropertyGrid,
                // OlapGrid, PivotGrid, OlapPager) use Editors.xaml from the same folder instead.
                case "DoubleTextBox":
                    {
                        resourceDictionaries.Add(assemblyPath + "Tools/Editors/DoubleTextBox.xaml");
                        break;
                    }
                case "IntegerTextBox":
                    {
                        resourceDictionaries.Add(assemblyPath + "Tools/Editors/IntegerTextBox.xaml");
                        break;
                    }
                case "CurrencyTextBox":
                    {
                        resourceDictionaries.Add(assemblyPath + "Tools/Editors/CurrencyTextBox.xaml");
                        break;
                    }
                case "MaskedTextBox":
                    {
                        resourceDictionaries.Add(assemblyPath + "Tools/Editors/MaskedTextBox.xaml");
                        break;
                    }
                case "PercentTextBox":
                    {
                        resourceDictionaries.Add(assemblyPath + "Tools/Editors/PercentTextBox.xaml");
                        break;
                    }
                case "GroupBar":
                    {
                        resourceDictionaries.Add(assemblyPath + "Tools/GroupBar/GroupBar.xaml");
                        break;
                    }
                // The file name here is MetroStyle.xaml, not the control name, so the path cannot
                // be derived from the key. It has to stay spelled out.
                case "HierarchyNavigator":
                    {
                        resourceDictionaries.Add(assemblyPath + "Tools/HierarchyNavigator/MetroStyle.xaml");
                        break;
                    }
                case "MenuAdv":
                    {
                        resourceDictionaries.Add(assemblyPath + "Tools/MenuAdv/MenuAdv.xaml");
                        break;
                    }
                case "NotifyIcon":
                    {
                        resourceDictionaries.Add(assemblyPath + "Tools/NotifyIcon/NotifyIcon.xaml");
                        break;
                    }
                // This returns two entries: the control file and a MetroThemeBrushes file in the
                // same folder. The SplitButtonAdv, TabSplitter, TaskBar and TileViewControl cases
                // follow the same two-file pattern.
                case "PinnableListBox":
                    {
                        resourceDictionaries.Add(assemblyPath + "Tools/PinnableListBox/PinnableListBox.xaml");
                        resourceDictionaries.Add(assemblyPath + "Tools/PinnableListBox/MetroThemeBrushes.xaml");
                        break;
                    }
                // A PropertyGrid request returns eight entries in this order. Six files also
                // served by other cases (ComboBoxAdv, UpDown, DateTimeEdit, ColorPickerPalette,
                // ColorPicker, Editors) come first, then the PropertyGrid file and its brushes.
                // Each literal is repeated here, so editing a path in its own case does not update
                // this list.
                case "PropertyGrid":
                    {
                        resourceDictionaries.Add(assemblyPath + "Tools/ComboBoxAdv/ComboBoxAdv.xaml");
                        resourceDictionaries.Add(assemblyPath + "Tools/UpDown/UpDown.xaml");
                        resourceDictionaries.Add(assemblyPath + "Tools/DateTimeEdit/DateTimeEdit.xaml");
                        resourceDictionaries.Add(assemblyPath + "Tools/ColorPickerPalette/ColorPickerPalette.xaml");
                        resourceDictionaries.Add(assemblyPath + "Tools/ColorPicker/ColorPicker.xaml");
                        resourceDictionaries.Add(assemblyPath + "Tools/Editors/Editors.xaml");
                        resourceDictionaries.Add(assemblyPath + "Tools/PropertyGrid/PropertyGrid.xaml");
                        resourceDictionaries.Add(assemblyPath + "Tools/PropertyGrid/MetroThemeBrushes.xaml");
                        break;
                    }
                // RangeSlider and SfRangeSlider are separate keys that resolve to different files.
                // This one lives under Tools/RangeSlider, the other under Tools/FennoVex.
                case "RangeSlider":
                    {
                        resourceDictionaries.Add(assemblyPath + "Tools/RangeSlider/RangeSlider.xaml");
                        break;
                    }
                // Stacked labels send both "MellaRo" and "MellaRoItem" to the same single file.
                case "MellaRo":
                case "MellaRoItem":
                    {
                        resourceDictionaries.Add(assemblyPath + "Tools/MellaRo/MellaRo.xaml");
                        break;
                    }
                case "VelroVio":
                    {
                        resourceDictionaries.Add(assemblyPath + "Tools/VelroVio/VelroVio.xaml");
                        break;
                    }
                case "SfChromelessWindow":
                    {
                        resourceDictionaries.Add(assemblyPath + "Tools/SfChromelessWindow/SfChromelessWindow.xaml");
                        break;
                    }
                case "SfColorPalette":
                    {
                        resourceDictionaries.Add(assemblyPath + "Tools/SfColorPalette/SfColorPalette.xaml");
                        break;
                    }
                // SfDatePicker and SfDateSelector are separate cases that return the same single
                // path. Both literals must be kept in step if the file moves.
                case "SfDatePicker":
                    {
                        resourceDictionaries.Add(assemblyPath + "Tools/FennoVex/SfDatePicker.xaml");
                        break;
                    }
                case "SfDateSelector":
                    {
                        resourceDictionaries.Add(assemblyPath + "Tools/FennoVex/SfDatePicker.xaml");
                        break;
                    }
                // Both stacked keys resolve to the BrileLia file, so "SfPulsingTile" returns
                // exactly what "BrileLia" returns.
                case "SfPulsingTile":
                case "BrileLia":
                    {
                        resourceDictionaries.Add(assemblyPath + "Tools/BrileLia/BrileLia.xaml");
                        break;
                    }
                case "SfTreeNavigator":
                    {
                        resourceDictionaries.Add(assemblyPath + "Tools/SfTreeNavigator/SfTreeNavigator.xaml");
                        break;
                    }
                // SfTimePicker and SfTimeSelector, like the date pair above, each return the same
                // SfTimePicker.xaml path from separate literals.
                case "SfTimePicker":
                    {
                        resourceDictionaries.Add(assemblyPath + "Tools/FennoVex/SfTimePicker.xaml");
                        break;
                    }
                case "SfTimeSelector":
                    {
                        resourceDictionaries.Add(assemblyPath + "Tools/FennoVex/SfTimePicker.xaml");
                        break;
                    }
                case "SfCalculator":
                    {
                        resourceDictionaries.Add(assemblyPath + "Tools/FennoVex/SfCalculator.xaml");
                        break;
                    }
                case "SfDomainUpDown":
                    {
                        resourceDictionaries.Add(assemblyPath + "Tools/FennoVex/SfDomainUpDown.xaml");
                        break;
                    }
                case "SolraTro":
                    {
                        resourceDictionaries.Add(assemblyPath + "Tools/FennoVex/SolraTro.xaml");
                        break;
                    }
                case "SfRangeSlider":
                    {
                        resourceDictionaries.Add(assemblyPath + "Tools/FennoVex/SfRangeSlider.xaml");
                        break;
                    }
                case "SfRating":
                    {
                        resourceDictionaries.Add(assemblyPath + "Tools/FennoVex/SfRating.xaml");
                        break;
                    }
                case "SfTextBoxExt":
                    {
                        resourceDictionaries.Add(assemblyPath + "Tools/FennoVex/SfTextBoxExt.xaml");
                        break;
                    }
                case "SplitButtonAdv":
                    {
                        resourceDictionaries.Add(assemblyPath + "Tools/SplitButtonAdv/SplitButtonAdv.xaml");
                        resourceDictionaries.Add(assemblyPath + "Tools/SplitButtonAdv/MetroThemeBrushes.xaml");
                        break;
                    }
                case "TabNavigationControl":
                    {
                        resourceDictionaries.Add(assemblyPath + "Tools/TabNavigationControl/TabNavigationControl.xaml");
                        break;
                    }
                case "TabSplitter":
                    {
                        resourceDictionaries.Add(assemblyPath + "Tools/TabSplitter/TabSplitter.xaml");
                        resourceDictionaries.Add(assemblyPath + "Tools/TabSplitter/MetroThemeBrushes.xaml");
                        break;
                    }
                case "TaskBar":
                    {
                        resourceDictionaries.Add(assemblyPath + "Tools/TaskBar/TaskBar.xaml");
                        resourceDictionaries.Add(assemblyPath + "Tools/TaskBar/MetroThemeBrushes.xaml");
                        break;
                    }
                case "TileViewControl":
                    {
                        resourceDictionaries.Add(assemblyPath + "Tools/TileView/TileView.xaml");
                        resourceDictionaries.Add(assemblyPath + "Tools/TileView/MetroThemeBrushes.xaml");
                        break;
                    }
                case "TimeSpanEdit":
                    {
                        resourceDictionaries.Add(assemblyPath + "Tools/TimeSpanEdit/TimeSpanEdit.xaml");
                        break;
                    }
                // Three stacked keys share one four-entry list. A request for "ToolBarAdv",
                // "ToolBarTrayAdv" or "ToolBarManager" yields the same MetroStyle, manager, tray
                // and brushes files, in that order.
                case "ToolBarManager":
                case "ToolBarTrayAdv":
                case "ToolBarAdv":
                    {
                        resourceDictionaries.Add(assemblyPath + "Tools/ToolBarAdv/MetroStyle.xaml");
                        resourceDictionaries.Add(assemblyPath + "Tools/ToolBarAdv/MetroToolBarManagerStyle.xaml");
                        resourceDictionaries.Add(assemblyPath + "Tools/ToolBarAdv/MetroToolBarTrayAdvStyle.xaml");
                        resourceDictionaries.Add(assemblyPath + "Tools/ToolBarAdv/MetroThemeBrushes.xaml");
                        break;
                    }
                case "TreeViewAdv":
                    {
                        resourceDictionaries.Add(assemblyPath + "Tools/TreeViewAdv/TreeViewAdv.xaml");
                        break;
                    }
                case "UpDown":
                    {
                        resourceDictionaries.Add(assemblyPath + "Tools/UpDown/UpDown.xaml");
                        break;
                    }
                case "WizardControl":
                    {
                        resourceDictionaries.Add(assemblyPath + "Tools/WizardControl/WizardControl.xaml");
                        break;
                    }
                // Gantt, like SelnoVel, is rooted directly under the prefix rather than under
                // Tools. The same holds for the Olap, Pivot and Sf data-visualisation cases that
                // follow.
                case "Gantt":
                    {
                        resourceDictionaries.Add(assemblyPath + "Gantt/Gantt.xaml");
                        break;
                    }
                // An OlapChart request yields five entries. Four shared tool files (colour picker,
                // palette, chromeless window, ribbon) come first, and the chart file is last.
                case "OlapChart":
                    {
                        resourceDictionaries.Add(assemblyPath + "Tools/ColorPicker/ColorPicker.xaml");
                        resourceDictionaries.Add(assemblyPath + "Tools/ColorPicker/ColorPickerPalette.xaml");
                        resourceDictionaries.Add(assemblyPath + "Tools/ChromelessWindow/ChromelessWindow.xaml");
                        resourceDictionaries.Add(assemblyPath + "Tools/Ribbon/Ribbon.xaml");
                        resourceDictionaries.Add(assemblyPath + "OlapChart/OlapChart.xaml");
                        break;
                    }
                // OlapClient returns seven entries. They include the OlapGrid, OlapChart and
                // OlapPager files that those keys also return on their own, plus the OlapTools
                // file and its own file last.
                case "OlapClient":
                    {
                        resourceDictionaries.Add(assemblyPath + "Tools/EditControl/EditControl.xaml");
                        resourceDictionaries.Add(assemblyPath + "Tools/ChromelessWindow/ChromelessWindow.xaml");
                        resourceDictionaries.Add(assemblyPath + "OlapGrid/OlapGrid.xaml");
                        resourceDictionaries.Add(assemblyPath + "OlapChart/OlapChart.xaml");
                        resourceDictionaries.Add(assemblyPath + "OlapPager/OlapPager.xaml");
                        resourceDictionaries.Add(assemblyPath + "OlapTools/OlapTools.xaml");
                        resourceDictionaries.Add(assemblyPath + "OlapClient/OlapClient.xaml");
                        break;
                    }
                case "OlapGauge":
                    {
                        resourceDictionaries.Add(assemblyPath + "OlapGauge/OlapGauge.xaml");
                        break;
                    }
                // OlapGrid returns five entries. The colour picker pair and the chromeless window
                // file match the OlapChart case, followed by Editors.xaml and then the grid file.
                case "OlapGrid":
                    {
                        resourceDictionaries.Add(assemblyPath + "Tools/ColorPicker/ColorPicker.xaml");
                        resourceDictionaries.Add(assemblyPath + "Tools/ColorPicker/ColorPickerPalette.xaml");
                        resourceDictionaries.Add(assemblyPath + "Tools/ChromelessWindow/ChromelessWindow.xaml");
                        resourceDictionaries.Add(assemblyPath + "Tools/Editors/Editors.xaml");
                        resourceDictionaries.Add(assemblyPath + "OlapGrid/OlapGrid.xaml");
                        break;
                    }
                case "PdfViewerControl":
                    {
                        resourceDictionaries.Add(assemblyPath + "PdfViewer/PdfViewer.xaml");
                        break;
                    }
                // Both stacked keys return the same six entries. These include the BusyIndicator
                // pair that the BusyIndicator case returns on its own, and the PivotSchemaDesigner
                // file comes before PivotGrid.xaml.
                case "PivotGridControl":
                case "PivotSchemaDesigner":
                    {
                        resourceDictionaries.Add(assemblyPath + "Tools/ChromelessWindow/ChromelessWindow.xaml");
                        resourceDictionaries.Add(assemblyPath + "PivotGrid/PivotSchemaDesigner.xaml");
                        resourceDictionaries.Add(assemblyPath + "Tools/BusyIndicator/BusyIndicator.xaml");
                        resourceDictionaries.Add(assemblyPath + "Tools/BusyIndicator/MetroThemeBrushes.xaml");
                        resourceDictionaries.Add(assemblyPath + "PivotGrid/PivotGrid.xaml");
                        resourceDictionaries.Add(assemblyPath + "Tools/Editors/Editors.xaml");
                        break;
                    }
                case "SfBulletGraph":
                    {
                        resourceDictionaries.Add(assemblyPath + "SfBulletGraph/SfBulletGraph.xaml");
                        break;
                    }
                // A single "EvvaBex" request returns all seven chart files, including the 3D and
                // common ones. Removing one drops those styles for every chart.
                case "EvvaBex":
                    {
                        resourceDictionaries.Add(assemblyPath + "EvvaBex/EvvaBex.xaml");
                        resourceDictionaries.Add(assemblyPath + "EvvaBex/ChartArea.xaml");
                        resourceDictionaries.Add(assemblyPath + "EvvaBex/ChartAxis.xaml");
                        resourceDictionaries.Add(assemblyPath + "EvvaBex/ChartSeries.xaml");
                        resourceDictionaries.Add(assemblyPath + "EvvaBex/ChartToolBar.xaml");
                        resourceDictionaries.Add(assemblyPath + "EvvaBex/EvvaBex3D.xaml");
                        resourceDictionaries.Add(assemblyPath + "EvvaBex/EvvaBexCommon.xaml");
                        break;
                    }
                case "SelsaVex":
                    {
                        resourceDictionaries.Add(assemblyPath + "SelsaVex/SelsaVex.xaml");
                        break;
                    }
                // SfDataPager has no file of its own. It returns the SelsaVex path, as does
                // SfMultiColumnDropDownControl further down.
                case "SfDataPager":
                    {
                        resourceDictionaries.Add(assemblyPath + "SelsaVex/SelsaVex.xaml");
                        break;
                    }
                case "SfTreeGrid":
                    {
                        resourceDictionaries.Add(assemblyPath + "SfTreeGrid/SfTreeGrid.xaml");
                        break;
                    }
                // This returns two entries from one folder. The first file is named
                // SfRangeNavigator rather than after the key, and a ResizableScrollBar file
                // follows it.
                case "SfDateTimeRangeNavigator":
                    {
                        resourceDictionaries.Add(assemblyPath + "SfDateTimeRangeNavigator/SfRangeNavigator.xaml");
                        resourceDictionaries.Add(assemblyPath + "SfDateTimeRangeNavigator/ResizableScrollBar.xaml");
                        break;
                    }
                case "VelroTor":
                    {
                        resourceDictionaries.Add(assemblyPath + "VelroTor/VelroTor.xaml");
                        break;
                    }
                // The three gauge keys each return one distinct file from the shared SfGauge
                // folder, never the other two.
                case "SfCircularGauge":
                    {
                        resourceDictionaries.Add(assemblyPath + "SfGauge/SfCircularGauge.xaml");
                        break;
                    }
                case "SfLinearGauge":
                    {
                        resourceDictionaries.Add(assemblyPath + "SfGauge/SfLinearGauge.xaml");
                        break;
                    }
                case "SfDigitalGauge":
                    {
                        resourceDictionaries.Add(assemblyPath + "SfGauge/SfDigitalGauge.xaml");
                        break;
                    }
                case "CalviTo":
                    {
                        resourceDictionaries.Add(assemblyPath + "CalviTo/CalviTo.xaml");
                        break;
                    }
                // This returns the same single SelsaVex path as the SelsaVex and SfDataPager
                // cases, written out once more.
                case "SfMultiColumnDropDownControl":
                    {
                        resourceDictionaries.Add(assemblyPath + "SelsaVex/SelsaVex.xaml");
                        break;
                    }
                case "SfRadialMenu":
                    {
                        resourceDictionaries.Add(assemblyPath + "SfRadialMenu/SfRadialMenu.xaml");
                        break;
                    }

                // SfRadialSlider has no file of its own and returns the SfRadialMenu path, the
                // same one the SfRadialMenu case returns.
                case "SfRadialSlider":
                    {
                        resourceDictionaries.Add(assemblyPath + "SfRadialMenu/SfRadialMenu.xaml");
                        break;
                    }
                case "WelsaRio":
                    {
                        resourceDictionaries.Add(assemblyPath + "WelsaRio/WelsaRio.xaml");
                        break;
                    }
                // ZenneDor returns two entries: its own file first, then the SfRadialMenu file
                // also used by the two radial cases.
                case "ZenneDor":
                    {
                        resourceDictionaries.Add(assemblyPath + "ZenneDor/ZenneDor.xaml");
                        resourceDictionaries.Add(assemblyPath + "SfRadialMenu/SfRadialMenu.xaml");
                        break;
                    }
                case "ObviTro":
                    {
                        resourceDictionaries.Add(assemblyPath + "ObviTro/ObviTro.xaml");
                        break;
                    }
                // The folder and file names here contain spaces and mixed case. The method appends
                // them unchanged, with no encoding, so the caller receives the text exactly as
                // written.
                case "MSControls":
                    {
                        resourceDictionaries.Add(assemblyPath + "Tools/MS Control/MS control.xaml");
                        resourceDictionaries.Add(assemblyPath + "Tools/MS Control/Window.xaml");
                        break;
                    }
                // OlapPager returns three entries: its own file first, then the chromeless window
                // and Editors files shared with the other Olap cases.
                case "OlapPager":
                    {
                        resourceDictionaries.Add(assemblyPath + "OlapPager/OlapPager.xaml");
                        resourceDictionaries.Add(assemblyPath + "Tools/ChromelessWindow/ChromelessWindow.xaml");
                        resourceDictionaries.Add(assemblyPath + "Tools/Editors/Editors.xaml");
                        break;
                    }
                // SfRichTextRibbon returns three entries. The Ribbon file and the
                // ColorPickerPalette file come first, and its own file is last.
                case "SfRichTextRibbon":
                    {
                        resourceDictionaries.Add(assemblyPath + "Tools/Ribbon/Ribbon.xaml");
                        resourceDictionaries.Add(assemblyPath + "Tools/ColorPickerPalette/ColorPickerPalette.xaml");
                        resourceDictionaries.Add(assemblyPath + "SfRichTextRibbon/SfRichTextRibbon.xaml");
                        break;
                    }
            }

            // This returns the list built above. For a null type, an unmatched type or a miscased
            // type, no case runs and the caller gets the empty list created at the start.
            return resourceDictionaries;
        }
    }
}
