/*
 * Turns Excel conditional-format rules into what a grid cell shows: a restyled ExcelStyle for
 * highlight rules and color scales, a bitmap for icon sets, and a resized rectangle plus gradient
 * colors for data bars. Icon bitmaps load lazily from embedded resources into static fields, and
 * Dispose clears those fields. Color scales, icon sets and data bars turn each criterion into a
 * number through TryGetPointValue. Its lowest, highest, percent and percentile cases read a
 * per-range minimum, maximum and percentile cached in the grid's GridConditionalFormats, and the
 * two Reset methods null those values so they are recomputed. The style methods share a ref
 * isStyleApplied flag so that the cell's own style is copied in only once.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using Syncfusion.Windows.Forms.CellGrid;
using Syncfusion.XlsIO;
using Syncfusion.Windows.Forms.Spreadsheet.Converter;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
using Syncfusion.XlsIO.Interfaces;

namespace Syncfusion.Windows.Forms.Spreadsheet.Helpers
{
    /// <summary>
    /// Helper class for applying conditional formatting to spreadsheet cells.
    /// </summary>
    public static class ConditionalFormatHelper
    {
        /// <summary>
        /// Lazily filled cache behind GreenUpArrow. Every Bitmap field in this block follows the
        /// same rule: it is null until its property is first read, is then reused, and is set back
        /// to null by Dispose.
        /// </summary>
        private static Bitmap greenUpArrow;

        private static Bitmap yellowSideArrow;

        private static Bitmap redDownArrow;

        private static Bitmap yellowUpInclineArrow;

        private static Bitmap yellowDownInclineArrow;

        private static Bitmap grayUpArrow;

        private static Bitmap graySideArrow;

        private static Bitmap grayDownArrow;

        private static Bitmap grayUpInclineArrow;

        private static Bitmap grayDownInclineArrow;

        private static Bitmap greenUpTriangle;

        private static Bitmap redDownTriangle;

        private static Bitmap yellowDash;

        private static Bitmap greenCircle;

        private static Bitmap redCircle;

        private static Bitmap yellowCircle;

        private static Bitmap pinkCircle;

        private static Bitmap grayCircle;

        private static Bitmap blackCircle;

        private static Bitmap redCircleWithBorder;

        private static Bitmap blackCircleWithBorder;

        private static Bitmap greenTrafficLight;

        private static Bitmap yellowTrafficLight;

        private static Bitmap redTrafficLight;

        private static Bitmap redDiamond;

        private static Bitmap yellowTriangle;

        private static Bitmap greenCheckSymbol;

        private static Bitmap yellowExclamationSymbol;

        private static Bitmap redCrossSymbol;

        private static Bitmap greenCheck;

        private static Bitmap yellowExclamation;

        private static Bitmap redCross;

        private static Bitmap greenFlag;

        private static Bitmap yellowFlag;

        private static Bitmap redFlag;

        private static Bitmap circleWithOneWhiteQuarter;

        private static Bitmap circleWithTwoWhiteQuarters;

        private static Bitmap circleWithThreeWhiteQuarters;

        private static Bitmap circleWithAllWhiteQuarters;

        private static Bitmap signalWithNoFillBars;

        private static Bitmap signalWithOneFillBar;

        private static Bitmap signalWithTwoFillBar;

        private static Bitmap signalWithThreeFillBar;

        private static Bitmap signalWithFourFillBar;

        private static Bitmap goldStar;

        private static Bitmap halfGoldStar;

        private static Bitmap silverStar;

        private static Bitmap oneFilledBox;

        private static Bitmap twoFilledBoxes;

        private static Bitmap threeFilledBoxes;

        private static Bitmap fourFilledBoxes;

        private static Bitmap zeroFilledBoxes;

        /// <summary>
        /// Gets a bitmap representation of the green up arrow icon.
        /// </summary>
        internal static Bitmap GreenUpArrow
        {
            // A null field means the icon was never loaded or Dispose has cleared it. The first
            // read after that builds a new Bitmap from the embedded CF_IS_GreenUpArrow.png through
            // GetBitMap, and later reads return that same instance. GetVisualBrush shows this icon
            // in the top band of ThreeArrows, FourArrows and FiveArrows, and
            // GetVisualBrushOnReverseOrder shows it in their bottom band.
            get
            {
                if (ConditionalFormatHelper.greenUpArrow == null)
                {
                    ConditionalFormatHelper.greenUpArrow = ConditionalFormatHelper.GetBitMap("CF_IS_GreenUpArrow.png");
                }
                return ConditionalFormatHelper.greenUpArrow;
            }
        }

        /// <summary>
        /// Gets a bitmap representation of the yellow side arrow icon.
        /// </summary>
        internal static Bitmap YellowSideArrow
        {
            // Middle band of ThreeArrows and of FiveArrows. Reversed order keeps it in the middle,
            // because mirroring the bands leaves the centre band in place.
            get
            {
                if (ConditionalFormatHelper.yellowSideArrow == null)
                {
                    ConditionalFormatHelper.yellowSideArrow = ConditionalFormatHelper.GetBitMap("CF_IS_YellowSideArrow.png");
                }
                return ConditionalFormatHelper.yellowSideArrow;
            }
        }

        /// <summary>
        /// Gets a bitmap representation of the red down arrow icon.
        /// </summary>
        internal static Bitmap RedDownArrow
        {
            // Bottom band of ThreeArrows, FourArrows and FiveArrows in normal order, and the top
            // band of the same sets when ReverseOrder is set.
            get
            {
                if (ConditionalFormatHelper.redDownArrow == null)
                {
                    ConditionalFormatHelper.redDownArrow = ConditionalFormatHelper.GetBitMap("CF_IS_RedDownArrow.png");
                }
                return ConditionalFormatHelper.redDownArrow;
            }
        }

        /// <summary>
        /// Gets a bitmap representation of the yellow up incline arrow icon.
        /// </summary>
        internal static Bitmap YellowUpInclineArrow
        {
            // Second-highest band of FourArrows and FiveArrows. In reversed order it moves to the
            // second-lowest band.
            get
            {
                if (ConditionalFormatHelper.yellowUpInclineArrow == null)
                {
                    ConditionalFormatHelper.yellowUpInclineArrow = ConditionalFormatHelper.GetBitMap("CF_IS_YellowUpInclineArrow.png");
                }
                return ConditionalFormatHelper.yellowUpInclineArrow;
            }
        }

        /// <summary>
        /// Gets a bitmap representation of the yellow down incline arrow icon.
        /// </summary>
        internal static Bitmap YellowDownInclineArrow
        {
            // Second-lowest band of FourArrows and FiveArrows, and second-highest when the order
            // is reversed.
            get
            {
                if (ConditionalFormatHelper.yellowDownInclineArrow == null)
                {
                    ConditionalFormatHelper.yellowDownInclineArrow = ConditionalFormatHelper.GetBitMap("CF_IS_YellowDownInclineArrow.png");
                }
                return ConditionalFormatHelper.yellowDownInclineArrow;
            }
        }

        /// <summary>
        /// Gets a bitmap representation of the gray up arrow icon.
        /// </summary>
        internal static Bitmap GrayUpArrow
        {
            // Gray counterpart of GreenUpArrow: top band of ThreeArrowsGray, FourArrowsGray and
            // FiveArrowsGray, and their bottom band when reversed.
            get
            {
                if (ConditionalFormatHelper.grayUpArrow == null)
                {
                    ConditionalFormatHelper.grayUpArrow = ConditionalFormatHelper.GetBitMap("CF_IS_GrayUpArrow.png");
                }
                return ConditionalFormatHelper.grayUpArrow;
            }
        }

        /// <summary>
        /// Gets a bitmap representation of the gray side arrow icon.
        /// </summary>
        internal static Bitmap GraySideArrow
        {
            // Middle band of ThreeArrowsGray and FiveArrowsGray in either order.
            get
            {
                if (ConditionalFormatHelper.graySideArrow == null)
                {
                    ConditionalFormatHelper.graySideArrow = ConditionalFormatHelper.GetBitMap("CF_IS_GraySideArrow.png");
                }
                return ConditionalFormatHelper.graySideArrow;
            }
        }

        /// <summary>
        /// Gets a bitmap representation of the gray down arrow icon.
        /// </summary>
        internal static Bitmap GrayDownArrow
        {
            // Bottom band of the three gray arrow sets, and their top band when reversed.
            get
            {
                if (ConditionalFormatHelper.grayDownArrow == null)
                {
                    ConditionalFormatHelper.grayDownArrow = ConditionalFormatHelper.GetBitMap("CF_IS_GrayDownArrow.png");
                }
                return ConditionalFormatHelper.grayDownArrow;
            }
        }

        /// <summary>
        /// Gets a bitmap representation of the gray up incline arrow icon.
        /// </summary>
        internal static Bitmap GrayUpInclineArrow
        {
            // Second-highest band of FourArrowsGray and FiveArrowsGray, and second-lowest when
            // reversed.
            get
            {
                if (ConditionalFormatHelper.grayUpInclineArrow == null)
                {
                    ConditionalFormatHelper.grayUpInclineArrow = ConditionalFormatHelper.GetBitMap("CF_IS_GrayUpInclineArrow.png");
                }
                return ConditionalFormatHelper.grayUpInclineArrow;
            }
        }

        /// <summary>
        /// Gets a bitmap representation of the gray down incline arrow icon.
        /// </summary>
        internal static Bitmap GrayDownInclineArrow
        {
            // Second-lowest band of FourArrowsGray and FiveArrowsGray, and second-highest when
            // reversed.
            get
            {
                if (ConditionalFormatHelper.grayDownInclineArrow == null)
                {
                    ConditionalFormatHelper.grayDownInclineArrow = ConditionalFormatHelper.GetBitMap("CF_IS_GrayDownInclineArrow.png");
                }
                return ConditionalFormatHelper.grayDownInclineArrow;
            }
        }

        /// <summary>
        /// Gets a bitmap representation of the green up triangle icon.
        /// </summary>
        internal static Bitmap GreenUpTriangle
        {
            // Top band of ThreeTriangles, and bottom band when reversed.
            get
            {
                if (ConditionalFormatHelper.greenUpTriangle == null)
                {
                    ConditionalFormatHelper.greenUpTriangle = ConditionalFormatHelper.GetBitMap("CF_IS_GreenUpTriangle.png");
                }
                return ConditionalFormatHelper.greenUpTriangle;
            }
        }

        /// <summary>
        /// Gets a bitmap representation of the red down triangle icon.
        /// </summary>
        internal static Bitmap RedDownTriangle
        {
            // Bottom band of ThreeTriangles, and top band when reversed.
            get
            {
                if (ConditionalFormatHelper.redDownTriangle == null)
                {
                    ConditionalFormatHelper.redDownTriangle = ConditionalFormatHelper.GetBitMap("CF_IS_RedDownTriangle.png");
                }
                return ConditionalFormatHelper.redDownTriangle;
            }
        }

        /// <summary>
        /// Gets a bitmap representation of the yellow dash icon.
        /// </summary>
        internal static Bitmap YellowDash
        {
            // Middle band of ThreeTriangles in either order.
            get
            {
                if (ConditionalFormatHelper.yellowDash == null)
                {
                    ConditionalFormatHelper.yellowDash = ConditionalFormatHelper.GetBitMap("CF_IS_YellowDash.png");
                }
                return ConditionalFormatHelper.yellowDash;
            }
        }

        /// <summary>
        /// Gets a bitmap representation of the green circle icon.
        /// </summary>
        internal static Bitmap GreenCircle
        {
            // Shared by three sets: it is the top band of ThreeSigns, ThreeTrafficLights1 and
            // FourTrafficLights, and their bottom band when reversed.
            get
            {
                if (ConditionalFormatHelper.greenCircle == null)
                {
                    ConditionalFormatHelper.greenCircle = ConditionalFormatHelper.GetBitMap("CF_IS_GreenCircle.png");
                }
                return ConditionalFormatHelper.greenCircle;
            }
        }

        /// <summary>
        /// Gets a bitmap representation of the red circle icon.
        /// </summary>
        internal static Bitmap RedCircle
        {
            // Top band of FourRedToBlack, and bottom band when reversed. The traffic-light sets
            // use the separate RedCircleWithBorder bitmap instead.
            get
            {
                if (ConditionalFormatHelper.redCircle == null)
                {
                    ConditionalFormatHelper.redCircle = ConditionalFormatHelper.GetBitMap("CF_IS_RedCircle.png");
                }
                return ConditionalFormatHelper.redCircle;
            }
        }

        /// <summary>
        /// Gets a bitmap representation of the yellow circle icon.
        /// </summary>
        internal static Bitmap YellowCircle
        {
            // Middle band of ThreeTrafficLights1 and second-highest band of FourTrafficLights.
            // When reversed it stays in the middle of the first set and drops to second-lowest in
            // the second.
            get
            {
                if (ConditionalFormatHelper.yellowCircle == null)
                {
                    ConditionalFormatHelper.yellowCircle = ConditionalFormatHelper.GetBitMap("CF_IS_YellowCircle.png");
                }
                return ConditionalFormatHelper.yellowCircle;
            }
        }

        /// <summary>
        /// Gets a bitmap representation of the pink circle icon.
        /// </summary>
        internal static Bitmap PinkCircle
        {
            // Second-highest band of FourRedToBlack, and second-lowest when reversed.
            get
            {
                if (ConditionalFormatHelper.pinkCircle == null)
                {
                    ConditionalFormatHelper.pinkCircle = ConditionalFormatHelper.GetBitMap("CF_IS_PinkCircle.png");
                }
                return ConditionalFormatHelper.pinkCircle;
            }
        }

        /// <summary>
        /// Gets a bitmap representation of the gray circle icon.
        /// </summary>
        internal static Bitmap GrayCircle
        {
            // Second-lowest band of FourRedToBlack, and second-highest when reversed.
            get
            {
                if (ConditionalFormatHelper.grayCircle == null)
                {
                    ConditionalFormatHelper.grayCircle = ConditionalFormatHelper.GetBitMap("CF_IS_GrayCircle.png");
                }
                return ConditionalFormatHelper.grayCircle;
            }
        }

        /// <summary>
        /// Gets a bitmap representation of the black circle icon.
        /// </summary>
        internal static Bitmap BlackCircle
        {
            // Used by two sets at opposite ends: the bottom band of FourRedToBlack and the top
            // band of FiveQuarters. With ReverseOrder set, each of these swaps ends.
            get
            {
                if (ConditionalFormatHelper.blackCircle == null)
                {
                    ConditionalFormatHelper.blackCircle = ConditionalFormatHelper.GetBitMap("CF_IS_BlackCircle.png");
                }
                return ConditionalFormatHelper.blackCircle;
            }
        }

        /// <summary>
        /// Gets a bitmap representation of the red circle with border icon.
        /// </summary>
        internal static Bitmap RedCircleWithBorder
        {
            // Bottom band of ThreeTrafficLights1 and second-lowest band of FourTrafficLights. When
            // reversed it is the top of the first set and second-highest in the second.
            get
            {
                if (ConditionalFormatHelper.redCircleWithBorder == null)
                {
                    ConditionalFormatHelper.redCircleWithBorder = ConditionalFormatHelper.GetBitMap("CF_IS_RedCircleWithBorder.png");
                }
                return ConditionalFormatHelper.redCircleWithBorder;
            }
        }

        /// <summary>
        /// Gets a bitmap representation of the black circle with border icon.
        /// </summary>
        internal static Bitmap BlackCircleWithBorder
        {
            // Bottom band of FourTrafficLights, and top band when reversed.
            get
            {
                if (ConditionalFormatHelper.blackCircleWithBorder == null)
                {
                    ConditionalFormatHelper.blackCircleWithBorder = ConditionalFormatHelper.GetBitMap("CF_IS_BlackCircleWithBorder.png");
                }
                return ConditionalFormatHelper.blackCircleWithBorder;
            }
        }

        /// <summary>
        /// Gets a bitmap representation of the green traffic light icon.
        /// </summary>
        internal static Bitmap GreenTrafficLight
        {
            // Top band of ThreeTrafficLights2, and bottom band when reversed.
            get
            {
                if (ConditionalFormatHelper.greenTrafficLight == null)
                {
                    ConditionalFormatHelper.greenTrafficLight = ConditionalFormatHelper.GetBitMap("CF_IS_GreenTrafficLight.png");
                }
                return ConditionalFormatHelper.greenTrafficLight;
            }
        }

        /// <summary>
        /// Gets a bitmap representation of the yellow traffic light icon.
        /// </summary>
        internal static Bitmap YellowTrafficLight
        {
            // Middle band of ThreeTrafficLights2 in either order.
            get
            {
                if (ConditionalFormatHelper.yellowTrafficLight == null)
                {
                    ConditionalFormatHelper.yellowTrafficLight = ConditionalFormatHelper.GetBitMap("CF_IS_YellowTrafficLight.png");
                }
                return ConditionalFormatHelper.yellowTrafficLight;
            }
        }

        /// <summary>
        /// Gets a bitmap representation of the red traffic light icon.
        /// </summary>
        internal static Bitmap RedTrafficLight
        {
            // Bottom band of ThreeTrafficLights2, and top band when reversed.
            get
            {
                if (ConditionalFormatHelper.redTrafficLight == null)
                {
                    ConditionalFormatHelper.redTrafficLight = ConditionalFormatHelper.GetBitMap("CF_IS_RedTrafficLight.png");
                }
                return ConditionalFormatHelper.redTrafficLight;
            }
        }

        /// <summary>
        /// Gets a bitmap representation of the red diamond icon.
        /// </summary>
        internal static Bitmap RedDiamond
        {
            // Bottom band of ThreeSigns, and top band when reversed.
            get
            {
                if (ConditionalFormatHelper.redDiamond == null)
                {
                    ConditionalFormatHelper.redDiamond = ConditionalFormatHelper.GetBitMap("CF_IS_RedDiamond.png");
                }
                return ConditionalFormatHelper.redDiamond;
            }
        }

        /// <summary>
        /// Gets a bitmap representation of the yellow triangle icon.
        /// </summary>
        internal static Bitmap YellowTriangle
        {
            // Middle band of ThreeSigns in either order.
            get
            {
                if (ConditionalFormatHelper.yellowTriangle == null)
                {
                    ConditionalFormatHelper.yellowTriangle = ConditionalFormatHelper.GetBitMap("CF_IS_YellowTriangle.png");
                }
                return ConditionalFormatHelper.yellowTriangle;
            }
        }

        /// <summary>
        /// Gets a bitmap representation of the green check symbol icon.
        /// </summary>
        internal static Bitmap GreenCheckSymbol
        {
            // Top band of ThreeSymbols, and bottom when reversed. ThreeSymbols2 uses the separate
            // GreenCheck bitmap.
            get
            {
                if (ConditionalFormatHelper.greenCheckSymbol == null)
                {
                    ConditionalFormatHelper.greenCheckSymbol = ConditionalFormatHelper.GetBitMap("CF_IS_GreenCheckSymbol.png");
                }
                return ConditionalFormatHelper.greenCheckSymbol;
            }
        }

        /// <summary>
        /// Gets a bitmap representation of the yellow exclamation symbol icon.
        /// </summary>
        internal static Bitmap YellowExclamationSymbol
        {
            // Middle band of ThreeSymbols in either order.
            get
            {
                if (ConditionalFormatHelper.yellowExclamationSymbol == null)
                {
                    ConditionalFormatHelper.yellowExclamationSymbol = ConditionalFormatHelper.GetBitMap("CF_IS_YellowExclamationSymbol.png");
                }
                return ConditionalFormatHelper.yellowExclamationSymbol;
            }
        }

        /// <summary>
        /// Gets a bitmap representation of the red cross symbol icon.
        /// </summary>
        internal static Bitmap RedCrossSymbol
        {
            // Bottom band of ThreeSymbols, and top when reversed.
            get
            {
                if (ConditionalFormatHelper.redCrossSymbol == null)
                {
                    ConditionalFormatHelper.redCrossSymbol = ConditionalFormatHelper.GetBitMap("CF_IS_RedCrossSymbol.png");
                }
                return ConditionalFormatHelper.redCrossSymbol;
            }
        }

        /// <summary>
        /// Gets a bitmap representation of the green check icon.
        /// </summary>
        internal static Bitmap GreenCheck
        {
            // Top band of ThreeSymbols2, and bottom when reversed.
            get
            {
                if (ConditionalFormatHelper.greenCheck == null)
                {
                    ConditionalFormatHelper.greenCheck = ConditionalFormatHelper.GetBitMap("CF_IS_GreenCheck.png");
                }
                return ConditionalFormatHelper.greenCheck;
            }
        }

        /// <summary>
        /// Gets a bitmap representation of the yellow exclamation icon.
        /// </summary>
        internal static Bitmap YellowExclamation
        {
            // Middle band of ThreeSymbols2 in either order.
            get
            {
                if (ConditionalFormatHelper.yellowExclamation == null)
                {
                    ConditionalFormatHelper.yellowExclamation = ConditionalFormatHelper.GetBitMap("CF_IS_YellowExclamation.png");
                }
                return ConditionalFormatHelper.yellowExclamation;
            }
        }

        /// <summary>
        /// Gets a bitmap representation of the red cross icon.
        /// </summary>
        internal static Bitmap RedCross
        {
            // Bottom band of ThreeSymbols2, and top when reversed.
            get
            {
                if (ConditionalFormatHelper.redCross == null)
                {
                    ConditionalFormatHelper.redCross = ConditionalFormatHelper.GetBitMap("CF_IS_RedCross.png");
                }
                return ConditionalFormatHelper.redCross;
            }
        }

        /// <summary>
        /// Gets a bitmap representation of the green flag icon.
        /// </summary>
        internal static Bitmap GreenFlag
        {
            // Top band of ThreeFlags, and bottom when reversed.
            get
            {
                if (ConditionalFormatHelper.greenFlag == null)
                {
                    ConditionalFormatHelper.greenFlag = ConditionalFormatHelper.GetBitMap("CF_IS_GreenFlag.png");
                }
                return ConditionalFormatHelper.greenFlag;
            }
        }

        /// <summary>
        /// Gets a bitmap representation of the yellow flag icon.
        /// </summary>
        internal static Bitmap YellowFlag
        {
            // Middle band of ThreeFlags in either order.
            get
            {
                if (ConditionalFormatHelper.yellowFlag == null)
                {
                    ConditionalFormatHelper.yellowFlag = ConditionalFormatHelper.GetBitMap("CF_IS_YellowFlag.png");
                }
                return ConditionalFormatHelper.yellowFlag;
            }
        }

        /// <summary>
        /// Gets a bitmap representation of the red flag icon.
        /// </summary>
        internal static Bitmap RedFlag
        {
            // Bottom band of ThreeFlags, and top when reversed.
            get
            {
                if (ConditionalFormatHelper.redFlag == null)
                {
                    ConditionalFormatHelper.redFlag = ConditionalFormatHelper.GetBitMap("CF_IS_RedFlag.png");
                }
                return ConditionalFormatHelper.redFlag;
            }
        }

        /// <summary>
        /// Gets a bitmap representation of the circle with one white quarter icon.
        /// </summary>
        internal static Bitmap CircleWithOneWhiteQuarter
        {
            // Second-highest band of FiveQuarters, and second-lowest when reversed.
            get
            {
                if (ConditionalFormatHelper.circleWithOneWhiteQuarter == null)
                {
                    ConditionalFormatHelper.circleWithOneWhiteQuarter = ConditionalFormatHelper.GetBitMap("CF_IS_CircleOneWQuarter.png");
                }
                return ConditionalFormatHelper.circleWithOneWhiteQuarter;
            }
        }

        /// <summary>
        /// Gets a bitmap representation of the circle with two white quarters icon.
        /// </summary>
        internal static Bitmap CircleWithTwoWhiteQuarters
        {
            // Middle band of FiveQuarters in either order.
            get
            {
                if (ConditionalFormatHelper.circleWithTwoWhiteQuarters == null)
                {
                    ConditionalFormatHelper.circleWithTwoWhiteQuarters = ConditionalFormatHelper.GetBitMap("CF_IS_CircleTwoWQuarters.png");
                }
                return ConditionalFormatHelper.circleWithTwoWhiteQuarters;
            }
        }

        /// <summary>
        /// Gets a bitmap representation of the circle with three white quarters icon.
        /// </summary>
        internal static Bitmap CircleWithThreeWhiteQuarters
        {
            // Second-lowest band of FiveQuarters, and second-highest when reversed.
            get
            {
                if (ConditionalFormatHelper.circleWithThreeWhiteQuarters == null)
                {
                    ConditionalFormatHelper.circleWithThreeWhiteQuarters = ConditionalFormatHelper.GetBitMap("CF_IS_CircleThreeWQuarters.png");
                }
                return ConditionalFormatHelper.circleWithThreeWhiteQuarters;
            }
        }

        /// <summary>
        /// Gets a bitmap representation of the circle with all white quarters icon.
        /// </summary>
        internal static Bitmap CircleWithAllWhiteQuarters
        {
            // Bottom band of FiveQuarters, and top when reversed.
            get
            {
                if (ConditionalFormatHelper.circleWithAllWhiteQuarters == null)
                {
                    ConditionalFormatHelper.circleWithAllWhiteQuarters = ConditionalFormatHelper.GetBitMap("CF_IS_CircleAllWQuarters.png");
                }
                return ConditionalFormatHelper.circleWithAllWhiteQuarters;
            }
        }

        /// <summary>
        /// Gets a bitmap representation of the signal with no fill bars icon.
        /// </summary>
        internal static Bitmap SignalWithNoFillBars
        {
            // Only FiveRating uses it: the bottom band in normal order and the top band when
            // reversed.
            get
            {
                if (ConditionalFormatHelper.signalWithNoFillBars == null)
                {
                    ConditionalFormatHelper.signalWithNoFillBars = ConditionalFormatHelper.GetBitMap("CF_IS_SignalWithNoFillBars.png");
                }
                return ConditionalFormatHelper.signalWithNoFillBars;
            }
        }

        /// <summary>
        /// Gets a bitmap representation of the signal with one fill bar icon.
        /// </summary>
        internal static Bitmap SignalWithOneFillBar
        {
            // Bottom band of FourRating and second-lowest band of FiveRating. When reversed it is
            // the top of FourRating and second-highest of FiveRating.
            get
            {
                if (ConditionalFormatHelper.signalWithOneFillBar == null)
                {
                    ConditionalFormatHelper.signalWithOneFillBar = ConditionalFormatHelper.GetBitMap("CF_IS_SignalWithOneFillBar.png");
                }
                return ConditionalFormatHelper.signalWithOneFillBar;
            }
        }

        /// <summary>
        /// Gets a bitmap representation of the signal with two fill bars icon.
        /// </summary>
        internal static Bitmap SignalWithTwoFillBars
        {
            // Second-lowest band of FourRating and middle band of FiveRating. When reversed it is
            // second-highest in FourRating and stays in the middle of FiveRating. Its backing
            // field is signalWithTwoFillBar.
            get
            {
                if (ConditionalFormatHelper.signalWithTwoFillBar == null)
                {
                    ConditionalFormatHelper.signalWithTwoFillBar = ConditionalFormatHelper.GetBitMap("CF_IS_SignalWithTwoFillBars.png");
                }
                return ConditionalFormatHelper.signalWithTwoFillBar;
            }
        }

        /// <summary>
        /// Gets a bitmap representation of the signal with three fill bars icon.
        /// </summary>
        internal static Bitmap SignalWithThreeFillBars
        {
            // Second-highest band of FourRating and FiveRating, and second-lowest of both when
            // reversed.
            get
            {
                if (ConditionalFormatHelper.signalWithThreeFillBar == null)
                {
                    ConditionalFormatHelper.signalWithThreeFillBar = ConditionalFormatHelper.GetBitMap("CF_IS_SignalWithThreeFillBars.png");
                }
                return ConditionalFormatHelper.signalWithThreeFillBar;
            }
        }

        /// <summary>
        /// Gets a bitmap representation of the signal with four fill bars icon.
        /// </summary>
        internal static Bitmap SignalWithFourFillBars
        {
            // Top band of FourRating and FiveRating, and bottom of both when reversed.
            get
            {
                if (ConditionalFormatHelper.signalWithFourFillBar == null)
                {
                    ConditionalFormatHelper.signalWithFourFillBar = ConditionalFormatHelper.GetBitMap("CF_IS_SignalWithFourFillBars.png");
                }
                return ConditionalFormatHelper.signalWithFourFillBar;
            }
        }

        /// <summary>
        /// Gets a bitmap representation of the gold star icon.
        /// </summary>
        internal static Bitmap GoldStar
        {
            // Top band of ThreeStars, and bottom when reversed.
            get
            {
                if (ConditionalFormatHelper.goldStar == null)
                {
                    ConditionalFormatHelper.goldStar = ConditionalFormatHelper.GetBitMap("CF_IS_GoldStar.png");
                }
                return ConditionalFormatHelper.goldStar;
            }
        }

        /// <summary>
        /// Gets a bitmap representation of the half gold star icon.
        /// </summary>
        internal static Bitmap HalfGoldStar
        {
            // Middle band of ThreeStars in either order.
            get
            {
                if (ConditionalFormatHelper.halfGoldStar == null)
                {
                    ConditionalFormatHelper.halfGoldStar = ConditionalFormatHelper.GetBitMap("CF_IS_HalfGoldStar.png");
                }
                return ConditionalFormatHelper.halfGoldStar;
            }
        }

        /// <summary>
        /// Gets a bitmap representation of the silver star icon.
        /// </summary>
        internal static Bitmap SilverStar
        {
            // Bottom band of ThreeStars, and top when reversed.
            get
            {
                if (ConditionalFormatHelper.silverStar == null)
                {
                    ConditionalFormatHelper.silverStar = ConditionalFormatHelper.GetBitMap("CF_IS_SilverStar.png");
                }
                return ConditionalFormatHelper.silverStar;
            }
        }

        /// <summary>
        /// Gets a bitmap representation of the one filled box icon.
        /// </summary>
        internal static Bitmap OneFilledBox
        {
            // Second-lowest band of FiveBoxes, and second-highest when reversed.
            get
            {
                if (ConditionalFormatHelper.oneFilledBox == null)
                {
                    ConditionalFormatHelper.oneFilledBox = ConditionalFormatHelper.GetBitMap("CF_IS_OneFilledBox.png");
                }
                return ConditionalFormatHelper.oneFilledBox;
            }
        }

        /// <summary>
        /// Gets a bitmap representation of the two filled boxes icon.
        /// </summary>
        internal static Bitmap TwoFilledBoxes
        {
            // Middle band of FiveBoxes in either order.
            get
            {
                if (ConditionalFormatHelper.twoFilledBoxes == null)
                {
                    ConditionalFormatHelper.twoFilledBoxes = ConditionalFormatHelper.GetBitMap("CF_IS_TwoFilledBoxes.png");
                }
                return ConditionalFormatHelper.twoFilledBoxes;
            }
        }

        /// <summary>
        /// Gets a bitmap representation of the three filled boxes icon.
        /// </summary>
        internal static Bitmap ThreeFilledBoxes
        {
            // Second-highest band of FiveBoxes, and second-lowest when reversed.
            get
            {
                if (ConditionalFormatHelper.threeFilledBoxes == null)
                {
                    ConditionalFormatHelper.threeFilledBoxes = ConditionalFormatHelper.GetBitMap("CF_IS_ThreeFilledBoxes.png");
                }
                return ConditionalFormatHelper.threeFilledBoxes;
            }
        }

        /// <summary>
        /// Gets a bitmap representation of the four filled boxes icon.
        /// </summary>
        internal static Bitmap FourFilledBoxes
        {
            // Top band of FiveBoxes, and bottom when reversed.
            get
            {
                if (ConditionalFormatHelper.fourFilledBoxes == null)
                {
                    ConditionalFormatHelper.fourFilledBoxes = ConditionalFormatHelper.GetBitMap("CF_IS_FourFilledBoxes.png");
                }
                return ConditionalFormatHelper.fourFilledBoxes;
            }
        }

        /// <summary>
        /// Gets a bitmap representation of the zero filled boxes icon.
        /// </summary>
        internal static Bitmap ZeroFilledBoxes
        {
            // Bottom band of FiveBoxes, and top when reversed.
            get
            {
                if (ConditionalFormatHelper.zeroFilledBoxes == null)
                {
                    ConditionalFormatHelper.zeroFilledBoxes = ConditionalFormatHelper.GetBitMap("CF_IS_ZeroFilledBoxes.png");
                }
                return ConditionalFormatHelper.zeroFilledBoxes;
            }
        }

        /// <summary>
        /// Applies highlighted cell rules to the specified column.
        /// </summary>
        internal static bool ApplyHighlightedCellsRules(SpreadsheetColumn column, string value, IConditionalFormat excelConditionalFormat, GridRangeInfo address, ref bool isBackgroundApplied, ref bool isStyleApplied)
        {
            // Precondition: the column's cell grid has to be a SpreadsheetGrid, because the cast
            // result is used directly below.
            SpreadsheetGrid spreadsheetGrid = column.GridRow.CellGrid as SpreadsheetGrid;
            // The workbook rule is turned into a grid-side format bound to this cell's range and
            // to the rule's address. That is the form passed to ApplyConditionalFormatting below.
            GridConditionalFormat gridConditionalFormat = excelConditionalFormat.ConvertExcelConditionalFormat(column.ExcelRange, address);
            // For formula rules the cell text is not what gets tested. The formula in
            // Condition.Value1 is evaluated through CalculateReference, and its string form
            // replaces value, so the match below is made on the formula result.
            if (gridConditionalFormat.ConditionalFormatType == GridConditionalFormatType.Formula)
            {
                value = gridConditionalFormat.CalculateReference(spreadsheetGrid, gridConditionalFormat.ConditionalFormatType, gridConditionalFormat.Condition.Value1, gridConditionalFormat.Condition).ToString();
            }
            // A rule that does not match returns false before any style change, leaving both ref
            // flags as the caller passed them.
            if (!spreadsheetGrid.Model.ApplyConditionalFormatting(value, gridConditionalFormat))
            {
                return false;
            }
            // Both branches leave the column on Spreadsheet.FormatStyle, so every edit below goes
            // to that object rather than to the cell's own style. The else branch, taken for a
            // null or built-in style, clears the property to null before assigning it.
            if (column.ExcelStyle != null && !column.ExcelStyle.BuiltIn)
            {
                column.ExcelStyle = spreadsheetGrid.Spreadsheet.FormatStyle;
            }
            else
            {
                column.ExcelStyle = null;
                column.ExcelStyle = spreadsheetGrid.Spreadsheet.FormatStyle;
            }
            // BeginUpdate here and EndUpdate at the end bracket every attribute change. No return
            // sits between them, so the pair stays balanced.
            column.ExcelStyle.BeginUpdate();
            // isStyleApplied is shared with ApplyColorScales across the rules evaluated for a
            // cell. Once it is true, later rules skip UpdateExcelStyle, because that method
            // rewrites bold, italic, underline and possibly fill and font color, and running it
            // again would undo what an earlier rule set.
            if (!isStyleApplied)
            {
                ConditionalFormatHelper.UpdateExcelStyle(column);
            }
            isStyleApplied = true;
            // isBackgroundApplied tells the caller that a rule supplied a fill. This method only
            // ever sets it to true, so it stays raised once any matching rule with a fill has run.
            if (excelConditionalFormat.IsBackgroundColorPresent)
            {
                isBackgroundApplied = true;
                column.ExcelStyle.Color = excelConditionalFormat.BackColorRGB;
            }
            if (excelConditionalFormat.IsFontColorPresent)
            {
                column.ExcelStyle.Font.RGBColor = excelConditionalFormat.FontColorRGB;
            }
            // Bold and italic are only switched on. A rule whose IsBold or IsItalic is false
            // leaves whatever the base style or an earlier rule set.
            if (excelConditionalFormat.IsFontFormatPresent)
            {
                if (excelConditionalFormat.IsBold)
                {
                    column.ExcelStyle.Font.Bold = true;
                }
                if (excelConditionalFormat.IsItalic)
                {
                    column.ExcelStyle.Font.Italic = true;
                }
            }
            // An edge is taken only when the rule modifies it, and its color and line style are
            // copied together. Untouched edges keep the borders copied by UpdateExcelStyle or set
            // by earlier rules.
            if (excelConditionalFormat.IsBorderFormatPresent)
            {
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
            // True means the rule matched and the style path ran, even when the rule carried no
            // fill, font or border of its own.
            return true;
        }

        /// <summary>
        /// Applies color scales to the specified column.
        /// </summary>
        internal static void ApplyColorScales(SpreadsheetColumn column, IColorScale colorScale, string value, string formatRange, ref bool isStyleApplied)
        {
            // A missing scale or empty text exits before the style is touched, so isStyleApplied
            // keeps its incoming value.
            if (colorScale == null || string.IsNullOrEmpty(value))
            {
                return;
            }
            double num = 0.0;
            // Text that does not parse as a number (or, for date columns, as a date value) leaves
            // the cell unstyled by this scale.
            if (!ConditionalFormatHelper.GetCellValue(column, value, out num))
            {
                return;
            }
            // The color is worked out before the style switch. EvaluateColorScaleColor returns
            // opaque white when an end point can't be resolved or the bounds are inverted. It
            // returns transparent black for an unresolvable midpoint or an unsupported criteria
            // count. Those results are still written to the fill below.
            Color cellColor = ConditionalFormatHelper.EvaluateColorScaleColor(column, formatRange, colorScale, num);
            SpreadsheetGrid spreadsheetGrid = column.GridRow.CellGrid as SpreadsheetGrid;
            // Same style hand-over as in ApplyHighlightedCellsRules: the column is moved onto
            // Spreadsheet.FormatStyle before any edit.
            if (column.ExcelStyle != null && !column.ExcelStyle.BuiltIn)
            {
                column.ExcelStyle = spreadsheetGrid.Spreadsheet.FormatStyle;
            }
            else
            {
                column.ExcelStyle = null;
                column.ExcelStyle = spreadsheetGrid.Spreadsheet.FormatStyle;
            }
            column.ExcelStyle.BeginUpdate();
            // Shares the once-only copy of the base style with ApplyHighlightedCellsRules through
            // the same ref flag.
            if (!isStyleApplied)
            {
                ConditionalFormatHelper.UpdateExcelStyle(column);
            }
            isStyleApplied = true;
            // The fill is written unconditionally, so a color scale that runs after a highlight
            // rule replaces that rule's background.
            column.ExcelStyle.Color = cellColor;
            column.ExcelStyle.EndUpdate();
        }

        /// <summary>
        /// Gets the icon set icon for a cell value.
        /// </summary>
        internal static Bitmap GetVisualBrush(SpreadsheetColumn column, IIconSet iconSet, string formatRange, double cellValue)
        {
            // Criteria 1 and 2 are the two lowest thresholds. For four or five icons, criteria 3
            // and 4 add the higher thresholds (thirdThreshold and fourthThreshold). Criterion 0 is
            // never read.
            IConditionValue firstCriterion = iconSet.IconCriteria[1];
            IConditionValue secondCriterion = iconSet.IconCriteria[2];
            // A false flag makes a threshold an inclusive lower edge (>=).
            // GetIconSetConditionValue sets the flag true when the criterion's operator is
            // GreaterThan, which makes that edge exclusive (>).
            bool isFirstGreaterThan = false;
            bool isSecondGreaterThan = false;
            bool isThirdGreaterThan = false;
            bool isFourthGreaterThan = false;
            double thirdThreshold = 0.0;
            double fourthThreshold = 0.0;
            // Only counts of 4 or 5 fill the upper thresholds. Otherwise thirdThreshold and
            // fourthThreshold stay 0 and their flags false, and only three-icon sets reach them.
            if (iconSet.IconCriteria.Count == 5)
            {
                // Five criteria: indices 3 and 4 supply the two upper thresholds and their
                // operator flags.
                thirdThreshold = ConditionalFormatHelper.GetIconSetConditionValue(column, iconSet.IconCriteria[3], formatRange, out isThirdGreaterThan);
                fourthThreshold = ConditionalFormatHelper.GetIconSetConditionValue(column, iconSet.IconCriteria[4], formatRange, out isFourthGreaterThan);
            }
            else
            {
                if (iconSet.IconCriteria.Count == 4)
                {
                    // Four criteria: only index 3 is read, so fourthThreshold stays 0.
                    thirdThreshold = ConditionalFormatHelper.GetIconSetConditionValue(column, iconSet.IconCriteria[3], formatRange, out isThirdGreaterThan);
                }
            }
            // Thresholds are read through TryGetPointValue, so a Percent criterion becomes an
            // absolute value over formatRange. For example, 33 percent over a range whose values
            // run from 0 to 300 becomes 99.
            double firstThreshold = ConditionalFormatHelper.GetIconSetConditionValue(column, firstCriterion, formatRange, out isFirstGreaterThan);
            double secondThreshold = ConditionalFormatHelper.GetIconSetConditionValue(column, secondCriterion, formatRange, out isSecondGreaterThan);
            // Stays null for an icon-set type that has no case below, and null is what the method
            // then returns.
            Bitmap result = null;
            // Each case walks its bands from the highest threshold down. The first band whose test
            // passes picks the icon, and the last test covers everything below the lowest
            // threshold.
            switch (iconSet.IconSet)
            {
                case ExcelIconSetType.ThreeStars:
                    // Worked example with thresholds 33 and 67, both inclusive: 67 gives GoldStar,
                    // 50 gives HalfGoldStar and 10 gives SilverStar. If both criteria use
                    // GreaterThan, 67 fails the top test and falls into the middle band, because
                    // that band's upper edge then includes 67.
                    if ((cellValue >= secondThreshold && !isSecondGreaterThan) || (cellValue > secondThreshold && isSecondGreaterThan))
                    {
                        result = ConditionalFormatHelper.GoldStar;
                    }
                    else
                    {
                        // Middle band: between the two thresholds, with the lower edge inclusive
                        // unless the first criterion uses GreaterThan.
                        if ((cellValue >= firstThreshold && cellValue < secondThreshold && !isFirstGreaterThan) || (cellValue > firstThreshold && cellValue <= secondThreshold && isFirstGreaterThan))
                        {
                            result = ConditionalFormatHelper.HalfGoldStar;
                        }
                        else
                        {
                            // Bottom band: everything under the first threshold, or also at it
                            // when that criterion uses GreaterThan.
                            if ((cellValue < firstThreshold && !isFirstGreaterThan) || (cellValue <= firstThreshold && isFirstGreaterThan))
                            {
                                result = ConditionalFormatHelper.SilverStar;
                            }
                        }
                    }
                    break;
                // Same three-band tests as ThreeStars. The middle band shows a dash rather than an
                // arrow.
                case ExcelIconSetType.ThreeTriangles:
                    if ((cellValue >= secondThreshold && !isSecondGreaterThan) || (cellValue > secondThreshold && isSecondGreaterThan))
                    {
                        result = ConditionalFormatHelper.GreenUpTriangle;
                    }
                    else
                    {
                        if ((cellValue >= firstThreshold && cellValue < secondThreshold && !isFirstGreaterThan) || (cellValue > firstThreshold && cellValue <= secondThreshold && isFirstGreaterThan))
                        {
                            result = ConditionalFormatHelper.YellowDash;
                        }
                        else
                        {
                            if ((cellValue < firstThreshold && !isFirstGreaterThan) || (cellValue <= firstThreshold && isFirstGreaterThan))
                            {
                                result = ConditionalFormatHelper.RedDownTriangle;
                            }
                        }
                    }
                    break;
                // Five-icon sets test from the highest threshold (fourthThreshold) down to the
                // lowest. Each band is bounded above by the threshold tested just before it.
                case ExcelIconSetType.FiveBoxes:
                    // Worked example with inclusive thresholds 20, 40, 60 and 80: 85 gives four
                    // filled boxes, 65 three, 45 two, 25 one and 5 zero.
                    if ((cellValue >= fourthThreshold && !isFourthGreaterThan) || (cellValue > fourthThreshold && isFourthGreaterThan))
                    {
                        result = ConditionalFormatHelper.FourFilledBoxes;
                    }
                    else
                    {
                        // The lower edge of each inner band is inclusive unless that band's own
                        // lower-threshold criterion uses GreaterThan, in which case a value
                        // exactly at the threshold drops to the band below.
                        if ((cellValue >= thirdThreshold && cellValue < fourthThreshold && !isThirdGreaterThan) || (cellValue > thirdThreshold && cellValue <= fourthThreshold && isThirdGreaterThan))
                        {
                            result = ConditionalFormatHelper.ThreeFilledBoxes;
                        }
                        else
                        {
                            if ((cellValue >= secondThreshold && cellValue < thirdThreshold && !isSecondGreaterThan) || (cellValue > secondThreshold && cellValue <= thirdThreshold && isSecondGreaterThan))
                            {
                                result = ConditionalFormatHelper.TwoFilledBoxes;
                            }
                            else
                            {
                                if ((cellValue >= firstThreshold && cellValue < secondThreshold && !isFirstGreaterThan) || (cellValue > firstThreshold && cellValue <= secondThreshold && isFirstGreaterThan))
                                {
                                    result = ConditionalFormatHelper.OneFilledBox;
                                }
                                else
                                {
                                    if ((cellValue < firstThreshold && !isFirstGreaterThan) || (cellValue <= firstThreshold && isFirstGreaterThan))
                                    {
                                        result = ConditionalFormatHelper.ZeroFilledBoxes;
                                    }
                                }
                            }
                        }
                    }
                    break;
                // ThreeArrows uses the same colored arrow bitmaps for its top and bottom bands as
                // FourArrows and FiveArrows.
                case ExcelIconSetType.ThreeArrows:
                    if ((cellValue >= secondThreshold && !isSecondGreaterThan) || (cellValue > secondThreshold && isSecondGreaterThan))
                    {
                        result = ConditionalFormatHelper.GreenUpArrow;
                    }
                    else
                    {
                        if ((cellValue >= firstThreshold && cellValue < secondThreshold && !isFirstGreaterThan) || (cellValue > firstThreshold && cellValue <= secondThreshold && isFirstGreaterThan))
                        {
                            result = ConditionalFormatHelper.YellowSideArrow;
                        }
                        else
                        {
                            if ((cellValue < firstThreshold && !isFirstGreaterThan) || (cellValue <= firstThreshold && isFirstGreaterThan))
                            {
                                result = ConditionalFormatHelper.RedDownArrow;
                            }
                        }
                    }
                    break;
                // Gray variant of ThreeArrows, with identical band tests.
                case ExcelIconSetType.ThreeArrowsGray:
                    if ((cellValue >= secondThreshold && !isSecondGreaterThan) || (cellValue > secondThreshold && isSecondGreaterThan))
                    {
                        result = ConditionalFormatHelper.GrayUpArrow;
                    }
                    else
                    {
                        if ((cellValue >= firstThreshold && cellValue < secondThreshold && !isFirstGreaterThan) || (cellValue > firstThreshold && cellValue <= secondThreshold && isFirstGreaterThan))
                        {
                            result = ConditionalFormatHelper.GraySideArrow;
                        }
                        else
                        {
                            if ((cellValue < firstThreshold && !isFirstGreaterThan) || (cellValue <= firstThreshold && isFirstGreaterThan))
                            {
                                result = ConditionalFormatHelper.GrayDownArrow;
                            }
                        }
                    }
                    break;
                case ExcelIconSetType.ThreeFlags:
                    if ((cellValue >= secondThreshold && !isSecondGreaterThan) || (cellValue > secondThreshold && isSecondGreaterThan))
                    {
                        result = ConditionalFormatHelper.GreenFlag;
                    }
                    else
                    {
                        if ((cellValue >= firstThreshold && cellValue < secondThreshold && !isFirstGreaterThan) || (cellValue > firstThreshold && cellValue <= secondThreshold && isFirstGreaterThan))
                        {
                            result = ConditionalFormatHelper.YellowFlag;
                        }
                        else
                        {
                            if ((cellValue < firstThreshold && !isFirstGreaterThan) || (cellValue <= firstThreshold && isFirstGreaterThan))
                            {
                                result = ConditionalFormatHelper.RedFlag;
                            }
                        }
                    }
                    break;
                // ThreeSigns shares GreenCircle with the traffic-light sets for its top band,
                // while its middle and bottom bands have their own bitmaps.
                case ExcelIconSetType.ThreeSigns:
                    if ((cellValue >= secondThreshold && !isSecondGreaterThan) || (cellValue > secondThreshold && isSecondGreaterThan))
                    {
                        result = ConditionalFormatHelper.GreenCircle;
                    }
                    else
                    {
                        if ((cellValue >= firstThreshold && cellValue < secondThreshold && !isFirstGreaterThan) || (cellValue > firstThreshold && cellValue <= secondThreshold && isFirstGreaterThan))
                        {
                            result = ConditionalFormatHelper.YellowTriangle;
                        }
                        else
                        {
                            if ((cellValue < firstThreshold && !isFirstGreaterThan) || (cellValue <= firstThreshold && isFirstGreaterThan))
                            {
                                result = ConditionalFormatHelper.RedDiamond;
                            }
                        }
                    }
                    break;
                case ExcelIconSetType.ThreeSymbols:
                    if ((cellValue >= secondThreshold && !isSecondGreaterThan) || (cellValue > secondThreshold && isSecondGreaterThan))
                    {
                        result = ConditionalFormatHelper.GreenCheckSymbol;
                    }
                    else
                    {
                        if ((cellValue >= firstThreshold && cellValue < secondThreshold && !isFirstGreaterThan) || (cellValue > firstThreshold && cellValue <= secondThreshold && isFirstGreaterThan))
                        {
                            result = ConditionalFormatHelper.YellowExclamationSymbol;
                        }
                        else
                        {
                            if ((cellValue < firstThreshold && !isFirstGreaterThan) || (cellValue <= firstThreshold && isFirstGreaterThan))
                            {
                                result = ConditionalFormatHelper.RedCrossSymbol;
                            }
                        }
                    }
                    break;
                case ExcelIconSetType.ThreeSymbols2:
                    if ((cellValue >= secondThreshold && !isSecondGreaterThan) || (cellValue > secondThreshold && isSecondGreaterThan))
                    {
                        result = ConditionalFormatHelper.GreenCheck;
                    }
                    else
                    {
                        if ((cellValue >= firstThreshold && cellValue < secondThreshold && !isFirstGreaterThan) || (cellValue > firstThreshold && cellValue <= secondThreshold && isFirstGreaterThan))
                        {
                            result = ConditionalFormatHelper.YellowExclamation;
                        }
                        else
                        {
                            if ((cellValue < firstThreshold && !isFirstGreaterThan) || (cellValue <= firstThreshold && isFirstGreaterThan))
                            {
                                result = ConditionalFormatHelper.RedCross;
                            }
                        }
                    }
                    break;
                // ThreeTrafficLights1 draws plain circles with a bordered red circle at the
                // bottom, whereas ThreeTrafficLights2 below uses the traffic-light bitmaps.
                case ExcelIconSetType.ThreeTrafficLights1:
                    if ((cellValue >= secondThreshold && !isSecondGreaterThan) || (cellValue > secondThreshold && isSecondGreaterThan))
                    {
                        result = ConditionalFormatHelper.GreenCircle;
                    }
                    else
                    {
                        if ((cellValue >= firstThreshold && cellValue < secondThreshold && !isFirstGreaterThan) || (cellValue > firstThreshold && cellValue <= secondThreshold && isFirstGreaterThan))
                        {
                            result = ConditionalFormatHelper.YellowCircle;
                        }
                        else
                        {
                            if ((cellValue < firstThreshold && !isFirstGreaterThan) || (cellValue <= firstThreshold && isFirstGreaterThan))
                            {
                                result = ConditionalFormatHelper.RedCircleWithBorder;
                            }
                        }
                    }
                    break;
                case ExcelIconSetType.ThreeTrafficLights2:
                    if ((cellValue >= secondThreshold && !isSecondGreaterThan) || (cellValue > secondThreshold && isSecondGreaterThan))
                    {
                        result = ConditionalFormatHelper.GreenTrafficLight;
                    }
                    else
                    {
                        if ((cellValue >= firstThreshold && cellValue < secondThreshold && !isFirstGreaterThan) || (cellValue > firstThreshold && cellValue <= secondThreshold && isFirstGreaterThan))
                        {
                            result = ConditionalFormatHelper.YellowTrafficLight;
                        }
                        else
                        {
                            if ((cellValue < firstThreshold && !isFirstGreaterThan) || (cellValue <= firstThreshold && isFirstGreaterThan))
                            {
                                result = ConditionalFormatHelper.RedTrafficLight;
                            }
                        }
                    }
                    break;
                // Four-icon sets use thirdThreshold as their highest threshold; fourthThreshold is
                // unused.
                case ExcelIconSetType.FourArrows:
                    // Worked example with inclusive thresholds 25, 50 and 75: 80 gives
                    // GreenUpArrow, 60 YellowUpInclineArrow, 30 YellowDownInclineArrow and 10
                    // RedDownArrow.
                    if ((cellValue >= thirdThreshold && !isThirdGreaterThan) || (cellValue > thirdThreshold && isThirdGreaterThan))
                    {
                        result = ConditionalFormatHelper.GreenUpArrow;
                    }
                    else
                    {
                        if ((cellValue >= secondThreshold && cellValue < thirdThreshold && !isSecondGreaterThan) || (cellValue > secondThreshold && cellValue <= thirdThreshold && isSecondGreaterThan))
                        {
                            result = ConditionalFormatHelper.YellowUpInclineArrow;
                        }
                        else
                        {
                            if ((cellValue >= firstThreshold && cellValue < secondThreshold && !isFirstGreaterThan) || (cellValue > firstThreshold && cellValue <= secondThreshold && isFirstGreaterThan))
                            {
                                result = ConditionalFormatHelper.YellowDownInclineArrow;
                            }
                            else
                            {
                                if ((cellValue < firstThreshold && !isFirstGreaterThan) || (cellValue <= firstThreshold && isFirstGreaterThan))
                                {
                                    result = ConditionalFormatHelper.RedDownArrow;
                                }
                            }
                        }
                    }
                    break;
                case ExcelIconSetType.FourArrowsGray:
                    if ((cellValue >= thirdThreshold && !isThirdGreaterThan) || (cellValue > thirdThreshold && isThirdGreaterThan))
                    {
                        result = ConditionalFormatHelper.GrayUpArrow;
                    }
                    else
                    {
                        if ((cellValue >= secondThreshold && cellValue < thirdThreshold && !isSecondGreaterThan) || (cellValue > secondThreshold && cellValue <= thirdThreshold && isSecondGreaterThan))
                        {
                            result = ConditionalFormatHelper.GrayUpInclineArrow;
                        }
                        else
                        {
                            if ((cellValue >= firstThreshold && cellValue < secondThreshold && !isFirstGreaterThan) || (cellValue > firstThreshold && cellValue <= secondThreshold && isFirstGreaterThan))
                            {
                                result = ConditionalFormatHelper.GrayDownInclineArrow;
                            }
                            else
                            {
                                if ((cellValue < firstThreshold && !isFirstGreaterThan) || (cellValue <= firstThreshold && isFirstGreaterThan))
                                {
                                    result = ConditionalFormatHelper.GrayDownArrow;
                                }
                            }
                        }
                    }
                    break;
                // FourTrafficLights is ThreeTrafficLights1 with one more band. The bordered red
                // circle moves up to the second-lowest band, and a bordered black circle takes the
                // bottom.
                case ExcelIconSetType.FourTrafficLights:
                    if ((cellValue >= thirdThreshold && !isThirdGreaterThan) || (cellValue > thirdThreshold && isThirdGreaterThan))
                    {
                        result = ConditionalFormatHelper.GreenCircle;
                    }
                    else
                    {
                        if ((cellValue >= secondThreshold && cellValue < thirdThreshold && !isSecondGreaterThan) || (cellValue > secondThreshold && cellValue <= thirdThreshold && isSecondGreaterThan))
                        {
                            result = ConditionalFormatHelper.YellowCircle;
                        }
                        else
                        {
                            if ((cellValue >= firstThreshold && cellValue < secondThreshold && !isFirstGreaterThan) || (cellValue > firstThreshold && cellValue <= secondThreshold && isFirstGreaterThan))
                            {
                                result = ConditionalFormatHelper.RedCircleWithBorder;
                            }
                            else
                            {
                                if ((cellValue < firstThreshold && !isFirstGreaterThan) || (cellValue <= firstThreshold && isFirstGreaterThan))
                                {
                                    result = ConditionalFormatHelper.BlackCircleWithBorder;
                                }
                            }
                        }
                    }
                    break;
                case ExcelIconSetType.FourRedToBlack:
                    if ((cellValue >= thirdThreshold && !isThirdGreaterThan) || (cellValue > thirdThreshold && isThirdGreaterThan))
                    {
                        result = ConditionalFormatHelper.RedCircle;
                    }
                    else
                    {
                        if ((cellValue >= secondThreshold && cellValue < thirdThreshold && !isSecondGreaterThan) || (cellValue > secondThreshold && cellValue <= thirdThreshold && isSecondGreaterThan))
                        {
                            result = ConditionalFormatHelper.PinkCircle;
                        }
                        else
                        {
                            if ((cellValue >= firstThreshold && cellValue < secondThreshold && !isFirstGreaterThan) || (cellValue > firstThreshold && cellValue <= secondThreshold && isFirstGreaterThan))
                            {
                                result = ConditionalFormatHelper.GrayCircle;
                            }
                            else
                            {
                                if ((cellValue < firstThreshold && !isFirstGreaterThan) || (cellValue <= firstThreshold && isFirstGreaterThan))
                                {
                                    result = ConditionalFormatHelper.BlackCircle;
                                }
                            }
                        }
                    }
                    break;
                // FourRating never uses SignalWithNoFillBars, because its lowest band already
                // shows one filled bar.
                case ExcelIconSetType.FourRating:
                    if ((cellValue >= thirdThreshold && !isThirdGreaterThan) || (cellValue > thirdThreshold && isThirdGreaterThan))
                    {
                        result = ConditionalFormatHelper.SignalWithFourFillBars;
                    }
                    else
                    {
                        if ((cellValue >= secondThreshold && cellValue < thirdThreshold && !isSecondGreaterThan) || (cellValue > secondThreshold && cellValue <= thirdThreshold && isSecondGreaterThan))
                        {
                            result = ConditionalFormatHelper.SignalWithThreeFillBars;
                        }
                        else
                        {
                            if ((cellValue >= firstThreshold && cellValue < secondThreshold && !isFirstGreaterThan) || (cellValue > firstThreshold && cellValue <= secondThreshold && isFirstGreaterThan))
                            {
                                result = ConditionalFormatHelper.SignalWithTwoFillBars;
                            }
                            else
                            {
                                if ((cellValue < firstThreshold && !isFirstGreaterThan) || (cellValue <= firstThreshold && isFirstGreaterThan))
                                {
                                    result = ConditionalFormatHelper.SignalWithOneFillBar;
                                }
                            }
                        }
                    }
                    break;
                // FiveArrows puts the side arrow in its centre band and the two incline arrows on
                // either side of it.
                case ExcelIconSetType.FiveArrows:
                    if ((cellValue >= fourthThreshold && !isFourthGreaterThan) || (cellValue > fourthThreshold && isFourthGreaterThan))
                    {
                        result = ConditionalFormatHelper.GreenUpArrow;
                    }
                    else
                    {
                        if ((cellValue >= thirdThreshold && cellValue < fourthThreshold && !isThirdGreaterThan) || (cellValue > thirdThreshold && cellValue <= fourthThreshold && isThirdGreaterThan))
                        {
                            result = ConditionalFormatHelper.YellowUpInclineArrow;
                        }
                        else
                        {
                            if ((cellValue >= secondThreshold && cellValue < thirdThreshold && !isSecondGreaterThan) || (cellValue > secondThreshold && cellValue <= thirdThreshold && isSecondGreaterThan))
                            {
                                result = ConditionalFormatHelper.YellowSideArrow;
                            }
                            else
                            {
                                if ((cellValue >= firstThreshold && cellValue < secondThreshold && !isFirstGreaterThan) || (cellValue > firstThreshold && cellValue <= secondThreshold && isFirstGreaterThan))
                                {
                                    result = ConditionalFormatHelper.YellowDownInclineArrow;
                                }
                                else
                                {
                                    if ((cellValue < firstThreshold && !isFirstGreaterThan) || (cellValue <= firstThreshold && isFirstGreaterThan))
                                    {
                                        result = ConditionalFormatHelper.RedDownArrow;
                                    }
                                }
                            }
                        }
                    }
                    break;
                case ExcelIconSetType.FiveArrowsGray:
                    if ((cellValue >= fourthThreshold && !isFourthGreaterThan) || (cellValue > fourthThreshold && isFourthGreaterThan))
                    {
                        result = ConditionalFormatHelper.GrayUpArrow;
                    }
                    else
                    {
                        if ((cellValue >= thirdThreshold && cellValue < fourthThreshold && !isThirdGreaterThan) || (cellValue > thirdThreshold && cellValue <= fourthThreshold && isThirdGreaterThan))
                        {
                            result = ConditionalFormatHelper.GrayUpInclineArrow;
                        }
                        else
                        {
                            if ((cellValue >= secondThreshold && cellValue < thirdThreshold && !isSecondGreaterThan) || (cellValue > secondThreshold && cellValue <= thirdThreshold && isSecondGreaterThan))
                            {
                                result = ConditionalFormatHelper.GraySideArrow;
                            }
                            else
                            {
                                if ((cellValue >= firstThreshold && cellValue < secondThreshold && !isFirstGreaterThan) || (cellValue > firstThreshold && cellValue <= secondThreshold && isFirstGreaterThan))
                                {
                                    result = ConditionalFormatHelper.GrayDownInclineArrow;
                                }
                                else
                                {
                                    if ((cellValue < firstThreshold && !isFirstGreaterThan) || (cellValue <= firstThreshold && isFirstGreaterThan))
                                    {
                                        result = ConditionalFormatHelper.GrayDownArrow;
                                    }
                                }
                            }
                        }
                    }
                    break;
                // FiveRating adds SignalWithNoFillBars below the four icons that FourRating uses.
                case ExcelIconSetType.FiveRating:
                    if ((cellValue >= fourthThreshold && !isFourthGreaterThan) || (cellValue > fourthThreshold && isFourthGreaterThan))
                    {
                        result = ConditionalFormatHelper.SignalWithFourFillBars;
                    }
                    else
                    {
                        if ((cellValue >= thirdThreshold && cellValue < fourthThreshold && !isThirdGreaterThan) || (cellValue > thirdThreshold && cellValue <= fourthThreshold && isThirdGreaterThan))
                        {
                            result = ConditionalFormatHelper.SignalWithThreeFillBars;
                        }
                        else
                        {
                            if ((cellValue >= secondThreshold && cellValue < thirdThreshold && !isSecondGreaterThan) || (cellValue > secondThreshold && cellValue <= thirdThreshold && isSecondGreaterThan))
                            {
                                result = ConditionalFormatHelper.SignalWithTwoFillBars;
                            }
                            else
                            {
                                if ((cellValue >= firstThreshold && cellValue < secondThreshold && !isFirstGreaterThan) || (cellValue > firstThreshold && cellValue <= secondThreshold && isFirstGreaterThan))
                                {
                                    result = ConditionalFormatHelper.SignalWithOneFillBar;
                                }
                                else
                                {
                                    if ((cellValue < firstThreshold && !isFirstGreaterThan) || (cellValue <= firstThreshold && isFirstGreaterThan))
                                    {
                                        result = ConditionalFormatHelper.SignalWithNoFillBars;
                                    }
                                }
                            }
                        }
                    }
                    break;
                // FiveQuarters starts from a solid BlackCircle at the top and adds a white quarter
                // per band, down to a fully white circle.
                case ExcelIconSetType.FiveQuarters:
                    if ((cellValue >= fourthThreshold && !isFourthGreaterThan) || (cellValue > fourthThreshold && isFourthGreaterThan))
                    {
                        result = ConditionalFormatHelper.BlackCircle;
                    }
                    else
                    {
                        if ((cellValue >= thirdThreshold && cellValue < fourthThreshold && !isThirdGreaterThan) || (cellValue > thirdThreshold && cellValue <= fourthThreshold && isThirdGreaterThan))
                        {
                            result = ConditionalFormatHelper.CircleWithOneWhiteQuarter;
                        }
                        else
                        {
                            if ((cellValue >= secondThreshold && cellValue < thirdThreshold && !isSecondGreaterThan) || (cellValue > secondThreshold && cellValue <= thirdThreshold && isSecondGreaterThan))
                            {
                                result = ConditionalFormatHelper.CircleWithTwoWhiteQuarters;
                            }
                            else
                            {
                                if ((cellValue >= firstThreshold && cellValue < secondThreshold && !isFirstGreaterThan) || (cellValue > firstThreshold && cellValue <= secondThreshold && isFirstGreaterThan))
                                {
                                    result = ConditionalFormatHelper.CircleWithThreeWhiteQuarters;
                                }
                                else
                                {
                                    if ((cellValue < firstThreshold && !isFirstGreaterThan) || (cellValue <= firstThreshold && isFirstGreaterThan))
                                    {
                                        result = ConditionalFormatHelper.CircleWithAllWhiteQuarters;
                                    }
                                }
                            }
                        }
                    }
                    break;
            }
            // Null when the icon-set type has no case above.
            return result;
        }

        /// <summary>
        /// Gets the icon set icon for a cell value with reversed order.
        /// </summary>
        internal static Bitmap GetVisualBrushOnReverseOrder(SpreadsheetColumn column, IIconSet iconSet, string formatRange, double cellValue)
        {
            // Thresholds are resolved exactly as in GetVisualBrush. A change to how criteria or
            // their flags are read has to be made in both methods, or the two orders will disagree
            // on band edges.
            IConditionValue firstCriterion = iconSet.IconCriteria[1];
            IConditionValue secondCriterion = iconSet.IconCriteria[2];
            bool isFirstGreaterThan = false;
            bool isSecondGreaterThan = false;
            bool isThirdGreaterThan = false;
            bool isFourthGreaterThan = false;
            double thirdThreshold = 0.0;
            double fourthThreshold = 0.0;
            // Upper thresholds are filled only for four- and five-criteria sets, as in
            // GetVisualBrush.
            if (iconSet.IconCriteria.Count == 5)
            {
                thirdThreshold = ConditionalFormatHelper.GetIconSetConditionValue(column, iconSet.IconCriteria[3], formatRange, out isThirdGreaterThan);
                fourthThreshold = ConditionalFormatHelper.GetIconSetConditionValue(column, iconSet.IconCriteria[4], formatRange, out isFourthGreaterThan);
            }
            else
            {
                if (iconSet.IconCriteria.Count == 4)
                {
                    thirdThreshold = ConditionalFormatHelper.GetIconSetConditionValue(column, iconSet.IconCriteria[3], formatRange, out isThirdGreaterThan);
                }
            }
            double firstThreshold = ConditionalFormatHelper.GetIconSetConditionValue(column, firstCriterion, formatRange, out isFirstGreaterThan);
            double secondThreshold = ConditionalFormatHelper.GetIconSetConditionValue(column, secondCriterion, formatRange, out isSecondGreaterThan);
            Bitmap result = null;
            // The band tests match GetVisualBrush case for case. Only the icon given to each band
            // is mirrored, so the icon that normal order shows for the lowest band appears here
            // for the highest.
            switch (iconSet.IconSet)
            {
                // Worked example with inclusive thresholds 33 and 67: 80 gives SilverStar, 50
                // HalfGoldStar and 10 GoldStar.
                case ExcelIconSetType.ThreeStars:
                    if ((cellValue >= secondThreshold && !isSecondGreaterThan) || (cellValue > secondThreshold && isSecondGreaterThan))
                    {
                        result = ConditionalFormatHelper.SilverStar;
                    }
                    else
                    {
                        if ((cellValue >= firstThreshold && cellValue < secondThreshold && !isFirstGreaterThan) || (cellValue > firstThreshold && cellValue <= secondThreshold && isFirstGreaterThan))
                        {
                            result = ConditionalFormatHelper.HalfGoldStar;
                        }
                        else
                        {
                            if ((cellValue < firstThreshold && !isFirstGreaterThan) || (cellValue <= firstThreshold && isFirstGreaterThan))
                            {
                                result = ConditionalFormatHelper.GoldStar;
                            }
                        }
                    }
                    break;
                case ExcelIconSetType.ThreeTriangles:
                    if ((cellValue >= secondThreshold && !isSecondGreaterThan) || (cellValue > secondThreshold && isSecondGreaterThan))
                    {
                        result = ConditionalFormatHelper.RedDownTriangle;
                    }
                    else
                    {
                        if ((cellValue >= firstThreshold && cellValue < secondThreshold && !isFirstGreaterThan) || (cellValue > firstThreshold && cellValue <= secondThreshold && isFirstGreaterThan))
                        {
                            result = ConditionalFormatHelper.YellowDash;
                        }
                        else
                        {
                            if ((cellValue < firstThreshold && !isFirstGreaterThan) || (cellValue <= firstThreshold && isFirstGreaterThan))
                            {
                                result = ConditionalFormatHelper.GreenUpTriangle;
                            }
                        }
                    }
                    break;
                // With thresholds 20, 40, 60 and 80, a value of 85 shows zero filled boxes and 5
                // shows four, while TwoFilledBoxes keeps the centre band.
                case ExcelIconSetType.FiveBoxes:
                    if ((cellValue >= fourthThreshold && !isFourthGreaterThan) || (cellValue > fourthThreshold && isFourthGreaterThan))
                    {
                        result = ConditionalFormatHelper.ZeroFilledBoxes;
                    }
                    else
                    {
                        if ((cellValue >= thirdThreshold && cellValue < fourthThreshold && !isThirdGreaterThan) || (cellValue > thirdThreshold && cellValue <= fourthThreshold && isThirdGreaterThan))
                        {
                            result = ConditionalFormatHelper.OneFilledBox;
                        }
                        else
                        {
                            if ((cellValue >= secondThreshold && cellValue < thirdThreshold && !isSecondGreaterThan) || (cellValue > secondThreshold && cellValue <= thirdThreshold && isSecondGreaterThan))
                            {
                                result = ConditionalFormatHelper.TwoFilledBoxes;
                            }
                            else
                            {
                                if ((cellValue >= firstThreshold && cellValue < secondThreshold && !isFirstGreaterThan) || (cellValue > firstThreshold && cellValue <= secondThreshold && isFirstGreaterThan))
                                {
                                    result = ConditionalFormatHelper.ThreeFilledBoxes;
                                }
                                else
                                {
                                    if ((cellValue < firstThreshold && !isFirstGreaterThan) || (cellValue <= firstThreshold && isFirstGreaterThan))
                                    {
                                        result = ConditionalFormatHelper.FourFilledBoxes;
                                    }
                                }
                            }
                        }
                    }
                    break;
                // A high value gets the red down arrow and a low one the green up arrow, while the
                // side arrow stays in the middle.
                case ExcelIconSetType.ThreeArrows:
                    if ((cellValue >= secondThreshold && !isSecondGreaterThan) || (cellValue > secondThreshold && isSecondGreaterThan))
                    {
                        result = ConditionalFormatHelper.RedDownArrow;
                    }
                    else
                    {
                        if ((cellValue >= firstThreshold && cellValue < secondThreshold && !isFirstGreaterThan) || (cellValue > firstThreshold && cellValue <= secondThreshold && isFirstGreaterThan))
                        {
                            result = ConditionalFormatHelper.YellowSideArrow;
                        }
                        else
                        {
                            if ((cellValue < firstThreshold && !isFirstGreaterThan) || (cellValue <= firstThreshold && isFirstGreaterThan))
                            {
                                result = ConditionalFormatHelper.GreenUpArrow;
                            }
                        }
                    }
                    break;
                case ExcelIconSetType.ThreeArrowsGray:
                    if ((cellValue >= secondThreshold && !isSecondGreaterThan) || (cellValue > secondThreshold && isSecondGreaterThan))
                    {
                        result = ConditionalFormatHelper.GrayDownArrow;
                    }
                    else
                    {
                        if ((cellValue >= firstThreshold && cellValue < secondThreshold && !isFirstGreaterThan) || (cellValue > firstThreshold && cellValue <= secondThreshold && isFirstGreaterThan))
                        {
                            result = ConditionalFormatHelper.GraySideArrow;
                        }
                        else
                        {
                            if ((cellValue < firstThreshold && !isFirstGreaterThan) || (cellValue <= firstThreshold && isFirstGreaterThan))
                            {
                                result = ConditionalFormatHelper.GrayUpArrow;
                            }
                        }
                    }
                    break;
                case ExcelIconSetType.ThreeFlags:
                    if ((cellValue >= secondThreshold && !isSecondGreaterThan) || (cellValue > secondThreshold && isSecondGreaterThan))
                    {
                        result = ConditionalFormatHelper.RedFlag;
                    }
                    else
                    {
                        if ((cellValue >= firstThreshold && cellValue < secondThreshold && !isFirstGreaterThan) || (cellValue > firstThreshold && cellValue <= secondThreshold && isFirstGreaterThan))
                        {
                            result = ConditionalFormatHelper.YellowFlag;
                        }
                        else
                        {
                            if ((cellValue < firstThreshold && !isFirstGreaterThan) || (cellValue <= firstThreshold && isFirstGreaterThan))
                            {
                                result = ConditionalFormatHelper.GreenFlag;
                            }
                        }
                    }
                    break;
                case ExcelIconSetType.ThreeSigns:
                    if ((cellValue >= secondThreshold && !isSecondGreaterThan) || (cellValue > secondThreshold && isSecondGreaterThan))
                    {
                        result = ConditionalFormatHelper.RedDiamond;
                    }
                    else
                    {
                        if ((cellValue >= firstThreshold && cellValue < secondThreshold && !isFirstGreaterThan) || (cellValue > firstThreshold && cellValue <= secondThreshold && isFirstGreaterThan))
                        {
                            result = ConditionalFormatHelper.YellowTriangle;
                        }
                        else
                        {
                            if ((cellValue < firstThreshold && !isFirstGreaterThan) || (cellValue <= firstThreshold && isFirstGreaterThan))
                            {
                                result = ConditionalFormatHelper.GreenCircle;
                            }
                        }
                    }
                    break;
                case ExcelIconSetType.ThreeSymbols:
                    if ((cellValue >= secondThreshold && !isSecondGreaterThan) || (cellValue > secondThreshold && isSecondGreaterThan))
                    {
                        result = ConditionalFormatHelper.RedCrossSymbol;
                    }
                    else
                    {
                        if ((cellValue >= firstThreshold && cellValue < secondThreshold && !isFirstGreaterThan) || (cellValue > firstThreshold && cellValue <= secondThreshold && isFirstGreaterThan))
                        {
                            result = ConditionalFormatHelper.YellowExclamationSymbol;
                        }
                        else
                        {
                            if ((cellValue < firstThreshold && !isFirstGreaterThan) || (cellValue <= firstThreshold && isFirstGreaterThan))
                            {
                                result = ConditionalFormatHelper.GreenCheckSymbol;
                            }
                        }
                    }
                    break;
                case ExcelIconSetType.ThreeSymbols2:
                    if ((cellValue >= secondThreshold && !isSecondGreaterThan) || (cellValue > secondThreshold && isSecondGreaterThan))
                    {
                        result = ConditionalFormatHelper.RedCross;
                    }
                    else
                    {
                        if ((cellValue >= firstThreshold && cellValue < secondThreshold && !isFirstGreaterThan) || (cellValue > firstThreshold && cellValue <= secondThreshold && isFirstGreaterThan))
                        {
                            result = ConditionalFormatHelper.YellowExclamation;
                        }
                        else
                        {
                            if ((cellValue < firstThreshold && !isFirstGreaterThan) || (cellValue <= firstThreshold && isFirstGreaterThan))
                            {
                                result = ConditionalFormatHelper.GreenCheck;
                            }
                        }
                    }
                    break;
                // The bordered red circle takes the top band and GreenCircle the bottom.
                case ExcelIconSetType.ThreeTrafficLights1:
                    if ((cellValue >= secondThreshold && !isSecondGreaterThan) || (cellValue > secondThreshold && isSecondGreaterThan))
                    {
                        result = ConditionalFormatHelper.RedCircleWithBorder;
                    }
                    else
                    {
                        if ((cellValue >= firstThreshold && cellValue < secondThreshold && !isFirstGreaterThan) || (cellValue > firstThreshold && cellValue <= secondThreshold && isFirstGreaterThan))
                        {
                            result = ConditionalFormatHelper.YellowCircle;
                        }
                        else
                        {
                            if ((cellValue < firstThreshold && !isFirstGreaterThan) || (cellValue <= firstThreshold && isFirstGreaterThan))
                            {
                                result = ConditionalFormatHelper.GreenCircle;
                            }
                        }
                    }
                    break;
                case ExcelIconSetType.ThreeTrafficLights2:
                    if ((cellValue >= secondThreshold && !isSecondGreaterThan) || (cellValue > secondThreshold && isSecondGreaterThan))
                    {
                        result = ConditionalFormatHelper.RedTrafficLight;
                    }
                    else
                    {
                        if ((cellValue >= firstThreshold && cellValue < secondThreshold && !isFirstGreaterThan) || (cellValue > firstThreshold && cellValue <= secondThreshold && isFirstGreaterThan))
                        {
                            result = ConditionalFormatHelper.YellowTrafficLight;
                        }
                        else
                        {
                            if ((cellValue < firstThreshold && !isFirstGreaterThan) || (cellValue <= firstThreshold && isFirstGreaterThan))
                            {
                                result = ConditionalFormatHelper.GreenTrafficLight;
                            }
                        }
                    }
                    break;
                // With inclusive thresholds 25, 50 and 75: 80 gives RedDownArrow, 60
                // YellowDownInclineArrow, 30 YellowUpInclineArrow and 10 GreenUpArrow.
                case ExcelIconSetType.FourArrows:
                    if ((cellValue >= thirdThreshold && !isThirdGreaterThan) || (cellValue > thirdThreshold && isThirdGreaterThan))
                    {
                        result = ConditionalFormatHelper.RedDownArrow;
                    }
                    else
                    {
                        if ((cellValue >= secondThreshold && cellValue < thirdThreshold && !isSecondGreaterThan) || (cellValue > secondThreshold && cellValue <= thirdThreshold && isSecondGreaterThan))
                        {
                            result = ConditionalFormatHelper.YellowDownInclineArrow;
                        }
                        else
                        {
                            if ((cellValue >= firstThreshold && cellValue < secondThreshold && !isFirstGreaterThan) || (cellValue > firstThreshold && cellValue <= secondThreshold && isFirstGreaterThan))
                            {
                                result = ConditionalFormatHelper.YellowUpInclineArrow;
                            }
                            else
                            {
                                if ((cellValue < firstThreshold && !isFirstGreaterThan) || (cellValue <= firstThreshold && isFirstGreaterThan))
                                {
                                    result = ConditionalFormatHelper.GreenUpArrow;
                                }
                            }
                        }
                    }
                    break;
                case ExcelIconSetType.FourArrowsGray:
                    if ((cellValue >= thirdThreshold && !isThirdGreaterThan) || (cellValue > thirdThreshold && isThirdGreaterThan))
                    {
                        result = ConditionalFormatHelper.GrayDownArrow;
                    }
                    else
                    {
                        if ((cellValue >= secondThreshold && cellValue < thirdThreshold && !isSecondGreaterThan) || (cellValue > secondThreshold && cellValue <= thirdThreshold && isSecondGreaterThan))
                        {
                            result = ConditionalFormatHelper.GrayDownInclineArrow;
                        }
                        else
                        {
                            if ((cellValue >= firstThreshold && cellValue < secondThreshold && !isFirstGreaterThan) || (cellValue > firstThreshold && cellValue <= secondThreshold && isFirstGreaterThan))
                            {
                                result = ConditionalFormatHelper.GrayUpInclineArrow;
                            }
                            else
                            {
                                if ((cellValue < firstThreshold && !isFirstGreaterThan) || (cellValue <= firstThreshold && isFirstGreaterThan))
                                {
                                    result = ConditionalFormatHelper.GrayUpArrow;
                                }
                            }
                        }
                    }
                    break;
                // The bordered black circle moves to the top band and GreenCircle to the bottom.
                case ExcelIconSetType.FourTrafficLights:
                    if ((cellValue >= thirdThreshold && !isThirdGreaterThan) || (cellValue > thirdThreshold && isThirdGreaterThan))
                    {
                        result = ConditionalFormatHelper.BlackCircleWithBorder;
                    }
                    else
                    {
                        if ((cellValue >= secondThreshold && cellValue < thirdThreshold && !isSecondGreaterThan) || (cellValue > secondThreshold && cellValue <= thirdThreshold && isSecondGreaterThan))
                        {
                            result = ConditionalFormatHelper.RedCircleWithBorder;
                        }
                        else
                        {
                            if ((cellValue >= firstThreshold && cellValue < secondThreshold && !isFirstGreaterThan) || (cellValue > firstThreshold && cellValue <= secondThreshold && isFirstGreaterThan))
                            {
                                result = ConditionalFormatHelper.YellowCircle;
                            }
                            else
                            {
                                if ((cellValue < firstThreshold && !isFirstGreaterThan) || (cellValue <= firstThreshold && isFirstGreaterThan))
                                {
                                    result = ConditionalFormatHelper.GreenCircle;
                                }
                            }
                        }
                    }
                    break;
                case ExcelIconSetType.FourRedToBlack:
                    if ((cellValue >= thirdThreshold && !isThirdGreaterThan) || (cellValue > thirdThreshold && isThirdGreaterThan))
                    {
                        result = ConditionalFormatHelper.BlackCircle;
                    }
                    else
                    {
                        if ((cellValue >= secondThreshold && cellValue < thirdThreshold && !isSecondGreaterThan) || (cellValue > secondThreshold && cellValue <= thirdThreshold && isSecondGreaterThan))
                        {
                            result = ConditionalFormatHelper.GrayCircle;
                        }
                        else
                        {
                            if ((cellValue >= firstThreshold && cellValue < secondThreshold && !isFirstGreaterThan) || (cellValue > firstThreshold && cellValue <= secondThreshold && isFirstGreaterThan))
                            {
                                result = ConditionalFormatHelper.PinkCircle;
                            }
                            else
                            {
                                if ((cellValue < firstThreshold && !isFirstGreaterThan) || (cellValue <= firstThreshold && isFirstGreaterThan))
                                {
                                    result = ConditionalFormatHelper.RedCircle;
                                }
                            }
                        }
                    }
                    break;
                // One filled bar for the highest band, four for the lowest.
                case ExcelIconSetType.FourRating:
                    if ((cellValue >= thirdThreshold && !isThirdGreaterThan) || (cellValue > thirdThreshold && isThirdGreaterThan))
                    {
                        result = ConditionalFormatHelper.SignalWithOneFillBar;
                    }
                    else
                    {
                        if ((cellValue >= secondThreshold && cellValue < thirdThreshold && !isSecondGreaterThan) || (cellValue > secondThreshold && cellValue <= thirdThreshold && isSecondGreaterThan))
                        {
                            result = ConditionalFormatHelper.SignalWithTwoFillBars;
                        }
                        else
                        {
                            if ((cellValue >= firstThreshold && cellValue < secondThreshold && !isFirstGreaterThan) || (cellValue > firstThreshold && cellValue <= secondThreshold && isFirstGreaterThan))
                            {
                                result = ConditionalFormatHelper.SignalWithThreeFillBars;
                            }
                            else
                            {
                                if ((cellValue < firstThreshold && !isFirstGreaterThan) || (cellValue <= firstThreshold && isFirstGreaterThan))
                                {
                                    result = ConditionalFormatHelper.SignalWithFourFillBars;
                                }
                            }
                        }
                    }
                    break;
                case ExcelIconSetType.FiveArrows:
                    if ((cellValue >= fourthThreshold && !isFourthGreaterThan) || (cellValue > fourthThreshold && isFourthGreaterThan))
                    {
                        result = ConditionalFormatHelper.RedDownArrow;
                    }
                    else
                    {
                        if ((cellValue >= thirdThreshold && cellValue < fourthThreshold && !isThirdGreaterThan) || (cellValue > thirdThreshold && cellValue <= fourthThreshold && isThirdGreaterThan))
                        {
                            result = ConditionalFormatHelper.YellowDownInclineArrow;
                        }
                        else
                        {
                            if ((cellValue >= secondThreshold && cellValue < thirdThreshold && !isSecondGreaterThan) || (cellValue > secondThreshold && cellValue <= thirdThreshold && isSecondGreaterThan))
                            {
                                result = ConditionalFormatHelper.YellowSideArrow;
                            }
                            else
                            {
                                if ((cellValue >= firstThreshold && cellValue < secondThreshold && !isFirstGreaterThan) || (cellValue > firstThreshold && cellValue <= secondThreshold && isFirstGreaterThan))
                                {
                                    result = ConditionalFormatHelper.YellowUpInclineArrow;
                                }
                                else
                                {
                                    if ((cellValue < firstThreshold && !isFirstGreaterThan) || (cellValue <= firstThreshold && isFirstGreaterThan))
                                    {
                                        result = ConditionalFormatHelper.GreenUpArrow;
                                    }
                                }
                            }
                        }
                    }
                    break;
                case ExcelIconSetType.FiveArrowsGray:
                    if ((cellValue >= fourthThreshold && !isFourthGreaterThan) || (cellValue > fourthThreshold && isFourthGreaterThan))
                    {
                        result = ConditionalFormatHelper.GrayDownArrow;
                    }
                    else
                    {
                        if ((cellValue >= thirdThreshold && cellValue < fourthThreshold && !isThirdGreaterThan) || (cellValue > thirdThreshold && cellValue <= fourthThreshold && isThirdGreaterThan))
                        {
                            result = ConditionalFormatHelper.GrayDownInclineArrow;
                        }
                        else
                        {
                            if ((cellValue >= secondThreshold && cellValue < thirdThreshold && !isSecondGreaterThan) || (cellValue > secondThreshold && cellValue <= thirdThreshold && isSecondGreaterThan))
                            {
                                result = ConditionalFormatHelper.GraySideArrow;
                            }
                            else
                            {
                                if ((cellValue >= firstThreshold && cellValue < secondThreshold && !isFirstGreaterThan) || (cellValue > firstThreshold && cellValue <= secondThreshold && isFirstGreaterThan))
                                {
                                    result = ConditionalFormatHelper.GrayUpInclineArrow;
                                }
                                else
                                {
                                    if ((cellValue < firstThreshold && !isFirstGreaterThan) || (cellValue <= firstThreshold && isFirstGreaterThan))
                                    {
                                        result = ConditionalFormatHelper.GrayUpArrow;
                                    }
                                }
                            }
                        }
                    }
                    break;
                // SignalWithNoFillBars for the highest band, four bars for the lowest.
                case ExcelIconSetType.FiveRating:
                    if ((cellValue >= fourthThreshold && !isFourthGreaterThan) || (cellValue > fourthThreshold && isFourthGreaterThan))
                    {
                        result = ConditionalFormatHelper.SignalWithNoFillBars;
                    }
                    else
                    {
                        if ((cellValue >= thirdThreshold && cellValue < fourthThreshold && !isThirdGreaterThan) || (cellValue > thirdThreshold && cellValue <= fourthThreshold && isThirdGreaterThan))
                        {
                            result = ConditionalFormatHelper.SignalWithOneFillBar;
                        }
                        else
                        {
                            if ((cellValue >= secondThreshold && cellValue < thirdThreshold && !isSecondGreaterThan) || (cellValue > secondThreshold && cellValue <= thirdThreshold && isSecondGreaterThan))
                            {
                                result = ConditionalFormatHelper.SignalWithTwoFillBars;
                            }
                            else
                            {
                                if ((cellValue >= firstThreshold && cellValue < secondThreshold && !isFirstGreaterThan) || (cellValue > firstThreshold && cellValue <= secondThreshold && isFirstGreaterThan))
                                {
                                    result = ConditionalFormatHelper.SignalWithThreeFillBars;
                                }
                                else
                                {
                                    if ((cellValue < firstThreshold && !isFirstGreaterThan) || (cellValue <= firstThreshold && isFirstGreaterThan))
                                    {
                                        result = ConditionalFormatHelper.SignalWithFourFillBars;
                                    }
                                }
                            }
                        }
                    }
                    break;
                // The fully white circle for the highest band, solid BlackCircle for the lowest.
                case ExcelIconSetType.FiveQuarters:
                    if ((cellValue >= fourthThreshold && !isFourthGreaterThan) || (cellValue > fourthThreshold && isFourthGreaterThan))
                    {
                        result = ConditionalFormatHelper.CircleWithAllWhiteQuarters;
                    }
                    else
                    {
                        if ((cellValue >= thirdThreshold && cellValue < fourthThreshold && !isThirdGreaterThan) || (cellValue > thirdThreshold && cellValue <= fourthThreshold && isThirdGreaterThan))
                        {
                            result = ConditionalFormatHelper.CircleWithThreeWhiteQuarters;
                        }
                        else
                        {
                            if ((cellValue >= secondThreshold && cellValue < thirdThreshold && !isSecondGreaterThan) || (cellValue > secondThreshold && cellValue <= thirdThreshold && isSecondGreaterThan))
                            {
                                result = ConditionalFormatHelper.CircleWithTwoWhiteQuarters;
                            }
                            else
                            {
                                if ((cellValue >= firstThreshold && cellValue < secondThreshold && !isFirstGreaterThan) || (cellValue > firstThreshold && cellValue <= secondThreshold && isFirstGreaterThan))
                                {
                                    result = ConditionalFormatHelper.CircleWithOneWhiteQuarter;
                                }
                                else
                                {
                                    if ((cellValue < firstThreshold && !isFirstGreaterThan) || (cellValue <= firstThreshold && isFirstGreaterThan))
                                    {
                                        result = ConditionalFormatHelper.BlackCircle;
                                    }
                                }
                            }
                        }
                    }
                    break;
            }
            // Null when the icon-set type has no case above.
            return result;
        }

        /// <summary>
        /// Gets data bar information from conditional formats.
        /// </summary>
        internal static void GetDataBar(IEnumerable<IConditionalFormat> dataBarFormats, string address, ref IDataBar dataBar, ref string dataBarRange)
        {
            // An empty sequence leaves both ref values unchanged.
            if (dataBarFormats.Count() > 0)
            {
                // Only the last format in the sequence counts, and earlier data bars in it are
                // ignored.
                IDataBar dataBar2 = dataBarFormats.ElementAt(dataBarFormats.Count() - 1).DataBar;
                // The range is replaced only when no bar was held or the new bar is not Equal to
                // the held one. If cells A1, A2 and A3 all carry the same bar, dataBarRange stays
                // at A1's address; a different bar on A4 resets it to A4.
                if (dataBar == null || (dataBar != null && !dataBar.Equals(dataBar2)))
                {
                    dataBarRange = address;
                }
                // The bar reference is updated every time, even when Equal, so the caller ends up
                // holding the latest instance.
                dataBar = dataBar2;
            }
        }

        /// <summary>
        /// Gets icon set information from conditional formats.
        /// </summary>
        internal static void GetIconSets(IEnumerable<IConditionalFormat> iconSetFormats, string address, ref IIconSet iconSets, ref string iconSetsRange)
        {
            // Same rules as GetDataBar: empty input changes nothing, and the last format's icon
            // set wins. iconSetsRange moves to address only when that icon set differs from the
            // one held.
            if (iconSetFormats.Count() > 0)
            {
                IIconSet iconSet = iconSetFormats.ElementAt(iconSetFormats.Count() - 1).IconSet;
                if (iconSets == null || (iconSets != null && !iconSets.Equals(iconSet)))
                {
                    iconSetsRange = address;
                }
                iconSets = iconSet;
            }
        }

        /// <summary>
        /// Gets color scale information from conditional formats.
        /// </summary>
        internal static void GetColorScales(IEnumerable<IConditionalFormat> colorScalesFormats, string address, ref IColorScale colorScales, ref string colorScaleRange)
        {
            // Same rules as GetDataBar for color scales: empty input changes nothing, and the last
            // format wins. colorScaleRange moves to address only when the scale differs from the
            // one held.
            if (colorScalesFormats.Count() > 0)
            {
                IColorScale colorScale = colorScalesFormats.ElementAt(colorScalesFormats.Count() - 1).ColorScale;
                if (colorScales == null || (colorScales != null && !colorScales.Equals(colorScale)))
                {
                    colorScaleRange = address;
                }
                colorScales = colorScale;
            }
        }

        /// <summary>
        /// Updates the Excel style of a column based on its current range.
        /// </summary>
        internal static void UpdateExcelStyle(SpreadsheetColumn column)
        {
            // Both callers shown run this between BeginUpdate and EndUpdate on the column's
            // ExcelStyle. A cell range with its own style has its layout, font and borders copied
            // onto that style; otherwise the code after the return resets it to fixed defaults.
            if (column.ExcelRange.HasStyle)
            {
                IStyle cellStyle = column.ExcelRange.CellStyle;
                column.ExcelStyle.HorizontalAlignment = cellStyle.HorizontalAlignment;
                column.ExcelStyle.VerticalAlignment = cellStyle.VerticalAlignment;
                column.ExcelStyle.WrapText = cellStyle.WrapText;
                column.ExcelStyle.IndentLevel = cellStyle.IndentLevel;
                column.ExcelStyle.ShrinkToFit = cellStyle.ShrinkToFit;
                // A white fill index is not copied, so the target keeps whatever fill it already
                // had. Any other fill is copied as its Color.
                if (cellStyle.ColorIndex != ExcelKnownColors.White)
                {
                    column.ExcelStyle.Color = cellStyle.Color;
                }
                // Font color is compared by known-color index but copied as RGB, and a black font
                // leaves the target's font color as it was.
                if (cellStyle.Font.Color != ExcelKnownColors.Black)
                {
                    column.ExcelStyle.Font.RGBColor = cellStyle.Font.RGBColor;
                }
                // Size, bold, italic, underline and font name are copied unconditionally, which is
                // why the callers guard this method with isStyleApplied.
                column.ExcelStyle.Font.Size = cellStyle.Font.Size;
                column.ExcelStyle.Font.Bold = cellStyle.Font.Bold;
                column.ExcelStyle.Font.Italic = cellStyle.Font.Italic;
                column.ExcelStyle.Font.Underline = cellStyle.Font.Underline;
                column.ExcelStyle.Font.FontName = cellStyle.Font.FontName;
                // For each edge, a line in the source is copied together with its color. An edge
                // with no line is cleared on the target, so no border left from earlier edits
                // shows through.
                if (cellStyle.HasBorder)
                {
                    if (cellStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle != ExcelLineStyle.None)
                    {
                        column.ExcelStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB = cellStyle.Borders[ExcelBordersIndex.EdgeBottom].ColorRGB;
                        column.ExcelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = cellStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle;
                    }
                    else
                    {
                        column.ExcelStyle.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = ExcelLineStyle.None;
                    }
                    if (cellStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle != ExcelLineStyle.None)
                    {
                        column.ExcelStyle.Borders[ExcelBordersIndex.EdgeLeft].ColorRGB = cellStyle.Borders[ExcelBordersIndex.EdgeLeft].ColorRGB;
                        column.ExcelStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = cellStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle;
                    }
                    else
                    {
                        column.ExcelStyle.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = ExcelLineStyle.None;
                    }
                    if (cellStyle.Borders[ExcelBordersIndex.EdgeTop].LineStyle != ExcelLineStyle.None)
                    {
                        column.ExcelStyle.Borders[ExcelBordersIndex.EdgeTop].ColorRGB = cellStyle.Borders[ExcelBordersIndex.EdgeTop].ColorRGB;
                        column.ExcelStyle.Borders[ExcelBordersIndex.EdgeTop].LineStyle = cellStyle.Borders[ExcelBordersIndex.EdgeTop].LineStyle;
                    }
                    else
                    {
                        column.ExcelStyle.Borders[ExcelBordersIndex.EdgeTop].LineStyle = ExcelLineStyle.None;
                    }
                    if (cellStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle != ExcelLineStyle.None)
                    {
                        column.ExcelStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB = cellStyle.Borders[ExcelBordersIndex.EdgeRight].ColorRGB;
                        column.ExcelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = cellStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle;
                    }
                    else
                    {
                        column.ExcelStyle.Borders[ExcelBordersIndex.EdgeRight].LineStyle = ExcelLineStyle.None;
                    }
                }
                else
                {
                    // The source has no borders, so every edge of the target is cleared at once.
                    column.ExcelStyle.Borders.LineStyle = ExcelLineStyle.None;
                }
                // Returning here keeps the defaults below for cells whose range has no style.
                return;
            }
            // Defaults for an unstyled cell: general horizontal and centered vertical alignment,
            // no wrap, indent or shrink, a white fill index and a black font. Bold, italic,
            // underline and borders are all off. Font size and font name are left as they are.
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

        /// <summary>
        /// Gets the iconset of a cell value based on conditional formatting rules.
        /// </summary>
        internal static Bitmap GetIconSetIcon(SpreadsheetColumn column, IIconSet iconSet, string value, string formatRange)
        {
            // Null is returned for a missing icon set, for empty text, or for text GetCellValue
            // can't turn into a number, so non-numeric cells get no icon.
            if (iconSet == null || string.IsNullOrEmpty(value))
            {
                return null;
            }
            double num = 0.0;
            if (!ConditionalFormatHelper.GetCellValue(column, value, out num))
            {
                return null;
            }
            // ReverseOrder only changes which icon belongs to each band; the thresholds are
            // computed the same way in both paths.
            if (iconSet.ReverseOrder)
            {
                return ConditionalFormatHelper.GetVisualBrushOnReverseOrder(column, iconSet, formatRange, num);
            }
            return ConditionalFormatHelper.GetVisualBrush(column, iconSet, formatRange, num);
        }

        /// <summary>
        /// Gets a cell value from a string representation.
        /// </summary>
        internal static bool GetCellValue(SpreadsheetColumn column, string value, out double result)
        {
            double num = 0.0;
            bool flag = false;
            // Date columns first pass the text through the formula engine's date-value
            // computation, and that string result is then parsed. A date cell is therefore
            // compared by its serial number rather than by its text.
            if (column.HasDateTime)
            {
                flag = double.TryParse(column.GridRow.CellGrid.FormulaEngine.ComputeDatevalue(value), out num);
            }
            else
            {
                // A plain parse with double.TryParse, which follows the current culture. For
                // example, "12.5" gives 12.5 and true, while "abc" gives 0 and false.
                flag = double.TryParse(value, out num);
            }
            // On failure TryParse has left num at 0, so result is 0 whenever false is returned.
            result = num;
            return flag;
        }

        /// <summary>
        /// Attempts to get a point value for conditional formatting.
        /// </summary>
        internal static bool TryGetPointValue(SpreadsheetColumn column, IConditionValue condition, string range, out double result)
        {
            // Same cast precondition as elsewhere. The grid supplies the formula engine and the
            // per-range cache used below.
            SpreadsheetGrid spreadsheetGrid = column.GridRow.CellGrid as SpreadsheetGrid;
            // -1 is what an empty criterion value yields. A Number or Formula criterion with no
            // value resolves to -1 and true, and a Percent one to the range minimum minus one
            // hundredth of the span.
            double numericValue = -1.0;
            if (!string.IsNullOrEmpty(condition.Value))
            {
                string s = string.Empty;
                // The pattern searches for a reference-like token anywhere in the text: one
                // capital letter, then a digit from 1 to 9, each optionally preceded by $. "$A$1"
                // and "B2" match and are evaluated, but "50" and lowercase "a1" are parsed as
                // literals. Because the pattern is not anchored, "AA10" also matches through its
                // "A1" part.
                if (Regex.IsMatch(condition.Value, "([$][A-Z][$][1-9])|([$][A-Z][1-9])|([A-Z][$][1-9])|([A-Z][1-9])", RegexOptions.IgnorePatternWhitespace))
                {
                    FormulaEngine formulaEngine = spreadsheetGrid.FormulaEngine;
                    string value = condition.Value;
                    // The engine's current cell is pointed at the cell being drawn before parsing.
                    // The conditional-format flag is raised only for this one computation and
                    // lowered right after it.
                    formulaEngine.cell = FormulaHelper.GetCellReference(spreadsheetGrid, column.RowIndex, column.ColumnIndex);
                    formulaEngine.isFormulainConditionalFormat = true;
                    // The value is prefixed with = so Parse treats it as a formula, and
                    // ComputedValue returns the result as text for the parse below.
                    s = formulaEngine.ComputedValue(formulaEngine.Parse("=" + value));
                    formulaEngine.isFormulainConditionalFormat = false;
                }
                else
                {
                    s = condition.Value;
                }
                double parsedValue;
                // Non-numeric text, literal or computed, fails the whole lookup with 0 and false
                // whatever the criterion type. HighestValue and LowestValue criteria therefore
                // also fail when their Value holds text.
                if (!double.TryParse(s, out parsedValue))
                {
                    result = 0.0;
                    return false;
                }
                numericValue = parsedValue;
            }
            // Number and Formula criteria use the parsed value directly.
            if (condition.Type == ConditionValueType.Number || condition.Type == ConditionValueType.Formula)
            {
                result = numericValue;
                return true;
            }
            // HighestValue and LowestValue ignore the criterion's own value and take the range's
            // maximum or minimum. True is returned whatever that lookup produced.
            if (condition.Type == ConditionValueType.HighestValue)
            {
                ConditionalFormatHelper.TryGetMaxValue(spreadsheetGrid, range, out result);
                return true;
            }
            if (condition.Type == ConditionValueType.LowestValue)
            {
                ConditionalFormatHelper.TryGetMinValue(spreadsheetGrid, range, out result);
                return true;
            }
            if (condition.Type == ConditionValueType.Percent)
            {
                // Percent values above 100 are taken as absolute numbers, so 150 resolves to 150.
                if (numericValue > 100.0)
                {
                    result = numericValue;
                    return true;
                }
                // Otherwise the percent is placed linearly between the range's minimum and
                // maximum. With a minimum of 10, a maximum of 110 and 25 percent, span is 100 and
                // fraction 0.25, giving 35.
                double minValue = 0.0;
                double maxValue = 0.0;
                double span = 0.0;
                double fraction = 0.0;
                ConditionalFormatHelper.TryGetMaxValue(spreadsheetGrid, range, out maxValue);
                ConditionalFormatHelper.TryGetMinValue(spreadsheetGrid, range, out minValue);
                span = maxValue - minValue;
                fraction = numericValue / 100.0;
                result = span * fraction + minValue;
                return true;
            }
            if (condition.Type == ConditionValueType.Percentile)
            {
                // Percentile values above 100 are likewise returned unchanged.
                if (numericValue > 100.0)
                {
                    result = numericValue;
                    return true;
                }
                // The percentile is passed on as a fraction, so 90 becomes 0.9.
                double percentileValue = numericValue / 100.0;
                ConditionalFormatHelper.TryGetPercentileValue(spreadsheetGrid, range, percentileValue, out result);
                return true;
            }
            // Any other type, such as Automatic, fails with 0 and false. EvaluateDataBarLength
            // resolves Automatic end points itself instead of calling this method for them.
            result = 0.0;
            return false;
        }

        /// <summary>
        /// Attempts to get a percentile value from a range.
        /// </summary>
        internal static void TryGetPercentileValue(SpreadsheetGrid spreadsheetGrid, string range, double percentileValue, out double result)
        {
            // The cached value is used only when the collection exists and is non-empty, every
            // entry's range equals this range, and every entry holds a percentile. An entry for a
            // different range, or any entry without a percentile, forces a fresh computation.
            if (spreadsheetGrid.GridConditionalFormats == null || spreadsheetGrid.GridConditionalFormats.Count == 0 || spreadsheetGrid.GridConditionalFormats.Any((GridConditionalFormat format) => !format.Condition.Range.Equals(range)) || spreadsheetGrid.GridConditionalFormats.Any((GridConditionalFormat format) => format.Condition.PercentileValue == null))
            {
                if (spreadsheetGrid.GridConditionalFormats == null)
                {
                    // Created on first use so the result below has somewhere to be stored.
                    spreadsheetGrid.GridConditionalFormats = new GridConditionalFormats();
                }
                spreadsheetGrid.FormulaEngine.isFormulainConditionalFormat = true;
                // The range is split on the workbook's argument separator only to count its areas.
                // More than one piece takes the multi-area engine call, and one piece takes the
                // plain percentile call. Both receive range, separator and fraction as one string;
                // "A1:A10", ',' and 0.5 give "A1:A10,0.5".
                char argumentsSeparator = spreadsheetGrid.Worksheet.Application.ArgumentsSeparator;
                string[] array = range.Split(new char[]
                {
                    argumentsSeparator
                });
                string a = string.Empty;
                if (array.GetLength(0) > 1)
                {
                    a = spreadsheetGrid.FormulaEngine.ComputeContionalFomattingPercentile(range + argumentsSeparator.ToString() + percentileValue.ToString());
                }
                else
                {
                    a = spreadsheetGrid.FormulaEngine.ComputePercentile(range + argumentsSeparator.ToString() + percentileValue.ToString());
                }
                // The flag is lowered right after the engine call, before the parse and the cache
                // update.
                spreadsheetGrid.FormulaEngine.isFormulainConditionalFormat = false;
                // A result that doesn't parse becomes 0, and that 0 is still stored below.
                double.TryParse(a, out result);
                double percentileCalculatedValue = result;
                // If some entry for the range lacks a percentile or holds a different one, the
                // first entry for the range receives the new value. Otherwise a new entry carrying
                // only the range and the percentile is appended.
                if (spreadsheetGrid.GridConditionalFormats.Any((GridConditionalFormat format) => format.Condition.Range.Equals(range) && (format.Condition.PercentileValue == null || (double)format.Condition.PercentileValue != percentileCalculatedValue)))
                {
                    spreadsheetGrid.GridConditionalFormats.FirstOrDefault((GridConditionalFormat format) => format.Condition.Range == range).Condition.PercentileValue = result;
                    return;
                }
                GridConditionalFormat gridConditionalFormat = new GridConditionalFormat();
                gridConditionalFormat.Condition.Range = range;
                gridConditionalFormat.Condition.PercentileValue = result;
                spreadsheetGrid.GridConditionalFormats.Add(gridConditionalFormat);
                return;
            }
            else
            {
                // Cache hit: the first entry for the range supplies the value. The check above
                // guarantees that every entry has a percentile, so the nullable cast has a value.
                result = (double)spreadsheetGrid.GridConditionalFormats.FirstOrDefault((GridConditionalFormat format) => format.Condition.Range.Equals(range)).Condition.PercentileValue;
                return;
            }
        }

        /// <summary>
        /// Attempts to get the minimum value from a range.
        /// </summary>
        internal static void TryGetMinValue(SpreadsheetGrid spreadsheetGrid, string range, out double result)
        {
            // Recomputes unless the collection exists, is non-empty, every entry's range equals
            // this range, and every Value1 is set and non-zero. A cached minimum of exactly 0
            // counts as missing, so a range whose minimum is 0 is recomputed on each call.
            if (spreadsheetGrid.GridConditionalFormats == null || spreadsheetGrid.GridConditionalFormats.Count == 0 || spreadsheetGrid.GridConditionalFormats.Any((GridConditionalFormat format) => !format.Condition.Range.Equals(range)) || spreadsheetGrid.GridConditionalFormats.Any((GridConditionalFormat format) => format.Condition.Value1 == null || (double)format.Condition.Value1 == 0.0))
            {
                if (spreadsheetGrid.GridConditionalFormats == null)
                {
                    spreadsheetGrid.GridConditionalFormats = new GridConditionalFormats();
                }
                // ComputeMin runs with the conditional-format flag raised, and a result that fails
                // to parse yields 0.
                spreadsheetGrid.FormulaEngine.isFormulainConditionalFormat = true;
                double.TryParse(spreadsheetGrid.FormulaEngine.ComputeMin(range), out result);
                spreadsheetGrid.FormulaEngine.isFormulainConditionalFormat = false;
                double minValue = result;
                // When an entry for this range exists, the first entry for the range is
                // overwritten. Otherwise a new entry carrying only the range and Value1 is added.
                if (spreadsheetGrid.GridConditionalFormats.Any((GridConditionalFormat format) => format.Condition.Range.Equals(range)))
                {
                    spreadsheetGrid.GridConditionalFormats.FirstOrDefault((GridConditionalFormat format) => format.Condition.Range == range).Condition.Value1 = result;
                    return;
                }
                GridConditionalFormat gridConditionalFormat = new GridConditionalFormat();
                gridConditionalFormat.Condition.Range = range;
                gridConditionalFormat.Condition.Value1 = result;
                spreadsheetGrid.GridConditionalFormats.Add(gridConditionalFormat);
                return;
            }
            else
            {
                // Cache hit: Value1 of the first entry for the range, which the check above
                // guarantees is non-null.
                result = (double)spreadsheetGrid.GridConditionalFormats.FirstOrDefault((GridConditionalFormat format) => format.Condition.Range.Equals(range)).Condition.Value1;
                return;
            }
        }

        /// <summary>
        /// Attempts to get the maximum value from a range.
        /// </summary>
        internal static void TryGetMaxValue(SpreadsheetGrid spreadsheetGrid, string range, out double result)
        {
            // Same cache test as TryGetMinValue, but on Value2, the slot for the maximum. The
            // minimum and maximum for a range share one entry: whichever call comes second finds
            // its slot empty, recomputes, and writes into the first entry with this range.
            if (spreadsheetGrid.GridConditionalFormats == null || spreadsheetGrid.GridConditionalFormats.Count == 0 || spreadsheetGrid.GridConditionalFormats.Any((GridConditionalFormat format) => !format.Condition.Range.Equals(range)) || spreadsheetGrid.GridConditionalFormats.Any((GridConditionalFormat format) => format.Condition.Value2 == null || (double)format.Condition.Value2 == 0.0))
            {
                if (spreadsheetGrid.GridConditionalFormats == null)
                {
                    spreadsheetGrid.GridConditionalFormats = new GridConditionalFormats();
                }
                // ComputeMax runs with the flag raised. An unparseable result becomes 0 and is
                // cached like any other value.
                spreadsheetGrid.FormulaEngine.isFormulainConditionalFormat = true;
                double.TryParse(spreadsheetGrid.FormulaEngine.ComputeMax(range), out result);
                spreadsheetGrid.FormulaEngine.isFormulainConditionalFormat = false;
                double maxValue = result;
                // When an entry for this range exists, the first matching entry is overwritten.
                // Otherwise a new entry holding the range and Value2 is added.
                if (spreadsheetGrid.GridConditionalFormats.Any((GridConditionalFormat format) => format.Condition.Range.Equals(range)))
                {
                    spreadsheetGrid.GridConditionalFormats.FirstOrDefault((GridConditionalFormat format) => format.Condition.Range == range).Condition.Value2 = result;
                    return;
                }
                GridConditionalFormat gridConditionalFormat = new GridConditionalFormat();
                gridConditionalFormat.Condition.Range = range;
                gridConditionalFormat.Condition.Value2 = result;
                spreadsheetGrid.GridConditionalFormats.Add(gridConditionalFormat);
                return;
            }
            else
            {
                // Cache hit on Value2 of the first entry for the range.
                result = (double)spreadsheetGrid.GridConditionalFormats.FirstOrDefault((GridConditionalFormat format) => format.Condition.Range.Equals(range)).Condition.Value2;
                return;
            }
        }

        /// <summary>
        /// Evaluates the color scale color based on cell value.
        /// </summary>
        internal static Color EvaluateColorScaleColor(SpreadsheetColumn column, string range, IColorScale colorScale, double cellValue)
        {
            // Opaque white is both the failure fallback and the start value of the middle and
            // lowest colors. highestColor is assigned in both branches below.
            Color color = Color.FromArgb(255, 255, 255, 255);
            Color middleColor = color;
            Color lowestColor = color;
            Color highestColor;
            IColorConditionValue lowCondition = null;
            IColorConditionValue middleCondition = null;
            IColorConditionValue highCondition = null;
            double minValue = 0.0;
            double maxValue = 0.0;
            double middleValue = 0.0;
            // With three criteria, index 0 is the low end, index 1 the midpoint and index 2 the
            // high end. With two criteria, index 0 is low and index 1 is high.
            if (colorScale.Criteria.Count == 3)
            {
                lowCondition = colorScale.Criteria[0];
                middleCondition = colorScale.Criteria[1];
                highCondition = colorScale.Criteria[2];
                lowestColor = lowCondition.FormatColorRGB;
                highestColor = highCondition.FormatColorRGB;
                middleColor = middleCondition.FormatColorRGB;
            }
            else
            {
                // Any count other than three, including four, is read as two points at indices 0
                // and 1. The switch below then sends counts other than 2 and 3 to its default.
                lowCondition = colorScale.Criteria[0];
                highCondition = colorScale.Criteria[1];
                lowestColor = lowCondition.FormatColorRGB;
                highestColor = highCondition.FormatColorRGB;
            }
            // If either end fails to resolve, white is returned.
            if (!ConditionalFormatHelper.TryGetPointValue(column, lowCondition, range, out minValue))
            {
                return color;
            }
            if (!ConditionalFormatHelper.TryGetPointValue(column, highCondition, range, out maxValue))
            {
                return color;
            }
            // Inverted bounds (maximum below minimum) also return white. Equal bounds pass this
            // check and are caught by the clamps below.
            if (maxValue < minValue)
            {
                return color;
            }
            // Clamping: a value at or below the minimum gives the low color, and one at or above
            // the maximum the high color. The midpoint is resolved only for values strictly
            // between the ends.
            if (cellValue <= minValue)
            {
                return lowestColor;
            }
            if (cellValue >= maxValue)
            {
                return highestColor;
            }
            switch (colorScale.Criteria.Count)
            {
                case 2:
                    // Two-point scale: straight interpolation between the ends. The clamps above
                    // keep the fraction strictly between 0 and 1.
                    return ConditionalFormatHelper.EvaluateColor(cellValue, minValue, maxValue, lowestColor, highestColor);
                case 3:
                    if (!ConditionalFormatHelper.TryGetPointValue(column, middleCondition, range, out middleValue))
                    {
                        // An unresolvable midpoint yields fully transparent black rather than
                        // white.
                        return Color.FromArgb(0, 0, 0, 0);
                    }
                    // Below the midpoint the low half is used, otherwise the high half. With ends
                    // 0 and 100, midpoint 50 and colors red, yellow and green, a value of 25 is
                    // halfway from red to yellow. That gives red 255, green 127 (127.5 truncated)
                    // and blue 0.
                    if (cellValue < middleValue)
                    {
                        return ConditionalFormatHelper.EvaluateColor(cellValue, minValue, middleValue, lowestColor, middleColor);
                    }
                    return ConditionalFormatHelper.EvaluateColor(cellValue, middleValue, maxValue, middleColor, highestColor);
                default:
                    // Reached for counts other than 2 and 3, and returns transparent black.
                    return Color.FromArgb(0, 0, 0, 0);
            }
        }

        /// <summary>
        /// Gets the gradient color array for data bars.
        /// </summary>
        internal static Color[] GetGradientColor(double axisBarPosition, IDataBar dataBar, bool isNegativeBar)
        {
            // The bar color comes from the negative fill for negative bars and from BarColor
            // otherwise. Its alpha is forced to 255, so only its RGB matters.
            Color barColor;
            if (isNegativeBar)
            {
                barColor = dataBar.NegativeFillColor;
            }
            else
            {
                barColor = dataBar.BarColor;
            }
            Color color = Color.FromArgb(255, barColor.R, barColor.G, barColor.B);
            Color color2 = Color.FromArgb(255, 255, 255, 255);
            // Which end is solid: with no axis (position 0 or less), left-to-right bars give [bar,
            // white] and right-to-left bars give [white, bar]. With an axis, left-to-right gives
            // [bar, white] for positive bars and [white, bar] for negative ones, and right-to-left
            // gives the opposite.
            if ((axisBarPosition > 0.0 && ((dataBar.DataBarDirection == DataBarDirection.rightToLeft && isNegativeBar) || (dataBar.DataBarDirection != DataBarDirection.rightToLeft && !isNegativeBar))) || (axisBarPosition <= 0.0 && dataBar.DataBarDirection != DataBarDirection.rightToLeft))
            {
                return new Color[]
                {
                    color,
                    color2
                };
            }
            return new Color[]
            {
                color2,
                color
            };
        }

        /// <summary>
        /// Evaluates data bar length based on cell value.
        /// </summary>
        internal static Rectangle EvaluateDataBarLength(SpreadsheetColumn column, IDataBar dataBar, double value, Rectangle dataBarRect, string formatRange, out double axisBarPosition, out bool isNegativeBar)
        {
            // Both outs start as no axis and a positive bar, and later steps may set either. The
            // incoming rectangle's Width is treated as the full length available; the method
            // narrows or shifts the rectangle to the bar's extent.
            isNegativeBar = false;
            axisBarPosition = 0.0;
            // A Formula end point with no formula text gives a zero-width bar at once, before any
            // bound is computed.
            if ((string.IsNullOrEmpty(dataBar.MinPoint.Value) && dataBar.MinPoint.Type == ConditionValueType.Formula) || (string.IsNullOrEmpty(dataBar.MaxPoint.Value) && dataBar.MaxPoint.Type == ConditionValueType.Formula))
            {
                dataBarRect.Width = 0;
                return dataBarRect;
            }
            double lowerBound = 0.0;
            double upperBound = 0.0;
            double originalLowerBound = 0.0;
            double originalUpperBound = 0.0;
            double percentValue = 0.0;
            SpreadsheetGrid spreadsheetGrid = column.GridRow.CellGrid as SpreadsheetGrid;
            // Automatic end points take the range's minimum or maximum directly, and other types
            // go through TryGetPointValue. A failed lookup there leaves the bound at 0.
            if (dataBar.MinPoint.Type == ConditionValueType.Automatic)
            {
                ConditionalFormatHelper.TryGetMinValue(spreadsheetGrid, formatRange, out lowerBound);
            }
            else
            {
                ConditionalFormatHelper.TryGetPointValue(column, dataBar.MinPoint, formatRange, out lowerBound);
            }
            if (dataBar.MaxPoint.Type == ConditionValueType.Automatic)
            {
                ConditionalFormatHelper.TryGetMaxValue(spreadsheetGrid, formatRange, out upperBound);
            }
            else
            {
                ConditionalFormatHelper.TryGetPointValue(column, dataBar.MaxPoint, formatRange, out upperBound);
            }
            // Equal bounds return the rectangle at full width and only flag a negative value. For
            // example, if every cell in the range holds 5 with automatic bounds, every cell gets a
            // full bar.
            if (lowerBound == upperBound)
            {
                if (value < 0.0)
                {
                    isNegativeBar = true;
                }
                return dataBarRect;
            }
            if (lowerBound == 0.0 && upperBound == 0.0)
            {
                axisBarPosition = dataBarRect.Width / 2;
                dataBarRect.Width = 0;
                return dataBarRect;
            }
            // When both end points are negative they are swapped into positive magnitudes. For
            // example, -50 and -10 become 10 and 50, so the scaling below works on a positive
            // span. The originals are kept in originalLowerBound and originalUpperBound and
            // restored further down.
            if (lowerBound < 0.0 && upperBound < 0.0)
            {
                originalUpperBound = upperBound;
                originalLowerBound = lowerBound;
                lowerBound = Math.Abs(originalUpperBound);
                upperBound = Math.Abs(originalLowerBound);
            }
            // Fixed Number or Formula end points clamp: a value at or below the minimum gets no
            // bar, and one at or above the maximum gets the full width. After the negative swap
            // these tests compare against the positive magnitudes.
            if (value <= lowerBound && (dataBar.MinPoint.Type == ConditionValueType.Number || dataBar.MinPoint.Type == ConditionValueType.Formula))
            {
                dataBarRect.Width = 0;
                return dataBarRect;
            }
            if (value >= upperBound && (dataBar.MaxPoint.Type == ConditionValueType.Number || dataBar.MaxPoint.Type == ConditionValueType.Formula))
            {
                return dataBarRect;
            }
            // If either end is Percent, the bounds are clamped again and then reset to the range's
            // minimum and maximum, while minValue and maxValue hold the raw percent numbers from
            // the end points. With 0 and 100 percent over a range from 10 to 110, a value of 60
            // gives 0 + 50 / 100 × 100 = 50 percent.
            if (dataBar.MinPoint.Type == ConditionValueType.Percent || dataBar.MaxPoint.Type == ConditionValueType.Percent)
            {
                if (value <= lowerBound)
                {
                    dataBarRect.Width = 0;
                    return dataBarRect;
                }
                if (value >= upperBound)
                {
                    return dataBarRect;
                }
                double minValue = 0.0;
                double maxValue = 0.0;
                // An end point whose Value doesn't parse contributes 0 here.
                ConditionalFormatHelper.GetCellValue(column, dataBar.MinPoint.Value, out minValue);
                ConditionalFormatHelper.GetCellValue(column, dataBar.MaxPoint.Value, out maxValue);
                ConditionalFormatHelper.TryGetMinValue(column.GridRow.CellGrid as SpreadsheetGrid, formatRange, out lowerBound);
                ConditionalFormatHelper.TryGetMaxValue(column.GridRow.CellGrid as SpreadsheetGrid, formatRange, out upperBound);
                percentValue = minValue + (value - lowerBound) / (upperBound - lowerBound) * (maxValue - minValue);
            }
            else
            {
                // Both expressions reduce to the value's magnitude as a percentage of the upper
                // bound, because the lower bound cancels out. With an upper bound of 200, a value
                // of 50 gives 25. After the swap of -50 and -10, a value of -30 gives 30 / 50 ×
                // 100 = 60.
                if (value < 0.0)
                {
                    percentValue = (lowerBound + (Math.Abs(value) - lowerBound) / (upperBound - lowerBound) * (upperBound - lowerBound)) / (upperBound / 100.0);
                }
                else
                {
                    percentValue = (lowerBound + (value - lowerBound) / (upperBound - lowerBound) * (upperBound - lowerBound)) / (upperBound / 100.0);
                }
            }
            // A Middle axis with a negative lower bound sits where zero falls proportionally along
            // the width. Bounds -20 and 80 over 100 pixels put it at 20 / 100 × 100 = 20.
            if (lowerBound < 0.0 && dataBar.DataBarAxisPosition == DataBarAxisPosition.Middle)
            {
                double total = upperBound - lowerBound;
                double barActualWidth = dataBarRect.Width;
                axisBarPosition = Math.Abs(lowerBound) / total * barActualWidth;
            }
            else
            {
                // An Automatic axis with a negative lower bound records no axis offset here and
                // raises isNegativeBar instead.
                if (lowerBound < 0.0 && dataBar.DataBarAxisPosition == DataBarAxisPosition.Automatic)
                {
                    isNegativeBar = true;
                }
            }
            // No axis with a negative lower bound puts the axis at half the width. The integer
            // division truncates, so a width of 101 gives 50.
            if (lowerBound < 0.0 && dataBar.DataBarAxisPosition == DataBarAxisPosition.None)
            {
                axisBarPosition = dataBarRect.Width / 2;
            }
            // Undoes the swap. With the -50 and -10 example, lowerBound becomes -10 and upperBound
            // -50 from here on, and the checks below only test that both are negative. Without a
            // swap the originals are still 0, so this is skipped.
            if (originalUpperBound < 0.0 && originalLowerBound < 0.0)
            {
                lowerBound = originalUpperBound;
                upperBound = originalLowerBound;
            }
            // Negative values: the bar is drawn on the negative side of the axis, and the flag is
            // set for every value reaching this branch.
            if (value < 0.0)
            {
                double axisPosition = 0.0;
                double barLength = 0.0;
                isNegativeBar = true;
                // Left to right: the bar's length is the share percentValue of the width beyond
                // the axis.
                if (dataBar.DataBarDirection != DataBarDirection.rightToLeft)
                {
                    axisPosition = axisBarPosition;
                    barLength = (dataBarRect.Width - axisPosition) * (percentValue / 100.0);
                    // All-negative range: the bar hugs the right edge. A width of 100 and 60
                    // percent give length 60, X moved by 40, and the axis reported at the full
                    // width.
                    if (upperBound < 0.0 && lowerBound < 0.0)
                    {
                        dataBarRect.X += (int)(dataBarRect.Width - barLength < 0.0 ? 0.0 : (dataBarRect.Width - barLength));
                        axisBarPosition = dataBarRect.Width;
                        dataBarRect.Width = (int)barLength;
                        return dataBarRect;
                    }
                    // Mixed range above the lower bound: the bar ends at the axis and grows to the
                    // left. Bounds -20 and 80 with a Middle axis at 20 and a value of -10 give
                    // 12.5 percent and length (100 - 20) × 0.125 = 10. X then moves by 10 and the
                    // width is 10.
                    if (value > lowerBound)
                    {
                        dataBarRect.X += (int)((axisPosition - barLength < 0.0) ? 0.0 : (axisPosition - barLength));
                        dataBarRect.Width = (int)barLength;
                        return dataBarRect;
                    }
                    // At or below the lower bound the bar fills from the left edge to the axis.
                    dataBarRect.Width = (int)axisBarPosition;
                    return dataBarRect;
                }
                else
                {
                    // Right to left: the axis is mirrored to measure from the right edge, and with
                    // no axis the whole width serves as the scale.
                    if (axisBarPosition > 0.0)
                    {
                        axisBarPosition = dataBarRect.Width - axisBarPosition;
                    }
                    axisPosition = ((axisBarPosition > 0.0) ? axisBarPosition : dataBarRect.Width);
                    barLength = axisPosition * (percentValue / 100.0);
                    // All-negative range right to left: the bar starts at the left edge and
                    // axisBarPosition is reported as 1.
                    if (upperBound < 0.0 && lowerBound < 0.0)
                    {
                        axisBarPosition = 1.0;
                        dataBarRect.Width = (int)barLength;
                    }
                    else
                    {
                        // Mixed range: the bar starts at the mirrored axis. A value below the
                        // lower bound leaves the rectangle as it came in.
                        if (value >= lowerBound)
                        {
                            dataBarRect.X += (int)axisBarPosition;
                            dataBarRect.Width = (int)barLength;
                        }
                    }
                }
            }
            else
            {
                // Positive values: the scale is the width beyond the axis, less a 3-pixel margin
                // when there is no axis, and a negative product is clamped to 0. A width of 100
                // with no axis and 50 percent gives 97 × 0.5 = 48.5, which the casts below cut to
                // 48.
                double widthBeyondAxis = dataBarRect.Width - axisBarPosition;
                int noAxisMargin = 3;
                double barLength = ((axisBarPosition > 0.0) ? widthBeyondAxis : (widthBeyondAxis - noAxisMargin)) * (percentValue / 100.0);
                barLength = ((barLength < 0.0) ? 0.0 : barLength);
                // Left to right the bar starts at the axis, and a value under the lower bound gets
                // no width.
                if (dataBar.DataBarDirection != DataBarDirection.rightToLeft)
                {
                    dataBarRect.X += (int)axisBarPosition;
                    dataBarRect.Width = ((value < lowerBound) ? 0 : ((int)barLength));
                }
                else
                {
                    // Right to left the axis is mirrored first, as for negative bars.
                    if (axisBarPosition > 0.0)
                    {
                        axisBarPosition = dataBarRect.Width - axisBarPosition;
                    }
                    // A value exactly at the upper bound keeps X and takes the computed length.
                    if (value == upperBound)
                    {
                        dataBarRect.Width = (int)barLength;
                    }
                    else
                    {
                        // Otherwise the bar is pushed to the right: by the gap between the
                        // mirrored axis and the length when there is an axis, or by width minus
                        // length when there isn't. In the 48.5-pixel example, X moves by 51 and
                        // the width is 48.
                        dataBarRect.X += (((int)axisBarPosition > 0) ? ((int)Math.Abs(axisBarPosition - barLength)) : ((int)(dataBarRect.Width - barLength)));
                        dataBarRect.Width = ((value < lowerBound) ? 0 : ((axisBarPosition > 0.0) ? ((int)barLength) : ((int)barLength)));
                    }
                }
            }
            return dataBarRect;
        }

        /// <summary>
        /// Resets the minimum and maximum values of a format range.
        /// </summary>
        internal static void ResetFormattingRangeMinMaxValue(SpreadsheetGrid grid, string formatRange)
        {
            // Only the first entry for the range is reset. Both Value1 and Value2 become null, so
            // the next TryGetMinValue and TryGetMaxValue calls for this range recompute. Without a
            // matching entry nothing changes.
            if (grid.GridConditionalFormats != null && grid.GridConditionalFormats.Any((GridConditionalFormat format) => format.Condition.Range.Equals(formatRange)))
            {
                GridConditionalFormat gridConditionalFormat = grid.GridConditionalFormats.FirstOrDefault((GridConditionalFormat format) => format.Condition.Range.Equals(formatRange));
                gridConditionalFormat.Condition.Value1 = null;
                gridConditionalFormat.Condition.Value2 = null;
            }
        }

        /// <summary>
        /// Resets the percentile value of a format range.
        /// </summary>
        internal static void ResetFormattingRangePercentileValue(SpreadsheetGrid grid, string formatRange)
        {
            if (grid.GridConditionalFormats != null && grid.GridConditionalFormats.Any((GridConditionalFormat format) => format.Condition.Range.Equals(formatRange)))
            {
                // Clears the cached percentile on the first entry for the range, so
                // TryGetPercentileValue recomputes it on its next call.
                grid.GridConditionalFormats.FirstOrDefault((GridConditionalFormat format) => format.Condition.Range.Equals(formatRange)).Condition.PercentileValue = null;
            }
        }

        /// <summary>
        /// Releases the cached icon bitmaps.
        /// </summary>
        internal static void Dispose()
        {
            // Only the references are cleared. Each icon property reloads a fresh bitmap from
            // resources on its next read.
            ConditionalFormatHelper.greenUpArrow = null;
            ConditionalFormatHelper.yellowSideArrow = null;
            ConditionalFormatHelper.redDownArrow = null;
            ConditionalFormatHelper.yellowUpInclineArrow = null;
            ConditionalFormatHelper.yellowDownInclineArrow = null;
            ConditionalFormatHelper.grayUpArrow = null;
            ConditionalFormatHelper.graySideArrow = null;
            ConditionalFormatHelper.grayDownArrow = null;
            ConditionalFormatHelper.grayUpInclineArrow = null;
            ConditionalFormatHelper.grayDownInclineArrow = null;
            ConditionalFormatHelper.greenUpTriangle = null;
            ConditionalFormatHelper.redDownTriangle = null;
            ConditionalFormatHelper.yellowDash = null;
            ConditionalFormatHelper.greenCircle = null;
            ConditionalFormatHelper.redCircle = null;
            ConditionalFormatHelper.yellowCircle = null;
            ConditionalFormatHelper.pinkCircle = null;
            ConditionalFormatHelper.grayCircle = null;
            ConditionalFormatHelper.blackCircle = null;
            ConditionalFormatHelper.redCircleWithBorder = null;
            ConditionalFormatHelper.blackCircleWithBorder = null;
            ConditionalFormatHelper.greenTrafficLight = null;
            ConditionalFormatHelper.yellowTrafficLight = null;
            ConditionalFormatHelper.redTrafficLight = null;
            ConditionalFormatHelper.redDiamond = null;
            ConditionalFormatHelper.yellowTriangle = null;
            ConditionalFormatHelper.greenCheckSymbol = null;
            ConditionalFormatHelper.yellowExclamationSymbol = null;
            ConditionalFormatHelper.redCrossSymbol = null;
            ConditionalFormatHelper.greenCheck = null;
            ConditionalFormatHelper.yellowExclamation = null;
            ConditionalFormatHelper.redCross = null;
            ConditionalFormatHelper.greenFlag = null;
            ConditionalFormatHelper.yellowFlag = null;
            ConditionalFormatHelper.redFlag = null;
            ConditionalFormatHelper.circleWithOneWhiteQuarter = null;
            ConditionalFormatHelper.circleWithTwoWhiteQuarters = null;
            ConditionalFormatHelper.circleWithThreeWhiteQuarters = null;
            ConditionalFormatHelper.circleWithAllWhiteQuarters = null;
            ConditionalFormatHelper.signalWithNoFillBars = null;
            ConditionalFormatHelper.signalWithOneFillBar = null;
            ConditionalFormatHelper.signalWithTwoFillBar = null;
            ConditionalFormatHelper.signalWithThreeFillBar = null;
            ConditionalFormatHelper.signalWithFourFillBar = null;
            ConditionalFormatHelper.goldStar = null;
            ConditionalFormatHelper.halfGoldStar = null;
            ConditionalFormatHelper.silverStar = null;
            ConditionalFormatHelper.oneFilledBox = null;
            ConditionalFormatHelper.twoFilledBoxes = null;
            ConditionalFormatHelper.threeFilledBoxes = null;
            ConditionalFormatHelper.fourFilledBoxes = null;
            ConditionalFormatHelper.zeroFilledBoxes = null;
        }

        /// <summary>
        /// Gets a bitmap from embedded resources.
        /// </summary>
        private static Bitmap GetBitMap(string iconName)
        {
            // The resource is looked up by its full manifest name in the assembly that defines the
            // Spreadsheet type. iconName must therefore match an embedded file under the
            // CF_IconSets folder exactly, including case.
            return new Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet.Icons.CF_IconSets." + iconName));
        }

        /// <summary>
        /// Gets the icon set condition value.
        /// </summary>
        private static double GetIconSetConditionValue(SpreadsheetColumn column, IConditionValue condition, string formatRange, out bool isGreaterThan)
        {
            // A null criterion, as for the absent upper criteria, yields a threshold of 0 with an
            // inclusive edge.
            double result = 0.0;
            isGreaterThan = false;
            if (condition != null)
            {
                // A failed lookup leaves result at 0, which is then used as a threshold of 0.
                ConditionalFormatHelper.TryGetPointValue(column, condition, formatRange, out result);
                // Only GreaterThan makes the edge exclusive, and any other operator is treated as
                // greater-than-or-equal.
                isGreaterThan = (condition.Operator == ConditionalFormatOperator.GreaterThan);
            }
            return result;
        }

        /// <summary>
        /// Evaluates color based on cell value and range.
        /// </summary>
        private static Color EvaluateColor(double cellValue, double minValue, double maxValue, Color lowestColor, Color highestColor)
        {
            // Each channel, alpha included, moves the same fraction of the way from the low color
            // to the high one, and the int cast truncates it toward zero. From 0 to 100 with
            // cellValue 30, a red channel going from 0 to 255 becomes (int)76.5 = 76.
            double fraction = (cellValue - minValue) / (maxValue - minValue);
            int deltaA = highestColor.A - lowestColor.A;
            int deltaR = highestColor.R - lowestColor.R;
            int deltaB = highestColor.B - lowestColor.B;
            int deltaG = highestColor.G - lowestColor.G;
            int alpha = (int)(fraction * deltaA + lowestColor.A);
            int red = (int)(fraction * deltaR + lowestColor.R);
            int green = (int)(fraction * deltaG + lowestColor.G);
            int blue = (int)(fraction * deltaB + lowestColor.B);
            return Color.FromArgb(alpha, red, green, blue);
        }
    }
}
