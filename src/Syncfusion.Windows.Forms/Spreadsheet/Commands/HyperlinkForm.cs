/*
 * Builds and runs a dialog that adds or edits the hyperlink on the active grid's current cell.
 * OnLoaded reads the cell's last hyperlink into the fields and checks one of three radio buttons
 * (web or file, place in workbook, e-mail); that choice shows or hides the subject field. OK calls
 * OnApplySettings, which checks a place reference, pushes an undo snapshot, creates a link if the
 * cell has none, and then writes the type, address, display text and screen tip. Remove runs the
 * spreadsheet's RemoveHyperlink command and closes the dialog; Cancel only closes it. WireEvents
 * and UnWireEvents attach and detach the three button handlers as a pair.
 */
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
using Syncfusion.Windows.Forms.Spreadsheet.History;
using Syncfusion.Windows.Forms.Spreadsheet.Resources;
using Syncfusion.XlsIO;

namespace Syncfusion.Windows.Forms.Spreadsheet.Commands
{
    /// <summary>
    /// The dialog that inserts or edits the hyperlink of the current cell: to a web page or
    /// file, to a place in this workbook ("Sheet1!A1"), or to an e-mail address (with subject);
    /// the text shown in the cell and the screen tip. Applying it is one undo step.
    /// </summary>
    public class HyperlinkForm : CommandBaseForm
    {
        private const string UrlPattern = @"\(?\b(http://|https://|www[.]|mailto:|ftp|gopher|telnet|file|notes|ms-help)[-A-Za-z0-9+&@#/%?=~_()|!:,.;]*[-A-Za-z0-9+&@#/%=~_()|]";

        private readonly RadioButton webButton = new RadioButton();
        private readonly RadioButton placeButton = new RadioButton();
        private readonly RadioButton mailButton = new RadioButton();
        private readonly TextBox displayText = new TextBox();
        private readonly TextBox addressText = new TextBox();
        private readonly TextBox subjectText = new TextBox();
        private readonly TextBox screenTipText = new TextBox();
        private readonly Label addressLabel = new Label();
        private readonly Label subjectLabel = new Label();
        private readonly Button okButton = new Button();
        private readonly Button cancelButton = new Button();
        private readonly Button removeButton = new Button();
        /// <summary>
        /// Stays null until OnLoaded finds a link on the cell or OnApplySettings creates one; after
        /// that, OnApplySettings edits this link in place rather than adding a second one.
        /// </summary>
        private IHyperLink hyperlink;

        public HyperlinkForm()
        {
            ClientSize = new Size(460, 230);
            webButton.Text = GridResourceWrapper.HLink_WebPage;
            placeButton.Text = GridResourceWrapper.HLink_PlaceInDocument;
            mailButton.Text = GridResourceWrapper.HLink_EmailAddress;
            // The three radio buttons share the form as parent, so checking one unchecks the
            // others. They stack 26 pixels apart from y 10, above the first field row at 96.
            int y = 10;
            foreach (RadioButton button in new[] { webButton, placeButton, mailButton })
            {
                button.Location = new Point(10, y);
                button.Width = 200;
                // Every change of kind re-runs UpdateKind, so the subject row follows the e-mail
                // button.
                button.CheckedChanged += (s, e) => UpdateKind();
                Controls.Add(button);
                y += 26;
            }
            // Field rows sit 28 pixels apart, with the label at x 10 and the text box at x 125.
            AddField(GridResourceWrapper.HLink_TextToDisplay, displayText, 96);
            addressLabel.Text = GridResourceWrapper.HLink_Address;
            AddField(addressLabel, addressText, 124);
            subjectLabel.Text = GridResourceWrapper.HLink_Subject;
            AddField(subjectLabel, subjectText, 152);
            AddField(GridResourceWrapper.HLink_ScreenTip, screenTipText, 180);
            okButton.Text = GridResourceWrapper.Ok;
            okButton.SetBounds(290, 10, 75, 25);
            cancelButton.Text = GridResourceWrapper.Cancel;
            cancelButton.SetBounds(375, 10, 75, 25);
            removeButton.Text = GridResourceWrapper.HLink_Remove;
            removeButton.SetBounds(290, 42, 160, 25);
            Controls.Add(okButton);
            Controls.Add(cancelButton);
            Controls.Add(removeButton);
        }

        /// <summary>
        /// Gets the hyperlink being edited (null while a new one is inserted).
        /// </summary>
        public IHyperLink Hyperlink
        {
            get { return hyperlink; }
        }

