/*
 * Sets up a flat, non-selectable WinForms button with gray Calibri 11 text on white and a square
 * size picked from the current DPI. Focus cues are always hidden.
 */
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace Syncfusion.Windows.Forms.Spreadsheet
{
    /// <summary>
    /// Represents a button control for groupping rows and columns.
    /// <summary>
    [System.ComponentModel.ToolboxItem(false)]
    public class LabelButton : Button
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LabelButton"></see>
        /// <summary>
        public LabelButton()
        {

            this.AutoSize = false;
            this.FlatStyle = FlatStyle.Flat;
            this.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.Font = new Font("Calibri", 11);
            this.ForeColor = Color.Gray;
            this.BackColor = Color.White;
            this.UseVisualStyleBackColor = true;
            // At exactly 96 DPI the square is fixed at 20 by 20. At any other DPI, both sides
            // follow the font height instead.
            if(DpiAware.GetCurrentDpi() == 96)
            {
                Height = 20; Width = 20;
            }
            else
            {
                Height = Font.Height;
                Width = Font.Height;
            }
            // Clearing Selectable stops the button from being treated as a focus target.
            this.SetStyle(ControlStyles.Selectable,false);
        }
        /// <inherhitdoc/>
        protected override bool ShowFocusCues
        {
            get
            {
                return false;
            }
        }
    }
}
