using System;


using System.Windows.Forms;

using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using System.Drawing;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// The <see cref="ListItemDrawEventArgs"/> type provides  draw event information about the <see cref="EditableListBox"/>    
    /// </summary>
    public class ListItemDrawEventArgs : EventArgs
    { 
        bool selected;
        bool handled;
        int index;
        /// <summary>
        /// Defaults to the platform's default control back colour until a handler sets it; the
        /// constructor does not take a back colour.
        /// </summary>
        Color backColor = Control.DefaultBackColor;

       /// <summary>
       /// Initializes new instance of ListItemDrawEventArgs class
       /// </summary>
       /// <param name="selected"></param>
       /// <param name="index"></param>
        public ListItemDrawEventArgs(bool selected, int index)
        {
            this.selected = selected;
            this.index = index;
            // Always starts false; only a handler setting Handled changes it afterwards.
            this.handled = false;
        }

        /// <summary>
        /// If true item is selected
        /// </summary>
        public bool Selected
        {
            get
            {
                return selected;
            }
        }

        /// <summary>
        /// BackColor
        /// </summary>
        public Color BackColor
        {
            get
            {
                return this.backColor;
            }
            set
            {
                this.backColor = value;
            }
        }

        /// <summary>
        /// Index item position
        /// </summary>
        public int Index
        {
            // Writable after construction, unlike Selected, which only the constructor sets.
            set
            {
                index = value;
            }
            get
            {
                return index;
            }
        }

        /// <summary>
        /// Handled items
        /// </summary>
        public bool Handled
        {            
            set
            {
                handled = value;
            }
            get
            {
                return handled;
            }
        }

    }
}