        /// <summary>Gets or sets the address (web page or file, cell reference, or e-mail address).</summary>
        public string Address
        {
            get { return addressText.Text; }
            set { addressText.Text = value; }
        }

        /// <summary>Gets or sets the text the cell shows.</summary>
        public string TextToDisplay
        {
            get { return displayText.Text; }
            set { displayText.Text = value; }
        }

        /// <summary>Gets or sets the screen tip.</summary>
        public string ScreenTip
        {
            get { return screenTipText.Text; }
            set { screenTipText.Text = value; }
        }

        /// <summary>Gets or sets the subject of an e-mail link.</summary>
        public string Subject
        {
            get { return subjectText.Text; }
            set { subjectText.Text = value; }
        }

        /// <summary>
        /// Gets or sets the kind of link: Url (web page), Unc (place in this workbook) or File;
        /// an e-mail link is a Url to "mailto:".
        /// </summary>
        public ExcelHyperLinkType LinkType
        {
            // The e-mail and web buttons both read as Url; IsMail tells them apart.
            get { return placeButton.Checked ? ExcelHyperLinkType.Unc : ExcelHyperLinkType.Url; }
            set
            {
                // Any type other than Unc, File included, checks the web button.
                if (value == ExcelHyperLinkType.Unc)
                    placeButton.Checked = true;
                else
                    webButton.Checked = true;
            }
        }

        /// <summary>
        /// Gets or sets whether the link is an e-mail address.
        /// </summary>
        public bool IsMail
        {
            get { return mailButton.Checked; }
            // Setting false does nothing; another kind has to be chosen through LinkType.
            set { if (value) mailButton.Checked = true; }
        }

        private void AddField(string label, TextBox box, int y)
        {
            AddField(new Label { Text = label }, box, y);
        }

        private void AddField(Label label, TextBox box, int y)
        {
            label.SetBounds(10, y + 3, 110, 20);
            box.SetBounds(125, y, 325, 23);
            Controls.Add(label);
            Controls.Add(box);
        }

        private void UpdateKind()
        {
            // Shows the subject label and box only for e-mail links.
            subjectLabel.Visible = subjectText.Visible = mailButton.Checked;
        }

        private IRange CurrentRange
        {
            get
            {
                // Looked up on every use from the active grid's current cell and the form's
                // WorkSheet.
                var currentCell = WeltaTro.ActiveGrid.CurrentCell;
                return WorkSheet.Range[currentCell.RowIndex, currentCell.ColumnIndex];
            }
        }

        /// <summary>
        /// Fills the dialog from the hyperlink of the current cell, if it has one.
        /// </summary>
        protected override void OnLoaded()
        {
            // Falls back to the workbook's active sheet when no sheet was set, because
            // CurrentRange needs one.
            if (WorkSheet == null && WeltaTro != null)
                WorkSheet = WeltaTro.Workbook.ActiveSheet;
            IRange range = CurrentRange;
            // Remove is offered only when the cell already has a link.
            removeButton.Visible = range.Hyperlinks.Count > 0;
            if (range.Hyperlinks.Count > 0)
            {
                // When a cell holds several links, the last one is edited.
                hyperlink = range.Hyperlinks[range.Hyperlinks.Count - 1];
                displayText.Text = hyperlink.TextToDisplay;
                screenTipText.Text = hyperlink.ScreenTip;
                string address = hyperlink.Address ?? string.Empty;
                if (hyperlink.Type == ExcelHyperLinkType.Unc)
                {
                    placeButton.Checked = true;
                    addressText.Text = address;
                }
                else if (address.StartsWith("mailto", StringComparison.OrdinalIgnoreCase))
                {
                    mailButton.Checked = true;
                    string[] parts = address.Split('?');
                    addressText.Text = parts[0];
                    if (parts.Length > 1)
                        subjectText.Text = parts[1].Replace("subject=", string.Empty).Replace("%20", " ");
                }
                else
                {
                    webButton.Checked = true;
                    addressText.Text = address;
                }
            }
            else
            {
                webButton.Checked = true;
                // For formula, number and date cells, the display box shows a placeholder and is
                // locked; OnApplySettings then swaps the placeholder for the cell's own text.
                if (range.HasFormula || range.HasNumber || range.HasDateTime)
                {
                    displayText.Text = GridResourceWrapper.HLink_SelectInDocument;
                    displayText.Enabled = false;
                }
                else
                {
                    displayText.Text = range.DisplayText;
                }
            }
            UpdateKind();
            base.OnLoaded();
        }

