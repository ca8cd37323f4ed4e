/*
 * Supplies a blue-toned color set by overriding Office12ColorTable. Eight colors are held in
 * instance fields: the two tool strip gradient colors are returned straight from their properties,
 * and the other six are copied into fixed slots of the color array inside InitColors. Other
 * properties either return fixed RGB literals or read an OfficeColors entry at an index that
 * InitColors also assigns. InitColors runs the base fill first and then overwrites chosen slots,
 * so the base values survive only in slots this class leaves alone.
 */
using System.Drawing;
using System.Drawing.Drawing2D;


namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Represents a custom blue color table.
    /// </summary>
    
    public class CustomOfficeBlue:Office12ColorTable
    {
        /// <summary>
        /// Field initializers supply the defaults the parameterless constructor keeps; the
        /// eight-argument constructor overwrites all of them. The first two feed
        /// ToolStripGradientBegin and ToolStripGradientEnd directly, while the rest are read only
        /// inside InitColors.
        /// </summary>
        Color toolStripGradientBegin = Color.FromArgb(213,219,231);
        Color toolStripGradientEnd = Color.FromArgb(193, 197, 222);
        /// <summary>
        /// Copied into slots 81 and 82 by InitColors as the begin and end of the
        /// status-controls-area separator.
        /// </summary>
        Color separatorStatusControlsAreaBegin = Color.FromArgb(231,232,235);
        Color separatorStatusControlsAreaEnd = Color.FromArgb(174,180,186);
        /// <summary>
        /// These three go into slots 78, 79 and 80 in that order, so the separator runs from a
        /// light blue through mid gray to a light gray.
        /// </summary>
        Color separatorGradientBegin = Color.FromArgb(225,237,250);
        Color separatorGradientMiddle = Color.FromArgb(140,140,140);
        Color separatorGradientEnd = Color.FromArgb(225, 225, 225); 
        /// <summary>
        /// Defaults to opaque black and is written into slot 83 by InitColors.
        /// </summary>
        Color toolStripBorderColor = Color.FromArgb(0, 0, 0);
        /// <summary>
        /// Initializes a new instance of the CustomOfficeBlue class.
        /// </summary>
        public CustomOfficeBlue()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the CustomOfficeBlue class with the specified color set
        /// </summary>
        /// <param name="toolStripGradientBegin">Color to be applied to the toolstrip gradient begin</param>
        /// <param name="toolStripGradientEnd">Color to be applied to the toolstrip gradient end</param>
        /// <param name="separatorStatusControlsAreaBegin">Color to be applied to the begin part of the status controls area seperator</param>
        /// <param name="separatorStatusControlsAreaEnd">Color to be applied to the end part of the status controls area seperator</param>
        /// <param name="separatorGradientBegin">Color to be applied to the gradient begin of the general seperator</param>
        /// <param name="separatorGradientMiddle">Color to be applied to the gradient middle of the general seperator</param>
        /// <param name="separatorGradientEnd">Color to be applied to the gradient end of the general seperator</param>
        /// <param name="toolStripBorderColor">Color to be applied to the rectangular border of the toolstrip</param>
        public CustomOfficeBlue(System.Drawing.Color toolStripGradientBegin, System.Drawing.Color toolStripGradientEnd, System.Drawing.Color separatorStatusControlsAreaBegin,
            System.Drawing.Color separatorStatusControlsAreaEnd, System.Drawing.Color separatorGradientBegin, System.Drawing.Color separatorGradientMiddle, System.Drawing.Color separatorGradientEnd, System.Drawing.Color toolStripBorderColor)
        {
            // Each parameter has the same name as a field and hides it, so the this. qualifier is
            // what makes the value reach the field. Without it every line would assign a parameter
            // to itself and the defaults would remain.
            this.toolStripGradientBegin = toolStripGradientBegin;
            this.toolStripGradientEnd = toolStripGradientEnd;
            this.separatorStatusControlsAreaBegin = separatorStatusControlsAreaBegin;
            this.separatorStatusControlsAreaEnd = separatorStatusControlsAreaEnd;
            this.separatorGradientBegin = separatorGradientBegin;
            this.separatorGradientMiddle = separatorGradientMiddle;
            this.separatorGradientEnd = separatorGradientEnd;
            this.toolStripBorderColor = toolStripBorderColor;
        }

        /// <summary>
        /// Gets the Color to be applied to the toolstrip gradient begin.
        /// </summary>
        public override Color ToolStripGradientBegin
        {
            get
            {
                // Returns the field rather than an array slot, so it reflects the value the field
                // holds at the moment of the read.
                return this.toolStripGradientBegin;
            }
        }

        /// <summary>
        /// Gets the Color to be applied to the toolstrip gradient end.
        /// </summary>
        public override Color ToolStripGradientEnd
        {
            get
            {
                return this.toolStripGradientEnd;
            }
        }

        /// <summary>
        /// A fixed light blue to near-white pair, where the begin color (210, 224, 240) is darker
        /// than the end color (242, 248, 255); neither constructor can change it.
        /// </summary>
        public override Color ToolStripHighlightGradientBegin
        {
            get
            {
                return Color.FromArgb(210, 224, 240);
            }
        }

        public override Color ToolStripHighlightGradientEnd
        {
            get
            {
                return Color.FromArgb(242, 248, 255);
            }
        }

        /// <summary>
        /// This is the same RGB value (21, 66, 139) that RibbonTabText and RibbonTabInactiveText
        /// return.
        /// </summary>
        public override Color CaptionText
        {
            get
            {
                return Color.FromArgb(21, 66, 139);
            }
        }

        public override Color LauncherBackground
        {
            get
            {
                return Color.FromArgb(255, 228, 123);
            }
        }

        public override Color GroupGradientBegin
        {
            get
            {
                return Color.FromArgb(201, 221, 246);
            }
        }

        public override Color GroupGradientEnd
        {
            get
            {
                return Color.FromArgb(160, 189, 224);
            }
        }

        public override Color GroupBorder
        {
            get
            {
                return Color.FromArgb(138, 173, 219);
            }
        }

        /// <summary>
        /// The four title gradient properties read indexes 72 through 75, and InitColors sets those
        /// slots. For example, index 72 receives (231, 239, 255) and index 73 receives (203, 223,
        /// 244).
        /// </summary>
        public override Color ActiveTitleGradientBegin
        {
            get
            {
                return OfficeColors[72];
            }
        }

        public override Color ActiveTitleGradientEnd
        {
            get
            {
                return OfficeColors[73];
            }
        }

        public override Color InActiveTitleGradientBegin
        {
            get
            {
                return OfficeColors[74];
            }
        }

        public override Color InActiveTitleGradientEnd
        {
            get
            {
                return OfficeColors[75];
            }
        }

        /// <summary>
        /// Reads index 35, which InitColors overwrites with (191, 219, 254) after the base fill.
        /// RibbonBorderInactive reads index 36, which is set to (204, 216, 232).
        /// </summary>
        public override Color RibbonBorder
        {
            get
            {
                return OfficeColors[35];
            }
        }

        public override Color RibbonBorderInactive
        {
            get
            {
                return OfficeColors[36];
            }
        }

        public override Color RibbonTabText
        {
            get
            {
                return Color.FromArgb(21, 66, 139);
            }
        }

        /// <summary>
        /// Returns the same value as RibbonTabText, so inactive tab text is drawn in the same color
        /// as active tab text.
        /// </summary>
        public override Color RibbonTabInactiveText
        {
            get
            {
                return Color.FromArgb(21, 66, 139);
            }
        }

        public override Color RibbonText
        {
            get
            {
                return Color.FromArgb(32, 24, 32);
            }
        }

        public override Color RibbonTitleText
        {
            get
            {
                return Color.FromArgb(105, 112, 121);
            }
        }

        /// <summary>
        /// The selected and pressed system button colors are fixed literals. Only the plain
        /// gradient and the plain border come from array slots 45 to 47.
        /// </summary>
        public override Color SystemButtonSelectedGradientBegin
        {
            get
            {
                return Color.FromArgb(251, 253, 255);
            }
        }

        public override Color SystemButtonSelectedGradientEnd
        {
            get
            {
                return Color.FromArgb(210, 228, 254);
            }
        }

        public override Color SystemButtonSelectedHighlight
        {
            get
            {
                return Color.FromArgb(227, 237, 251);
            }
        }

        public override Color SystemButtonPressedGradientBegin
        {
            get
            {
                return Color.FromArgb(182, 205, 231);
            }
        }

        public override Color SystemButtonPressedGradientEnd
        {
            get
            {
                return Color.FromArgb(132, 178, 233);
            }
        }

        public override Color SystemButtonPressedHighlight
        {
            get
            {
                return Color.FromArgb(192, 231, 252);
            }
        }

        public override Color SystemButtonForeground
        {
            get
            {
                return Color.FromArgb(101, 101, 101);
            }
        }

        /// <summary>
        /// Matches SystemButtonForeground (101, 101, 101), so the button glyph keeps its color when
        /// the button is selected.
        /// </summary>
        public override Color SystemButtonForegroundSelected
        {
            get
            {
                return Color.FromArgb(101, 101, 101);
            }
        }

        public override Color SystemButtonBorderSelected
        {
            get
            {
                return Color.FromArgb(192, 212, 237);
            }
        }

        public override Color SystemButtonBorderPressed
        {
            get
            {
                return Color.FromArgb(161, 190, 228);
            }
        }

        /// <summary>
        /// A fixed RGB value that neither constructor argument nor InitColors affects.
        /// </summary>
        public override Color MenuButtonNormal
        {
            get
            {
                return Color.FromArgb(156,170,198); 
            }
        }

        /// <summary>
        /// Reads index 86, which InitColors sets to (233, 234, 238).
        /// </summary>
        public override Color PanelBackground
        {
            get
            {
                return OfficeColors[86];
            }
        }

        /// <summary>
        /// Indexes 45, 46 and 47 are set in InitColors to (232, 241, 252), (210, 225, 244) and
        /// (119, 147, 185). They serve this property, SystemButtonGradientEnd and
        /// SystemButtonBorder respectively.
        /// </summary>
        public override Color SystemButtonGradientBegin
        {
            get
            {
                return OfficeColors[45];
            }
        }

        public override Color SystemButtonGradientEnd
        {
            get
            {
                return OfficeColors[46];
            }
        }

        public override Color SystemButtonBorder
        {
            get
            {
                return OfficeColors[47];
            }
        }

        /// <summary>
        /// Reads index 87 (106, 126, 197), and OfficeArrowGradientEnd reads index 88 (64, 70, 90),
        /// so the arrow gradient darkens from start to end.
        /// </summary>
        public override Color OfficeArrowGradientBegin
        {
            get
            {
                return OfficeColors[87];
            }
        }

        public override Color OfficeArrowGradientEnd
        {
            get
            {
                return OfficeColors[88];
            }
        }

        /// <summary>
        /// Indexes 107 and 108 hold (231, 239, 247) and (141, 178, 227) after InitColors, and
        /// TabItemSeparator reads index 109 (115, 156, 197).
        /// </summary>
        public override Color RibbonPanelBorderBegin
        {
            get
            {
                return OfficeColors[107];
            }
        }

        public override Color RibbonPanelBorderEnd
        {
            get
            {
                return OfficeColors[108];
            }
        }

        public override Color TabItemSeparator
        {
            get
            {
                return OfficeColors[109];
            }
        }

        /// <summary>
        /// Receives the color array by reference and fills it in place. Every slot assigned here
        /// must already exist in the array the base call leaves behind, or the assignment throws
        /// IndexOutOfRangeException.
        /// </summary>
        protected override void InitColors(ref Color[] colors)
        {
            // The base fill must come first. Calling it after these assignments would overwrite
            // the custom values with the base ones.
            base.InitColors(ref colors);

            // The literal slots below replace base entries. Later properties read several of them,
            // for example 35, 36 and 72 to 75.
            colors[59] = Color.FromArgb(206, 227, 247);
            colors[60] = Color.FromArgb(181, 207, 239);
            colors[61] = Color.FromArgb(156, 174, 206);
            colors[35] = Color.FromArgb(191, 219, 254);
            colors[36] = Color.FromArgb(204, 216, 232);
            // Slots 22 and 23 receive the identical value (194, 217, 240).
            colors[22] = Color.FromArgb(194, 217, 240);
            colors[23] = Color.FromArgb(194, 217, 240);
            colors[24] = Color.FromArgb(200, 224, 255);
            colors[25] = Color.FromArgb(214, 237, 255);
            colors[26] = Color.FromArgb(223, 233, 245);
            colors[27] = Color.FromArgb(210, 221, 242);
            colors[28] = Color.FromArgb(200, 224, 255);
            colors[29] = Color.FromArgb(214, 237, 255);
            colors[62] = Color.FromArgb(189, 211, 247);
            colors[63] = Color.FromArgb(222, 235, 255);
            colors[64] = Color.FromArgb(222, 231, 247);
            colors[65] = Color.FromArgb(247, 247, 255);
            colors[66] = Color.FromArgb(115, 154, 206);
            colors[67] = Color.FromArgb(173, 211, 255);
            colors[68] = Color.FromArgb(247, 247, 255);
            colors[69] = Color.FromArgb(198, 219, 247);
            colors[70] = Color.FromArgb(198, 211, 239);
            colors[71] = Color.FromArgb(198, 219, 247);
            colors[72] = Color.FromArgb(231, 239, 255);
            colors[73] = Color.FromArgb(203, 223, 244);
            colors[74] = Color.FromArgb(229, 233, 237);
            colors[75] = Color.FromArgb(217, 225, 233);
            colors[41] = Color.FromArgb(226, 238, 253);
            colors[42] = Color.FromArgb(156, 189, 231);
            colors[43] = Color.FromArgb(239, 239, 247);
            colors[44] = Color.FromArgb(206, 215, 231);

            // These six slots come from the instance fields, so they are the only part of the
            // array a caller can set through the constructor.
            colors[78] = separatorGradientBegin;
            colors[79] = separatorGradientMiddle;
            colors[80] = separatorGradientEnd;
            colors[83] = toolStripBorderColor;
            colors[81] = separatorStatusControlsAreaBegin;
            colors[82] = separatorStatusControlsAreaEnd;
            colors[76] = Color.FromArgb(142, 173, 213);
            colors[77] = Color.FromArgb(231, 240, 251);
            colors[77] = Color.FromArgb(235, 235, 235);
            colors[84] = Color.FromArgb(221, 231, 238);
            colors[85] = Color.FromArgb(174, 203, 232);
            colors[86] = Color.FromArgb(233, 234, 238);

            // Backing values for the system button and arrow properties above.
            colors[45] = Color.FromArgb(232, 241, 252);
            colors[46] = Color.FromArgb(210, 225, 244);
            colors[47] = Color.FromArgb(119, 147, 185);
            colors[87] = Color.FromArgb(106, 126, 197);
            colors[88] = Color.FromArgb(64, 70, 90);
            colors[107] = Color.FromArgb(231, 239, 247);
            colors[108] = Color.FromArgb(141, 178, 227);
            colors[109] = Color.FromArgb(115, 156, 197);
            // No override in this class reads slots 89 to 106 or 115 to 118 directly.
            colors[89] = Color.FromArgb(226, 238, 251);
            colors[90] = Color.FromArgb(195, 215, 236);
            colors[91] = Color.FromArgb(83, 128, 173);
            colors[92] = Color.FromArgb(245, 249, 253);
            colors[93] = Color.FromArgb(206, 226, 247);
            colors[94] = Color.FromArgb(242, 246, 250);
            colors[95] = Color.FromArgb(185, 209, 234);
            colors[96] = Color.FromArgb(233, 233, 233);
            colors[97] = Color.FromArgb(198, 202, 206);
            colors[98] = Color.FromArgb(240, 240, 240);
            colors[99] = Color.FromArgb(191, 203, 216);
            colors[100] = Color.FromArgb(96, 112, 145);
            colors[101] = Color.FromArgb(204, 224, 245);
            colors[102] = Color.FromArgb(168, 205, 242);
            colors[103] = Color.FromArgb(57, 114, 172);
            colors[104] = Color.FromArgb(161, 202, 243);
            colors[105] = Color.FromArgb(108, 166, 240);
            colors[106] = Color.FromArgb(19, 76, 134);
            colors[115] = Color.FromArgb(176, 209, 242);
            colors[116] = Color.FromArgb(221, 233, 246);
            colors[117] = Color.FromArgb(207, 219, 232);
            colors[118] = Color.FromArgb(226, 233, 234);
        }
    }
}
