using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Spreadsheet.Resources;

namespace Syncfusion.Windows.Forms.Spreadsheet
{
    /// <summary>
    /// Represents PasteDropDownItem class
    /// </summary>
    public class PasteDropDownItem : ToolStripDropDownButton
    {
        /// <summary>
        /// Gets or sets the handler notified when a paste option is chosen
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal IPasteOptionChanged PasteOptionChangedHandler { get; set; }

        /// <summary>
        /// Private copy paste instance
        /// </summary>
        SpreadsheetCopyPaste copyPaste;

        #region Private PasteDropdown item fields

        /// <summary>
        /// Specifies the paste formula button
        /// </summary>
        ToolStripMenuItem PasteFormulaButton;

        /// <summary>
        /// Specifies the paste value button
        /// </summary>
        ToolStripMenuItem PasteValueButton;

        /// <summary>
        /// Specifies the paste all button
        /// </summary>
        ToolStripMenuItem PasteAllButton;

        /// <summary>
        /// Specifies the paste formula and format button
        /// </summary>
        ToolStripMenuItem PasteFormulaFormatButton;

        /// <summary>
        /// Specifies the paste value and format button
        /// </summary>
        ToolStripMenuItem PasteValueFormatButton;

        /// <summary>
        /// Specifies the paste format button
        /// </summary>
        ToolStripMenuItem PasteFormatButton;

        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="PasteDropDownItem" /> class.
        /// </summary>
        public PasteDropDownItem()
            : base()
        {
            this.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.BackColor = Color.White;
            this.DropDown.BackColor = Color.White;
            // The resource name must match the embedded resource exactly, including namespace and
            // folder; GetManifestResourceStream returns null for an unknown name and the Bitmap
            // constructor then throws, so a renamed icon breaks construction of the button.
            this.Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.CopyPaste.Icons.PasteOptions.png"));
            this.ImageScaling = ToolStripItemImageScaling.None;
            // With AutoSize off the drop-down does not grow to fit its items, so the minimum size
            // has to leave room for all six items of 30 pixels height plus a margin of 3 on each
            // side.
            this.DropDown.AutoSize = false;
            // The width of 220 matches the fixed Width given to each item below; widening one
            // without the other clips the item text or leaves a gap.
            this.DropDown.MinimumSize = new Size(220, 230);

            #region DropDown items properties setting
            // AutoSize is turned off so the fixed Width and Height below take effect; with it on
            // the item would size itself to its text and image.
            PasteAllButton = new ToolStripMenuItem()
            {
                AutoSize = false,
                Text = GridResourceWrapper.Context_PasteAll,
                BackColor = Color.White,
                Width = 220,
                Height = 30,
                Margin = new Padding(3),
                DisplayStyle = ToolStripItemDisplayStyle.ImageAndText,
                ImageScaling = ToolStripItemImageScaling.None,
                ImageAlign = ContentAlignment.MiddleLeft,
                TextImageRelation = TextImageRelation.ImageBeforeText,
                Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.CopyPaste.Icons.Paste(p).png"))
            };

            PasteFormulaButton = new ToolStripMenuItem()
            {
                AutoSize = false,
                Text = GridResourceWrapper.Context_PasteFormulas,
                BackColor = Color.White,
                Width = 220,
                Height = 30,
                Margin = new Padding(3),
                DisplayStyle = ToolStripItemDisplayStyle.ImageAndText,
                ImageScaling = ToolStripItemImageScaling.None,
                ImageAlign = ContentAlignment.MiddleLeft,
                TextImageRelation = TextImageRelation.ImageBeforeText,
                Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.CopyPaste.Icons.formula.png"))
            };

            PasteValueButton = new ToolStripMenuItem()
            {
                AutoSize = false,
                Text = GridResourceWrapper.Context_PasteValues,
                BackColor = Color.White,
                Width = 220,
                Height = 30,
                Margin = new Padding(3),
                DisplayStyle = ToolStripItemDisplayStyle.ImageAndText,
                ImageScaling = ToolStripItemImageScaling.None,
                ImageAlign = ContentAlignment.MiddleLeft,
                TextImageRelation = TextImageRelation.ImageBeforeText,
                Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.CopyPaste.Icons.Values.png"))
            };

            PasteFormulaFormatButton = new ToolStripMenuItem()
            {
                AutoSize = false,
                Text = GridResourceWrapper.PasteOption_FormulaFormat,
                BackColor = Color.White,
                Width = 220,
                Height = 30,
                Margin = new Padding(3),
                DisplayStyle = ToolStripItemDisplayStyle.ImageAndText,
                ImageScaling = ToolStripItemImageScaling.None,
                ImageAlign = ContentAlignment.MiddleLeft,
                TextImageRelation = TextImageRelation.ImageBeforeText,
                Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.CopyPaste.Icons.FormulaFormat.png"))
            };

            PasteValueFormatButton = new ToolStripMenuItem()
            {
                AutoSize = false,
                Text = GridResourceWrapper.PasteOption_ValueFormat,
                BackColor = Color.White,
                Width = 220,
                Height = 30,
                Margin = new Padding(3),
                DisplayStyle = ToolStripItemDisplayStyle.ImageAndText,
                ImageScaling = ToolStripItemImageScaling.None,
                ImageAlign = ContentAlignment.MiddleLeft,
                TextImageRelation = TextImageRelation.ImageBeforeText,
                Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.CopyPaste.Icons.ValueFormat.png"))
            };

            PasteFormatButton = new ToolStripMenuItem()
            {
                AutoSize = false,
                Text = GridResourceWrapper.Context_PasteFormat,
                BackColor = Color.White,
                Width = 220,
                Height = 30,
                Margin = new Padding(3),
                DisplayStyle = ToolStripItemDisplayStyle.ImageAndText,
                ImageScaling = ToolStripItemImageScaling.None,
                ImageAlign = ContentAlignment.MiddleLeft,
                TextImageRelation = TextImageRelation.ImageBeforeText,
                Image = new Bitmap(typeof(Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.CopyPaste.Icons.Format.png"))
            };
            #endregion
            // The order of these Add calls sets the order shown in the drop-down (all, formulas,
            // formulas with formatting, values, values with formatting, formatting) and is
            // independent of the order the items were created above.
            this.DropDownItems.Add(PasteAllButton);
            this.DropDownItems.Add(PasteFormulaButton);
            this.DropDownItems.Add(PasteFormulaFormatButton);
            this.DropDownItems.Add(PasteValueButton);
            this.DropDownItems.Add(PasteValueFormatButton);
            this.DropDownItems.Add(PasteFormatButton);

            // Wiring must run after every item is created; each guard in WireEvents skips a null
            // item, so calling it earlier would silently leave those items without a Click
            // handler.
            WireEvents();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PasteDropDownItem"/> class.
        /// </summary>
        /// <param name="changedHandler">The paste option changed handler.</param>
        public PasteDropDownItem(IPasteOptionChanged changedHandler)
            : this()
        {
            this.PasteOptionChangedHandler = changedHandler;
            // The cast yields null when the handler is not a SpreadsheetCopyPaste, and the next
            // line then dereferences it, so this constructor requires that concrete type even
            // though the parameter is typed as the interface.
            this.copyPaste = changedHandler as SpreadsheetCopyPaste;
            // Subscribing to the popup owned by the copy-paste handler means that handler keeps a
            // reference to this button; Dispose removes the subscription so the button can be
            // collected.
            this.copyPaste.PasteOptionPopup.Closed += new ToolStripDropDownClosedEventHandler(PasteOptionPopup_Closed);
        }

        void PasteOptionPopup_Closed(object sender, object e)
        {
            
        }
        #endregion

        #region Events
        /// <summary>
        /// Handles the Click event of the PasteButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        void PasteButton_Click(object sender, System.EventArgs e)
        {
          
        }
    
        /// <summary>
        /// Handles the Click event of the PasteFormulaButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        void PasteFormulaButton_Click(object sender, System.EventArgs e)
        {
            // The handler is null when the parameterless constructor is used and nobody sets the
            // property, so a click then does nothing instead of throwing.
            if (PasteOptionChangedHandler != null)
            {
                // Each item reports exactly one PasteOptions value; the handler decides how the
                // pasted cells change, this control only relays the choice.
                this.PasteOptionChangedHandler.PasteOptionChanged(PasteOptions.Formula);
            }
        }

        /// <summary>
        /// Handles the Click event of the PasteValueButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        void PasteValueButton_Click(object sender, System.EventArgs e)
        {
            if (PasteOptionChangedHandler != null)
            {
                this.PasteOptionChangedHandler.PasteOptionChanged(PasteOptions.Value);
            }
        }

        /// <summary>
        /// Handles the Click event of the PasteAllButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        void PasteAllButton_Click(object sender, System.EventArgs e)
        {
            if (PasteOptionChangedHandler != null)
            {
                // The "all" item maps to PasteOptions.Paste, not to a value named All.
                this.PasteOptionChangedHandler.PasteOptionChanged(PasteOptions.Paste);
            }
        }

        /// <summary>
        /// Handles the Click event of the PasteFormulaFormatButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        void PasteFormulaFormatButton_Click(object sender, System.EventArgs e)
        {
            if (PasteOptionChangedHandler != null)
            {
                this.PasteOptionChangedHandler.PasteOptionChanged(PasteOptions.FormulaFormat);
            }
        }

        /// <summary>
        /// Handles the Click event of the PasteValueFormatButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        void PasteValueFormatButton_Click(object sender, System.EventArgs e)
        {
            if (PasteOptionChangedHandler != null)
            {
                this.PasteOptionChangedHandler.PasteOptionChanged(PasteOptions.ValueFormat);
            }
        }

        /// <summary>
        /// Handles the Click event of the PasteFormatButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        void PasteFormatButton_Click(object sender, System.EventArgs e)
        {
            if (PasteOptionChangedHandler != null)
            {
                this.PasteOptionChangedHandler.PasteOptionChanged(PasteOptions.Format);
            }
        }
        #endregion

        /// <summary>
        /// Wires the events.
        /// </summary>
        void WireEvents()
        {
            // The null checks only matter if WireEvents runs before the items exist; after the
            // constructor every item is non-null.
            if (PasteFormulaButton != null)
            {
                this.PasteFormulaButton.Click += new System.EventHandler(PasteFormulaButton_Click);
            }

            if (PasteValueButton != null)
            {
                this.PasteValueButton.Click += new System.EventHandler(PasteValueButton_Click);
            }

            if (PasteAllButton != null)
            {
                this.PasteAllButton.Click += new System.EventHandler(PasteAllButton_Click);
            }

            if (PasteFormulaFormatButton != null)
            {
                this.PasteFormulaFormatButton.Click += new System.EventHandler(PasteFormulaFormatButton_Click);
            }

            if (PasteValueFormatButton != null)
            {
                this.PasteValueFormatButton.Click += new System.EventHandler(PasteValueFormatButton_Click);
            }

            if (PasteFormatButton != null)
            {
                this.PasteFormatButton.Click += new System.EventHandler(PasteFormatButton_Click);
            }
        }

        /// <summary>
        /// Unwires the events.
        /// </summary>
        void UnWireEvents()
        {
            if (PasteFormulaButton != null)
            {
                // Removing a new delegate instance works because delegates compare equal by target
                // and method, so it detaches the handler added in WireEvents.
                this.PasteFormulaButton.Click -= new System.EventHandler(PasteFormulaButton_Click);
            }

            if (PasteValueButton != null)
            {
                this.PasteValueButton.Click -= new System.EventHandler(PasteValueButton_Click);
            }
   
            if (PasteAllButton != null)
            {
                this.PasteAllButton.Click -= new System.EventHandler(PasteAllButton_Click);
            }
  
            if (PasteFormulaFormatButton != null)
            {
                this.PasteFormulaFormatButton.Click -= new System.EventHandler(PasteFormulaFormatButton_Click);
            }

            if (PasteValueFormatButton != null)
            {
                this.PasteValueFormatButton.Click -= new System.EventHandler(PasteValueFormatButton_Click);
            }
      
            if (PasteFormatButton != null)
            {
                this.PasteFormatButton.Click -= new System.EventHandler(PasteFormatButton_Click);
            }
        }

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public new void Dispose()
        {
            // Hiding Dispose with new means a caller holding the base type calls the base Dispose
            // instead; the protected override below still runs in both cases because the base
            // Dispose routes to it.
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes unmanaged and managed resources of paste drop down button.
        /// </summary>
        /// <param name="disposing"><b>True</b> if called from Dispose method; Otherwise, <b>false</b>.  </param>
        protected override void Dispose(bool disposing)
        {
            // When called from a finalizer other managed objects may already be finalized, so
            // unwiring and releasing references is done only for explicit disposal.
            if (!disposing)
                return;
            UnWireEvents();
            // copyPaste is null when the parameterless constructor was used, because no popup
            // subscription exists in that case.
            if (this.copyPaste != null)
                this.copyPaste.PasteOptionPopup.Closed -= new ToolStripDropDownClosedEventHandler(PasteOptionPopup_Closed);
            // Clearing the field makes a second Dispose skip the popup unsubscription instead of
            // repeating it.
            this.copyPaste = null;
            // The base call comes last so the item handlers and popup subscription are removed
            // before the drop-down and its items are torn down.
            base.Dispose(disposing);
        }
    }
}