        /// <summary>
        /// Puts the link on the current cell: a web address matching the URL pattern is a Url,
        /// else a File; a place in the workbook must name an existing sheet and cell.
        /// </summary>
        protected override void OnApplySettings()
        {
            IRange range = CurrentRange;
            string text = displayText.Text;
            // Empty text or the placeholder falls back to the cell's display text, or to the
            // address when the cell shows nothing.
            if (string.IsNullOrEmpty(text) || text == GridResourceWrapper.HLink_SelectInDocument)
                text = string.IsNullOrEmpty(range.DisplayText) ? addressText.Text : range.DisplayText;

            if (placeButton.Checked)
            {
                // An empty place address defaults to the current sheet's name, then "!", then the
                // default cell from the resources.
                string address = string.IsNullOrEmpty(addressText.Text) ? WorkSheet.Name + "!" + GridResourceWrapper.HLink_DefaultCell : addressText.Text;
                // An invalid reference shows a warning and returns before the history push or any
                // link change. The cell is left as it was, and base.OnApplySettings is not called.
                if (!IsValidReference(address))
                {
                    WeltaTro.DisplayMessageBox(GridResourceWrapper.ValidationMessage_InvalidRerence, GridResourceWrapper.Caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                addressText.Text = address;
            }

            // The snapshot is pushed before the link is created or changed, so undo restores the
            // cell's earlier link state.
            if (WeltaTro.HistoryManager.Enabled)
                WeltaTro.HistoryManager.Push(new HistoryHyperlinkCommand(range, WeltaTro));
            if (hyperlink == null)
                hyperlink = WorkSheet.HyperLinks.Add(range);

            if (placeButton.Checked)
            {
                hyperlink.Type = ExcelHyperLinkType.Unc;
                hyperlink.Address = addressText.Text;
            }
            else if (mailButton.Checked)
            {
                hyperlink.Type = ExcelHyperLinkType.Url;
                string address = addressText.Text.StartsWith("mailto:", StringComparison.OrdinalIgnoreCase) ? addressText.Text : "mailto:" + addressText.Text;
                hyperlink.Address = string.IsNullOrEmpty(subjectText.Text) ? address : address + "?subject=" + subjectText.Text.Replace(" ", "%20");
            }
            else
            {
                // An address with no matching prefix, such as a local path, is stored as a File
                // link.
                hyperlink.Type = Regex.IsMatch(addressText.Text, UrlPattern) ? ExcelHyperLinkType.Url : ExcelHyperLinkType.File;
                hyperlink.Address = addressText.Text;
            }
            hyperlink.TextToDisplay = text;
            // An empty screen tip takes the final address.
            hyperlink.ScreenTip = string.IsNullOrEmpty(screenTipText.Text) ? hyperlink.Address : screenTipText.Text;
            // Repaints only the linked cell.
            WeltaTro.ActiveGrid.InvalidateCell(range.Row, range.Column);
            base.OnApplySettings();
        }

        private bool IsValidReference(string address)
        {
            // Splits at the last '!' and strips quotes, so "'My Sheet'!B2" checks sheet "My Sheet"
            // and cell "B2". With no '!', or with one at position 0, the whole text is read as a
            // cell on the current sheet.
            int bang = address.LastIndexOf('!');
            string sheetName = bang > 0 ? address.Substring(0, bang).Replace("'", string.Empty) : WorkSheet.Name;
            string cell = bang > 0 ? address.Substring(bang + 1) : address;
            // Any exception while resolving the sheet or the cell counts as an invalid reference.
            try
            {
                IWorksheet sheet = WeltaTro.Workbook.Worksheets[sheetName];
                return sheet != null && sheet.Range[cell] != null;
            }
            catch (Exception)
            {
                return false;
            }
        }

        protected override void WireEvents()
        {
            okButton.Click += OkButton_Click;
            cancelButton.Click += CancelButton_Click;
            removeButton.Click += RemoveButton_Click;
            base.WireEvents();
        }

        protected override void UnWireEvents()
        {
            okButton.Click -= OkButton_Click;
            cancelButton.Click -= CancelButton_Click;
            removeButton.Click -= RemoveButton_Click;
            base.UnWireEvents();
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            OnApplySettings();
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            CancelAction();
        }

        private void RemoveButton_Click(object sender, EventArgs e)
        {
            // Removal goes through the RemoveHyperlink command, and then the dialog closes without
            // applying the fields.
            WeltaTro.Commands.RemoveHyperlink.Execute(null);
            CancelAction();
        }
    }
}
