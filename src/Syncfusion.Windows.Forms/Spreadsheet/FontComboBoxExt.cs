/*
 * Extends FontComboBox so that, when Windows sends message 0x0138, it paints the text background
 * with its own BackColor. WndProc handles that message with a GDI brush that it creates, caches
 * and rebuilds when BackColor changes. Dispose frees that brush, so the control owns the handle
 * for its whole lifetime.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;


namespace Syncfusion.Windows.Forms.Spreadsheet
{
    [ToolboxItem(false)]
    public class FontComboBoxExt:FontComboBox

    {
        public FontComboBoxExt()
            : base()
        {
           
        }

       
        Color _borderColor = Color.LightGray;
        ButtonBorderStyle _borderStyle = ButtonBorderStyle.Solid;
        static int WM_PAINT = 0x0F;

        [DllImport("gdi32.dll")]
        internal static extern IntPtr CreateSolidBrush(int color);
        [DllImport("gdi32.dll")]
        internal static extern int SetBkColor(IntPtr hdc, int color);
        [DllImport("gdi32.dll")]
        internal static extern bool DeleteObject(IntPtr hObject);

        /// <summary>
        /// Native brush handed back to Windows; zero means none has been created yet or it has
        /// already been freed.
        /// </summary>
        IntPtr _backBrush = IntPtr.Zero;
        /// <summary>
        /// BackColor the cached brush was made with, compared on each message to tell when the
        /// brush is stale.
        /// </summary>
        Color _backBrushColor;

        protected override void Dispose(bool disposing)
        {
            // Deleting the brush here keeps the GDI handle from leaking; resetting it to zero
            // stops a second Dispose from deleting it twice.
            if (_backBrush != IntPtr.Zero)
            {
                DeleteObject(_backBrush);
                _backBrush = IntPtr.Zero;
            }
            base.Dispose(disposing);
        }
        
        
        /// <summary>
        /// Hidden from designer serialization, so a value set in the designer is not written into
        /// generated form code.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Color BorderColor
        {
            get { return _borderColor; }
            set { _borderColor = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ButtonBorderStyle BorderStyle
        {
            get { return _borderStyle; }
            set { _borderStyle = value; }
        }

        protected override void WndProc(ref Message m)
        {
            // Default handling runs first, so the result set below for 0x0138 replaces whatever
            // the base class returned.
            base.WndProc(ref m);

            if (m.Msg == WM_PAINT)
            {
                Graphics hDC = Graphics.FromHwnd(Handle);
                Rectangle rect = new Rectangle(0, 0, Width, Height);
            }
            else if (m.Msg == 0x0138)
            {
                // WParam is used here as the device context, and setting its background color
                // makes the text background match BackColor.
                SetBkColor(m.WParam, (ColorTranslator.ToWin32(this.BackColor)));
                // The brush is rebuilt only when it is missing or was made for an older color. For
                // example, after BackColor changes from White to Black, the White brush is deleted
                // and a Black one is created.
                if (_backBrush == IntPtr.Zero || _backBrushColor != this.BackColor)
                {
                    if (_backBrush != IntPtr.Zero)
                        DeleteObject(_backBrush);
                    _backBrush = CreateSolidBrush(ColorTranslator.ToWin32(this.BackColor));
                    _backBrushColor = this.BackColor;
                }
                IntPtr oWhiteBrush = _backBrush;
                // Returning the brush handle as the message result gives it to Windows to fill the
                // background.
                m.Result = oWhiteBrush;
            }
        }
        
    }
}
