using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Diagnostics;
using Syncfusion.Windows.Forms;
using Syncfusion.Runtime.InteropServices;

namespace Syncfusion.Windows.Forms.Tools
{
	/// <summary>
	/// Represents  AutoCompleteAdv control that extends standard AutoComplete feature by providing add-on capabilities 
	/// such as customizing dropdown look and feel etc.
	/// </summary>
	public class AutoCompleteAdv : AutoComplete
	{
		#region internal_defines
		private	int matchingItemCount;
		private int previousFilteredItemCount;
		private string[] sortingColumns;
		private bool isInitialized;
		#endregion

		/// <summary>
		/// Represents  AutoCompleteAdv control that extends standard AutoComplete feature by providing add-on capabilities 
		/// such as customizing dropdown look and feel etc.
		/// </summary>
		public AutoCompleteAdv()
		{
			dropDownListView = new ListViewAdv();
			dropDownContainer = new SizablePopupControlContainer(dropDownListView);
			previousFilteredItemCount = 0;
		}

        /// <summary>
        /// Occurs when [filter event handler].
        /// </summary>
        public event AutoCompleteFilterEventHandler FilterEventHandler = null;

		/// <summary>
		/// Allows front-end to handle the filtering
		/// </summary>
		/// <param name="args">arguments to determine upto till which item the filterstring is true</param>
		protected void OnFilterApply(RetrieveFilteredItemCountEventArgs args)
		{
			try
			{
				if(FilterEventHandler != null) FilterEventHandler(this, args);
			}
			catch
			{

			}
		}

        /// <summary>
        /// Occurs when [retrive item].
        /// </summary>
        public event RetrieveVirtualItemEventHandler RetriveItem = null;

		/// <summary>
		/// Retrieves from front end a particular row at a particular index
		/// </summary>
		/// <param name="args"></param>
		/// <remarks>
		/// This is done to avoid filling up the database and using up a lot of memory
		/// </remarks>
		protected void OnRetriveItem(RetrieveVirtualItemEventArgs args)
		{
			try
			{
				if(RetriveItem != null) RetriveItem(this, args);
			}
			catch
			{

			}

		}

		#region Private_Members
		//this will allow us to keep track of the current search string because
		//it's possible that termination keys have been entered in between
		private	string	tempFilterString = string.Empty;
		#endregion

