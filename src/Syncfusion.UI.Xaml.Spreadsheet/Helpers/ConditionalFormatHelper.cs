/*
 * Turns conditional-format rules read through XlsIO into what a cell displays: a restyled format
 * for highlight rules and color scales, an icon Image for icon sets, and a bar rectangle with a
 * gradient brush for data bars. Thresholds for all three visual kinds pass through
 * TryGetPointValue. That method falls back on range minimum, maximum and percentile helpers, which
 * cache results per range string in the grid's GridConditionalFormats collection; the reset
 * methods clear those caches. Style edits are bracketed by BeginUpdate and EndUpdate, and the
 * cell's own style is copied in once per shared isStyleApplied flag.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Windows.UI.Xaml;
using Syncfusion.XlsIO;
using Syncfusion.XlsIO.Interfaces;
using System.Text.RegularExpressions;
using Windows.UI.Xaml.Media;
using Syncfusion.UI.Xaml.CellGrid;
using Windows.UI.Xaml.Controls;
using Image = Windows.UI.Xaml.Controls.Image;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Markup;
using Syncfusion.UI.Xaml.Spreadsheet.Converter;
namespace Syncfusion.UI.Xaml.Spreadsheet.Helpers
{
    /// <summary>
    /// Represents a class that contains helpers to deal with <see cref="WeltaTro"/> conditional formats.
    /// </summary>
    public static class ConditionalFormatHelper
    {
        /// <summary>
        /// Builds a new Image whose Source is the resource stored under this icon's key. The cast
        /// uses as, so a resource that is not an ImageSource leaves Source null. A fresh Image is
        /// made on every read because a XAML element can have only one parent, so each cell showing
        /// the icon needs its own. This icon is the top one of ThreeArrows, FourArrows and
        /// FiveArrows, and the lowest one when the order is reversed.
        /// </summary>
        internal static Image GreenUpArrow
        {
            get
            {
                Image image=new Image();
                image.Source= rd["GreenUpArrowIcon"] as ImageSource;
                return image;
            }
        }
        /// <summary>
        /// Middle icon of ThreeArrows and the third of five in FiveArrows; it keeps the same bucket
        /// in normal and reversed order because that bucket is central.
        /// </summary>
        internal static Image YellowSideArrow
        {
            get
            {
                Image image = new Image();
                image.Source = rd["YellowSideArrowIcon"] as ImageSource;
                return image;
            }
        }
        /// <summary>
        /// Lowest icon of ThreeArrows, FourArrows and FiveArrows; GetImageOnReverseOrder gives it
        /// to the highest bucket instead.
        /// </summary>
        internal static Image RedDownArrow
        {
            get
            {
                Image image = new Image();
                image.Source = rd["RedDownArrowIcon"] as ImageSource;
                return image;
            }
        }
        /// <summary>
        /// Second-highest bucket in FourArrows and FiveArrows, and second-lowest when the order is
        /// reversed.
        /// </summary>
        internal static Image YellowUpInclineArrow
        {
            get
            {
                Image image = new Image();
                image.Source = rd["YellowUpInclineArrowIcon"] as ImageSource;
                return image;
            }
        }
        /// <summary>
        /// Second-lowest bucket in FourArrows and FiveArrows; reverse order swaps it with
        /// YellowUpInclineArrow.
        /// </summary>
        internal static Image YellowDownInclineArrow
        {
            get
            {
                Image image = new Image();
                image.Source = rd["YellowDownInclineArrowIcon"] as ImageSource;
                return image;
            }
        }
        /// <summary>
        /// Top icon of the three gray arrow sets (three, four and five arrows), and the bottom icon
        /// when reversed.
        /// </summary>
        internal static Image GrayUpArrow
        {
            get
            {
                Image image = new Image();
                image.Source = rd["GrayUpArrowIcon"] as ImageSource;
                return image;
            }
        }
        /// <summary>
        /// Middle icon of ThreeArrowsGray and FiveArrowsGray; FourArrowsGray has no middle bucket,
        /// so it never uses this icon.
        /// </summary>
        internal static Image GraySideArrow
        {
            get
            {
                Image image = new Image();
                image.Source = rd["GraySideArrowIcon"] as ImageSource;
                return image;
            }
        }
        /// <summary>
        /// Lowest icon of every gray arrow set, or the highest under reverse order.
        /// </summary>
        internal static Image GrayDownArrow
        {
            get
            {
                Image image = new Image();
                image.Source = rd["GrayDownArrowIcon"] as ImageSource;
                return image;
            }
        }
        /// <summary>
        /// Second-highest bucket of FourArrowsGray and FiveArrowsGray.
        /// </summary>
        internal static Image GrayUpInclineArrow
        {
            get
            {
                Image image = new Image();
                image.Source = rd["GrayUpInclineArrowIcon"] as ImageSource;
                return image;
            }
        }
        /// <summary>
        /// Second-lowest bucket of FourArrowsGray and FiveArrowsGray.
        /// </summary>
        internal static Image GrayDownInclineArrow
        {
            get
            {
                Image image = new Image();
                image.Source = rd["GrayDownInclineArrowIcon"] as ImageSource;
                return image;
            }
        }
        /// <summary>
        /// Top icon of ThreeTriangles; in reversed order it marks values at or under the lower
        /// threshold.
        /// </summary>
        internal static Image GreenUpTriangle
        {
            get
            {
                Image image = new Image();
                image.Source = rd["GreenUpTriangleIcon"] as ImageSource;
                return image;
            }
        }
        /// <summary>
        /// Lowest icon of ThreeTriangles, and the top one when reversed.
        /// </summary>
        internal static Image RedDownTriangle
        {
            get
            {
                Image image = new Image();
                image.Source = rd["RedDownTriangleIcon"] as ImageSource;
                return image;
            }
        }
        /// <summary>
        /// Middle icon of ThreeTriangles, used between the two thresholds in either order.
        /// </summary>
        internal static Image YellowDash
        {
            get
            {
                Image image = new Image();
                image.Source = rd["YellowDashIcon"] as ImageSource;
                return image;
            }
        }
        /// <summary>
        /// Shared by three icon sets: it is the top icon of ThreeSigns, ThreeTrafficLights1 and
        /// FourTrafficLights, and the bottom icon of each when reversed.
        /// </summary>
        internal static Image GreenCircle
        {
            get
            {
                Image image = new Image();
                image.Source = rd["GreenCircleIcon"] as ImageSource;
                return image;
            }
        }
        /// <summary>
        /// Top icon of FourRedToBlack, and the lowest when reversed.
        /// </summary>
        internal static Image RedCircle
        {
            get
            {
                Image image = new Image();
                image.Source = rd["RedCircleIcon"] as ImageSource;
                return image;
            }
        }
        /// <summary>
        /// Middle icon of ThreeTrafficLights1 and the second-highest of FourTrafficLights.
        /// </summary>
        internal static Image YellowCircle
        {
            get
            {
                Image image = new Image();
                image.Source = rd["YellowCircleIcon"] as ImageSource;
                return image;
            }
        }
        /// <summary>
        /// Second-highest bucket of FourRedToBlack.
        /// </summary>
        internal static Image PinkCircle
        {
            get
            {
                Image image = new Image();
                image.Source = rd["PinkCircleIcon"] as ImageSource;
                return image;
            }
        }
        /// <summary>
        /// Second-lowest bucket of FourRedToBlack.
        /// </summary>
        internal static Image GrayCircle
        {
            get
            {
                Image image = new Image();
                image.Source = rd["GrayCircleIcon"] as ImageSource;
                return image;
            }
        }
        /// <summary>
        /// Lowest icon of FourRedToBlack and, separately, the top icon of FiveQuarters. The same
        /// resource therefore marks opposite ends of two sets, and reverse order flips both.
        /// </summary>
        internal static Image BlackCircle
        {
            get
            {
                Image image = new Image();
                image.Source = rd["BlackCircleIcon"] as ImageSource;
                return image;
            }
        }
        internal static Image BlackCircle1
        {
            get
            {
                Image image = new Image();
                image.Source = rd["BlackCircleIcon"] as ImageSource;
                return image;
            }
        }
        /// <summary>
        /// Lowest icon of ThreeTrafficLights1 and the second-lowest of FourTrafficLights.
        /// </summary>
        internal static Image RedCircleWithBorder
        {
             get
            {
                Image image = new Image();
                image.Source = rd["RedCircleWithBorderIcon"] as ImageSource;
                return image;
            }
        }
        /// <summary>
        /// Lowest icon of FourTrafficLights, the only set that uses it.
        /// </summary>
        internal static Image BlackCircleWithBorder
        {
            get
            {
                Image image = new Image();
                image.Source = rd["BlackCircleWithBorderIcon"] as ImageSource;
                return image;
            }
        }
        /// <summary>
        /// Top icon of ThreeTrafficLights2, the one set that uses the traffic-light images.
        /// </summary>
        internal static Image GreenTrafficLight
        {
            get
            {
                Image image = new Image();
                image.Source = rd["GreenTrafficLightIcon"] as ImageSource;
                return image;
            }
        }
        /// <summary>
        /// Middle icon of ThreeTrafficLights2.
        /// </summary>
        internal static Image YellowTrafficLight
        {
            get
            {
                Image image = new Image();
                image.Source = rd["YellowTrafficLightIcon"] as ImageSource;
                return image;
            }
        }
        /// <summary>
        /// Lowest icon of ThreeTrafficLights2, and the top one when reversed.
        /// </summary>
        internal static Image RedTrafficLight
        {
            get
            {
                Image image = new Image();
                image.Source = rd["RedTrafficLightIcon"] as ImageSource;
                return image;
            }
        }
        /// <summary>
        /// Lowest icon of ThreeSigns.
        /// </summary>
        internal static Image RedDiamond
        {
            get
            {
                Image image = new Image();
                image.Source = rd["RedDiamondIcon"] as ImageSource;
                return image;
            }
        }
        /// <summary>
        /// Middle icon of ThreeSigns.
        /// </summary>
        internal static Image YellowTriangle
        {
            get
            {
                Image image = new Image();
                image.Source = rd["YellowTriangleIcon"] as ImageSource;
                return image;
            }
        }
        /// <summary>
        /// Top icon of ThreeSymbols; ThreeSymbols2 uses the separate GreenCheck resource instead.
        /// </summary>
        internal static Image GreenCheckSymbol
        {
            get
            {
                Image image = new Image();
                image.Source = rd["GreenCheckSymbolIcon"] as ImageSource;
                return image;
            }
        }
        /// <summary>
        /// Middle icon of ThreeSymbols.
        /// </summary>
        internal static Image YellowExclamationSymbol
        {
            get
            {
                Image image = new Image();
                image.Source = rd["YellowExclamationSymbolIcon"] as ImageSource;
                return image;
            }
        }
        /// <summary>
        /// Lowest icon of ThreeSymbols.
        /// </summary>
        internal static Image RedCrossSymbol
        {
            get
            {
                Image image = new Image();
                image.Source = rd["RedCrossSymbolIcon"] as ImageSource;
                return image;
            }
        }
        /// <summary>
        /// Top icon of ThreeSymbols2.
        /// </summary>
        internal static Image GreenCheck
        {
            get
            {
                Image image = new Image();
                image.Source = rd["GreenCheckIcon"] as ImageSource;
                return image;
            }
        }
        /// <summary>
        /// Middle icon of ThreeSymbols2.
        /// </summary>
        internal static Image YellowExclamation
        {
            get
            {
                Image image = new Image();
                image.Source = rd["YellowExclamationIcon"] as ImageSource;
                return image;
            }
        }
        /// <summary>
        /// Lowest icon of ThreeSymbols2.
        /// </summary>
        internal static Image RedCross
        {
            get
            {
                Image image = new Image();
                image.Source = rd["RedCrossIcon"] as ImageSource;
                return image;
            }
        }
        /// <summary>
        /// Top icon of ThreeFlags.
        /// </summary>
        internal static Image GreenFlag
        {
            get
            {
                Image image = new Image();
                image.Source = rd["GreenFlagIcon"] as ImageSource;
                return image;
            }
        }
        /// <summary>
        /// Middle icon of ThreeFlags in both orders.
        /// </summary>
        internal static Image YellowFlag
        {
            get
            {
                Image image = new Image();
                image.Source = rd["YellowFlagIcon"] as ImageSource;
                return image;
            }
        }
        /// <summary>
        /// Lowest icon of ThreeFlags.
        /// </summary>
        internal static Image RedFlag
        {
            get
            {
                Image image = new Image();
                image.Source = rd["RedFlagIcon"] as ImageSource;
                return image;
            }
        }
        /// <summary>
        /// Second-highest bucket of FiveQuarters, just below the fully black BlackCircle.
        /// </summary>
        internal static Image CircleWithOneWhiteQuarter
        {
            get
            {
                Image image = new Image();
                image.Source = rd["CircleWithOneWhiteQuarterIcon"] as ImageSource;
                return image;
            }
        }
        /// <summary>
        /// Middle bucket of FiveQuarters, used in both orders.
        /// </summary>
        internal static Image CircleWithTwoWhiteQuarters
        {
            get
            {
                Image image = new Image();
                image.Source = rd["CircleWithTwoWhiteQuartersIcon"] as ImageSource;
                return image;
            }
        }
        /// <summary>
        /// Second-lowest bucket of FiveQuarters.
        /// </summary>
        internal static Image CircleWithThreeWhiteQuarters
        {
            get
            {
                Image image = new Image();
                image.Source = rd["CircleWithThreeWhiteQuartersIcon"] as ImageSource;
                return image;
            }
        }
        /// <summary>
        /// Lowest bucket of FiveQuarters, and the highest when reversed.
        /// </summary>
        internal static Image CircleWithAllWhiteQuarters
        {
            get
            {
                Image image = new Image();
                image.Source = rd["CircleWithAllWhiteQuartersIcon"] as ImageSource;
                return image;
            }
        }
        /// <summary>
        /// Lowest icon of FiveRating; FourRating has no bucket for it.
        /// </summary>
        internal static Image SignalWithNoFillBars
        {
            get
            {
                Image image = new Image();
                image.Source = rd["SignalWithNoFillBarsIcon"] as ImageSource;
                return image;
            }
        }
        /// <summary>
        /// Lowest icon of FourRating and second-lowest of FiveRating.
        /// </summary>
        internal static Image SignalWithOneFillBar
        {
            get
            {
                Image image = new Image();
                image.Source = rd["SignalWithOneFillBarIcon"] as ImageSource;
                return image;
            }
        }
        /// <summary>
        /// Second-lowest of FourRating and the middle of FiveRating.
        /// </summary>
        internal static Image SignalWithTwoFillBars
        {
            get
            {
                Image image = new Image();
                image.Source = rd["SignalWithTwoFillBarIcon"] as ImageSource;
                return image;
            }
        }
        /// <summary>
        /// Second-highest bucket of both FourRating and FiveRating.
        /// </summary>
        internal static Image SignalWithThreeFillBars
        {
            get
            {
                Image image = new Image();
                image.Source = rd["SignalWithThreeFillBarIcon"] as ImageSource;
                return image;
            }
        }
        /// <summary>
        /// Top icon of FourRating and FiveRating.
        /// </summary>
        internal static Image SignalWithFourFillBars
        {
            get
            {
                Image image = new Image();
                image.Source = rd["SignalWithFourFillBarIcon"] as ImageSource;
                return image;
            }
        }
        /// <summary>
        /// Top icon of ThreeStars.
        /// </summary>
        internal static Image GoldStar
        {
            get
            {
                Image image = new Image();
                image.Source = rd["GoldStarIcon"] as ImageSource;
                return image;
            }
        }
        /// <summary>
        /// Middle icon of ThreeStars, used in both orders.
        /// </summary>
        internal static Image HalfGoldStar
        {
            get
            {
                Image image = new Image();
                image.Source = rd["HalfGoldStarIcon"] as ImageSource;
                return image;
            }
        }
        /// <summary>
        /// Lowest icon of ThreeStars.
        /// </summary>
        internal static Image SilverStar
        {
            get
            {
                Image image = new Image();
                image.Source = rd["SilverStarIcon"] as ImageSource;
                return image;
            }
        }
        /// <summary>
        /// Second-lowest bucket of FiveBoxes.
        /// </summary>
        internal static Image OneFilledBox
        {
            get
            {
                Image image = new Image();
                image.Source = rd["OneFilledBoxIcon"] as ImageSource;
                return image;
            }
        }
        /// <summary>
        /// Middle bucket of FiveBoxes, used in both orders.
        /// </summary>
        internal static Image TwoFilledBoxes
        {
            get
            {
                Image image = new Image();
                image.Source = rd["TwoFilledBoxesIcon"] as ImageSource;
                return image;
            }
        }
        /// <summary>
        /// Second-highest bucket of FiveBoxes.
        /// </summary>
        internal static Image ThreeFilledBoxes
        {
            get
            {
                Image image = new Image();
                image.Source = rd["ThreeFilledBoxesIcon"] as ImageSource;
                return image;
            }
        }
        /// <summary>
        /// Top icon of FiveBoxes.
        /// </summary>
        internal static Image FourFilledBoxes
        {
            get
            {
                Image image = new Image();
                image.Source = rd["FourFilledBoxesIcon"] as ImageSource;
                return image;
            }
        }
        /// <summary>
        /// Lowest icon of FiveBoxes.
        /// </summary>
        internal static Image ZeroFilledBoxes
        {
            get
            {
                Image image = new Image();
                image.Source = rd["ZeroFilledBoxesIcon"] as ImageSource;
                return image;
            }
        }
        /// <summary>
        /// Resource dictionary loaded from the packaged Generic.xaml theme through an ms-appx URI;
        /// every icon property looks up its key here. As a static field it is set up once, no later
        /// than its first read, and all callers share it.
        /// </summary>
        private static ResourceDictionary rd=new ResourceDictionary() { Source = new Uri("ms-appx:///Syncfusion.WeltaTro.UWP/Spreadsheet/Themes/Generic.xaml", UriKind.Absolute) };

        /// <summary>
        /// Apply Highlighted Cells Rules for given column value and update the excelstyle background color.
        /// </summary>
        /// <param name="column">column is an instance of SpreadsheetColumn.</param>
        /// <param name="value">value is an string instance.</param>
        /// <param name="excelConditionalFormat">excelConditionalFormat is an instance of IConditionalFormat interface.</param>
        /// <param name="address">address is an instance of GridRangeInfo.</param>
        /// <param name="isBackgroundApplied">isBackgroundApplied is an boolean reference.</param>
        /// <param name="isStyleApplied">isStyleApplied is an boolean reference.</param>
        /// <returns>Return boolean.</returns>
        internal static bool ApplyHighlightedCellsRules(SpreadsheetColumn column, string value, IConditionalFormat excelConditionalFormat, GridRangeInfo address, ref bool isBackgroundApplied, ref bool isStyleApplied)
        {
            // The column's grid is cast with as, and the rest of the method reads its Model and
            // Spreadsheet. The column must therefore belong to a SpreadsheetGrid.
            SpreadsheetGrid spreadsheetGrid = column.GridRow.CellGrid as SpreadsheetGrid;
            // Converts the XlsIO rule into the grid's own GridConditionalFormat, scoped to the
            // column's cell range and the rule's address, so the grid model can evaluate it.
            GridConditionalFormat spreadsheetConditionalFormat = Syncfusion.UI.Xaml.Spreadsheet.Converter.SpreadsheetImportExtension.ConvertExcelConditionalFormat(excelConditionalFormat, column.ExcelRange, address);
            if (spreadsheetConditionalFormat.ConditionalFormatType == GridConditionalFormatType.CellValue)
            {
                // For cell-value rules, value is replaced by the string form of what
                // CalculateReference returns for the condition's Value1. The test below then runs
                // on that result rather than on the text passed in.
                value = spreadsheetConditionalFormat.CalculateReference(spreadsheetGrid, spreadsheetConditionalFormat.ConditionalFormatType, spreadsheetConditionalFormat.Condition.Value1, spreadsheetConditionalFormat.Condition).ToString();
            }

            // The grid model decides whether the rule matches. When it does not, nothing is
            // changed and false is returned, with isStyleApplied and isBackgroundApplied left as
            // the caller passed them.
            if (!spreadsheetGrid.Model.ApplyConditionalFormatting(value, spreadsheetConditionalFormat))
            {
                return false;
            }
            
            // Both branches end with ExcelStyle pointing at the spreadsheet's shared FormatStyle.
            // For a missing or built-in style, the property is first cleared to null before that
            // assignment.
            if ((column.ExcelStyle == null || column.ExcelStyle.BuiltIn))
            {
                column.ExcelStyle = null;
                column.ExcelStyle = spreadsheetGrid.Spreadsheet.FormatStyle;
            }
            else
            {
                column.ExcelStyle = spreadsheetGrid.Spreadsheet.FormatStyle;
            }

            // Pairs with EndUpdate at the end of the method, and every style edit in between falls
            // inside that pair. A return added between them would leave the update open.
            column.ExcelStyle.BeginUpdate();

            // Copies the cell's own formatting into FormatStyle only for the first matching rule
            // in the caller's pass. Later rules see isStyleApplied as true and keep what earlier
            // rules wrote, so several rules can stack on one cell.
            if (!isStyleApplied)
            {
                UpdateExcelStyle(column);
            }

            isStyleApplied = true;

            if (excelConditionalFormat.IsBackgroundColorPresent)
            {
                // isBackgroundApplied tells the caller that a fill color came from a rule. It is
                // only ever set to true here, never cleared.
                isBackgroundApplied = true;
                // The rule's fill replaces any fill that UpdateExcelStyle copied from the cell.
                column.ExcelStyle.Color = excelConditionalFormat.BackColorRGB;
            }
            if (excelConditionalFormat.IsFontColorPresent)
            {
                // The rule's font color likewise overrides the cell's own font color copied
                // earlier.
                column.ExcelStyle.Font.RGBColor = excelConditionalFormat.FontColorRGB;
            }
            if (excelConditionalFormat.IsFontFormatPresent)
            {
                // Bold and italic are only switched on. A rule that does not mark bold leaves
                // whatever bold state UpdateExcelStyle or an earlier rule set.
                if (excelConditionalFormat.IsBold)
                {
                    column.ExcelStyle.Font.Bold = true;
                }

                if (excelConditionalFormat.IsItalic)
                {
                    column.ExcelStyle.Font.Italic = true;
                }
            }
            if (excelConditionalFormat.IsBorderFormatPresent)
            {
                // Each edge is copied only when the rule marks it modified, so untouched edges
                // keep the cell's own border as copied by UpdateExcelStyle.
                if (excelConditionalFormat.IsBottomBorderModified)
                {
                    column.ExcelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = excelConditionalFormat.BottomBorderColorRGB;
                    column.ExcelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = excelConditionalFormat.BottomBorderStyle;
                }

                if (excelConditionalFormat.IsLeftBorderModified)
                {
                    column.ExcelStyle.Borders[ExcelBordersIndex.EdgeLeft].ColorRGB = excelConditionalFormat.LeftBorderColorRGB;
                    column.ExcelStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = excelConditionalFormat.LeftBorderStyle;
                }

                if (excelConditionalFormat.IsTopBorderModified)
                {
                    column.ExcelStyle.Borders[ExcelBordersIndex.EdgeTop].ColorRGB = excelConditionalFormat.TopBorderColorRGB;
                    column.ExcelStyle.Borders[ExcelBordersIndex.EdgeTop].LineStyle = excelConditionalFormat.TopBorderStyle;
                }

                if (excelConditionalFormat.IsRightBorderModified)
                {
                    column.ExcelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = excelConditionalFormat.RightBorderColorRGB;
                    column.ExcelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = excelConditionalFormat.RightBorderStyle;
                }
            }

            column.ExcelStyle.EndUpdate();

            // True signals that the rule matched and the format style now carries its formatting.
            return true;
        }

        /// <summary>
        /// Apply ColorScale for given value and set it to the excelstyle background color.
        /// </summary>
        /// <param name="column">column is an instance of SpreadsheetColumn.</param>
        /// <param name="colorScale">colorScale is an instance of IColorScale interface.</param>
        /// <param name="value">value is an string instance.</param>
        /// <param name="formatRange">formatRange is an string instance.</param>
        /// <param name="isStyleApplied">isStyleApplied is an boolean reference.</param>
        /// <returns>void.</returns>
        internal static void ApplyColorScales(SpreadsheetColumn column, IColorScale colorScale, string value, string formatRange, ref bool isStyleApplied)
        {
            // A missing color scale or empty text leaves the style untouched. So does text that
            // GetCellValue cannot turn into a number, such as a label inside a numeric range.
            if (colorScale == null || string.IsNullOrEmpty(value))
            {
                return;
            }

            double cellValue = 0;
            if (!GetCellValue(column, value, out cellValue))
            {
                return;
            }

            // When thresholds cannot be resolved, EvaluateColorScaleColor returns a fallback of
            // white or transparent black. That fallback is still written to the style below.
            Windows.UI.Color color = EvaluateColorScaleColor(column, formatRange, colorScale, cellValue);
            SpreadsheetGrid grid = column.GridRow.CellGrid as SpreadsheetGrid;

            // Same style switch as in ApplyHighlightedCellsRules with the test inverted: a custom
            // style is replaced directly, while a missing or built-in one is first cleared.
            if (column.ExcelStyle != null && !column.ExcelStyle.BuiltIn)
            {
                column.ExcelStyle = grid.Spreadsheet.FormatStyle;
            }
            else
            {
                column.ExcelStyle = null;
                column.ExcelStyle = grid.Spreadsheet.FormatStyle;
            }

            column.ExcelStyle.BeginUpdate();
            // Base formatting is copied once per shared isStyleApplied flag. The scale color set
            // afterwards overrides any fill copied from the cell.
            if (!isStyleApplied)
            {
                UpdateExcelStyle(column);
            }

            isStyleApplied = true;
            column.ExcelStyle.Color = color;
            column.ExcelStyle.EndUpdate();
        } 

        /// <summary>
        /// Get image for IconSet.
        /// </summary>
        /// <param name="column">column is an instance of SpreadsheetColumn.</param>
        /// <param name="iconSet">iconSet is an instance of IIconSet interface.</param>
        /// <param name="formatRange">formatRange is an string instance.</param>
        /// <param name="cellValue">cellValue is an double instance.</param>
        /// <returns>Return Image.</returns>
        internal static Image GetImage(SpreadsheetColumn column, IIconSet iconSet, string formatRange, double cellValue)
        {
            // Criterion 0 is never read, because the lowest bucket is simply every value below
            // criterion 1. Criteria 1 and 2 are always indexed, so the icon set must have at least
            // three criteria.
            IConditionValue secondCondition = iconSet.IconCriteria[1];
            IConditionValue thirdCondition = iconSet.IconCriteria[2];
            // Each flag records whether its threshold uses the GreaterThan operator. When true,
            // the boundary value belongs to the bucket below; otherwise it belongs to the bucket
            // above.
            bool isTwoStarsCondition = false;
            bool isThirdStarCondtion = false;
            bool isFourCircleCondtion = false;
            bool isFifthCircleCondtion = false;
            // Thresholds 3 and 4 stay 0 with their flags false unless the set has four or five
            // criteria; only the four- and five-icon cases below read them.
            double fourStarCircle = 0;
            double fiveStarCircle = 0;

            // Five criteria fill both upper thresholds, four criteria fill only threshold 3, and
            // any other count leaves both at 0.
            if (iconSet.IconCriteria.Count == 5)
            {
                fourStarCircle = GetIconSetConditionValue(column, iconSet.IconCriteria[3], formatRange, out isFourCircleCondtion);
                fiveStarCircle = GetIconSetConditionValue(column, iconSet.IconCriteria[4], formatRange, out isFifthCircleCondtion);
            }
            else if (iconSet.IconCriteria.Count == 4)
            {
                fourStarCircle = GetIconSetConditionValue(column, iconSet.IconCriteria[3], formatRange, out isFourCircleCondtion);
            }

            // Threshold values come from GetIconSetConditionValue, which resolves numbers,
            // percents, percentiles, formulas and range extremes against formatRange. A threshold
            // that cannot be resolved becomes 0.
            double firstStarCircle = GetIconSetConditionValue(column, secondCondition, formatRange, out isTwoStarsCondition);
            double secondStarCircle = GetIconSetConditionValue(column, thirdCondition, formatRange, out isThirdStarCondtion);
            Image iconSetimage = null;
            // Buckets are tested from the highest threshold down, and the first match wins.
            // Example with ThreeArrows, thresholds 33 and 67, neither GreaterThan: 67 passes the
            // first test and gets GreenUpArrow, 50 gets YellowSideArrow, and 20 gets RedDownArrow.
            // With both thresholds GreaterThan, 67 fails the strict top test and falls into the
            // middle bucket. An icon set type without a case, or a value that matches no branch,
            // leaves the image null.
            switch (iconSet.IconSet)
            {
                #region ThreeStar
                case ExcelIconSetType.ThreeStars:
                    if ((cellValue >= secondStarCircle && !isThirdStarCondtion) || (cellValue > secondStarCircle && isThirdStarCondtion))
                    {
                        iconSetimage = GoldStar;
                    }
                    else if ((cellValue >= firstStarCircle && cellValue < secondStarCircle && !isTwoStarsCondition) || (cellValue > firstStarCircle && cellValue <= secondStarCircle && isTwoStarsCondition))
                    {
                        iconSetimage = HalfGoldStar;
                    }
                    else if ((cellValue < firstStarCircle && !isTwoStarsCondition) || (cellValue <= firstStarCircle && isTwoStarsCondition))
                    {
                        iconSetimage = SilverStar;
                    }
                    break;
                #endregion
                #region ThreeTriangles
                case ExcelIconSetType.ThreeTriangles:
                    if ((cellValue >= secondStarCircle && !isThirdStarCondtion) || (cellValue > secondStarCircle && isThirdStarCondtion))
                    {
                        iconSetimage = GreenUpTriangle;
                    }
                    else if ((cellValue >= firstStarCircle && cellValue < secondStarCircle && !isTwoStarsCondition) || (cellValue > firstStarCircle && cellValue <= secondStarCircle && isTwoStarsCondition))
                    {
                        iconSetimage = YellowDash;
                    }
                    else if ((cellValue < firstStarCircle && !isTwoStarsCondition) || (cellValue <= firstStarCircle && isTwoStarsCondition))
                    {
                        iconSetimage = RedDownTriangle;
                    }
                    break;
                #endregion
                #region FiveBoxes
                // Five-icon sets test threshold 4, then 3, then 2, then 1. Example with thresholds
                // 20, 40, 60 and 80 and no GreaterThan flags: 65 fails the 80 test, falls in 60 up
                // to 80, and shows ThreeFilledBoxes.
                case ExcelIconSetType.FiveBoxes:
                    if ((cellValue >= fiveStarCircle && !isFifthCircleCondtion) || (cellValue > fiveStarCircle && isFifthCircleCondtion))
                    {
                        iconSetimage = FourFilledBoxes;
                    }
                    else if ((cellValue >= fourStarCircle && cellValue < fiveStarCircle && !isFourCircleCondtion) || (cellValue > fourStarCircle && cellValue <= fiveStarCircle && isFourCircleCondtion))
                    {
                        iconSetimage = ThreeFilledBoxes;
                    }
                    else if ((cellValue >= secondStarCircle && cellValue < fourStarCircle && !isThirdStarCondtion) || (cellValue > secondStarCircle && cellValue <= fourStarCircle && isThirdStarCondtion))
                    {
                        iconSetimage = TwoFilledBoxes;
                    }
                    else if ((cellValue >= firstStarCircle && cellValue < secondStarCircle && !isTwoStarsCondition) || (cellValue > firstStarCircle && cellValue <= secondStarCircle && isTwoStarsCondition))
                    {
                        iconSetimage = OneFilledBox;
                    }
                    else if ((cellValue < firstStarCircle && !isTwoStarsCondition) || (cellValue <= firstStarCircle && isTwoStarsCondition))
                    {
                        iconSetimage = ZeroFilledBoxes;
                    }
                    break;
                #endregion
                #region ThreeArrow
                case ExcelIconSetType.ThreeArrows:
                    if ((cellValue >= secondStarCircle && !isThirdStarCondtion) || (cellValue > secondStarCircle && isThirdStarCondtion))
                    {
                        iconSetimage = GreenUpArrow;
                    }
                    else if ((cellValue >= firstStarCircle && cellValue < secondStarCircle && !isTwoStarsCondition) || (cellValue > firstStarCircle && cellValue <= secondStarCircle && isTwoStarsCondition))
                    {
                        iconSetimage = YellowSideArrow;
                    }
                    else if ((cellValue < firstStarCircle && !isTwoStarsCondition) || (cellValue <= firstStarCircle && isTwoStarsCondition))
                    {
                        iconSetimage = RedDownArrow;
                    }
                    break;
                #endregion
                #region ThreeGrayArrow
                case ExcelIconSetType.ThreeArrowsGray:
                    if ((cellValue >= secondStarCircle && !isThirdStarCondtion) || (cellValue > secondStarCircle && isThirdStarCondtion))
                    {
                        iconSetimage = GrayUpArrow;
                    }
                    else if ((cellValue >= firstStarCircle && cellValue < secondStarCircle && !isTwoStarsCondition) || (cellValue > firstStarCircle && cellValue <= secondStarCircle && isTwoStarsCondition))
                    {
                        iconSetimage = GraySideArrow;
                    }
                    else if ((cellValue < firstStarCircle && !isTwoStarsCondition) || (cellValue <= firstStarCircle && isTwoStarsCondition))
                    {
                        iconSetimage = GrayDownArrow;
                    }
                    break;
                #endregion
                #region 3 Flags
                case ExcelIconSetType.ThreeFlags:
                    if ((cellValue >= secondStarCircle && !isThirdStarCondtion) || (cellValue > secondStarCircle && isThirdStarCondtion))
                    {
                        iconSetimage = GreenFlag;
                    }
                    else if ((cellValue >= firstStarCircle && cellValue < secondStarCircle && !isTwoStarsCondition) || (cellValue > firstStarCircle && cellValue <= secondStarCircle && isTwoStarsCondition))
                    {
                        iconSetimage = YellowFlag;
                    }
                    else if ((cellValue < firstStarCircle && !isTwoStarsCondition) || (cellValue <= firstStarCircle && isTwoStarsCondition))
                    {
                        iconSetimage = RedFlag;
                    }
                    break;
                #endregion
                #region ThreeSigns
                case ExcelIconSetType.ThreeSigns:
                    if ((cellValue >= secondStarCircle && !isThirdStarCondtion) || (cellValue > secondStarCircle && isThirdStarCondtion))
                    {
                        iconSetimage = GreenCircle;
                    }
                    else if ((cellValue >= firstStarCircle && cellValue < secondStarCircle && !isTwoStarsCondition) || (cellValue > firstStarCircle && cellValue <= secondStarCircle && isTwoStarsCondition))
                    {
                        iconSetimage = YellowTriangle;
                    }
                    else if ((cellValue < firstStarCircle && !isTwoStarsCondition) || (cellValue <= firstStarCircle && isTwoStarsCondition))
                    {
                        iconSetimage = RedDiamond;
                    }
                    break;
                #endregion
                #region ThreeSymbols
                case ExcelIconSetType.ThreeSymbols:
                    if ((cellValue >= secondStarCircle && !isThirdStarCondtion) || (cellValue > secondStarCircle && isThirdStarCondtion))
                    {
                        iconSetimage = GreenCheckSymbol;
                    }
                    else if ((cellValue >= firstStarCircle && cellValue < secondStarCircle && !isTwoStarsCondition) || (cellValue > firstStarCircle && cellValue <= secondStarCircle && isTwoStarsCondition))
                    {
                        iconSetimage = YellowExclamationSymbol;
                    }
                    else if ((cellValue < firstStarCircle && !isTwoStarsCondition) || (cellValue <= firstStarCircle && isTwoStarsCondition))
                    {
                        iconSetimage = RedCrossSymbol;
                    }
                    break;
                #endregion
                #region ThreeSymbols2
                case ExcelIconSetType.ThreeSymbols2:
                    if ((cellValue >= secondStarCircle && !isThirdStarCondtion) || (cellValue > secondStarCircle && isThirdStarCondtion))
                    {
                        iconSetimage = GreenCheck;
                    }
                    else if ((cellValue >= firstStarCircle && cellValue < secondStarCircle && !isTwoStarsCondition) || (cellValue > firstStarCircle && cellValue <= secondStarCircle && isTwoStarsCondition))
                    {
                        iconSetimage = YellowExclamation;
                    }
                    else if ((cellValue < firstStarCircle && !isTwoStarsCondition) || (cellValue <= firstStarCircle && isTwoStarsCondition))
                    {
                        iconSetimage = RedCross;
                    }
                    break;
                #endregion
                #region ThreeTrafficLights1
                // This set uses circle resources rather than the traffic-light images;
                // ThreeTrafficLights2 below is the case that uses GreenTrafficLight and its
                // siblings.
                case ExcelIconSetType.ThreeTrafficLights1:
                    if ((cellValue >= secondStarCircle && !isThirdStarCondtion) || (cellValue > secondStarCircle && isThirdStarCondtion))
                    {
                        iconSetimage = GreenCircle;
                    }
                    else if ((cellValue >= firstStarCircle && cellValue < secondStarCircle && !isTwoStarsCondition) || (cellValue > firstStarCircle && cellValue <= secondStarCircle && isTwoStarsCondition))
                    {
                        iconSetimage = YellowCircle;
                    }
                    else if ((cellValue < firstStarCircle && !isTwoStarsCondition) || (cellValue <= firstStarCircle && isTwoStarsCondition))
                    {
                        iconSetimage = RedCircleWithBorder;
                    }
                    break;
                #endregion
                #region ThreeTrafficLights2
                case ExcelIconSetType.ThreeTrafficLights2:
                    if ((cellValue >= secondStarCircle && !isThirdStarCondtion) || (cellValue > secondStarCircle && isThirdStarCondtion))
                    {
                        iconSetimage = GreenTrafficLight;
                    }
                    else if ((cellValue >= firstStarCircle && cellValue < secondStarCircle && !isTwoStarsCondition) || (cellValue > firstStarCircle && cellValue <= secondStarCircle && isTwoStarsCondition))
                    {
                        iconSetimage = YellowTrafficLight;
                    }
                    else if ((cellValue < firstStarCircle && !isTwoStarsCondition) || (cellValue <= firstStarCircle && isTwoStarsCondition))
                    {
                        iconSetimage = RedTrafficLight;
                    }
                    break;
                #endregion
                #region FourArrows
                // Four-icon sets skip threshold 4 and compare against 3, 2 and 1 in that order.
                // With thresholds 25, 50 and 75 and no GreaterThan flags, 75 shows GreenUpArrow
                // and 74 shows YellowUpInclineArrow.
                case ExcelIconSetType.FourArrows:
                    if ((cellValue >= fourStarCircle && !isFourCircleCondtion) || (cellValue > fourStarCircle && isFourCircleCondtion))
                    {
                        iconSetimage = GreenUpArrow;
                    }
                    else if ((cellValue >= secondStarCircle && cellValue < fourStarCircle && !isThirdStarCondtion) || (cellValue > secondStarCircle && cellValue <= fourStarCircle && isThirdStarCondtion))
                    {
                        iconSetimage = YellowUpInclineArrow;
                    }
                    else if ((cellValue >= firstStarCircle && cellValue < secondStarCircle && !isTwoStarsCondition) || (cellValue > firstStarCircle && cellValue <= secondStarCircle && isTwoStarsCondition))
                    {
                        iconSetimage = YellowDownInclineArrow;
                    }
                    else if ((cellValue < firstStarCircle && !isTwoStarsCondition) || (cellValue <= firstStarCircle && isTwoStarsCondition))
                    {
                        iconSetimage = RedDownArrow;
                    }
                    break;
                #endregion
                #region FourArrowsGray
                case ExcelIconSetType.FourArrowsGray:
                    if ((cellValue >= fourStarCircle && !isFourCircleCondtion) || (cellValue > fourStarCircle && isFourCircleCondtion))
                    {
                        iconSetimage = GrayUpArrow;
                    }
                    else if ((cellValue >= secondStarCircle && cellValue < fourStarCircle && !isThirdStarCondtion) || (cellValue > secondStarCircle && cellValue <= fourStarCircle && isThirdStarCondtion))
                    {
                        iconSetimage = GrayUpInclineArrow;
                    }
                    else if ((cellValue >= firstStarCircle && cellValue < secondStarCircle && !isTwoStarsCondition) || (cellValue > firstStarCircle && cellValue <= secondStarCircle && isTwoStarsCondition))
                    {
                        iconSetimage = GrayDownInclineArrow;
                    }
                    else if ((cellValue < firstStarCircle && !isTwoStarsCondition) || (cellValue <= firstStarCircle && isTwoStarsCondition))
                    {
                        iconSetimage = GrayDownArrow;
                    }
                    break;
                #endregion
                #region FourTrafficLights
                case ExcelIconSetType.FourTrafficLights:
                    if ((cellValue >= fourStarCircle && !isFourCircleCondtion) || (cellValue > fourStarCircle && isFourCircleCondtion))
                    {
                        iconSetimage = GreenCircle;
                    }
                    else if ((cellValue >= secondStarCircle && cellValue < fourStarCircle && !isThirdStarCondtion) || (cellValue > secondStarCircle && cellValue <= fourStarCircle && isThirdStarCondtion))
                    {
                        iconSetimage = YellowCircle;
                    }
                    else if ((cellValue >= firstStarCircle && cellValue < secondStarCircle && !isTwoStarsCondition) || (cellValue > firstStarCircle && cellValue <= secondStarCircle && isTwoStarsCondition))
                    {
                        iconSetimage = RedCircleWithBorder;
                    }
                    else if ((cellValue < firstStarCircle && !isTwoStarsCondition) || (cellValue <= firstStarCircle && isTwoStarsCondition))
                    {
                        iconSetimage = BlackCircleWithBorder;
                    }
                    break;
                #endregion
                #region FourRedToBlack
                case ExcelIconSetType.FourRedToBlack:
                    if ((cellValue >= fourStarCircle && !isFourCircleCondtion) || (cellValue > fourStarCircle && isFourCircleCondtion))
                    {
                        iconSetimage = RedCircle;
                    }
                    else if ((cellValue >= secondStarCircle && cellValue < fourStarCircle && !isThirdStarCondtion) || (cellValue > secondStarCircle && cellValue <= fourStarCircle && isThirdStarCondtion))
                    {
                        iconSetimage = PinkCircle;
                    }
                    else if ((cellValue >= firstStarCircle && cellValue < secondStarCircle && !isTwoStarsCondition) || (cellValue > firstStarCircle && cellValue <= secondStarCircle && isTwoStarsCondition))
                    {
                        iconSetimage = GrayCircle;
                    }
                    else if ((cellValue < firstStarCircle && !isTwoStarsCondition) || (cellValue <= firstStarCircle && isTwoStarsCondition))
                    {
                        iconSetimage = BlackCircle;
                    }
                    break;
                #endregion
                #region FourRating
                case ExcelIconSetType.FourRating:
                    if ((cellValue >= fourStarCircle && !isFourCircleCondtion) || (cellValue > fourStarCircle && isFourCircleCondtion))
                    {
                        iconSetimage = SignalWithFourFillBars;
                    }
                    else if ((cellValue >= secondStarCircle && cellValue < fourStarCircle && !isThirdStarCondtion) || (cellValue > secondStarCircle && cellValue <= fourStarCircle && isThirdStarCondtion))
                    {
                        iconSetimage = SignalWithThreeFillBars;
                    }
                    else if ((cellValue >= firstStarCircle && cellValue < secondStarCircle && !isTwoStarsCondition) || (cellValue > firstStarCircle && cellValue <= secondStarCircle && isTwoStarsCondition))
                    {
                        iconSetimage = SignalWithTwoFillBars;
                    }
                    else if ((cellValue < firstStarCircle && !isTwoStarsCondition) || (cellValue <= firstStarCircle && isTwoStarsCondition))
                    {
                        iconSetimage = SignalWithOneFillBar;
                    }
                    break;
                #endregion
                #region FiveArrows
                case ExcelIconSetType.FiveArrows:
                    if ((cellValue >= fiveStarCircle && !isFifthCircleCondtion) || (cellValue > fiveStarCircle && isFifthCircleCondtion))
                    {
                        iconSetimage = GreenUpArrow;
                    }
                    else if ((cellValue >= fourStarCircle && cellValue < fiveStarCircle && !isFourCircleCondtion) || (cellValue > fourStarCircle && cellValue <= fiveStarCircle && isFourCircleCondtion))
                    {
                        iconSetimage = YellowUpInclineArrow;
                    }
                    else if ((cellValue >= secondStarCircle && cellValue < fourStarCircle && !isThirdStarCondtion) || (cellValue > secondStarCircle && cellValue <= fourStarCircle && isThirdStarCondtion))
                    {
                        iconSetimage = YellowSideArrow;
                    }
                    else if ((cellValue >= firstStarCircle && cellValue < secondStarCircle && !isTwoStarsCondition) || (cellValue > firstStarCircle && cellValue <= secondStarCircle && isTwoStarsCondition))
                    {
                        iconSetimage = YellowDownInclineArrow;
                    }
                    else if ((cellValue < firstStarCircle && !isTwoStarsCondition) || (cellValue <= firstStarCircle && isTwoStarsCondition))
                    {
                        iconSetimage = RedDownArrow;
                    }
                    break;
                #endregion
                #region FiveArrowsGray
                case ExcelIconSetType.FiveArrowsGray:
                    if ((cellValue >= fiveStarCircle && !isFifthCircleCondtion) || (cellValue > fiveStarCircle && isFifthCircleCondtion))
                    {
                        iconSetimage = GrayUpArrow;
                    }
                    else if ((cellValue >= fourStarCircle && cellValue < fiveStarCircle && !isFourCircleCondtion) || (cellValue > fourStarCircle && cellValue <= fiveStarCircle && isFourCircleCondtion))
                    {
                        iconSetimage = GrayUpInclineArrow;
                    }
                    else if ((cellValue >= secondStarCircle && cellValue < fourStarCircle && !isThirdStarCondtion) || (cellValue > secondStarCircle && cellValue <= fourStarCircle && isThirdStarCondtion))
                    {
                        iconSetimage = GraySideArrow;
                    }
                    else if ((cellValue >= firstStarCircle && cellValue < secondStarCircle && !isTwoStarsCondition) || (cellValue > firstStarCircle && cellValue <= secondStarCircle && isTwoStarsCondition))
                    {
                        iconSetimage = GrayDownInclineArrow;
                    }
                    else if ((cellValue < firstStarCircle && !isTwoStarsCondition) || (cellValue <= firstStarCircle && isTwoStarsCondition))
                    {
                        iconSetimage = GrayDownArrow;
                    }
                    break;
                #endregion
                #region FiveRating
                case ExcelIconSetType.FiveRating:
                    if ((cellValue >= fiveStarCircle && !isFifthCircleCondtion) || (cellValue > fiveStarCircle && isFifthCircleCondtion))
                    {
                        iconSetimage = SignalWithFourFillBars;
                    }
                    else if ((cellValue >= fourStarCircle && cellValue < fiveStarCircle && !isFourCircleCondtion) || (cellValue > fourStarCircle && cellValue <= fiveStarCircle && isFourCircleCondtion))
                    {
                        iconSetimage = SignalWithThreeFillBars;
                    }
                    else if ((cellValue >= secondStarCircle && cellValue < fourStarCircle && !isThirdStarCondtion) || (cellValue > secondStarCircle && cellValue <= fourStarCircle && isThirdStarCondtion))
                    {
                        iconSetimage = SignalWithTwoFillBars;
                    }
                    else if ((cellValue >= firstStarCircle && cellValue < secondStarCircle && !isTwoStarsCondition) || (cellValue > firstStarCircle && cellValue <= secondStarCircle && isTwoStarsCondition))
                    {
                        iconSetimage = SignalWithOneFillBar;
                    }
                    else if ((cellValue < firstStarCircle && !isTwoStarsCondition) || (cellValue <= firstStarCircle && isTwoStarsCondition))
                    {
                        iconSetimage = SignalWithNoFillBars;
                    }
                    break;
                #endregion
                #region FiveQuarters
                // The fill runs opposite to the box and signal sets: the highest bucket gets the
                // fully black circle, and each lower bucket gets one more white quarter.
                case ExcelIconSetType.FiveQuarters:
                    if ((cellValue >= fiveStarCircle && !isFifthCircleCondtion) || (cellValue > fiveStarCircle && isFifthCircleCondtion))
                    {
                        iconSetimage = BlackCircle;
                    }
                    else if ((cellValue >= fourStarCircle && cellValue < fiveStarCircle && !isFourCircleCondtion) || (cellValue > fourStarCircle && cellValue <= fiveStarCircle && isFourCircleCondtion))
                    {
                        iconSetimage = CircleWithOneWhiteQuarter;
                    }
                    else if ((cellValue >= secondStarCircle && cellValue < fourStarCircle && !isThirdStarCondtion) || (cellValue > secondStarCircle && cellValue <= fourStarCircle && isThirdStarCondtion))
                    {
                        iconSetimage = CircleWithTwoWhiteQuarters;
                    }
                    else if ((cellValue >= firstStarCircle && cellValue < secondStarCircle && !isTwoStarsCondition) || (cellValue > firstStarCircle && cellValue <= secondStarCircle && isTwoStarsCondition))
                    {
                        iconSetimage = CircleWithThreeWhiteQuarters;
                    }
                    else if ((cellValue < firstStarCircle && !isTwoStarsCondition) || (cellValue <= firstStarCircle && isTwoStarsCondition))
                    {
                        iconSetimage = CircleWithAllWhiteQuarters;
                    }
                    break;
                #endregion
            }

            // Null here means no icon matched, and GetIconSetIcon passes that null on to its
            // caller.
            return iconSetimage;
        }


        /// <summary>
        /// Get image for IconSet at reverseOrder is true.
        /// </summary>
        /// <param name="column">column is an instance of SpreadsheetColumn.</param>
        /// <param name="iconSet">iconSet is an instance of IIconSet interface.</param>
        /// <param name="formatRange">formatRange is an string instance.</param>
        /// <param name="cellValue">cellValue is an double instance.</param>
        /// <returns>Return Image.</returns>
        internal static Image GetImageOnReverseOrder(SpreadsheetColumn column, IIconSet iconSet, string formatRange, double cellValue)
        {
            // Thresholds are read and resolved exactly as in GetImage, so the same buckets are
            // formed. Only the icon assigned to each bucket changes: highest and lowest swap, and
            // the inner ones mirror.
            IConditionValue secondCondition = iconSet.IconCriteria[1];
            IConditionValue thirdCondition = iconSet.IconCriteria[2];
            bool isTwoStarsCondition = false;
            bool isThirdStarCondtion = false;
            bool isFourCircleCondtion = false;
            bool isFifthCircleCondtion = false;
            double fourStarCircle = 0;
            double fiveStarCircle = 0;

            if (iconSet.IconCriteria.Count == 5)
            {
                fourStarCircle = GetIconSetConditionValue(column, iconSet.IconCriteria[3], formatRange, out isFourCircleCondtion);
                fiveStarCircle = GetIconSetConditionValue(column, iconSet.IconCriteria[4], formatRange, out isFifthCircleCondtion);
            }
            else if (iconSet.IconCriteria.Count == 4)
            {
                fourStarCircle = GetIconSetConditionValue(column, iconSet.IconCriteria[3], formatRange, out isFourCircleCondtion);
            }

            double firstStarCircle = GetIconSetConditionValue(column, secondCondition, formatRange, out isTwoStarsCondition);
            double secondStarCircle = GetIconSetConditionValue(column, thirdCondition, formatRange, out isThirdStarCondtion);
            Image iconSetimage = null;
            // Example with ThreeFlags, thresholds 33 and 67 and no GreaterThan flags: 80 now gets
            // RedFlag, 10 gets GreenFlag, and 50 keeps YellowFlag.
            switch (iconSet.IconSet)
            {
                #region Three Star
                case ExcelIconSetType.ThreeStars:
                    if ((cellValue >= secondStarCircle && !isThirdStarCondtion) || (cellValue > secondStarCircle && isThirdStarCondtion))
                    {
                        iconSetimage = SilverStar;
                    }
                    else if ((cellValue >= firstStarCircle && cellValue < secondStarCircle && !isTwoStarsCondition) || (cellValue > firstStarCircle && cellValue <= secondStarCircle && isTwoStarsCondition))
                    {
                        iconSetimage = HalfGoldStar;
                    }
                    else if ((cellValue < firstStarCircle && !isTwoStarsCondition) || (cellValue <= firstStarCircle && isTwoStarsCondition))
                    {
                        iconSetimage = GoldStar;
                    }
                    break;
                #endregion
                #region Three Triangles
                case ExcelIconSetType.ThreeTriangles:
                    if ((cellValue >= secondStarCircle && !isThirdStarCondtion) || (cellValue > secondStarCircle && isThirdStarCondtion))
                    {
                        iconSetimage = RedDownTriangle;
                    }
                    else if ((cellValue >= firstStarCircle && cellValue < secondStarCircle && !isTwoStarsCondition) || (cellValue > firstStarCircle && cellValue <= secondStarCircle && isTwoStarsCondition))
                    {
                        iconSetimage = YellowDash;
                    }
                    else if ((cellValue < firstStarCircle && !isTwoStarsCondition) || (cellValue <= firstStarCircle && isTwoStarsCondition))
                    {
                        iconSetimage = GreenUpTriangle;
                    }
                    break;
                #endregion
                #region Five Boxes
                // For five-icon sets the middle bucket keeps its icon (TwoFilledBoxes here) while
                // the outer pairs swap. A value at or above threshold 4 shows ZeroFilledBoxes.
                case ExcelIconSetType.FiveBoxes:
                    if ((cellValue >= fiveStarCircle && !isFifthCircleCondtion) || (cellValue > fiveStarCircle && isFifthCircleCondtion))
                    {
                        iconSetimage = ZeroFilledBoxes;
                    }
                    else if ((cellValue >= fourStarCircle && cellValue < fiveStarCircle && !isFourCircleCondtion) || (cellValue > fourStarCircle && cellValue <= fiveStarCircle && isFourCircleCondtion))
                    {
                        iconSetimage = OneFilledBox;
                    }
                    else if ((cellValue >= secondStarCircle && cellValue < fourStarCircle && !isThirdStarCondtion) || (cellValue > secondStarCircle && cellValue <= fourStarCircle && isThirdStarCondtion))
                    {
                        iconSetimage = TwoFilledBoxes;
                    }
                    else if ((cellValue >= firstStarCircle && cellValue < secondStarCircle && !isTwoStarsCondition) || (cellValue > firstStarCircle && cellValue <= secondStarCircle && isTwoStarsCondition))
                    {
                        iconSetimage = ThreeFilledBoxes;
                    }
                    else if ((cellValue < firstStarCircle && !isTwoStarsCondition) || (cellValue <= firstStarCircle && isTwoStarsCondition))
                    {
                        iconSetimage = FourFilledBoxes;
                    }
                    break;
                #endregion
                #region Three Arrow
                case ExcelIconSetType.ThreeArrows:
                    if ((cellValue >= secondStarCircle && !isThirdStarCondtion) || (cellValue > secondStarCircle && isThirdStarCondtion))
                    {
                        iconSetimage = RedDownArrow;
                    }
                    else if ((cellValue >= firstStarCircle && cellValue < secondStarCircle && !isTwoStarsCondition) || (cellValue > firstStarCircle && cellValue <= secondStarCircle && isTwoStarsCondition))
                    {
                        iconSetimage = YellowSideArrow;
                    }
                    else if ((cellValue < firstStarCircle && !isTwoStarsCondition) || (cellValue <= firstStarCircle && isTwoStarsCondition))
                    {
                        iconSetimage = GreenUpArrow;
                    }
                    break;
                #endregion
                #region Three GrayArrows
                case ExcelIconSetType.ThreeArrowsGray:
                    if ((cellValue >= secondStarCircle && !isThirdStarCondtion) || (cellValue > secondStarCircle && isThirdStarCondtion))
                    {
                        iconSetimage = GrayDownArrow;
                    }
                    else if ((cellValue >= firstStarCircle && cellValue < secondStarCircle && !isTwoStarsCondition) || (cellValue > firstStarCircle && cellValue <= secondStarCircle && isTwoStarsCondition))
                    {
                        iconSetimage = GraySideArrow;
                    }
                    else if ((cellValue < firstStarCircle && !isTwoStarsCondition) || (cellValue <= firstStarCircle && isTwoStarsCondition))
                    {
                        iconSetimage = GrayUpArrow;
                    }
                    break;
                #endregion
                #region Three Flags
                case ExcelIconSetType.ThreeFlags:
                    if ((cellValue >= secondStarCircle && !isThirdStarCondtion) || (cellValue > secondStarCircle && isThirdStarCondtion))
                    {
                        iconSetimage = RedFlag;
                    }
                    else if ((cellValue >= firstStarCircle && cellValue < secondStarCircle && !isTwoStarsCondition) || (cellValue > firstStarCircle && cellValue <= secondStarCircle && isTwoStarsCondition))
                    {
                        iconSetimage = YellowFlag;
                    }
                    else if ((cellValue < firstStarCircle && !isTwoStarsCondition) || (cellValue <= firstStarCircle && isTwoStarsCondition))
                    {
                        iconSetimage = GreenFlag;
                    }
                    break;
                #endregion
                #region Three Signs
                case ExcelIconSetType.ThreeSigns:
                    if ((cellValue >= secondStarCircle && !isThirdStarCondtion) || (cellValue > secondStarCircle && isThirdStarCondtion))
                    {
                        iconSetimage = RedDiamond;
                    }
                    else if ((cellValue >= firstStarCircle && cellValue < secondStarCircle && !isTwoStarsCondition) || (cellValue > firstStarCircle && cellValue <= secondStarCircle && isTwoStarsCondition))
                    {
                        iconSetimage = YellowTriangle;
                    }
                    else if ((cellValue < firstStarCircle && !isTwoStarsCondition) || (cellValue <= firstStarCircle && isTwoStarsCondition))
                    {
                        iconSetimage = GreenCircle;
                    }
                    break;
                #endregion
                #region Three Symbols
                case ExcelIconSetType.ThreeSymbols:
                    if ((cellValue >= secondStarCircle && !isThirdStarCondtion) || (cellValue > secondStarCircle && isThirdStarCondtion))
                    {
                        iconSetimage = RedCrossSymbol;
                    }
                    else if ((cellValue >= firstStarCircle && cellValue < secondStarCircle && !isTwoStarsCondition) || (cellValue > firstStarCircle && cellValue <= secondStarCircle && isTwoStarsCondition))
                    {
                        iconSetimage = YellowExclamationSymbol;
                    }
                    else if ((cellValue < firstStarCircle && !isTwoStarsCondition) || (cellValue <= firstStarCircle && isTwoStarsCondition))
                    {
                        iconSetimage = GreenCheckSymbol;
                    }
                    break;
                #endregion
                #region Three Symbols2
                case ExcelIconSetType.ThreeSymbols2:
                    if ((cellValue >= secondStarCircle && !isThirdStarCondtion) || (cellValue > secondStarCircle && isThirdStarCondtion))
                    {
                        iconSetimage = RedCross;
                    }
                    else if ((cellValue >= firstStarCircle && cellValue < secondStarCircle && !isTwoStarsCondition) || (cellValue > firstStarCircle && cellValue <= secondStarCircle && isTwoStarsCondition))
                    {
                        iconSetimage = YellowExclamation;
                    }
                    else if ((cellValue < firstStarCircle && !isTwoStarsCondition) || (cellValue <= firstStarCircle && isTwoStarsCondition))
                    {
                        iconSetimage = GreenCheck;
                    }
                    break;
                #endregion
                #region Three TrafficLights1
                case ExcelIconSetType.ThreeTrafficLights1:
                    if ((cellValue >= secondStarCircle && !isThirdStarCondtion) || (cellValue > secondStarCircle && isThirdStarCondtion))
                    {
                        iconSetimage = RedCircleWithBorder;
                    }
                    else if ((cellValue >= firstStarCircle && cellValue < secondStarCircle && !isTwoStarsCondition) || (cellValue > firstStarCircle && cellValue <= secondStarCircle && isTwoStarsCondition))
                    {
                        iconSetimage = YellowCircle;
                    }
                    else if ((cellValue < firstStarCircle && !isTwoStarsCondition) || (cellValue <= firstStarCircle && isTwoStarsCondition))
                    {
                        iconSetimage = GreenCircle;
                    }
                    break;
                #endregion
                #region Three TrafficLights2
                case ExcelIconSetType.ThreeTrafficLights2:
                    if ((cellValue >= secondStarCircle && !isThirdStarCondtion) || (cellValue > secondStarCircle && isThirdStarCondtion))
                    {
                        iconSetimage = RedTrafficLight;
                    }
                    else if ((cellValue >= firstStarCircle && cellValue < secondStarCircle && !isTwoStarsCondition) || (cellValue > firstStarCircle && cellValue <= secondStarCircle && isTwoStarsCondition))
                    {
                        iconSetimage = YellowTrafficLight;
                    }
                    else if ((cellValue < firstStarCircle && !isTwoStarsCondition) || (cellValue <= firstStarCircle && isTwoStarsCondition))
                    {
                        iconSetimage = GreenTrafficLight;
                    }
                    break;
                #endregion
                #region Four Arrows
                case ExcelIconSetType.FourArrows:
                    if ((cellValue >= fourStarCircle && !isFourCircleCondtion) || (cellValue > fourStarCircle && isFourCircleCondtion))
                    {
                        iconSetimage = RedDownArrow;
                    }
                    else if ((cellValue >= secondStarCircle && cellValue < fourStarCircle && !isThirdStarCondtion) || (cellValue > secondStarCircle && cellValue <= fourStarCircle && isThirdStarCondtion))
                    {
                        iconSetimage = YellowDownInclineArrow;
                    }
                    else if ((cellValue >= firstStarCircle && cellValue < secondStarCircle && !isTwoStarsCondition) || (cellValue > firstStarCircle && cellValue <= secondStarCircle && isTwoStarsCondition))
                    {
                        iconSetimage = YellowUpInclineArrow;
                    }
                    else if ((cellValue < firstStarCircle && !isTwoStarsCondition) || (cellValue <= firstStarCircle && isTwoStarsCondition))
                    {
                        iconSetimage = GreenUpArrow;
                    }
                    break;
                #endregion
                #region Four ArrowsGray
                case ExcelIconSetType.FourArrowsGray:
                    if ((cellValue >= fourStarCircle && !isFourCircleCondtion) || (cellValue > fourStarCircle && isFourCircleCondtion))
                    {
                        iconSetimage = GrayDownArrow;
                    }
                    else if ((cellValue >= secondStarCircle && cellValue < fourStarCircle && !isThirdStarCondtion) || (cellValue > secondStarCircle && cellValue <= fourStarCircle && isThirdStarCondtion))
                    {
                        iconSetimage = GrayDownInclineArrow;
                    }
                    else if ((cellValue >= firstStarCircle && cellValue < secondStarCircle && !isTwoStarsCondition) || (cellValue > firstStarCircle && cellValue <= secondStarCircle && isTwoStarsCondition))
                    {
                        iconSetimage = GrayUpInclineArrow;
                    }
                    else if ((cellValue < firstStarCircle && !isTwoStarsCondition) || (cellValue <= firstStarCircle && isTwoStarsCondition))
                    {
                        iconSetimage = GrayUpArrow;
                    }
                    break;
                #endregion
                #region Four TrafficLights
                case ExcelIconSetType.FourTrafficLights:
                    if ((cellValue >= fourStarCircle && !isFourCircleCondtion) || (cellValue > fourStarCircle && isFourCircleCondtion))
                    {
                        iconSetimage = BlackCircleWithBorder;
                    }
                    else if ((cellValue >= secondStarCircle && cellValue < fourStarCircle && !isThirdStarCondtion) || (cellValue > secondStarCircle && cellValue <= fourStarCircle && isThirdStarCondtion))
                    {
                        iconSetimage = RedCircleWithBorder;
                    }
                    else if ((cellValue >= firstStarCircle && cellValue < secondStarCircle && !isTwoStarsCondition) || (cellValue > firstStarCircle && cellValue <= secondStarCircle && isTwoStarsCondition))
                    {
                        iconSetimage = YellowCircle;
                    }
                    else if ((cellValue < firstStarCircle && !isTwoStarsCondition) || (cellValue <= firstStarCircle && isTwoStarsCondition))
                    {
                        iconSetimage = GreenCircle;
                    }
                    break;
                #endregion
                #region Four RedToBlack
                case ExcelIconSetType.FourRedToBlack:
                    if ((cellValue >= fourStarCircle && !isFourCircleCondtion) || (cellValue > fourStarCircle && isFourCircleCondtion))
                    {
                        iconSetimage = BlackCircle;
                    }
                    else if ((cellValue >= secondStarCircle && cellValue < fourStarCircle && !isThirdStarCondtion) || (cellValue > secondStarCircle && cellValue <= fourStarCircle && isThirdStarCondtion))
                    {
                        iconSetimage = GrayCircle;
                    }
                    else if ((cellValue >= firstStarCircle && cellValue < secondStarCircle && !isTwoStarsCondition) || (cellValue > firstStarCircle && cellValue <= secondStarCircle && isTwoStarsCondition))
                    {
                        iconSetimage = PinkCircle;
                    }
                    else if ((cellValue < firstStarCircle && !isTwoStarsCondition) || (cellValue <= firstStarCircle && isTwoStarsCondition))
                    {
                        iconSetimage = RedCircle;
                    }
                    break;
                #endregion
                #region Four Rating
                case ExcelIconSetType.FourRating:
                    if ((cellValue >= fourStarCircle && !isFourCircleCondtion) || (cellValue > fourStarCircle && isFourCircleCondtion))
                    {
                        iconSetimage = SignalWithOneFillBar;
                    }
                    else if ((cellValue >= secondStarCircle && cellValue < fourStarCircle && !isThirdStarCondtion) || (cellValue > secondStarCircle && cellValue <= fourStarCircle && isThirdStarCondtion))
                    {
                        iconSetimage = SignalWithTwoFillBars;
                    }
                    else if ((cellValue >= firstStarCircle && cellValue < secondStarCircle && !isTwoStarsCondition) || (cellValue > firstStarCircle && cellValue <= secondStarCircle && isTwoStarsCondition))
                    {
                        iconSetimage = SignalWithThreeFillBars;
                    }
                    else if ((cellValue < firstStarCircle && !isTwoStarsCondition) || (cellValue <= firstStarCircle && isTwoStarsCondition))
                    {
                        iconSetimage = SignalWithFourFillBars;
                    }
                    break;
                #endregion
                #region Five Arrows
                case ExcelIconSetType.FiveArrows:
                    if ((cellValue >= fiveStarCircle && !isFifthCircleCondtion) || (cellValue > fiveStarCircle && isFifthCircleCondtion))
                    {
                        iconSetimage = RedDownArrow;
                    }
                    else if ((cellValue >= fourStarCircle && cellValue < fiveStarCircle && !isFourCircleCondtion) || (cellValue > fourStarCircle && cellValue <= fiveStarCircle && isFourCircleCondtion))
                    {
                        iconSetimage = YellowDownInclineArrow;
                    }
                    else if ((cellValue >= secondStarCircle && cellValue < fourStarCircle && !isThirdStarCondtion) || (cellValue > secondStarCircle && cellValue <= fourStarCircle && isThirdStarCondtion))
                    {
                        iconSetimage = YellowSideArrow;
                    }
                    else if ((cellValue >= firstStarCircle && cellValue < secondStarCircle && !isTwoStarsCondition) || (cellValue > firstStarCircle && cellValue <= secondStarCircle && isTwoStarsCondition))
                    {
                        iconSetimage = YellowUpInclineArrow;
                    }
                    else if ((cellValue < firstStarCircle && !isTwoStarsCondition) || (cellValue <= firstStarCircle && isTwoStarsCondition))
                    {
                        iconSetimage = GreenUpArrow;
                    }
                    break;
                #endregion
                #region Five ArrowsGray
                case ExcelIconSetType.FiveArrowsGray:
                    if ((cellValue >= fiveStarCircle && !isFifthCircleCondtion) || (cellValue > fiveStarCircle && isFifthCircleCondtion))
                    {
                        iconSetimage = GrayDownArrow;
                    }
                    else if ((cellValue >= fourStarCircle && cellValue < fiveStarCircle && !isFourCircleCondtion) || (cellValue > fourStarCircle && cellValue <= fiveStarCircle && isFourCircleCondtion))
                    {
                        iconSetimage = GrayDownInclineArrow;
                    }
                    else if ((cellValue >= secondStarCircle && cellValue < fourStarCircle && !isThirdStarCondtion) || (cellValue > secondStarCircle && cellValue <= fourStarCircle && isThirdStarCondtion))
                    {
                        iconSetimage = GraySideArrow;
                    }
                    else if ((cellValue >= firstStarCircle && cellValue < secondStarCircle && !isTwoStarsCondition) || (cellValue > firstStarCircle && cellValue <= secondStarCircle && isTwoStarsCondition))
                    {
                        iconSetimage = GrayUpInclineArrow;
                    }
                    else if ((cellValue < firstStarCircle && !isTwoStarsCondition) || (cellValue <= firstStarCircle && isTwoStarsCondition))
                    {
                        iconSetimage = GrayUpArrow;
                    }
                    break;
                #endregion
                #region Five Rating
                case ExcelIconSetType.FiveRating:
                    if ((cellValue >= fiveStarCircle && !isFifthCircleCondtion) || (cellValue > fiveStarCircle && isFifthCircleCondtion))
                    {
                        iconSetimage = SignalWithNoFillBars;
                    }
                    else if ((cellValue >= fourStarCircle && cellValue < fiveStarCircle && !isFourCircleCondtion) || (cellValue > fourStarCircle && cellValue <= fiveStarCircle && isFourCircleCondtion))
                    {
                        iconSetimage = SignalWithOneFillBar;
                    }
                    else if ((cellValue >= secondStarCircle && cellValue < fourStarCircle && !isThirdStarCondtion) || (cellValue > secondStarCircle && cellValue <= fourStarCircle && isThirdStarCondtion))
                    {
                        iconSetimage = SignalWithTwoFillBars;
                    }
                    else if ((cellValue >= firstStarCircle && cellValue < secondStarCircle && !isTwoStarsCondition) || (cellValue > firstStarCircle && cellValue <= secondStarCircle && isTwoStarsCondition))
                    {
                        iconSetimage = SignalWithThreeFillBars;
                    }
                    else if ((cellValue < firstStarCircle && !isTwoStarsCondition) || (cellValue <= firstStarCircle && isTwoStarsCondition))
                    {
                        iconSetimage = SignalWithFourFillBars;
                    }
                    break;
                #endregion
                #region Five Quarters
                // The highest bucket gets the all-white circle and the lowest the black one,
                // mirroring GetImage.
                case ExcelIconSetType.FiveQuarters:
                    if ((cellValue >= fiveStarCircle && !isFifthCircleCondtion) || (cellValue > fiveStarCircle && isFifthCircleCondtion))
                    {
                        iconSetimage = CircleWithAllWhiteQuarters;
                    }
                    else if ((cellValue >= fourStarCircle && cellValue < fiveStarCircle && !isFourCircleCondtion) || (cellValue > fourStarCircle && cellValue <= fiveStarCircle && isFourCircleCondtion))
                    {
                        iconSetimage = CircleWithThreeWhiteQuarters;
                    }
                    else if ((cellValue >= secondStarCircle && cellValue < fourStarCircle && !isThirdStarCondtion) || (cellValue > secondStarCircle && cellValue <= fourStarCircle && isThirdStarCondtion))
                    {
                        iconSetimage = CircleWithTwoWhiteQuarters;
                    }
                    else if ((cellValue >= firstStarCircle && cellValue < secondStarCircle && !isTwoStarsCondition) || (cellValue > firstStarCircle && cellValue <= secondStarCircle && isTwoStarsCondition))
                    {
                        iconSetimage = CircleWithOneWhiteQuarter;
                    }
                    else if ((cellValue < firstStarCircle && !isTwoStarsCondition) || (cellValue <= firstStarCircle && isTwoStarsCondition))
                    {
                        iconSetimage = BlackCircle;
                    }
                    break;
                #endregion
            }
            // Returns null under the same conditions as GetImage.
            return iconSetimage;
        }

        /// <summary>
        /// Get dataBar for given range values.
        /// Similar to excel issue high value does not necessarily mean a large combination.
        /// </summary>
        /// <param name="dataBarFormats">dataBarFormats is an instance of IConditionalFormat interface.</param>
        /// <param name="address">address is an instance of string.</param>
        /// <param name="dataBar">dataBar is an instance of IDataBar interface.</param>
        /// <param name="dataBarRange">dataBarRange is an string instance.</param>
        /// <returns>void.</returns>
        internal static void GetDataBar(IEnumerable<IConditionalFormat> dataBarFormats, string address,ref IDataBar dataBar,ref string dataBarRange)
        {
            // Count() walks the sequence each time it is called. An empty sequence leaves both ref
            // arguments as they were.
            if (dataBarFormats.Count() > 0)
            {
                //Last index will be consider
                IDataBar currentDataBar = dataBarFormats.Count() > 0 ? dataBarFormats.ElementAt(dataBarFormats.Count() - 1).DataBar : null;

                // dataBarRange moves to this address only when the previous bar is missing or not
                // Equal to the new one. While consecutive calls yield an equal bar, the range
                // recorded at its first appearance is kept. Example: A1 brings bar X, so the range
                // becomes A1; A2 with the same X keeps A1; A3 with bar Y sets A3.
                if (dataBar == null || (dataBar != null && !dataBar.Equals(currentDataBar)))
                {
                    dataBarRange = address;
                }

                // The last rule's bar is stored on every non-empty call, even when the range did
                // not change.
                dataBar = currentDataBar;
            }
        }

        /// <summary>
        /// Get iconset for given range values.
        /// Similar to excel issue high value does not necessarily mean a large combination.
        /// </summary>
        /// <param name="iconSetFormats">iconSetFormats is an instance of IConditionalFormat interface.</param>
        /// <param name="address">address is an instance of string.</param>
        /// <param name="iconSets">iconSets is an instance of IIconSet interface.</param>
        /// <param name="iconSetsRange">iconSetsRange is an string instance.</param>
        /// <returns>void.</returns>
        internal static void GetIconSets(IEnumerable<IConditionalFormat> iconSetFormats, string address,ref IIconSet iconSets, ref string iconSetsRange)
        {
            // Same rule as GetDataBar, applied to icon sets: only the last format in the sequence
            // counts, and the range is reset only when the icon set differs from the previous one.
            if (iconSetFormats.Count() > 0)
            {
                //Last index will be consider
                IIconSet currentIconSets = iconSetFormats.Count() > 0 ? iconSetFormats.ElementAt(iconSetFormats.Count() - 1).IconSet : null;

                if (iconSets == null || (iconSets != null && !iconSets.Equals(currentIconSets)))
                {
                    iconSetsRange = address;
                }

                // The last format's icon set replaces the caller's reference on every non-empty
                // call.
                iconSets = currentIconSets;
            }
        }

        /// <summary>
        /// Get colorscale for given range values.
        /// Similar to excel issue high value does not necessarily mean a large combination.
        /// </summary>
        /// <param name="colorScalesFormats">colorScalesFormats is an instance of IConditionalFormat interface.</param>
        /// <param name="address">address is an instance of string.</param>
        /// <param name="colorScales">colorScales is an instance of IColorScale interface.</param>
        /// <param name="colorScaleRange">colorScaleRange is an string instance.</param>
        /// <returns>void.</returns>
        internal static void GetColorScales(IEnumerable<IConditionalFormat> colorScalesFormats, string address,ref IColorScale colorScales,ref string colorScaleRange)
        {
            // Same rule as GetDataBar, applied to color scales: the last format wins, and the
            // range moves only when the scale differs from the one held before.
            if (colorScalesFormats.Count() > 0)
            {
                //Last index will be consider
                IColorScale currentColorScales = colorScalesFormats.Count() > 0 ? colorScalesFormats.ElementAt(colorScalesFormats.Count() - 1).ColorScale : null;

                if (colorScales == null || (colorScales != null && !colorScales.Equals(currentColorScales)))
                {
                    colorScaleRange = address;
                }

                // The last format's color scale replaces the caller's reference on every non-empty
                // call.
                colorScales = currentColorScales;
            }
        }

        /// <summary>
        /// Update Excelstyle for given column.
        /// </summary>
        /// <param name="column">column is an instance of SpreadsheetColumn.</param>
        /// <returns>void.</returns>
        internal static void UpdateExcelStyle(SpreadsheetColumn column)
        {
            // Copies the cell's own formatting into the shared format style, so conditional
            // changes start from what the cell already shows. The callers here run it once per
            // isStyleApplied pass, inside BeginUpdate and EndUpdate.
            if (column.ExcelRange.HasStyle)
            {
                IStyle ext = column.ExcelRange.CellStyle;

                column.ExcelStyle.HorizontalAlignment = ext.HorizontalAlignment;
                column.ExcelStyle.VerticalAlignment = ext.VerticalAlignment;
                column.ExcelStyle.WrapText = ext.WrapText;
                column.ExcelStyle.IndentLevel = ext.IndentLevel;
                column.ExcelStyle.ShrinkToFit = ext.ShrinkToFit;

                // A fill is copied only when the cell's color index is not White, and a font color
                // only when it is not Black. Otherwise the format style keeps whatever color it
                // held before.
                if (ext.ColorIndex != ExcelKnownColors.White)
                {
                    column.ExcelStyle.Color = ext.Color;
                }

                if (ext.Font.Color != ExcelKnownColors.Black)
                {
                    column.ExcelStyle.Font.RGBColor = ext.Font.RGBColor;
                }

                // Size, bold, italic, underline and font name are copied unconditionally.
                column.ExcelStyle.Font.Size = ext.Font.Size;
                column.ExcelStyle.Font.Bold = ext.Font.Bold;
                column.ExcelStyle.Font.Italic = ext.Font.Italic;
                column.ExcelStyle.Font.Underline = ext.Font.Underline;
                column.ExcelStyle.Font.FontName = ext.Font.FontName;

                // When borders are present, each edge is copied if it has a line style and
                // explicitly set to None otherwise. This way no edge left in the shared style from
                // earlier use survives.
                if (ext.HasBorder)
                {
                    if (ext.Borders[ExcelBordersIndex.EdgeBottom].LineStyle != ExcelLineStyle.None)
                    {
                        column.ExcelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = ext.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB;
                        column.ExcelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ext.Borders[ExcelBordersIndex.EdgeBottom].LineStyle;
                    }
                    else
                    {
                        column.ExcelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.None;
                    }

                    if (ext.Borders[ExcelBordersIndex.EdgeLeft].LineStyle != ExcelLineStyle.None)
                    {
                        column.ExcelStyle.Borders[ExcelBordersIndex.EdgeLeft].ColorRGB = ext.Borders[ExcelBordersIndex.EdgeLeft].ColorRGB;
                        column.ExcelStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = ext.Borders[ExcelBordersIndex.EdgeLeft].LineStyle;
                    }
                    else
                    {
                        column.ExcelStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = ExcelLineStyle.None;
                    }

                    if (ext.Borders[ExcelBordersIndex.EdgeTop].LineStyle != ExcelLineStyle.None)
                    {
                        column.ExcelStyle.Borders[ExcelBordersIndex.EdgeTop].ColorRGB = ext.Borders[ExcelBordersIndex.EdgeTop].ColorRGB;
                        column.ExcelStyle.Borders[ExcelBordersIndex.EdgeTop].LineStyle = ext.Borders[ExcelBordersIndex.EdgeTop].LineStyle;
                    }
                    else
                    {
                        column.ExcelStyle.Borders[ExcelBordersIndex.EdgeTop].LineStyle = ExcelLineStyle.None;
                    }

                    if (ext.Borders[ExcelBordersIndex.EdgeRight].LineStyle != ExcelLineStyle.None)
                    {
                        column.ExcelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = ext.Borders[ExcelBordersIndex.EdgeRight].ColorRGB;
                        column.ExcelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ext.Borders[ExcelBordersIndex.EdgeRight].LineStyle;
                    }
                    else
                    {
                        column.ExcelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.None;
                    }
                }
                else
                {
                    // A cell with no border clears all edges of the format style at once.
                    column.ExcelStyle.Borders.LineStyle = ExcelLineStyle.None;
                }
            }
            else
            {
                // A cell without its own style gets fixed defaults: general horizontal and
                // centered vertical alignment, no wrap, indent or shrink, white fill, black font,
                // no bold, italic or underline, and no borders. Font size and name are not set in
                // this branch and keep their earlier values.
                column.ExcelStyle.HorizontalAlignment = ExcelHAlign.HAlignGeneral;
                column.ExcelStyle.VerticalAlignment = ExcelVAlign.VAlignCenter;
                column.ExcelStyle.WrapText = false;
                column.ExcelStyle.IndentLevel = 0;
                column.ExcelStyle.ShrinkToFit = false;
                column.ExcelStyle.ColorIndex = ExcelKnownColors.White;
                column.ExcelStyle.Font.Color = ExcelKnownColors.Black;
                column.ExcelStyle.Font.Bold = false;
                column.ExcelStyle.Font.Italic = false;
                column.ExcelStyle.Font.Underline = ExcelUnderline.None;
                column.ExcelStyle.Borders.LineStyle = ExcelLineStyle.None;
            }
        }
        
        /// <summary>
        /// Get IconSet image for given value and color's.
        /// </summary>
        /// <param name="column">column is an instance of SpreadsheetColumn.</param>
        /// <param name="iconSet">iconSet instance of IIconSet interface.</param>
        /// <param name="value">value is an instance of string.</param>
        /// <param name="formatRange">formatRange is an instance of string.</param>
        internal static Image GetIconSetIcon(SpreadsheetColumn column, IIconSet iconSet, string value, string formatRange)
        {
            // Empty text or a missing icon set yields null, meaning no icon is drawn.
            if (iconSet == null || string.IsNullOrEmpty(value))
            {
                return null;
            }

            double cellValue = 0;
            // Text that is not numeric also yields null. For columns that hold dates, GetCellValue
            // turns the date into a serial number first.
            if (!GetCellValue(column, value, out cellValue))
            {
                return null;
            }
           
            // ReverseOrder only changes which icon each bucket receives; the thresholds stay the
            // same.
            if (iconSet.ReverseOrder)
            { 
                return GetImageOnReverseOrder(column, iconSet, formatRange, cellValue);
            }

            return GetImage(column, iconSet, formatRange, cellValue);
        }

        /// <summary>
        /// Get the numeric value of the given cell value.
        /// </summary>
        /// <param name="column">column is an instance of SpreadsheetColumn.</param>
        /// <param name="value">value is an instance of string.</param>
        /// <param name="result">result is an instance of double.</param>
        /// <returns>Return boolean.</returns>
        internal static bool GetCellValue(SpreadsheetColumn column, string value, out double result)
        {
            double cellValue = 0;
            bool success = false;

            // Date columns go through the formula engine's date-value conversion, and the number
            // it returns as text is parsed. Other columns parse the text directly. Both paths use
            // double.TryParse with the current culture, so decimal separators follow the user's
            // locale.
            if (column.HasDateTime)
            {
                success = double.TryParse(column.GridRow.CellGrid.FormulaEngine.ComputeDatevalue(value), out cellValue);
            }
            else
            {
                success = double.TryParse(value, out cellValue);
            }

            // On failure the result is 0 and false is returned. Callers must check the return
            // value, since 0 is also a valid cell value.
            result = cellValue;
            return success;
        }

        /// <summary>
        /// Get the point value of the given condition for the given range.
        /// </summary>
        /// <param name="column">column is an instance of SpreadsheetColumn.</param>
        /// <param name="condition">condition is an instance of IConditionValue interface.</param>
        /// <param name="range">range is an instance of string.</param>
        /// <param name="result">result is an instance of double.</param>
        /// <returns>Return boolean.</returns>
        internal static bool TryGetPointValue(SpreadsheetColumn column, IConditionValue condition, string range, out double result)
        {
            SpreadsheetGrid spreadsheetGrid = column.GridRow.CellGrid as SpreadsheetGrid;
            // numericValue starts at -1, so a Number, Formula, Percent or Percentile condition
            // with no text comes out as -1 or is computed from -1.
            double numericValue = -1;

            if (!string.IsNullOrEmpty(condition.Value))
            {
                string value = string.Empty;
                double doublevalue;

                // The pattern looks for an uppercase column letter followed directly by a row
                // digit from 1 to 9, with optional $ marks, anywhere in the text, as in $B$2 or
                // SUM(A1:A5); a match treats the value as a formula. The formula engine is pointed
                // at the current cell and flagged as evaluating a conditional format only while
                // parsing and computing, then the flag is cleared.
                if (Regex.IsMatch(condition.Value, @"([$][A-Z][$][1-9])|([$][A-Z][1-9])|([A-Z][$][1-9])|([A-Z][1-9])", RegexOptions.IgnorePatternWhitespace))
                {
                    spreadsheetGrid.FormulaEngine.cell = FormulaHelper.GetCellReference(spreadsheetGrid, column.RowIndex, column.ColumnIndex);
                    spreadsheetGrid.FormulaEngine.isFormulainConditionalFormat = true;
                    value = spreadsheetGrid.FormulaEngine.ComputedValue(spreadsheetGrid.FormulaEngine.Parse("=" + condition.Value));
                    spreadsheetGrid.FormulaEngine.isFormulainConditionalFormat = false;
                }
                else
                {
                    // Plain text such as 50 is used as it stands.
                    value = condition.Value;
                }

                // A value that is still not a number after evaluation fails the whole lookup, with
                // result 0.
                if (!double.TryParse(value, out doublevalue))
                {
                    result = 0;
                    return false;
                }
                else
                {   
                    numericValue = doublevalue;
                }
            }           
            
            // Number and Formula conditions return the parsed value directly; for example, a
            // Number of 50 gives 50.
            if (condition.Type== ConditionValueType.Number || condition.Type== ConditionValueType.Formula)
            {
                result = numericValue;
                return true;
            }
            else if (condition.Type == ConditionValueType.HighestValue)
            {
                // Highest and lowest come from the range itself and ignore condition.Value. Both
                // report success whatever the min and max helpers computed.
                TryGetMaxValue(spreadsheetGrid, range, out result);
                return true;
            }
            else if (condition.Type == ConditionValueType.LowestValue)
            {
                TryGetMinValue(spreadsheetGrid, range, out result);
                return true;
            }
            else if (condition.Type == ConditionValueType.Percent)
            {

                // A percent above 100 is returned as a raw number rather than scaled.
                if (numericValue > 100)
                {
                    result = numericValue;
                    return true;
                }

                double maxValue = 0;
                double minValue = 0;
                double percentValue = 0;
                double percentcalculatedvalue = 0;

                // Otherwise the percent is placed between the range minimum and maximum: with min
                // 10, max 110 and 25, the result is (110 - 10) * 0.25 + 10 = 35.
                TryGetMaxValue(spreadsheetGrid, range, out maxValue);
                TryGetMinValue(spreadsheetGrid, range, out minValue);
                percentValue = (maxValue - minValue);
                percentcalculatedvalue = (numericValue / 100);
                result = (percentValue * percentcalculatedvalue) + minValue;
                return true;
            } 
            else if (condition.Type== ConditionValueType.Percentile)
            {
                // Percentiles follow the same above-100 rule. Otherwise the value becomes a
                // fraction, so 90 turns into 0.9, and it is handed to TryGetPercentileValue.
                if (numericValue > 100)
                {
                    result = numericValue;
                    return true;
                }

                var percentilevalue = (numericValue / 100);
                TryGetPercentileValue(spreadsheetGrid, range, percentilevalue, out result);
                return true;
            }
            else
            {
                // Any other condition type, such as Automatic, is reported as unresolved with
                // result 0.
                result = 0;
                return false;
            }
        }

        /// <summary>
        /// Try Get Percentile value and update condition values to the SpreadsheetGrid instance.
        /// </summary>
        /// <param name="spreadsheetGrid">spreadsheetGrid is an instance of SpreadsheetGrid.</param>
        /// <param name="range">range is an instance of string.</param>
        /// <param name="percentileValue">percentileValue is an instance of double.</param>
        /// <param name="result">result is an instance of double.</param>
        /// <returns>Return void.</returns>
        internal static void TryGetPercentileValue(SpreadsheetGrid spreadsheetGrid, string range, double percentileValue, out double result)
        {
            // A cached percentile is used only when the collection exists, is not empty, every
            // entry has exactly this range text, and every entry has a percentile stored. Any
            // entry for another range forces a fresh computation. Entries are matched by range
            // text alone, not by the percentile fraction.
            if (spreadsheetGrid.GridConditionalFormats == null || spreadsheetGrid.GridConditionalFormats.Count == 0 ||
                spreadsheetGrid.GridConditionalFormats.Any(format => !format.Condition.Range.Equals(range)) || 
                spreadsheetGrid.GridConditionalFormats.Any(format => (format.Condition.PercentileValue) == null))
            {
                if (spreadsheetGrid.GridConditionalFormats == null)
                {
                    // The collection is created on first use, so the grid holds a cache after this
                    // branch runs.
                    spreadsheetGrid.GridConditionalFormats = new GridConditionalFormats();
                }

                var value = string.Empty;
                spreadsheetGrid.FormulaEngine.isFormulainConditionalFormat = true;
                // The range may list several areas joined by the workbook's argument separator.
                // The fraction is appended with that same separator, so A1:A10 with a comma and
                // 0.9 becomes A1:A10,0.9.
                char argumentSeparator = spreadsheetGrid.Worksheet.Application.ArgumentsSeparator;
                string[] splitRange = range.Split(argumentSeparator);

                // More than one part selects the engine's multi-area percentile routine; a single
                // area uses the plain one.
                if (splitRange.GetLength(0) > 1)
                {
                    value = spreadsheetGrid.FormulaEngine.ComputeContionalFomattingPercentile(range + argumentSeparator.ToString() + percentileValue);
                }
                else
                {
                    value = spreadsheetGrid.FormulaEngine.ComputePercentile(range + argumentSeparator.ToString() + percentileValue);
                }

                // The flag is cleared right after computing. If the engine's text is not numeric,
                // result is left at 0.
                spreadsheetGrid.FormulaEngine.isFormulainConditionalFormat = false;
                double.TryParse(value, out result);
                var percentileCalculatedValue = result;

                // When an entry for this range lacks a percentile or holds a different one, the
                // first entry for the range is overwritten. Otherwise a new entry with just this
                // range and value is appended.
                if (spreadsheetGrid.GridConditionalFormats.Any(format => (format.Condition.Range.Equals(range) && (format.Condition.PercentileValue == null || (double)format.Condition.PercentileValue != percentileCalculatedValue))))
                {
                    spreadsheetGrid.GridConditionalFormats.FirstOrDefault(format => format.Condition.Range == range).Condition.PercentileValue = result;
                }
                else
                {
                    GridConditionalFormat conditionalFormat = new GridConditionalFormat();
                    conditionalFormat.Condition.Range = range;
                    conditionalFormat.Condition.PercentileValue = result;
                    spreadsheetGrid.GridConditionalFormats.Add(conditionalFormat);
                }
            }
            else
            {
                // On a cache hit the first entry for the range is read; the check above guarantees
                // it exists and holds a value.
                result = (double)(spreadsheetGrid.GridConditionalFormats.FirstOrDefault(format => format.Condition.Range.Equals(range)).Condition.PercentileValue);
            }
        }

        /// <summary>
        /// Try Get Min value and update condition values to the SpreadsheetGrid instance.
        /// </summary>
        /// <param name="spreadsheetGrid">spreadsheetGrid is an instance of SpreadsheetGrid.</param>
        /// <param name="range">range is an instance of string.</param>
        /// <param name="result">result is an instance of double.</param>
        /// <returns>Return void.</returns>
        internal static void TryGetMinValue(SpreadsheetGrid spreadsheetGrid, string range, out double result)
        {
            // Value1 of each grid entry serves as the cached minimum. It is reused only when every
            // entry matches this range and holds a nonzero Value1, so a true minimum of 0 is
            // recomputed on every call. ResetFormattingRangeMinMaxValue nulls it to force the next
            // call here to recompute.
            if (spreadsheetGrid.GridConditionalFormats == null || spreadsheetGrid.GridConditionalFormats.Count == 0 ||
                (spreadsheetGrid.GridConditionalFormats.Any(format => !format.Condition.Range.Equals(range)) || spreadsheetGrid.GridConditionalFormats.Any(format => (format.Condition.Value1) == null || (double)format.Condition.Value1 == 0.0)))
            { 
                if (spreadsheetGrid.GridConditionalFormats == null)
                {
                    spreadsheetGrid.GridConditionalFormats = new GridConditionalFormats();
                }

                spreadsheetGrid.FormulaEngine.isFormulainConditionalFormat = true;
                // ComputeMin returns text, and a failed parse leaves result at 0.
                double.TryParse(spreadsheetGrid.FormulaEngine.ComputeMin(range), out result);
                spreadsheetGrid.FormulaEngine.isFormulainConditionalFormat = false;
                var minValue = result;

                // The fresh minimum goes into the first entry for this range, or into a new entry
                // when the range has none. This lets the min and max for a range end up in one
                // entry.
                if (spreadsheetGrid.GridConditionalFormats.Any(format => format.Condition.Range.Equals(range)))
                {
                    spreadsheetGrid.GridConditionalFormats.FirstOrDefault(format => format.Condition.Range == range).Condition.Value1 = result;
                }
                else
                {
                    GridConditionalFormat conditionalFormat = new GridConditionalFormat();
                    conditionalFormat.Condition.Range = range;
                    conditionalFormat.Condition.Value1 = result;
                    spreadsheetGrid.GridConditionalFormats.Add(conditionalFormat);
                }
            }
            else
            {
                // On a cache hit the first entry for the range supplies Value1, which the check
                // above guarantees is set and nonzero.
                result = (double)(spreadsheetGrid.GridConditionalFormats.FirstOrDefault(format => format.Condition.Range.Equals(range)).Condition.Value1);
            }
            
        }

        /// <summary>
        /// Try Get Max value and update condition values to the SpreadsheetGrid instance.
        /// </summary>
        /// <param name="spreadsheetGrid">spreadsheetGrid is an instance of SpreadsheetGrid.</param>
        /// <param name="range">range is an instance of string.</param>
        /// <param name="result">result is an instance of double.</param>
        /// <returns>Return void.</returns>
        internal static void TryGetMaxValue(SpreadsheetGrid spreadsheetGrid, string range, out double result)
        {
            // Mirror of TryGetMinValue, with Value2 as the cached maximum and the same rules:
            // reuse only when every entry matches this range and has a nonzero Value2.
            if (spreadsheetGrid.GridConditionalFormats == null || spreadsheetGrid.GridConditionalFormats.Count == 0 ||
                (spreadsheetGrid.GridConditionalFormats.Any(format => !format.Condition.Range.Equals(range)) || spreadsheetGrid.GridConditionalFormats.Any(format => (format.Condition.Value2) == null || (double)format.Condition.Value2 == 0.0)))
            {
                if (spreadsheetGrid.GridConditionalFormats == null)
                {
                    spreadsheetGrid.GridConditionalFormats = new GridConditionalFormats();
                }

                spreadsheetGrid.FormulaEngine.isFormulainConditionalFormat = true;
                // The text from ComputeMax is parsed, and a failed parse gives 0.
                double.TryParse(spreadsheetGrid.FormulaEngine.ComputeMax(range), out result);
                spreadsheetGrid.FormulaEngine.isFormulainConditionalFormat = false;
                var maxValue = result;

                // Written back to the first entry for the range, which may already hold the
                // minimum in Value1, so a later call can reuse it.
                if (spreadsheetGrid.GridConditionalFormats.Any(format => format.Condition.Range.Equals(range)))
                {
                    spreadsheetGrid.GridConditionalFormats.FirstOrDefault(format => format.Condition.Range == range).Condition.Value2 = result;
                }
                else
                {
                    GridConditionalFormat conditionalFormat = new GridConditionalFormat();
                    conditionalFormat.Condition.Range = range;
                    conditionalFormat.Condition.Value2 = result;
                    spreadsheetGrid.GridConditionalFormats.Add(conditionalFormat);
                }
            }
            else
            {
                // On a cache hit Value2 of the first matching entry is returned.
                result = (double)(spreadsheetGrid.GridConditionalFormats.FirstOrDefault(format => format.Condition.Range.Equals(range)).Condition.Value2);
            }

        }

        /// <summary>
        /// Evaluate ColorScale field for given value.
        /// </summary>
        /// <param name="column">column is an instance of SpreadsheetColumn.</param>
        /// <param name="range">range is a string.</param>
        /// <param name="colorScale">colorScale is an instance of IColorScale interface.</param>
        /// <param name="cellValue">cellValue is a double instance.</param>
        /// <returns>Return Color.</returns>
        internal static Windows.UI.Color EvaluateColorScaleColor(SpreadsheetColumn column, string range, IColorScale colorScale, double cellValue)
        {
            Windows.UI.Color secondPoint;
            Windows.UI.Color firstPoint;
            // White is both the default midpoint color and the fallback returned whenever a
            // threshold cannot be resolved or the thresholds are inverted.
            Windows.UI.Color middlePoint = Windows.UI.Color.FromArgb(255, 255, 255, 255);
            Windows.UI.Color defaultPoint = middlePoint;
            IColorConditionValue firstCondition = null;
            IColorConditionValue secondCondition = null;
            IColorConditionValue thirdCondition = null;
            double minValue = 0;
            double maxValue = 0;
            double middleValue = 0;

            // With three criteria, the first and last give the end colors and the second gives the
            // midpoint color. With any other count, criteria 0 and 1 give the end colors and the
            // midpoint stays white.
            if (colorScale.Criteria.Count == 3)
            {
                firstCondition = colorScale.Criteria[0];
                secondCondition = colorScale.Criteria[1];
                thirdCondition = colorScale.Criteria[2];
                firstPoint = firstCondition.FormatColorRGB;
                // secondPoint holds the maximum end color, taken from the third criterion rather
                // than the second.
                secondPoint = thirdCondition.FormatColorRGB;
                middlePoint = secondCondition.FormatColorRGB;
            }
            else
            {
                firstCondition = colorScale.Criteria[0];
                // With two criteria, the second one plays the maximum role. It is held in
                // thirdCondition so the code below is shared with the three-color case.
                thirdCondition = colorScale.Criteria[1];
                firstPoint = firstCondition.FormatColorRGB;
                secondPoint = thirdCondition.FormatColorRGB;
            }

            // The minimum and maximum thresholds go through TryGetPointValue, so they may be
            // numbers, percents, percentiles, formulas or the range's own lowest and highest
            // values.
            if (!TryGetPointValue(column, firstCondition, range, out minValue))
            {
                return defaultPoint;
            }

            if (!TryGetPointValue(column, thirdCondition, range, out maxValue))
            {
                return defaultPoint;
            }

            // An inverted scale, such as a minimum of 80 against a maximum of 20, falls back to
            // white rather than interpolating.
            if (maxValue < minValue)
            {
                return defaultPoint;
            }

            // Values at or beyond either end clamp to that end's color, which also keeps
            // EvaluateColor away from percentages outside 0 to 1.
            if (cellValue <= minValue)
            {
                return firstPoint;
            }

            if (cellValue >= maxValue)
            {
                return secondPoint;
            }

            // Only values strictly between the minimum and maximum reach this point, so max minus
            // min is positive and the two-color interpolation never divides by zero.
            switch (colorScale.Criteria.Count)
            {
                case 2:
                    return EvaluateColor(cellValue, minValue, maxValue, firstPoint, secondPoint);

                case 3:
                    if (!TryGetPointValue(column, secondCondition, range, out middleValue))
                    {
                        // An unresolved midpoint yields fully transparent black, unlike the white
                        // fallback above.
                        return Windows.UI.Color.FromArgb(0, 0, 0, 0);
                    }

                    // Below the midpoint, the color runs from the minimum color to the midpoint
                    // color; at or above it, from the midpoint color to the maximum color.
                    // Example: with min 0, mid 50, max 100 and value 75, the color is interpolated
                    // between 50 and 100 at the 50 percent mark.
                    if (cellValue < middleValue)
                    {
                        return EvaluateColor(cellValue, minValue, middleValue, firstPoint, middlePoint);
                    }
                    else
                    {
                        return EvaluateColor(cellValue, middleValue, maxValue, middlePoint, secondPoint);
                    }
                default:
                    // Counts other than two or three yield transparent black.
                    return Windows.UI.Color.FromArgb(0, 0, 0, 0);

            }
        }

        /// <summary>
        /// Get the data bar gradient brush.
        /// </summary>
        /// <param name="axisBarPosition">axisBarPosition is a double value.</param>
        /// <param name="dataBar">dataBar is a type of IDataBar.</param>
        /// <param name="isNegativeBar">isNegativeBar is a boolean instance.</param>
        /// <returns>Return LinearGradientBrush.</returns>
        internal static Windows.UI.Xaml.Media.LinearGradientBrush GetGradientColor(double axisBarPosition, IDataBar dataBar, bool isNegativeBar)
        {
            // Negative bars use the negative fill color and positive bars use the bar color.
            // Either way, alpha is forced to 255 and the gradient runs to white.
            Windows.UI.Color wbModel = isNegativeBar ? dataBar.NegativeFillColor : dataBar.BarColor;

            Windows.UI.Color startColor = Windows.UI.Color.FromArgb(255, wbModel.R, wbModel.G, wbModel.B);
            Windows.UI.Color endColor = Windows.UI.Color.FromArgb(255, 255, 255, 255);
            ////Type 1 & type 3:
            ////1.	If the axis position in on the left side of the bar means, the negative bar appear on the left side is shown in solid color & positive value shown in gradient color.

            ////Type 2 & type 4:
            ////1.	 Negative bar appear on left side is shown in solid color and positive value shown in gradient color.
            ////2.	If there is no negative value available means, data bar shows only the positive value in gradient color.

            if ((axisBarPosition > 0 && (dataBar.DataBarDirection == DataBarDirection.rightToLeft && isNegativeBar ||
             (dataBar.DataBarDirection != DataBarDirection.rightToLeft && !isNegativeBar))) ||
             (axisBarPosition <= 0 && dataBar.DataBarDirection != DataBarDirection.rightToLeft))
            {
                // This branch covers two cases. With an axis inside the cell, it takes a positive
                // bar drawn left to right or a negative bar drawn right to left. With no axis, it
                // takes every bar not drawn right to left. Example: a positive left-to-right bar
                // with axisBarPosition 0 lands here.
                return SpreadsheetImportExtension.ConvertColorToLinearGradientBrush(startColor, endColor, 0, 1.15);
            }
            else
            {
                // All other cases pass the same two colors with the numeric arguments swapped.
                // Examples are a negative left-to-right bar with the axis at 30, or any
                // right-to-left bar with the axis at 0 or less.
                return SpreadsheetImportExtension.ConvertColorToLinearGradientBrush(startColor, endColor, 1.15, 0);
            }
        }

        /// <summary>
        /// Evaluate DataBar field for given value.
        /// </summary>
        /// <param name="column">column is an instance of SpreadsheetColumn.</param>
        /// <param name="dataBar">dataBar is a type of IDataBar.</param>
        /// <param name="value">value is a double value.</param>
        /// <param name="dataBarRect">dataBarRect is Rect type.</param>
        /// <param name="formatRange">formatRange is string type.</param>
        /// <returns>Return Rect.</returns>
        internal static Windows.Foundation.Rect EvaluateDataBarLength(SpreadsheetColumn column, IDataBar dataBar, double value, Windows.Foundation.Rect dataBarRect, string formatRange, out double axisBarPosition, out bool isNegativeBar)
        {
            // The out values default to no axis and a positive bar; only some branches below
            // change them.
            isNegativeBar = false;
            axisBarPosition = 0;
            double minValue = 0;
            double maxValue = 0;
            double temp = 0;
            double negativeTemp = 0;
            double percentValue = 0;

            // A Formula point without formula text gives a zero-width rectangle and ends the work.
            if ((string.IsNullOrEmpty(dataBar.MinPoint.Value) && (dataBar.MinPoint.Type == ConditionValueType.Formula))
                || (string.IsNullOrEmpty(dataBar.MaxPoint.Value) && (dataBar.MaxPoint.Type == ConditionValueType.Formula)))
            {
                dataBarRect.Width = 0;
                return dataBarRect;
            }

            SpreadsheetGrid grid = column.GridRow.CellGrid as SpreadsheetGrid;

            // Automatic points take the range's own minimum or maximum. Other types go through
            // TryGetPointValue, whose failure leaves the value at 0 because its return value is
            // not checked.
            if (dataBar.MinPoint.Type == ConditionValueType.Automatic)
            {
                TryGetMinValue(grid, formatRange, out minValue);
            }
            else
            {
                TryGetPointValue(column, dataBar.MinPoint, formatRange, out minValue);
            }

            if ((dataBar.MaxPoint.Type == ConditionValueType.Automatic))
            {
                TryGetMaxValue(grid, formatRange, out maxValue);
            }
            else
            {
                TryGetPointValue(column, dataBar.MaxPoint, formatRange, out maxValue);
            }
            
            // When the minimum equals the maximum, the width is set to 2, and the bar is marked
            // negative when the cell value is negative.
            if (minValue == maxValue)
            {
                if (value < 0)
                {
                    isNegativeBar = true;
                }
                dataBarRect.Width = 2;
                return dataBarRect;
            }

            if (minValue == 0 && maxValue == 0)
            {
                axisBarPosition = dataBarRect.Width / 2;
                dataBarRect.Width = 0;
                return dataBarRect;
            }

            // When both bounds are negative, they are swapped into positive magnitudes, with the
            // originals kept in temp and negativeTemp: min -50 and max -10 become min 10 and max
            // 50. The originals are restored after the axis is placed.
            if (minValue < 0 && maxValue < 0)
            {
                temp = maxValue;
                negativeTemp = minValue;
                minValue = Math.Abs(temp);
                maxValue = Math.Abs(negativeTemp);
            }
            
            // With a Number or Formula minimum, a value at or below it gets zero width; other
            // minimum types carry on.
            if (value <= minValue)
            {
                if((dataBar.MinPoint.Type == ConditionValueType.Number || dataBar.MinPoint.Type == ConditionValueType.Formula))
                {
                    dataBarRect.Width = 0;
                    return dataBarRect;
                }
            }


            // With a Number or Formula maximum, a value at or above it gets width 2.
            if (value >= maxValue)
            {
                if ((dataBar.MaxPoint.Type == ConditionValueType.Number || dataBar.MaxPoint.Type == ConditionValueType.Formula))
                {
                    dataBarRect.Width = 2;
                    return dataBarRect;
                }
            }

            // When either bound is a Percent, values at or below the minimum return the rectangle
            // unchanged, and values at or above the maximum get width 2.
            if ((dataBar.MinPoint.Type == ConditionValueType.Percent || dataBar.MaxPoint.Type == ConditionValueType.Percent))
            {
                if (value <= minValue)
                {
                    return dataBarRect;
                }
                else if (value >= maxValue)
                {
                    dataBarRect.Width = 2;
                    return dataBarRect;
                }

                // The percent figures are read from the points' text through GetCellValue, while
                // minValue and maxValue are reloaded as the range's real extremes. The value's
                // position between those extremes is then mapped onto the numeric span. Example:
                // points 10 and 90, range 0 to 200, value 50 gives 10 + 50 / 200 * 80 = 30.
                double numericMin = 0;
                double numericMax = 0;
                GetCellValue(column, dataBar.MinPoint.Value, out numericMin);
                GetCellValue(column, dataBar.MaxPoint.Value, out numericMax);
                TryGetMinValue(column.GridRow.CellGrid as SpreadsheetGrid, formatRange, out minValue);
                TryGetMaxValue(column.GridRow.CellGrid as SpreadsheetGrid, formatRange, out maxValue);
                percentValue = numericMin + ((value - minValue) / (maxValue - minValue) * (numericMax - numericMin));
            }
            else if (value < 0)
            {
                // For a negative value the expression reduces to the magnitude as a percent of the
                // maximum: min -20, max 80 and value -10 give (-20 + 30) / 0.8 = 12.5.
                percentValue = ((minValue + (Math.Abs(value) - minValue) / (maxValue - minValue) * (maxValue - minValue)) / (maxValue / 100));
            }
            else
            {
                // A non-negative value likewise becomes value / max * 100: min 0, max 200 and
                // value 50 give 25.
                percentValue = ((minValue + ((value - minValue) / (maxValue - minValue) * (maxValue - minValue))) / (maxValue / 100));
            }

            // With a negative minimum, automatic placement puts the axis at the minimum's share of
            // the full span: min -20, max 80 and width 100 give an axis at 20. No axis marks every
            // bar as negative, and a middle axis sits at half the width. In the all-negative case
            // the minimum is positive after the swap, so none of these branches run.
            if (minValue < 0 && dataBar.DataBarAxisPosition == DataBarAxisPosition.automatic)
            {
                var total = maxValue - minValue;
                double barActualWidth = dataBarRect.Width;
                axisBarPosition = (Math.Abs(minValue) / total * barActualWidth);
            }
            else if (minValue < 0 && dataBar.DataBarAxisPosition == DataBarAxisPosition.none)
            {
                isNegativeBar = true;
            }
            else if (minValue < 0 && dataBar.DataBarAxisPosition == DataBarAxisPosition.middle)
            {
                axisBarPosition = dataBarRect.Width / 2;
            }


            // The original negative bounds are restored before the drawing branches, which test
            // maxValue < 0 && minValue < 0 to detect the all-negative case.
            if (negativeTemp <0 && temp<0)
            {
                minValue = negativeTemp;
                maxValue = temp;
            }
            
            // Negative values set isNegativeBar and are laid out from the axis outward, with
            // separate arithmetic for each bar direction.
            if (value < 0)
            {
                double axisPosition = 0;
                double barWidthPosition = 0;
                isNegativeBar = true;

                if (dataBar.DataBarDirection != DataBarDirection.rightToLeft)
                {
                    axisPosition = axisBarPosition;
                    // Left to right, the bar length is the stated percent of the space right of
                    // the axis. Example: width 100, axis 20 and 12.5 percent give a length of 10,
                    // so X becomes 20 - 10 = 10 and Width becomes 100 - 20 = 80.
                    barWidthPosition = (dataBarRect.Width - axisPosition) * (percentValue / 100);

                    // When all values are negative, X is the width minus the bar length, clamped
                    // at 0. axisBarPosition moves to the full original width, and Width shrinks to
                    // 3 with a border or 2 without.
                    if (maxValue < 0 && minValue < 0)
                    {
                        dataBarRect.X = (int)((dataBarRect.Width - barWidthPosition) < 0 ? 0 : dataBarRect.Width - barWidthPosition);
                        int extraBarwidth = dataBar.HasBorder ? 3 : 2;
                        axisBarPosition = (double)dataBarRect.Width;
                        dataBarRect.Width = extraBarwidth;
                    }
                    else if (value > minValue)
                    {
                        dataBarRect.X = (int)((axisPosition - barWidthPosition) < 0 ? 0 : axisPosition - barWidthPosition);
                        dataBarRect.Width = dataBarRect.Width - (int)axisPosition;
                    }
                    else
                    {
                        // A value at or below the minimum keeps X and takes the width to the right
                        // of the axis.
                        dataBarRect.Width = dataBarRect.Width - (int)(axisBarPosition);
                    }
                }
                else
                {
                    // Right to left, a positive axis offset is mirrored to count from the other
                    // edge. Without an axis, the whole width is the base for the bar length.
                    if(axisBarPosition>0)
                        axisBarPosition = dataBarRect.Width - axisBarPosition;
                    axisPosition = axisBarPosition > 0 ? axisBarPosition : dataBarRect.Width;
                    barWidthPosition = axisPosition * (percentValue / 100);

                    if (maxValue < 0 && minValue < 0)
                    {
                        // When all values are negative, axisBarPosition is set to 1 and Width
                        // loses the bar length. A value equal to the maximum gets 3 or 2 extra for
                        // the border.
                        axisBarPosition = 1;
                        dataBarRect.Width = dataBarRect.Width - (int)(barWidthPosition);
                        if (value == maxValue)
                        {
                            dataBarRect.Width = dataBarRect.Width + (dataBar.HasBorder ? 3 : 2);
                        }
                    }
                    else if (value >= minValue)
                    {
                        // Otherwise X starts at the mirrored axis. A value equal to the minimum
                        // gets only the border width; other values get what is left after the axis
                        // offset and the bar length.
                        dataBarRect.X = (int)axisBarPosition;
                        int extraBarWidth = dataBar.HasBorder ? 3 : 2;
                        dataBarRect.Width = value == minValue ? extraBarWidth : (int)(dataBarRect.Width - (axisBarPosition + barWidthPosition));
                    }
                }
            }
            else
            {
                // Non-negative values use the space beyond the axis, with a negative length
                // clamped to 0.
                double barWidthPosition = (double)(dataBarRect.Width - axisBarPosition) * (percentValue / 100);
                barWidthPosition = barWidthPosition < 0 ? barWidthPosition = 0 : barWidthPosition;
                if (dataBar.DataBarDirection == DataBarDirection.rightToLeft)
                {
                    // Right to left with an axis, the axis is mirrored, X is the distance between
                    // the axis and the bar length, and Width is the original width less the
                    // mirrored axis. Without an axis, X is the width minus the bar length and
                    // Width is 0.
                    if (axisBarPosition > 0)
                        axisBarPosition = dataBarRect.Width - axisBarPosition;

                    dataBarRect.X = (double)(axisBarPosition > 0 ? (int)Math.Abs(axisBarPosition - barWidthPosition) : (int)(dataBarRect.Width - barWidthPosition));
                    dataBarRect.Width = (double)(axisBarPosition > 0 ? (int)(dataBarRect.Width - axisBarPosition) : 0);
                }
                else
                {
                    // Left to right, X is the axis, and Width is what remains after the bar length
                    // and axis offset are taken from the original width, clamped at 0. A value
                    // equal to the maximum adds 2. Example: width 100, no axis and 25 percent give
                    // X 0 and Width 75.
                    dataBarRect.X = axisBarPosition;
                    int extraBarwidth = dataBar.HasBorder? 2: 2;
                    double currentWidth = dataBarRect.Width - (barWidthPosition + axisBarPosition);
                    currentWidth = currentWidth < 0 ? 0 : currentWidth;
                    dataBarRect.Width = (value == maxValue ? currentWidth + extraBarwidth : (currentWidth));
                }
            }

            // Every path returns a modified copy of the rectangle passed in, since Rect is a value
            // type; the caller's own rectangle is not changed.
            return dataBarRect;
        }

        /// <summary>
        /// ResetFormattingRangeMinMaxValue method.
        /// </summary>
        /// <param name="grid">grid is an instance of SpreadsheetGrid.</param>
        /// <param name="formatRange">format Range is an instance of string.</param>
        /// <returns>Return void.</returns>
        internal static void ResetFormattingRangeMinMaxValue(SpreadsheetGrid grid, string formatRange)
        {
            // Nulls the cached minimum (Value1) and maximum (Value2) of the first entry for this
            // range, so the next TryGetMinValue or TryGetMaxValue call recomputes them. A range
            // with no entry is left alone.
            if (grid.GridConditionalFormats != null && grid.GridConditionalFormats.Any(format => format.Condition.Range.Equals(formatRange)))
            {
                GridConditionalFormat currentGridConditionalFormat;
                currentGridConditionalFormat = grid.GridConditionalFormats.FirstOrDefault(format => format.Condition.Range.Equals(formatRange));
                currentGridConditionalFormat.Condition.Value1 = null;
                currentGridConditionalFormat.Condition.Value2 = null;
            }
        }
        /// <summary>
        /// ResetFormattingRangePercentileValue method.
        /// </summary>
        /// <param name="grid">grid is an instance of SpreadsheetGrid.</param>
        /// <param name="formatRange">format Range is an instance of string.</param>
        /// <returns>Return void.</returns>
        internal static void ResetFormattingRangePercentileValue(SpreadsheetGrid grid, string formatRange)
        {
            // Nulls the cached percentile of the first entry for this range, so
            // TryGetPercentileValue recomputes on its next call; ranges without an entry are
            // ignored.
            if (grid.GridConditionalFormats != null && grid.GridConditionalFormats.Any(format => format.Condition.Range.Equals(formatRange)))
            {
                GridConditionalFormat currentGridConditionalFormat;
                currentGridConditionalFormat = grid.GridConditionalFormats.FirstOrDefault(format => format.Condition.Range.Equals(formatRange));
                currentGridConditionalFormat.Condition.PercentileValue = null;
            }
        }
        /// <summary>
        /// Resolves one icon-set threshold for GetImage and GetImageOnReverseOrder. A null
        /// condition gives 0 with the flag false. Otherwise the value comes from TryGetPointValue,
        /// whose failure yields 0, and the flag is true only for the GreaterThan operator, which
        /// makes the threshold strict in the callers' tests.
        /// </summary>
        private static double GetIconSetConditionValue(SpreadsheetColumn column, IConditionValue condition, string formatRange, out bool isGreaterThan)
        {
            double value = 0;
            isGreaterThan = false;
            if (condition != null)
            {
                TryGetPointValue(column, condition, formatRange, out value);
                isGreaterThan = condition.Operator == ConditionalFormatOperator.GreaterThan;
            }

            return value;
        }
        /// <summary>
        /// Evaluate Color field for given value and minimium and maximum value.
        /// </summary>
        /// <param name="cellValue">cellValue is a double instance.</param>
        /// <param name="minValue">minValue is a double instance.</param>
        /// <param name="maxValue">maxValue is a double instance.</param>
        /// <param name="lowestColor">lowestColor is a type of Color.</param>
        /// <param name="highestColor">highestColor is a type of  Color.</param>
        /// <returns>Return Color.</returns>
        private static Windows.UI.Color EvaluateColor(double cellValue, double minValue, double maxValue, Windows.UI.Color lowestColor, Windows.UI.Color highestColor)
        {
            //// (x2 - x1) / (y2 - y1) * (y - y1) + x1;
            double percentage = ((cellValue - minValue) / (maxValue - minValue));
            // Each channel difference is taken as an int so that a highest color darker than the
            // lowest gives a negative step. Example: value 25 between 0 and 100, from
            // (255,255,0,0) to (255,0,128,0), gives alpha 255, red 0.25 * -255 + 255 = 191.25
            // truncated to 191, green 32 and blue 0.
            int currentA = highestColor.A - lowestColor.A;
            int currentR = highestColor.R - lowestColor.R;
            int currentB = highestColor.B - lowestColor.B;
            int currentG = highestColor.G - lowestColor.G;
            byte a = (byte)((percentage * currentA) + lowestColor.A);
            byte r = (byte)((percentage * currentR) + lowestColor.R);
            byte g = (byte)((percentage * currentG) + lowestColor.G);
            byte b = (byte)((percentage * currentB) + lowestColor.B);

            return Windows.UI.Color.FromArgb(a, r, g, b);
        }
    }
}
