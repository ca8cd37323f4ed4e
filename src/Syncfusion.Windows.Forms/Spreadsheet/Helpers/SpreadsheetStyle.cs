using System.Drawing;

namespace Syncfusion.Windows.Forms.Spreadsheet
{
    /// <summary>
    /// The colours of the spreadsheet's own parts (headers, formula bar, name box, the box of the
    /// formula bar's buttons) in a theme, used when the visual style of the control is off.
    /// The default is the plain look.
    /// </summary>
    public class SpreadsheetStyle
    {
        public SpreadsheetStyle()
        {
            HeaderBackGroundColor = Color.FromArgb(243, 243, 243);
            HeaderForegroundColor = Color.FromArgb(68, 68, 68);
            FormulaBarBackGroundColor = Color.White;
            FormulaTextBoxBackColor = Color.White;
            FormulaTextBoxForeColor = Color.Black;
            FormulaTextBoxBorderColor = Color.FromArgb(212, 212, 212);
            NameBoxBackColor = Color.White;
            NameBoxForeColor = Color.Black;
            NameBoxBorderColor = Color.FromArgb(212, 212, 212);
            PictureBoxBackColor = Color.White;
            PictureBoxBorderColor = Color.FromArgb(212, 212, 212);
        }

        /// <summary>Gets or sets the background of the row and column headers.</summary>
        public Color HeaderBackGroundColor { get; set; }

        /// <summary>Gets or sets the text colour of the row and column headers.</summary>
        public Color HeaderForegroundColor { get; set; }

        /// <summary>Gets or sets the background of the formula bar.</summary>
        public Color FormulaBarBackGroundColor { get; set; }

        /// <summary>Gets or sets the background of the formula text box.</summary>
        public Color FormulaTextBoxBackColor { get; set; }

        /// <summary>Gets or sets the text colour of the formula text box.</summary>
        public Color FormulaTextBoxForeColor { get; set; }

        /// <summary>Gets or sets the border of the formula text box.</summary>
        public Color FormulaTextBoxBorderColor { get; set; }

        /// <summary>Gets or sets the background of the name box.</summary>
        public Color NameBoxBackColor { get; set; }

        /// <summary>Gets or sets the text colour of the name box.</summary>
        public Color NameBoxForeColor { get; set; }

        /// <summary>Gets or sets the border of the name box.</summary>
        public Color NameBoxBorderColor { get; set; }

        /// <summary>Gets or sets the background of the box of the formula bar's buttons.</summary>
        public Color PictureBoxBackColor { get; set; }

        /// <summary>Gets or sets the border of the box of the formula bar's buttons.</summary>
        public Color PictureBoxBorderColor { get; set; }
    }

    /// <summary>The colours of the Office 2016 colourful theme.</summary>
    public class Office2016ColorfulStyle : SpreadsheetStyle
    {
        public Office2016ColorfulStyle()
        {
            HeaderBackGroundColor = Color.FromArgb(245, 245, 245);
            HeaderForegroundColor = Color.FromArgb(68, 68, 68);
            FormulaBarBackGroundColor = Color.FromArgb(245, 245, 245);
            FormulaTextBoxBorderColor = Color.FromArgb(198, 198, 198);
            NameBoxBorderColor = Color.FromArgb(198, 198, 198);
            PictureBoxBackColor = Color.FromArgb(245, 245, 245);
            PictureBoxBorderColor = Color.FromArgb(198, 198, 198);
        }
    }

    /// <summary>The colours of the Office 2016 white theme.</summary>
    public class Office2016WhiteStyle : SpreadsheetStyle
    {
        public Office2016WhiteStyle()
        {
            HeaderBackGroundColor = Color.White;
            HeaderForegroundColor = Color.FromArgb(68, 68, 68);
            FormulaTextBoxBorderColor = Color.FromArgb(198, 198, 198);
            NameBoxBorderColor = Color.FromArgb(198, 198, 198);
            PictureBoxBorderColor = Color.FromArgb(198, 198, 198);
        }
    }

    /// <summary>The colours of the Office 2016 dark grey theme.</summary>
    public class Office2016DarkGrayStyle : SpreadsheetStyle
    {
        public Office2016DarkGrayStyle()
        {
            HeaderBackGroundColor = Color.FromArgb(212, 212, 212);
            HeaderForegroundColor = Color.FromArgb(38, 38, 38);
            FormulaBarBackGroundColor = Color.FromArgb(102, 102, 102);
            FormulaTextBoxBackColor = Color.FromArgb(240, 240, 240);
            FormulaTextBoxBorderColor = Color.FromArgb(171, 171, 171);
            NameBoxBackColor = Color.FromArgb(240, 240, 240);
            NameBoxBorderColor = Color.FromArgb(171, 171, 171);
            PictureBoxBackColor = Color.FromArgb(102, 102, 102);
            PictureBoxBorderColor = Color.FromArgb(171, 171, 171);
        }
    }

    /// <summary>The colours of the Office 2016 black theme.</summary>
    public class Office2016BlackStyle : SpreadsheetStyle
    {
        public Office2016BlackStyle()
        {
            HeaderBackGroundColor = Color.FromArgb(68, 68, 68);
            HeaderForegroundColor = Color.FromArgb(240, 240, 240);
            FormulaBarBackGroundColor = Color.FromArgb(38, 38, 38);
            FormulaTextBoxBackColor = Color.FromArgb(68, 68, 68);
            FormulaTextBoxForeColor = Color.White;
            FormulaTextBoxBorderColor = Color.FromArgb(106, 106, 106);
            NameBoxBackColor = Color.FromArgb(68, 68, 68);
            NameBoxForeColor = Color.White;
            NameBoxBorderColor = Color.FromArgb(106, 106, 106);
            PictureBoxBackColor = Color.FromArgb(38, 38, 38);
            PictureBoxBorderColor = Color.FromArgb(106, 106, 106);
        }
    }
}