		#region event_handlers
		/// <summary>
		/// used for processing return or escape events
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void dropDownListView_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Up)
			{
				if (dropDownListView.ItemsCount > 0 && dropDownListView.IsItemSelected(0))
				{
					Control ctrl = GetActiveEditControl(ActiveFocusControl);
					if (ctrl != null && !this.AutoCompletePopup.IsShowing())
					{
						ctrl.Focus();
					}
				}
			}
		}

		private void dropDownListView_Click(object sender, EventArgs e)
		{

			// Items is indexed by GetSelectedIndex() with no range check, so this line expects a
			// row to be selected whenever the drop-down is showing. A row whose first-column text
			// is empty is treated as not selectable, and the popup then stays open.
			if (this.IsDropDownShowing() && this.DropDownList.Items[DropDownList.GetSelectedIndex()].Text != "")
			{
				dropDownContainer.HidePopup(PopupCloseType.Done);
			}
			GetActiveEditControl().Focus();
		}

		public void ForceSelect(int index)
		{
			// Selecting index+1 before index forces a real change of selection even when index is
			// already selected, so SelectedIndexChanged fires and the browsed item is reported
			// again.
			this.DropDownList.SelectItem(index+1, true);
			this.DropDownList.SelectItem(index, true);
		}

		public void ForceSelect()
		{
			// This is the same two-step selection as above, aimed at the first row: row 1 is
			// selected, then row 0, so the change is always raised for row 0.
			this.DropDownList.SelectItem(1, true);
			this.DropDownList.SelectItem(0, true);
		}


		private void dropDownListView_DoubleClick(object sender, EventArgs e)
		{
			if (this.IsDropDownShowing())
			{
				dropDownContainer.HidePopup(PopupCloseType.Done);
			}
		}

		/// <summary>
		/// Represents VirtualItem  RetrieveVirtualItem event handler
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void dropDownListView_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
		{
			OnRetriveItem(e);
		}
		
		/// <summary>
		/// This method is fired when a mouse click, escape-key, or code
		/// causes the drop-down window to close.
		/// Disconnect the parent Control so the next time the drop-down
		/// window opens we can reset it.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void HandlePopupClosed(object sender, PopupClosedEventArgs e)
		{
			//Note : The following line set to null will avoid the cross thread exception while disposing the control
			dropDownContainer.ParentControl = null;

			// DropDownWindow is closing ... we want to set the appropriate property values back to
			// default because they may have been changed via the Customize event or derived Class
			// Note that none of these settings are used if a developer has changed value programmatically!
			SetControlColumnIndex();
			
			try
			{
				// A Done close always commits the selection. A Canceled close also commits it, but
				// only in MultiSuggest mode and only when more than one row is listed. Every other
				// close leaves the current value unchanged.
				if(e.PopupCloseType == PopupCloseType.Done || 
					(e.PopupCloseType == PopupCloseType.Canceled && completeMode == AutoCompleteModes.MultiSuggest && dropDownListView.Items.Count > 1))
				{
					string selectedValueToBeReflected = string.Empty;
					int defaultMatchColumnIndex = 0;
					int count=0;

					// The match column is looked up by displayColumnName when it is set, and by
					// the match column header text otherwise. When no column has that name, index
					// 0 is used.
					string sMatchColumnLookUpName = string.IsNullOrEmpty(displayColumnName) ? GetMatchColumnHeaderText() : displayColumnName;

					foreach (AutoCompleteDataColumnInfo aColumn in this.Columns)
					{
						if(aColumn.ColumnName == sMatchColumnLookUpName)
						{
							defaultMatchColumnIndex = count;
							break;
						}
						count++;
					}

					// An index set on the edit control itself overrides the column found by name.
					// -1 means no such index was set.
					if(controlSetIndex!=-1)
					{
						defaultMatchColumnIndex = controlSetIndex;
					}
					// When nothing is selected, the first row is chosen so that a Done close with
					// rows present always commits something. The braces that follow are not
					// governed by this if and always run.
					if(dropDownListView.SelectedIndices.Count < 1 &&  dropDownListView.Items.Count > 0)
						dropDownListView.SelectItem(0, true);
					{
						// A list with no rows still passes through here. The count check below
						// then skips the commit.
						SelectedIndex = dropDownListView.GetSelectedIndex();
						
						if(dropDownListView.SelectedIndices.Count >  0)
						{
							RetriveSelectedItemAndValueEventArgs selectedItm = new RetriveSelectedItemAndValueEventArgs(this.selectedIndex);

							// The host fills selectedItm with the row's properties, value and item
							// array. If it does not handle the event, the array stays unfilled.
							OnItemSelected(selectedItm);

							string[] dataArray = new string[this.Columns.Count];
							if(selectedItm!=null)
							{
								currentSelectItem = new ListViewItem(selectedItm.SelectedItemProperties);
								selectedValueToBeReflected = selectedItm.SelectedValue;
								dataArray = selectedItm.ItemArray;
							}
							string customVal = string.Empty;
							SetSelectedItem(new AutoCompleteItem(dataArray, defaultMatchColumnIndex));
							
							// A handler of the selected event may supply its own value in
							// customVal. When it reports handled, that value is written back
							// instead of the row's value.
							bool handled = RaiseAutoCompleteItemSelectedEvent(dataArray, defaultMatchColumnIndex, selectedValueToBeReflected, ref customVal);
							if(handled)
							{
								SetSelectedValue(customVal);
							}
							else
							{
								SetSelectedValue(selectedValueToBeReflected);
							}
						}
					}
				}
			}
			catch(Exception ex)
			{
				ExceptionsLogger.LogError(ex);
			}
			// DropDownClosed is raised after any error in the commit has been logged, so it fires
			// for every close, successful or not.
			OnDropDownClosed(e);
		}

		/// <summary>
		/// Occurs when drop down is displayed for autocompleteadv
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void HandlePopupDisplayed(Object sender, EventArgs e)
		{
			OnDropDownDisplayed(e);
			
			// The pending index is used only once the list has enough rows to hold it. It is then
			// reset to -1, so later openings do not scroll there again.
			if(this.indexToEnsureVisible!=-1 && dropDownListView.Items.Count > this.indexToEnsureVisible )
			{
				// LVM_ENSUREVISIBLE
				NativeMethods.SendMessage(dropDownListView.Handle, 0x1013, this.indexToEnsureVisible, IntPtr.Zero);
				dropDownListView.SelectItem(this.indexToEnsureVisible, true);
				this.indexToEnsureVisible = -1;
			}
			
			// -1 is HWND_TOPMOST. The popup is moved to the top of the z-order without being
			// activated, moved or resized, so focus stays in the edit control.
			IntPtr hWndInsertAfter  = new IntPtr(-1);
			// SWP_NOACTIVATE | SWP_NOMOVE | SWP_NOSIZE
			int uFlags  = 0x10 | 0x0002 | 0x0001;
				NativeMethods.SetWindowPos(dropDownContainer.PopupHost.Handle, hWndInsertAfter, 0, 0, 0, 0, uFlags);
		}
		#endregion
		#region properties

		public ListViewAdv DropDownList
		{
			get
			{
				return dropDownListView;
			}
		}
		#endregion
		#region methods

		/// <summary>
		/// initializes all of the ListView child properties in addition to the parent AutoComplete setting
		/// </summary>
		protected override bool InitializeDropDown()
		{
			// This flag is set before any work is done, so ProcessAutoComplete will not call this
			// method again even if the try block below fails partway through.
			isInitialized = true;

			try
			{
				// The columns, event handlers and container are set up only once. Repeating this
				// would add duplicate columns and attach every handler a second time.
				if(!this.controlsInitialized)
				{
					currentSelectItem = new ListViewItem();
					int totalColumnWidth = 0;
					for (int i=0; i < Columns.Count; i++)
					{
						dropDownListView.Columns.Add(new ColumnHeader());
						AutoCompleteDataColumnInfo columnInfo = this.Columns[i];
						if (columnInfo != null)
						{
							dropDownListView.Columns[i].Text = columnInfo.ColumnHeaderText;
							dropDownListView.Columns[i].Width = columnInfo.MinColumnWidth;
						}
						else
						{
							dropDownListView.Columns[i].Text = "";
							dropDownListView.Columns[i].Width = AutoComplete.minColumnWidth;
						}
						totalColumnWidth += dropDownListView.Columns[i].Width; 
					}
				
					dropDownListView.Height = this.PreferredHeight;
					if(this.PreferredWidth != -1 )
					{
						dropDownListView.Width =this.PreferredWidth;
					}
					else
					{
						// The list is at least as wide as the edit control, and wider when the
						// columns add up to more. For example, columns of 80 and 120 in a 150-wide
						// box give a width of 200.
						dropDownListView.Width = Math.Max(totalColumnWidth, (GetActiveEditControl(ActiveFocusControl)).Width);
					}
					
					// display the dropDownListView provided to us by the designer
					dropDownListView.ListOwner = this;
					dropDownListView.TabStop = false;
					dropDownListView.BorderStyle = BorderStyle.None;
					dropDownListView.Location = Point.Empty;
					dropDownListView.FullRowSelect = true;
					dropDownListView.TabIndex = 0;
					dropDownListView.View = View.Details;
					dropDownListView.MultiSelect = false;			
					dropDownListView.Scrollable = true;
					dropDownListView.HideSelection = false;
					// In virtual mode the ListView holds no rows of its own. VirtualListSize sets
					// the row count, and each row is fetched through RetrieveVirtualItem, which is
					// forwarded to the host's RetriveItem event.
					dropDownListView.VirtualMode = true;				
					dropDownListView.RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(this.dropDownListView_RetrieveVirtualItem); 
					dropDownListView.SelectedIndexChanged += new EventHandler(this.HandleAutoListSelectionChanged);
					
					if(ImageList != null)
						dropDownListView.SmallImageList = ImageList;

					if(!showColumnHeaderValue)
						dropDownListView.HeaderStyle = ColumnHeaderStyle.None;
					else
						dropDownListView.HeaderStyle = ColumnHeaderStyle.Nonclickable;

					if(this.dropDownContainer == null)
						this.dropDownContainer = new SizablePopupControlContainer(this.dropDownListView);
					// The layout is suspended while the container's properties are assigned. The
					// list is added after ResumeLayout(false), so that call does not lay it out.
					dropDownContainer.SuspendLayout();
					this.dropDownContainer.BorderStyle = System.Windows.Forms.BorderStyle.None;
					this.dropDownContainer.Location = new System.Drawing.Point(8, 16);
					this.dropDownContainer.Name = "dropDownContainer";
					this.dropDownContainer.TabIndex = 0;
					this.dropDownContainer.ResumeLayout(false);
					this.dropDownContainer.Controls.Add(this.dropDownListView);
					bool autoSizeDropDown = this.AutoPersistentDropDownSize;
					dropDownContainer.Popup += new EventHandler(HandlePopupDisplayed);
					dropDownContainer.CloseUp += new PopupClosedEventHandler(HandlePopupClosed);

					dropDownListView.DoubleClick += new EventHandler(dropDownListView_DoubleClick);
					dropDownListView.Click += new EventHandler(dropDownListView_Click);
					dropDownListView.KeyDown += new KeyEventHandler(dropDownListView_KeyDown);
					controlsInitialized = true;
				}
				// The right-to-left setting follows the target on every call, not only the first
				// one, because the target control can change between calls.
				dropDownListView.RightToLeft = targetRightToLeft;
				if(targetRightToLeft != RightToLeft.Yes)
					dropDownListView.Mirrored = false;
			} 
			catch
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Refreshes autocompletion based on the value provided in textbox
		/// </summary>
		/// <param name="currentFilterText">current text in the control</param>
		public  void RefreshAutoComplete(string currentFilterText)
		{
			RefreshAutoComplete(currentFilterText, string.Empty, Point.Empty);
		}

		/// <summary>
		/// Refreshes autocompletion based on the value provided in textbox
		/// </summary>
		/// <param name="currentText"></param>
		/// <param name="selectedEntry"></param>
		/// <param name="location"></param>
		public void RefreshAutoComplete(string currentText, string selectedEntry, Point location)
		{
			// This flag marks a refresh in progress and guards against re-entry from handlers. The
			// early returns below leave it set to true.
			bProcessingAutoComplete = true;
			
			bool displayDropDown = true;
			int matchColumnIndex = 0;
			AutoCompleteModes aMode = GetControlAutoMode();
			bool comboUpDown = GetControlComboUpDownMode();
			
			// provide an entry point to the class so inheritors are able to modify the look
			// and feel of this class before it's actually used
			AutoCompleteCustomizeEventArgs createArgs = new AutoCompleteCustomizeEventArgs(currentText, location, ActiveFocusControl);
			OnAutoCompleteCustomize(createArgs);
			if (createArgs.Handled == true)
			{
				if (createArgs.Cancel == true)
					return;
				else
				{
					currentText = createArgs.TextForAutoCompletion;
					// A handled customize event moves the popup to the location in the arguments,
					// as ProcessAutoComplete does.
					location = createArgs.AutoSuggestLocation;
				}
			}

			currentTextBeingMatched = currentText;

			Control ctrl = GetActiveEditControl(ActiveFocusControl);
			if (ctrl == null) return;
			#region set Parent of dropdown list
			// set the parentcontrol property of the dropdowncontainerpanal for correct behavior at mirrored
			// scenario.
			this.dropDownContainer.ParentControl = ctrl;
			
			// don't show the dropdown while a combobox is dropping
			if (ctrl is ComboBox)
			{
				if (((ComboBox)ctrl).DroppedDown)
					displayDropDown = false;
				ComboBox cBox = (ComboBox)ctrl;
			}
			else 
			{
				TextBoxBase txtBox = (TextBoxBase)ctrl;
			}
			#endregion
			// comboUpDownState > 0 means an Up or Down key has already been handled in the
			// key-down handler, so the list is neither rebuilt nor shown here.
			if (comboUpDown 
				&& (aMode == AutoCompleteModes.AutoAppend || 
						aMode == AutoCompleteModes.Both) 
						&& comboUpDownState > 0)
			{ 
				// if the comboUpDown is true and a Key-Up/Down operation was performed
				// don't do anything - we've already handled it at the Control_KeyDown event
			}
			else
			{
				// make sure the dropDownListView is initialized
				InitializeDropDown();

				// display the drop down if it matched some values
				if ((displayDropDown==true) && (PopulateListWithMatches(currentText, false) > 0))
				{
					// need to be filled if mode is equal to 3 or higher
					if (aMode == AutoCompleteModes.AutoSuggest || aMode >= AutoCompleteModes.AutoSuggestAppend)
					{
						// The caret and selection are saved because showing the popup and focusing
						// the control can move them. They are restored afterwards.
						int i1=0, i2=0;
						
						if(ctrl is ComboBox)
						{
							i1 = ((ComboBox)ctrl).SelectionStart;
							i2 = ((ComboBox)ctrl).SelectionLength;
						}
						else
						{
							i1 = ((TextBoxBase)ctrl).SelectionStart;
							i2 = ((TextBoxBase)ctrl).SelectionLength;
						}						

						FillDropDownList(matchingItemCount, selectedEntry, matchColumnIndex);

						if(!dropDownContainer.IsShowing())
						{
							UpdateDropDownListWidth();
							dropDownContainer.ShowPopup(location);
							ctrl.Focus();
						}
						else
						{
							dropDownContainer.AdjustPopupHostBounds();
						}

						// make the selected text re-appear
						if(ctrl is ComboBox)
						{
							((ComboBox)ctrl).SelectionStart = i1;
							((ComboBox)ctrl).SelectionLength = i2;
						}
						else
						{
							((TextBoxBase)ctrl).SelectionStart = i1;
							((TextBoxBase)ctrl).SelectionLength = i2;
						}
					}
				}
				else
				{
					CloseDropDownCancel();
				}
			}
			
			// we are now done processing events - this variable prevents circular referencing
			bProcessingAutoComplete = false;
		}
		
		/// <summary>
		/// Processes autocompletion 
		/// </summary>
		/// <param name="currentText"></param>
		/// <param name="selectedEntry"></param>
		/// <param name="location"></param>
		public override void ProcessAutoComplete(string currentText, string selectedEntry, Point location)
		{
			bProcessingAutoComplete = true;
			
			bool displayDropDown = true;
			int matchColumnIndex = 0;
			AutoCompleteModes aMode = GetControlAutoMode();
			bool comboUpDown = GetControlComboUpDownMode();
			
			// provide an entry point to the class so inheritors are able to modify the look
			// and feel of this class before it's actually used
			AutoCompleteCustomizeEventArgs createArgs = new AutoCompleteCustomizeEventArgs(currentText, location, ActiveFocusControl);
			OnAutoCompleteCustomize(createArgs);
			if (createArgs.Handled == true)
			{
				if (createArgs.Cancel == true)
					return;
				else
				{
					currentText = createArgs.TextForAutoCompletion;
					location = createArgs.AutoSuggestLocation;
				}
			}

			currentTextBeingMatched = currentText;

			Control ctrl = GetActiveEditControl(ActiveFocusControl);
			if (ctrl == null) return;
			#region set Parent of dropdown list
			// set the parentcontrol property of the dropdowncontainerpanal for correct behavior at mirrored
			// scenario.
			this.dropDownContainer.ParentControl = ctrl;
			
			// don't show the dropdown while a combobox is dropping
			if (ctrl is ComboBox)
			{
				if (((ComboBox)ctrl).DroppedDown)
					displayDropDown = false;
				ComboBox cBox = (ComboBox)ctrl;
			}
			else 
			{
				TextBoxBase txtBox = (TextBoxBase)ctrl;
			}
			#endregion
			if (comboUpDown 
				&& (aMode == AutoCompleteModes.AutoAppend || 
						aMode == AutoCompleteModes.Both) 
						&& comboUpDownState > 0)
			{ 
				// if the comboUpDown is true and a Key-Up/Down operation was performed
				// don't do anything - we've already handled it at the Control_KeyDown event
			}
			else
			{
				if (!isInitialized)
					InitializeDropDown();

				// display the drop down if it matched some values
				if ((displayDropDown==true) && (PopulateListWithMatches(currentText, false) > 0))
				{
					// need to be filled if mode is equal to 3 or higher
					if (aMode == AutoCompleteModes.AutoSuggest || aMode >= AutoCompleteModes.AutoSuggestAppend)
					{
						int i1=0, i2=0;
						
						if(ctrl is ComboBox)
						{
							i1 = ((ComboBox)ctrl).SelectionStart;
							i2 = ((ComboBox)ctrl).SelectionLength;
						}
						else
						{
							i1 = ((TextBoxBase)ctrl).SelectionStart;
							i2 = ((TextBoxBase)ctrl).SelectionLength;
						}						

						FillDropDownList(matchingItemCount, selectedEntry, matchColumnIndex);
						
						if (dropDownContainer.IsShowing() == false)
						{
							UpdateDropDownListWidth();
							dropDownContainer.ShowPopup(location);
							ctrl.Focus();
						}
						else
						{
							dropDownContainer.AdjustPopupHostBounds();
						}

						if(dropDownListView != null)
						{
							// ProcessAutoComplete always selects the first row after filling,
							// while RefreshAutoComplete keeps the existing selection.
							dropDownListView.SelectItem(0,true);
						}

						// make the selected text re-appear
						if(ctrl is ComboBox)
						{
							((ComboBox)ctrl).SelectionStart = i1;
							((ComboBox)ctrl).SelectionLength = i2;
						}
						else
						{
							((TextBoxBase)ctrl).SelectionStart = i1;
							((TextBoxBase)ctrl).SelectionLength = i2;
						}
					}
				}
				else
				{
					CloseDropDownCancel();
				}
				
			}
			
			// we are now done processing events - this variable prevents circular referencing
			bProcessingAutoComplete = false;
		}

		/// <summary>
		/// Updates listview width
		/// </summary>
		protected override void UpdateDropDownListWidth()
		{
			int iColWidth = 0;
			for(int i=0; i<this.DropDownList.Columns.Count; i++)
			{
				AutoCompleteDataColumnInfo columnInfo = this.Columns[i];
				if (columnInfo != null)
				{
					DropDownList.Columns[i].Text = columnInfo.ColumnHeaderText;
					DropDownList.Columns[i].Width = columnInfo.MinColumnWidth;
				}
				else
				{
					DropDownList.Columns[i].Text = "";
					DropDownList.Columns[i].Width = AutoComplete.minColumnWidth;
				}
				iColWidth += DropDownList.Columns[i].Width;

			}
			if(PreferredWidth != -1)
			{
				dropDownListView.Width =this.PreferredWidth;
			}
			else
			{
				// maximise to avoid permanent switching of width while scanning list.
				int targetControlWidth = GetActiveEditControl(ActiveFocusControl).Width;
				dropDownListView.Width = Math.Max(iColWidth, targetControlWidth);
			}

		}

		/// <summary>
		/// Handles autocompleteadv selected item event 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected override void HandleAutoListSelectionChanged(object sender, EventArgs e)
		{
			// The column is found by header text only. Neither displayColumnName nor
			// controlSetIndex is used here, so a browsed item can report a different column than a
			// selected one.
			int defaultMatchColumnIndex=0;
			int count=0;
			string sMatchColumnLookUpName = GetMatchColumnHeaderText();
			foreach (AutoCompleteDataColumnInfo aColumn in this.Columns)
			{
				if(aColumn.ColumnName == sMatchColumnLookUpName)
				{
					defaultMatchColumnIndex = count;
					break;
				}
				count++;
			}
			
			{
				try
				{
					if(dropDownListView.SelectedIndices.Count>0)
					{
						// Any exception from the host's handlers is swallowed here, so a failure
						// while browsing never interrupts keyboard navigation.
						SelectedIndex = dropDownListView.SelectedIndices[0];
						RetriveSelectedItemAndValueEventArgs selectedItm = new RetriveSelectedItemAndValueEventArgs(this.selectedIndex);
						OnItemSelected(selectedItm);
						string[] dataArray = new string[this.Columns.Count];
						if(selectedItm!=null)
						{
							currentSelectItem = new ListViewItem(selectedItm.SelectedItemProperties);
							selectedValue = selectedItm.SelectedValue;
							dataArray = selectedItm.ItemArray;
						}
						RaiseAutoCompleteItemBrowsedEvent(dataArray, defaultMatchColumnIndex);	
					}
				}
				catch
				{
				}
			}
		}
		#endregion

		#region internal_control_event_processing
		/// <summary>
		/// Handles keydown event for the Control
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected override void HandleControlKeyDownNoModifiers(object sender, KeyEventArgs e)
		{
			Control ctrl = (Control)sender;
			if (e.KeyCode == Keys.Down)
			{
				if (this.IsDropDownShowing())
				{
					if(dropDownListView.Items.Count>0)
					{
						if(dropDownListView.SelectedIndices.Count>0)
						{
							// At the last row this asks for an index one past the end. What
							// happens then depends on SelectItem. A row with empty text is skipped
							// by stepping down once more.
							dropDownListView.SelectItem(dropDownListView.GetSelectedIndex()+1, true);
						}
						else
							dropDownListView.SelectItem(0, true);
						if (this.DropDownList.Items[DropDownList.GetSelectedIndex()].Text == "")
						{
							dropDownListView.SelectItem(dropDownListView.GetSelectedIndex()+1, true);
						}
						e.Handled = true;
					}
					// The KeyUp process handles the scrolling
				}
				else
				{
					// relay the event on to the processAutoComplete method
					// and set the combodown to.1
					
					// the 'internalOverrideIgnoreCompletion' switch lets users ALSO handle this event in ShowingDropDownWindow
					// - i.e. the pre-showDropdown may set ProcessingAutoComplete to false;
					// the subsequent call will set it back to TRUE - so, we must override if
					// the INTERNALCONTROL is calling it, otherwise the keyboard behaves inconsistently
					this.internalOverrideIgnoreCompletion = true;
					// State 1 (Down) or 2 (Up) tells the process call that this came from a key,
					// not from typing. The override flag is set only for the duration of this
					// call.
					comboUpDownState = 1;
					this.ProcessAutoComplete(ctrl.Text);

					this.internalOverrideIgnoreCompletion = false;
					return;
				}
			}
			else if (e.KeyCode == Keys.Up)
			{ 
				if (this.IsDropDownShowing())
				{
					// The inner != 0 test always holds inside this block. Row 0 is never moved
					// above.
					if(dropDownListView.GetSelectedIndex() > 0)
					{
						if(dropDownListView.GetSelectedIndex() != 0)
							dropDownListView.SelectItem(dropDownListView.GetSelectedIndex()-1, true);
					}
					// An empty row is skipped by stepping up once more. When that row is row 0,
					// the index becomes -1.
					if (DropDownList.GetSelectedIndex() >= 0 && this.DropDownList.Items[DropDownList.GetSelectedIndex()].Text == "")
					{
						dropDownListView.SelectItem(dropDownListView.GetSelectedIndex()-1, true);
					}
					e.Handled = true;
					// The KeyUp process handles the scrolling
				}
				else
				{
					this.internalOverrideIgnoreCompletion = true;
					comboUpDownState = 2;
					this.ProcessAutoComplete(ctrl.Text);
					this.internalOverrideIgnoreCompletion = false;
					return;
				}
			}
			else if (e.KeyCode == Keys.Escape)
			{
				CloseDropDownCancel();
			}
			else if ((e.KeyCode == Keys.Return) || (e.KeyCode == Keys.Tab))
			{
				AddItemOnValidate(ctrl);
				if (this.IsDropDownShowing()==true && (DropDownList.GetSelectedIndex() < 0 || this.DropDownList.Items[DropDownList.GetSelectedIndex()].Text != ""))
				{
					dropDownContainer.HidePopup(PopupCloseType.Done);
				}
			}
			else if ((e.KeyCode == Keys.PageUp) || (e.KeyCode == Keys.PageDown))
			{
				if (this.IsDropDownShowing())
				{
					// Page keys are posted to the list's own window, so it pages by its visible
					// height. The lParam carries a repeat count of 1.
					NativeMethods.PostMessage(dropDownListView.Handle, NativeMethods.WM_KEYDOWN, new IntPtr((int)e.KeyCode), new IntPtr(NativeMethods.MAKELPARAM(1, 0)));
				}
			}
		}
		
		/// <summary>
		/// Handles controlmousewheeleventhandler for autcompleteadv control
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected override void HandleControlMouseWheel(object sender, MouseEventArgs e)
		{
			if(e.Delta != 0  && this.DropDownList != null && this.dropDownListView.IsHandleCreated && this.DropDownList.Visible)
			{
				int v = e.Delta;				
				// The wheel delta goes in the high word of wParam, as WM_MOUSEWHEEL expects, and
				// the key flags in the low word are zero.
				IntPtr wparam = (IntPtr)NativeMethods.MAKELONG(0, v);
				NativeMethods.SendMessage(this.dropDownListView.Handle, NativeMethods.WM_MOUSEWHEEL, wparam, IntPtr.Zero);				
			}
		}
		
		/// <summary>
		/// Handles controlleave event for autocompleteadv
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected override void HandleControlLeave(object sender, EventArgs e)
		{
			if (sender == ActiveFocusControl)
			{
				Control ctrl = GetActiveEditControl(ActiveFocusControl);
				if (ctrl != null)
				{
					RaiseTargetChangingEvent(ctrl, true);
					// Unhooking needs the same handler methods that were attached. Combo boxes
					// attach SelectionChangeCommitted and DropDown, and other controls attach
					// MouseWheel.
					ctrl.TextChanged -= new EventHandler(HandleControlTextChanged);
					ctrl.KeyDown -= new KeyEventHandler(HandleControlKeyDown);
					ctrl.DoubleClick -= new EventHandler(HandleControlDoubleClick);
					ctrl.Click -= new EventHandler(HandleControlClick);
					ctrl.HandleDestroyed -= new EventHandler(HandleControlDestroyed);
					if (ctrl is ComboBox)
					{
						((ComboBox)ctrl).SelectionChangeCommitted -= new EventHandler(HandleControlSelectionChangeCommitted);
						((ComboBox)ctrl).DropDown -= new EventHandler(HandleControlDropDown);
					}
					else
						ctrl.MouseWheel -= new MouseEventHandler(HandleControlMouseWheel);

					if (dropDownContainer.IsShowing())
					{
						string customVal = string.Empty;
						if(SetMatchedTextAsControlText && dropDownListView != null && dropDownListView.Items.Count>0 && dropDownListView.Columns.Count > 0 )
						{
							string t1 = ctrl.Text.ToLower();
							string t2 = ctrl.Text.ToLower();
							int ii = dropDownListView.GetSelectedIndex();

							if (ii >= 0)
							{
								// relevant only if autosuggest behaviours
								if (completeMode == AutoCompleteModes.MultiSuggestExtended)
								{
									string selectedValueToBeReflected = string.Empty;
									int defaultMatchColumnIndex = 0;
									int count=0;

									string sMatchColumnLookUpName = string.IsNullOrEmpty(displayColumnName) ? GetMatchColumnHeaderText() : displayColumnName;

									foreach (AutoCompleteDataColumnInfo aColumn in this.Columns)
									{
										if(aColumn.ColumnName == sMatchColumnLookUpName)
										{
											defaultMatchColumnIndex = count;
											break;
										}
										count++;
									}

									if(controlSetIndex!=-1)
									{
										defaultMatchColumnIndex = controlSetIndex;
									}

									SelectedIndex = dropDownListView.GetSelectedIndex();

									{
										RetriveSelectedItemAndValueEventArgs selectedItm = new RetriveSelectedItemAndValueEventArgs(this.selectedIndex);
										OnItemSelected(selectedItm);
										string[] dataArray = new string[this.Columns.Count];
										if(selectedItm!=null)
										{
											currentSelectItem = new ListViewItem(selectedItm.SelectedItemProperties);
											selectedValueToBeReflected = selectedItm.SelectedValue;
											dataArray = selectedItm.ItemArray;
										}
										string customVal1 = string.Empty;
										SetSelectedItem(new AutoCompleteItem(dataArray, defaultMatchColumnIndex));
										bool handled = RaiseAutoCompleteItemSelectedEvent(dataArray, defaultMatchColumnIndex, selectedValueToBeReflected, ref customVal1);
										if(handled)
										{
											SetSelectedValue(customVal1);
										}
										else
										{
											SetSelectedValue(selectedValueToBeReflected);
										}
									}
								}
							}
						}
					}
				}
				// ActiveFocusControl is cleared even when the edit control is null, so the next
				// Enter event starts fresh.
				ActiveFocusControl = null;
			}
		}
		#endregion
		#region overridemethods

		/// <summary>
		/// Represents selected index
		/// </summary>
		public int SelectedIndex
		{
			get
			{
				return selectedIndex;
			}

			set
			{
				// The ListView is updated only on a real change. Setting the same index again does
				// not reselect it.
				if(selectedIndex != value)
				{
					selectedIndex = value;
					dropDownListView.SetSelectedIndex(selectedIndex);
				}
			}
		}

		
		#endregion
		#region util_methods

		/// <summary>
		/// Defines how many matching items are found as per the current text
		/// </summary>
		/// <param name="currentText">Represents the current text input</param>
		/// <param name="exactMatch">Flag represents whether the match has to be exact </param>
		/// <returns>No. of matching items</returns>
		int PopulateListWithMatches(string currentText, bool exactMatch)
		{
			//this will allow us to keep track of the current search string because
			//it's possible that termination keys have been entered in between
			SetMatchColumnNames();
			tempFilterString = currentText;
			
			string seekString = string.Empty;
			
			string filterExpr = string.Empty;

			// field being searched in the autocomplete
			string lColName = MatchColumnName;

			int matchCount = 0;
			// Any match mode other than String always yields 0 matches.
			if (MatchMode == DataMatchMode.String)
			{
				// Empty text asks the host for a count in every mode. Non-empty text gets a count
				// only in MultiSuggest and MultiSuggestExtended. Any other mode gives 0, and the
				// drop-down is closed.
				if(currentText.Length > 0)
				{
					switch (GetControlAutoMode())
					{
						case AutoCompleteModes.MultiSuggest:
							matchCount = GetFilteredList(currentText, exactMatch, false);
							break;
						case AutoCompleteModes.MultiSuggestExtended:
							matchCount = GetFilteredList(currentText, exactMatch, true);
							break;
					}
				}
				else
				{
					matchingItemCount = GetFilteredList(currentText, exactMatch, false);
					return matchingItemCount;
				}
			}

			matchingItemCount = matchCount;
			return matchCount;
		}

		/// <summary>
		/// Lets the host supply the number of items that match the filter text
		/// </summary>
		/// <param name="filterText"> Represents the filtertext that needs to be matched in a string filter</param>
		/// <param name="exactMatch">Exact match</param>
		/// <param name="bExtended">Describes whether the filter will be extended or not</param>
		/// <returns>No. of matching items</returns>
		private int GetFilteredList(string filterText, bool exactMatch, bool bExtended)
		{
			RetrieveFilteredItemCountEventArgs retrieveFilteredEvent = new RetrieveFilteredItemCountEventArgs(filterText);

			OnFilterApply(retrieveFilteredEvent);
				
			// If no handler is attached, or the handler throws, the count is whatever the event
			// args start with.
			return retrieveFilteredEvent.ItemCount;
			
		}	
	
		/// <summary>
		/// Gets the column index for the given column name in the datasource
		/// </summary>
		/// <param name="colName"></param>
		/// <returns></returns>
		private int GetTableColIndex(string colName)
		{
			int index = -1;
			if(tableData != null && tableData.Columns.Contains(colName))
			{
				index = tableData.Columns.IndexOf(colName);
			}
			return index;
		}

		
		
		/// <summary>
		/// Distributes list values to the container's dropdownlist
		/// </summary>
		/// <param name="filteredItemCount">Represents the number of items being filled</param>
		/// <param name="selectedEntry">2nd region text</param>
		/// <param name="matchColumnIndex">text to match</param>
		public void FillDropDownList(int filteredItemCount, string selectedEntry, int matchColumnIndex)
		{
			// Setting VirtualListSize makes the ListView request rows from 0 to count-1 through
			// RetrieveVirtualItem.
			dropDownListView.VirtualListSize = filteredItemCount;
			int iMaxDisplayRows = PreferredHeight / dropDownListView.GetItemHeight();
				
			// The list is resized only when the count changes, so repeated keystrokes with the
			// same number of matches do not resize the popup.
			if(previousFilteredItemCount != filteredItemCount)
				dropDownListView.AdjustHeight(PreferredHeight);

			previousFilteredItemCount = filteredItemCount;
		}

		/// <summary>
		/// Gets the listviewitem corresponding to an index
		/// </summary>
		/// <param name="index">Index is the index position of the item</param>
		/// <returns>ListViewItem is the item at the particular specified index</returns>
		private ListViewItem GetSelectedItem(int index)
		{

			ListViewItem item = dropDownListView.Items[index];
			return item;
		}

		/// <summary>
		/// Gets the selected datarow specifying the particular index
		/// </summary>
		/// <param name="itemIndex"></param>
		/// <returns></returns>
		private DataRow GetSelectedRow(int itemIndex)
		{
			DataRow row = null;
			return row;
		}
		
		/// <summary>
		/// Method to close the autocomplete dropdown.
		/// </summary>
		public void CloseDropDownCancel()
		{
			// Clearing the selected item before closing means a cancel never leaves a stale
			// selection behind. The list is closed as Deactivated, not Canceled, so
			// HandlePopupClosed does not commit anything.
			SetSelectedItem(null);
			CloseDropDown();
		}
		
		/// <summary>
		/// Closes the dropdown 
		/// </summary>
		public void CloseDropDown()
		{
			if (IsDropDownShowing())
			{
				dropDownContainer.HidePopup(PopupCloseType.Deactivated);
			}
		}

		/// <summary>
		/// Add columns for sorting.
		/// </summary>
		/// <param name="columns"></param>
		public void AddSortingColumns(string[] columns)
		{
			sortingColumns = new string[columns.Length];
			// The caller's array is stored itself, not a copy, so later changes to it show up
			// here.
			sortingColumns = columns;
		}
		#endregion

		private void InitializeComponent()
		{
			((System.ComponentModel.ISupportInitialize)(this.tableData)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tableData)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
		}
	}
}
