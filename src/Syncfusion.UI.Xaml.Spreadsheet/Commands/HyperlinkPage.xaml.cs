/*
 * Drives a dialog that creates, edits or removes a hyperlink on the current cell of the active
 * sheet, or on the first selected shape when shapes are selected. OnPageLoaded reads any existing
 * link and checks one of four radio modes: web or file address, sheet reference, new document, or
 * e-mail. It then fills the matching text boxes. The text-changed, key and checked handlers enable
 * OK when the active mode's input box has text, and they copy that input into the display-text box
 * until DisplayText holds a value. OK runs OnApplySettings, which pushes an undo entry for cells,
 * adds a link if none was loaded, writes the type, address and text for the checked mode, and
 * redraws the cell; Remove deletes the link and closes.
 */
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.UI.Xaml.Spreadsheet.Resources;
using Syncfusion.XlsIO;
using Syncfusion.XlsIO.Implementation.Shapes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Windows.Storage;
using Windows.Storage.AccessCache;
using Windows.Storage.Pickers;
using Windows.System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    /// <summary>
    /// Represents the Hyperlink dialog of <see cref="WeltaTro"/>.
    /// </summary>
    public sealed partial class HyperlinkPage : CommandPage,INotifyPropertyChanged
    {
        #region Fields

        /// <summary>
        /// Represents the file picker of spreadsheet hyperlinkdialog
        /// </summary>
        private FileOpenPicker filePicker;

        /// <summary>
        /// Represents the excelengine of hyperlink dialog
        /// </summary>
        private ExcelEngine excelEngine;

        /// <summary>
        /// Represents the Hyperlink of dialog
        /// </summary>
        private IHyperLink hyperlink;

        /// <summary>
        /// Represents the display text of grid cell
        /// </summary>
        private string displayText = string.Empty;

        /// <summary>
        /// Represents the Storage folder of spreadsheet
        /// </summary>
        private StorageFolder _storageFolder;

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="Syncfusion.UI.Xaml.Spreadsheet.Commands.HyperlinkPage"/> class.
        /// </summary>
        public HyperlinkPage(string commandName)
            : base(commandName)
        {
            this.InitializeComponent();
            // One picker is kept for the life of the page and reused by every click of the browse
            // button.
            this.filePicker = new FileOpenPicker();
        }

        #region Properties

        /// <summary>
        /// Gets or sets the instance of excel engine 
        /// </summary>
        public ExcelEngine ExcelEngine
        {
            get
            {
                return excelEngine;
            }

            set
            {
                // Assigning through this setter raises PropertyChanged, and CreateWorkBook assigns
                // a new engine on each call.
                excelEngine = value;
                OnPropertyChanged("ExcelEngine");
            }
        }

        /// <summary>
        /// Gets or sets the instance of hyperlink
        /// </summary>
        public IHyperLink Hyperlink
        {
            get
            {
                return hyperlink;
            }

            set
            {
                hyperlink = value;
                OnPropertyChanged("Hyperlink");
            }
        }

        /// <summary>
        /// Gets or sets the dispaly text of the grid cell
        /// </summary>
        public string DisplayText
        {
            get
            {
                return displayText;
            }

            set
            {
                // DisplayText works as a latch for the display box. While it is empty, the
                // address, subject and radio handlers copy their input into displayTxt; once it
                // holds a value, they leave displayTxt alone.
                displayText = value;
                OnPropertyChanged("DisplayText");
            }
        }

        /// <summary>
        /// Gets or sets the storage folder of spreadsheet
        /// </summary>
        public StorageFolder StorageFolder
        {
            get
            {
                return this._storageFolder;
            }

            set
            {
                // Reset to the app's local folder on each load and replaced by ChangeButton_Click.
                // OnApplySettings creates new documents in this folder, and a null folder skips
                // file creation.
                _storageFolder = value;
                OnPropertyChanged("StorageFolder");
            }
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Add the spreadsheet dialogbox events and properties 
        /// </summary>
        protected override void WireEvents()
        {
            // The address, new-document name and reference boxes share address_TextChanged, while
            // the e-mail and subject boxes share Subject_TextChanged; both handlers set the OK
            // button from the sender's text.
            this.hyperlinkcancel.Click += this.hyperlinkcancel_Click;
            this.removebtn.Click += this.RemoveButton_Click;
            this.hyperbrowsebtn.Click += this.Hyperbrowsebtn_Click;
            this.hyperlinkok.Click += this.hyperlinkok_Click;
            this.Change.Click += this.ChangeButton_Click;
            this.addresstxt.TextChanged += this.address_TextChanged;
            this.nameofnewdoctxt.TextChanged += this.address_TextChanged;
            this.emailtxt.TextChanged += this.Subject_TextChanged;
            this.referencetxt.TextChanged += this.address_TextChanged;
            this.subjecttxt.TextChanged += this.Subject_TextChanged;
            // Reference mode has its own checked and unchecked handlers, while the web, mail and
            // document buttons share radiobuttons_Checked, which switches on the button's Name.
            this.ReferenceBtn.Unchecked += this.refbtn_Unchecked;
            this.emailtxt.KeyDown += this.emailtxt_KeyDown;
            this.ReferenceBtn.Checked += this.ReferenceBtn_Checked;            
            this.WebBtn.Checked += this.radiobuttons_Checked;
            this.MailBtn.Checked += this.radiobuttons_Checked;
            this.DocumentBtn.Checked += this.radiobuttons_Checked;
            // KeyDown on the display box latches DisplayText while it is empty, and TextChanged
            // keeps it in step after that.
            this.displayTxt.KeyDown += this.displaytext_changed;
            this.displayTxt.TextChanged += this.displayvalue_changed;
            base.WireEvents();           
        }

        /// <summary>
        /// Updates the UI values
        /// </summary>
        protected override void OnPageLoaded()
        {
            // A shape selection takes precedence over the current cell: range stays null when
            // shapes are selected, and later steps test hasShapes or range before reading the
            // cell.
            bool hasShapes = GridExcelHelper.HasSelectedShapes(WeltaTro.ActiveGrid);
            var currentCell = WeltaTro.ActiveGrid.CurrentCell;
            IRange range = null;
            if (!hasShapes)
            {
                range = WeltaTro.Workbook.ActiveSheet.Range[currentCell.RowIndex, currentCell.ColumnIndex];
            }
            // Every load points the target folder back at the app's local folder, so a folder
            // chosen with Change is kept only until the page loads again.
            StorageFolder = ApplicationData.Current.LocalFolder;
            docpathtext.Text = StorageFolder.Path;
            List<ShapeImpl> selectedShapes = this.WeltaTro.ActiveGrid.GraphicModel.SelectedShapes;
            // An existing link is edited in two cases: the cell has display text and at least one
            // hyperlink, or shapes are selected, the sheet has links and the helper reports a
            // linked shape. Otherwise the dialog opens in web mode for a new link.
            if ((range != null && !string.IsNullOrEmpty(range.DisplayText) && range.Hyperlinks.Count > 0) || (selectedShapes.Count > 0 && this.WorkSheet.HyperLinks.Count > 0 && GridExcelHelper.IsShapeContainsHyperlink(this.WeltaTro.ActiveGrid)))
            {
                // For a cell, the last entry of the cell's hyperlink collection is edited; for
                // shapes, only the first selected shape's link is used.
                Hyperlink = !hasShapes ? range.Hyperlinks[range.Hyperlinks.Count - 1] : selectedShapes[0].Hyperlink;
                if(!hasShapes)
                {
                    displayTxt.Text = Hyperlink.TextToDisplay;
                    // Latching DisplayText from the stored link text stops later address typing
                    // from overwriting the display box.
                    DisplayText = displayTxt.Text;
                }
                // Remove is shown only when an existing link was found.
                removebtn.Visibility = Visibility.Visible;
                if (!string.IsNullOrEmpty(Hyperlink.ScreenTip))
                {
                    screenTipTxt.Text = Hyperlink.ScreenTip;
                }
                // Cells that hold a formula, number or date, and all shapes, get a fixed
                // placeholder and a disabled display box. OnApplySettings recognises the
                // placeholder and keeps the cell's own display text instead.
                if((range != null && (range.HasFormula || range.HasNumber || range.HasDateTime)) || hasShapes)
                {
                    displayTxt.Text = GridResourceWrapper.HLink_SelectInDocument;
                    DisplayText = GridResourceWrapper.HLink_SelectInDocument;
                    displayTxt.IsEnabled = false;
                }
                // Url addresses not starting with "mailto", and File links, open in web mode; Unc
                // links open in reference mode; Url addresses starting with "mailto" open in mail
                // mode. A Url with an empty address, or any other type, checks no button.
                if ((Hyperlink.Type == ExcelHyperLinkType.Url && !string.IsNullOrEmpty(Hyperlink.Address) && !Hyperlink.Address.StartsWith("mailto")) || Hyperlink.Type == ExcelHyperLinkType.File)
                {
                    WebBtn.IsChecked = true;
                    addresstxt.Text = Hyperlink.Address;
                    addresstxt.Focus(FocusState.Pointer);
                }
                else if (Hyperlink.Type == ExcelHyperLinkType.Unc)
                {
                    ReferenceBtn.IsChecked = true;
                    referencetxt.Text = Hyperlink.Address;
                    referencetxt.Focus(FocusState.Pointer);
                }
                else if (Hyperlink.Type == ExcelHyperLinkType.Url && !string.IsNullOrEmpty(Hyperlink.Address) && Hyperlink.Address.StartsWith("mailto"))
                {
                    MailBtn.IsChecked = true;
                    if (Hyperlink.Address.Contains("?"))
                    {
                        // Example: "mailto:someone?subject=Hi" splits into "mailto:someone" for
                        // the e-mail box and "subject=Hi", which becomes "Hi". Only the first two
                        // pieces are read, so text after a second '?' is not shown.
                        var str = Hyperlink.Address.Split('?');
                        emailtxt.Text = str[0];
                        subjecttxt.Text = str[1].Replace("subject=", "");
                        subjecttxt.Focus(FocusState.Pointer);
                    }
                    else
                    {
                        emailtxt.Text = Hyperlink.Address;
                        emailtxt.Focus(FocusState.Pointer);
                    }
                }
            }
            else
            {
                // A new link always starts in web mode with the focus in the address box.
                WebBtn.IsChecked = true;
                addresstxt.Focus(FocusState.Pointer);
                if ((range != null && (range.HasFormula || range.HasNumber || range.HasDateTime)) || hasShapes)
                {
                    displayTxt.Text = GridResourceWrapper.HLink_SelectInDocument;
                    DisplayText = GridResourceWrapper.HLink_SelectInDocument;
                    displayTxt.IsEnabled = false;
                }
                else if (!hasShapes && !string.IsNullOrEmpty(range.DisplayText))
                {
                    displayTxt.Text = range.DisplayText;
                }
                // range is null when shapes are selected, so DisplayText keeps its earlier value
                // in that case.
                if(range != null)
                {
                    DisplayText = range.DisplayText;
                }
            }
            base.OnPageLoaded();
        }

        /// <summary>
        /// This method applies the changes when 'Insert Hyperlink' command is invoked.
        /// </summary>
        protected override async void OnApplySettings()
        {
            const string urlPattern = @"\(?\b(http://|https://|www[.]|mailto:|ftp|gopher|telnet|file|notes|ms-help)[-A-Za-z0-9+&@#/%?=~_()|!:,.;]*[-A-Za-z0-9+&@#/%=~_()|]";
            bool hasShapes = GridExcelHelper.HasSelectedShapes(WeltaTro.ActiveGrid);
            var currentCell = WeltaTro.ActiveGrid.CurrentCell;
            IRange range = null;
            if (!hasShapes)
            {
                range = WeltaTro.Workbook.ActiveSheet.Range[currentCell.RowIndex, currentCell.ColumnIndex];
            }
            // The history entry is pushed before the link is created or changed, and shape edits
            // push no history entry.
            if (!hasShapes && WeltaTro.HistoryManager.Enabled)
            {
                this.WeltaTro.HistoryManager.Push(new History.HistoryHyperlinkCommand(range, WeltaTro));
            }
            List<ShapeImpl> selectedShapes = this.WeltaTro.ActiveGrid.GraphicModel.SelectedShapes;
            // Hyperlink is set on load only when a link already exists, so a null value here adds
            // a new sheet link for the first selected shape or for the cell.
            if (Hyperlink == null)
            {
                Hyperlink = hasShapes ? WeltaTro.Workbook.ActiveSheet.HyperLinks.Add(selectedShapes[0]) : WeltaTro.Workbook.ActiveSheet.HyperLinks.Add(range);
            }
            // For cells, the link text is the typed display text. The placeholder maps back to the
            // cell's own display text, so a number cell showing 42 keeps "42", and an empty box
            // falls back to the address. Only web mode uses this value; the other modes read
            // displayTxt directly.
            string text = string.Empty;
            if (!hasShapes)
            {
                if (!string.IsNullOrEmpty(displayTxt.Text))
                {
                    if (displayTxt.Text != GridResourceWrapper.HLink_SelectInDocument)
                    {
                        text = displayTxt.Text;
                    }
                    else
                    {
                        text = range.DisplayText;
                    }
                }
                else
                {
                    text = addresstxt.Text;
                }
            }
            // Web mode covers both URLs and plain file names, chosen by the pattern above.
            if (Convert.ToBoolean(WebBtn.IsChecked) && currentCell != null)
            {
                if (Regex.IsMatch(addresstxt.Text, urlPattern))
                {
                    Hyperlink.Type = ExcelHyperLinkType.Url;
                    Hyperlink.Address = addresstxt.Text;
                }
                else
                {
                    Hyperlink.Type = ExcelHyperLinkType.File;
                    // A plain file name is joined to the folder shown in docpathtext. A separator
                    // is added between them when the folder does not already end with one.
                    Hyperlink.Address = docpathtext.Text.EndsWith("\\") ? docpathtext.Text + addresstxt.Text : docpathtext.Text + '\\' + addresstxt.Text;
                }
                // An empty screen tip defaults to the typed address, not to the joined file path.
                Hyperlink.ScreenTip = !string.IsNullOrEmpty(screenTipTxt.Text) ? screenTipTxt.Text : addresstxt.Text;
                if (!hasShapes)
                {
                    Hyperlink.TextToDisplay = text;
                }
            }
            else if (Convert.ToBoolean(this.ReferenceBtn.IsChecked) && currentCell != null)
            {
                var sheetname = string.Empty;
                var cellname = string.Empty;
                // The typed text is stored as a Unc address. An empty box becomes the active sheet
                // name, '!', and the default cell from resources.
                Hyperlink.Type = ExcelHyperLinkType.Unc;
                Hyperlink.Address = referencetxt.Text;
                bool isRerence = false;
                if (string.IsNullOrEmpty(Hyperlink.Address))
                {
                    Hyperlink.Address = WeltaTro.Workbook.ActiveSheet.Name + "!" + GridResourceWrapper.HLink_DefaultCell;
                }
                // Shapes take the address itself as their display text.
                if (!hasShapes)
                {
                    Hyperlink.TextToDisplay = displayTxt.Text;
                }
                else
                {
                    Hyperlink.TextToDisplay = Hyperlink.Address;
                }
                // Example: "'Sheet 2'!B3" gives the sheet name "Sheet 2" (quotes removed) and the
                // cell "B3". An address with no '!' leaves both names empty.
                if (Hyperlink.Address.Contains("!"))
                {
                    sheetname = Hyperlink.Address.Substring(0, Hyperlink.Address.IndexOf("!")).Replace("'", "");
                    cellname = Hyperlink.Address.Substring(Hyperlink.Address.IndexOf("!") + 1);
                }
                // The result of the lookup is discarded; the lookup only checks that the sheet and
                // cell resolve. Any exception shows the invalid-reference message and returns
                // early, which skips the cell redraw and base.OnApplySettings.
                try
                {
                    sheetname = this.WeltaTro.Workbook.Worksheets[sheetname].Range[cellname].AddressGlobal;
                }
                catch
                {
                    isRerence = true;
                }
                if(isRerence)
                {
                    this.WeltaTro.DisplayMessageBox(GridResourceWrapper.ValidationMessage_InvalidRerence, Helpers.MessageBoxType.OK);
                    return;
                }
            }
            else if (Convert.ToBoolean(this.DocumentBtn.IsChecked) && currentCell != null)
            {
                StorageFile file = null;
                // Document mode creates a new file in StorageFolder and links to it as a File
                // hyperlink.
                Hyperlink.Type = ExcelHyperLinkType.File;
                if (!hasShapes)
                {
                    Hyperlink.TextToDisplay = displayTxt.Text;
                }
                // A name with no '.' gets ".xlsx" appended, so "sample" becomes "sample.xlsx";
                // this also updates the text box.
                if (!nameofnewdoctxt.Text.Contains("."))
                {
                    nameofnewdoctxt.Text = nameofnewdoctxt.Text + ".xlsx";
                }
                // This address joins the path text and the name only when FullPathTxt has text.
                // When a file is created below, its path replaces this address.
                if (!string.IsNullOrEmpty(FullPathTxt.Text))
                {
                    Hyperlink.Address = docpathtext.Text + '\\' + nameofnewdoctxt.Text;
                }
                if (StorageFolder != null)
                {
                    bool isException = false;
                    // extension[1] is the part after the first '.', so "sample.xlsx" gives "xlsx".
                    var extension = nameofnewdoctxt.Text.Split('.');
                    try
                    {
                        // If GetFileAsync succeeds, the file exists, and the user is asked whether
                        // to replace it. Declining calls base.OnApplySettings and returns without
                        // creating a file or redrawing the cell. A missing file raises an
                        // exception, as does a failed replace inside this block; both reach the
                        // catch, which leads to the creation below.
                        var storagefile = await StorageFolder.GetFileAsync(nameofnewdoctxt.Text);
                        if (await this.WeltaTro.DisplayMessageBox(GridResourceWrapper.ValidationMessage_FileExist1 + " " + nameofnewdoctxt.Text + " " + GridResourceWrapper.ValidationMessage_FileExist2, Helpers.MessageBoxType.YesNo))
                        {
                            file = await StorageFolder.CreateFileAsync(nameofnewdoctxt.Text, CreationCollisionOption.ReplaceExisting);
                        }
                        else
                        {
                            base.OnApplySettings();
                            return;
                        }
                    }
                    catch
                    {
                        isException = true;
                    }
                    if (isException)
                    {
                        file = await StorageFolder.CreateFileAsync(nameofnewdoctxt.Text, CreationCollisionOption.ReplaceExisting);
                    }
                    // The match is case-insensitive and unanchored, so "xls", "xlsx" and "xlsm"
                    // all get workbook content from CreateWorkBook. Other extensions stay as the
                    // empty file just created.
                    if (Regex.IsMatch(extension[1], "(xls)|(xlsx)", RegexOptions.IgnoreCase))
                    {
                        file = await CreateWorkBook(extension[1], file);
                    }
                    extension = null;
                }
                // A null file means no folder was set; the address then keeps its earlier value or
                // the one built from the path text.
                if (file != null)
                {
                    nameofnewdoctxt.Text = file.Name;
                    Hyperlink.Address = file.Path;
                    if (Convert.ToBoolean(this.EditNowBtn.IsChecked))
                    {
                        if (file != null)
                        {
                            // The file is added to the future-access list and launched only when
                            // the edit-now option is checked.
                            StorageApplicationPermissions.FutureAccessList.Add(file);
                            await Launcher.LaunchFileAsync(file);
                        }
                    }
                    file = null;
                }
            }
            else if (Convert.ToBoolean(this.MailBtn.IsChecked))
            {
                // Spaces in the subject become %20, so "Q3 report" is stored as
                // "?subject=Q3%20report" after the e-mail text. No other characters are encoded,
                // and the e-mail box is stored as typed.
                var mailadd = string.Empty;
                Hyperlink.Type = ExcelHyperLinkType.Url;
                if (!hasShapes)
                {
                    Hyperlink.TextToDisplay = displayTxt.Text;
                }
                if(!string.IsNullOrEmpty(subjecttxt.Text))
                {
                    if(subjecttxt.Text.Contains(" "))
                    {
                        mailadd = subjecttxt.Text;
                        mailadd = mailadd.Replace(" ", "%20");
                    }
                    else
                    {
                        mailadd = subjecttxt.Text;
                    }
                    Hyperlink.Address = emailtxt.Text + "?subject=" + mailadd;
                }
                else
                {
                    Hyperlink.Address = emailtxt.Text;
                }               
            }
            // Every path that does not return early reaches this line, and the current cell is
            // redrawn even when a shape was edited.
            this.WeltaTro.ActiveGrid.InvalidateCell(currentCell.RowIndex, currentCell.ColumnIndex);
            base.OnApplySettings();
        }

        /// <summary>
        /// Creates the empty excel document and saves it in the given path.
        /// </summary>
        /// <param name="extension">The sheet extension.</param>
        /// <param name="file">The storage folder to save the empty excel document.</param>
        /// <returns>Returns the empty excel document.</returns>
        private async Task<StorageFile> CreateWorkBook(string extension, StorageFile file)
        {
            // The engine is replaced on each call. The workbook has one sheet, is saved into the
            // given file in a format chosen from the extension, is then closed, and the same file
            // object is returned.
            ExcelEngine = new ExcelEngine();
            var book = ExcelEngine.Excel.Application.Workbooks.Create(1);
            // "xlsx" anywhere in the extension, in any case, selects the 2013 format; everything
            // else, such as "xls", selects the 97-2003 format.
            if (Regex.IsMatch(extension, "(xlsx)", RegexOptions.IgnoreCase))
            {
                book.Version = ExcelVersion.Excel2013;
            }
            else
            {
                book.Version = ExcelVersion.Excel97to2003;
            }
            await book.SaveAsAsync(file);
            book.Close();
            return file;
        }

        /// <summary>
        /// Raises whenever the property has been changed
        /// </summary>
        /// <param name="propertyName">name</param>
        private void OnPropertyChanged(string propertyName)
        {
            // Reading the event field and checking it for null means a raise with no subscribers
            // does nothing.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region EventHandler

        /// <summary>
        /// Provides the radio button events
        /// </summary>
        private void radiobuttons_Checked(object sender, RoutedEventArgs e)
        {
            // Each case enables OK only when its own input box has text, copies that input into
            // displayTxt while DisplayText is still empty, and moves focus to the input. The
            // switch reads the control's Name, so a renamed button matches no case.
            switch ((sender as RadioButton).Name)
            {
                case "WebBtn":
                    if (!string.IsNullOrEmpty(addresstxt.Text))
                    {
                        if (!this.hyperlinkok.IsEnabled)
                        {
                            this.hyperlinkok.IsEnabled = true;
                        }
                    }
                    else
                    {
                        if (this.hyperlinkok.IsEnabled)
                        {
                            this.hyperlinkok.IsEnabled = false;
                        }
                    }
                    if (string.IsNullOrEmpty(DisplayText))
                    {
                        displayTxt.Text = addresstxt.Text;
                    }
                    addresstxt.Focus(FocusState.Pointer);
                    break;
                case "DocumentBtn":
                    if (!string.IsNullOrEmpty(nameofnewdoctxt.Text))
                    {
                        if (!this.hyperlinkok.IsEnabled)
                        {
                            this.hyperlinkok.IsEnabled = true;
                        }
                    }
                    else
                    {
                        if (this.hyperlinkok.IsEnabled)
                        {
                            this.hyperlinkok.IsEnabled = false;
                        }
                    }
                    if (string.IsNullOrEmpty(DisplayText))
                    {
                        displayTxt.Text = nameofnewdoctxt.Text;
                    }
                    nameofnewdoctxt.Focus(FocusState.Pointer);                    
                    break;
                case "MailBtn":
                    if (!string.IsNullOrEmpty(emailtxt.Text))
                    {
                        if (!this.hyperlinkok.IsEnabled)
                        {
                            this.hyperlinkok.IsEnabled = true;
                        }
                    }
                    else
                    {
                        if (this.hyperlinkok.IsEnabled)
                        {
                            this.hyperlinkok.IsEnabled = false;
                        }
                    }
                    if (string.IsNullOrEmpty(DisplayText))
                    {
                        if (!string.IsNullOrEmpty(subjecttxt.Text))
                        {
                            // Example: e-mail "mailto:someone" and subject "Hi" show
                            // "mailto:someone?subject=Hi" in the display box. Focus goes to the
                            // subject box afterwards.
                            displayTxt.Text = emailtxt.Text + "?subject=" + subjecttxt.Text;
                        }
                        else
                        {
                            displayTxt.Text = emailtxt.Text;
                        }
                    }
                    subjecttxt.Focus(FocusState.Pointer);
                    break;
            }
        }

        /// <summary>
        /// Provides the displaytext changed event
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void displaytext_changed(object sender, Windows.UI.Xaml.Input.KeyRoutedEventArgs e)
        {
            // A key press while DisplayText is empty latches it from the box's current text and
            // moves the caret to the end.
            if (string.IsNullOrEmpty(DisplayText))
            {
                TextBox textbox = sender as TextBox;
                DisplayText = textbox.Text;
                textbox.SelectionStart = textbox.Text.Length + 1;
            }
        }

        /// <summary>
        /// Provides the displayvalue changed event
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void displayvalue_changed(object sender, TextChangedEventArgs e)
        {
            TextBox textbox = sender as TextBox;
            // This runs only after the latch is set, so text written into displayTxt by the other
            // handlers while DisplayText is empty does not latch it. Clearing the box sets
            // DisplayText back to empty, which turns the copying back on.
            if (!string.IsNullOrEmpty(DisplayText))
            {
                DisplayText = textbox.Text;
            }
        }


        /// <summary>
        /// Provides the emailtxt keydown event
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void emailtxt_KeyDown(object sender, Windows.UI.Xaml.Input.KeyRoutedEventArgs e)
        {
            // On any key press, if the box does not start with the resource prefix, the prefix and
            // ':' are put in front of the current text and the caret moves to the end.
            if (!emailtxt.Text.StartsWith(GridResourceWrapper.HLink_MailTo))
            {
                emailtxt.Text = GridResourceWrapper.HLink_MailTo + ":" + emailtxt.Text;
                emailtxt.SelectionStart = emailtxt.Text.Length + 1;
            }
        }

        /// <summary>
        /// provides the refernce button unchecked event
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void refbtn_Unchecked(object sender, RoutedEventArgs e)
        {
            // When reference mode is left with no link, or with a link that has no display text,
            // displayTxt is restored. It gets DisplayText for a new link, is emptied for a linked
            // shape, and otherwise gets the link's own text. OK is disabled in every case.
            if (Hyperlink == null || (Hyperlink != null && string.IsNullOrEmpty(Hyperlink.TextToDisplay)))
            {
                if (Hyperlink == null)
                {
                    displayTxt.Text = DisplayText;
                }
                else if (GridExcelHelper.IsShapeContainsHyperlink(this.WeltaTro.ActiveGrid))
                {
                    displayTxt.Text = "";
                }
                else
                {
                    displayTxt.Text = Hyperlink.TextToDisplay;
                }
            }
            if (this.hyperlinkok.IsEnabled)
            {
                this.hyperlinkok.IsEnabled = false;
            }
        }

        /// <summary>
        /// Provides the reference button checked event
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void ReferenceBtn_Checked(object sender, RoutedEventArgs e)
        {
            // OK is enabled whatever the box holds, because OnApplySettings replaces an empty
            // reference with the default address.
            referencetxt.Focus(FocusState.Pointer);
            if (!this.hyperlinkok.IsEnabled)
            {
                this.hyperlinkok.IsEnabled = true;
            }
            // When both the reference box and DisplayText are empty, the box is filled with the
            // active sheet name, '!' and the default cell.
            if (string.IsNullOrEmpty(referencetxt.Text) && string.IsNullOrEmpty(DisplayText))
            {
                referencetxt.Text = WeltaTro.Workbook.ActiveSheet.Name + "!" + GridResourceWrapper.HLink_DefaultCell;
            }
            // The reference text fills the display box only for a new link with no latched text,
            // or a link without its own display text; otherwise the latched DisplayText is shown.
            if ((string.IsNullOrEmpty(DisplayText) && Hyperlink == null) || (Hyperlink != null && string.IsNullOrEmpty(Hyperlink.TextToDisplay)))
            {
                displayTxt.Text = referencetxt.Text;
            }
            else
            {
                displayTxt.Text = DisplayText;
            }
        }

        /// <summary>
        /// Provides the email subject text box event
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void Subject_TextChanged(object sender, TextChangedEventArgs e)
        {
            // The OK state follows whichever of the two boxes raised the event.
            TextBox textbox = sender as TextBox;
            if (!this.hyperlinkok.IsEnabled && !string.IsNullOrEmpty(textbox.Text))
            {
                this.hyperlinkok.IsEnabled = true;
            }
            else if (this.hyperlinkok.IsEnabled && string.IsNullOrEmpty(textbox.Text))
            {
                this.hyperlinkok.IsEnabled = false;
            }
            // With no subject, the display box copies the e-mail text; with a subject, it shows
            // the e-mail, "?subject=" and the subject. Both happen only while DisplayText is
            // empty.
            if (string.IsNullOrEmpty(subjecttxt.Text) && string.IsNullOrEmpty(DisplayText))
            {
                displayTxt.Text = emailtxt.Text;
            }
            else if (string.IsNullOrEmpty(DisplayText) && !string.IsNullOrEmpty(emailtxt.Text))
            {
                displayTxt.Text = emailtxt.Text + "?subject=" + subjecttxt.Text;
            }
        }

        /// <summary>
        /// provides the adddress text changed event
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void address_TextChanged(object sender, TextChangedEventArgs e)
        {
            // sender may be the address, new-document name or reference box; its text is copied to
            // the display box while DisplayText is empty.
            TextBox textbox = sender as TextBox;
            if(string.IsNullOrEmpty(DisplayText))
            {
                displayTxt.Text = textbox.Text;
            }            
            if (!this.hyperlinkok.IsEnabled && !string.IsNullOrEmpty(textbox.Text))
            {
                this.hyperlinkok.IsEnabled = true;
            }
            else if (this.hyperlinkok.IsEnabled && string.IsNullOrEmpty(textbox.Text))
            {
                this.hyperlinkok.IsEnabled = false;
            }
            if(addresstxt.Text.StartsWith("www.", StringComparison.OrdinalIgnoreCase))
            {
                addresstxt.Text ="http://" + addresstxt.Text;
                addresstxt.SelectionStart = addresstxt.Text.Length + 1;
            }
        }
        /// <summary>
        /// Provides the ok button click event
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void hyperlinkok_Click(object sender, RoutedEventArgs e)
        {
            // OK runs the same apply step used by the command.
            this.OnApplySettings();
        }

        /// <summary>
        /// Provides the cancel button click event
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void hyperlinkcancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Provides the removebutton click event
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void RemoveButton_Click(object sender, RoutedEventArgs e)
        {
            // HasCurrentCell decides between cell and shape removal. The links are scanned from
            // the end, and only the last one whose range starts at the current row and column is
            // removed; this is the same link OnPageLoaded edits.
            if (this.WeltaTro.ActiveGrid.CurrentCell.HasCurrentCell)
            {
                for (int i = this.WeltaTro.ActiveSheet.Range.Hyperlinks.Count - 1; i >= 0; i--)
                {
                    IHyperLink link = this.WeltaTro.ActiveSheet.Range.Hyperlinks[i];
                    if (link.Range.Row == this.WeltaTro.ActiveGrid.CurrentCell.RowIndex && link.Range.Column == this.WeltaTro.ActiveGrid.CurrentCell.ColumnIndex)
                    {
                        this.WeltaTro.ActiveSheet.Range.Hyperlinks.RemoveAt(i);
                        break;
                    }
                }
            }
            // Delete hyperlink from shape
            else
            {
                List<ShapeImpl> selectedShapes1 = this.WeltaTro.ActiveGrid.GraphicModel.SelectedShapes;
                IHyperLinks links = this.WeltaTro.ActiveSheet.HyperLinks;
                // For each selected shape, the last sheet link equal to the shape's hyperlink is
                // removed from the sheet collection.
                foreach (ShapeImpl shapeImpl in selectedShapes1)
                {
                    for (int i1 = links.Count - 1; i1 >= 0; i1--)
                    {
                        if (shapeImpl.IsHyperlink && shapeImpl.Hyperlink.Equals(links[i1]))
                        {
                            links.RemoveAt(i1);
                            break;
                        }
                    }
                }
            }
            // The current cell is redrawn for both paths before the dialog closes.
            this.WeltaTro.ActiveGrid.InvalidateCell(this.WeltaTro.ActiveGrid.CurrentCell.RowIndex, this.WeltaTro.ActiveGrid.CurrentCell.ColumnIndex);
            this.Close();
        }

        /// <summary>
        /// Provides the hyperlink browse button click event
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private async void Hyperbrowsebtn_Click(object sender, RoutedEventArgs e)
        {
            // The filters are added again on each click of the same picker, and the start location
            // is the desktop.
            filePicker.FileTypeFilter.Add(".doc");
            filePicker.FileTypeFilter.Add(".xls");
            filePicker.FileTypeFilter.Add(".xlsx");
            filePicker.FileTypeFilter.Add(".xlsm");
            filePicker.FileTypeFilter.Add(".");
            filePicker.SuggestedStartLocation = PickerLocationId.Desktop;
            StorageFile file = await filePicker.PickSingleFileAsync();
            if (file != null)
            {
                // The picked file goes on the future-access list. The dialog keeps only the file
                // name in the address box and the folder part of the path in docpathtext, which
                // OnApplySettings joins back together for non-URL addresses.
                StorageApplicationPermissions.FutureAccessList.Add(file);
                if (file != null)
                {
                    addresstxt.Text = file.Name;
                    docpathtext.Text = file.Path.Replace(file.Name, "");
                }
            }
        }

        /// <summary>
        /// Provides the file save location picker
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private async void ChangeButton_Click(object sender, RoutedEventArgs e)
        {
            // A cancelled pick sets StorageFolder to null, so OnApplySettings skips file creation.
            // A chosen folder resets the new document name to "sample" and shows the folder's
            // path.
            var picker = new FolderPicker();
            picker.SuggestedStartLocation = PickerLocationId.Desktop;
            picker.FileTypeFilter.Add(".xlsx");
            picker.FileTypeFilter.Add(".xls");
            picker.FileTypeFilter.Add(".");
            StorageFolder folder = await picker.PickSingleFolderAsync();
            StorageFolder = folder;
            if (StorageFolder != null)
            {
                nameofnewdoctxt.Text = "sample";
                docpathtext.Text = StorageFolder.Path;
            }
        }

        #endregion
    }
}
