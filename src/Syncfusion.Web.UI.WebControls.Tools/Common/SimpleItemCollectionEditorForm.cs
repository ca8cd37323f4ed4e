/*
 * Lets a user edit a copy of an item collection in a dialog. Setting Items clones the collection
 * into m_icItems, and the caller reads Items back after OK. On load, the list box is filled from
 * that copy and the property grid shows whichever list entry is selected. Add, remove and move act
 * on the list box and the copy together, so both keep the same items in the same order. Add uses
 * the factory to create each new item, and an edit to an ID in the grid rebuilds the list so its
 * displayed text follows. Items must be set before the form loads, since OnLoad reads m_icItems.
 */
namespace Syncfusion.Web.UI.WebControls.Tools.Common
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    #region SimpleItemCollectionEditorForm

    /// <summary>
    /// A form that allow to edit an <see cref="IItemCollection" />.
    /// </summary>
    /// <remarks>
    /// Use this form with your class design.
    /// E.g. : 
    /// <code>
    /// using ( SimpleItemCollectionEditorForm editOptionsForm = new SimpleItemCollectionEditorForm ( factory ) )
    /// {
    ///		// Duplicate options collection
    ///		editOptionsForm.Items = Options;
    ///	
    ///		// Open the editor form and duplicate the collection
    ///		// if the user click the OK button
    ///		if ( DialogResult.OK == editOptionsForm.ShowDialog() )
    ///		{
    ///			// Copy items
    ///			Options.Copy ( editOptionsForm.Items );
    ///
    ///			// Notify changes
    ///			changeService.OnComponentChanged ( owner, null, null, null );
    ///	
    ///			// Refresh the properties window
    ///			TypeDescriptor.Refresh ( owner );	
    ///
    ///			// Return modified value
    ///			isModified = true;
    ///		}
    ///	}	
    /// </code>	
    /// </remarks>
    public class SimpleItemCollectionEditorForm : Form
    {
        #region SimpleItemCollectionEditorForm Members

        #region SimpleItemCollectionEditorForm::c_sItemLookPropertyName_... Members

        /// <summary>
        /// Property name used for two things: it is the list box DisplayMember, and the grid
        /// handler matches it to spot edits to an item's ID.
        /// </summary>
        private const string c_sItemLookPropertyName_ID = "ID";
        #endregion

        #region SimpleItemCollectionEditorForm::Constructors/Destructors/Cloners

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="fcFactory"><see cref="IFactory" /> used to build <see cref="IObjectWithID" /> instance in <see cref="Items "/>.</param>
        public SimpleItemCollectionEditorForm( IFactory fcFactory )
        {
            // Store parameter
            m_fcFactory = fcFactory;

            //
            // Windows Form Designer support
            //
            InitializeComponent();
        }
		#endregion
		#region SimpleItemCollectionEditorForm::Properties
        
		/// <summary>
        /// <see cref="IItemCollection" /> structure edited by the form.
        /// </summary>
        public IItemCollection Items
        {
            // Returns the working copy with the user's edits, not the collection that was passed
            // in.
            get
            {
                // Return member
                return m_icItems;
            }
            // Stores a clone, so edits never touch the caller's collection until the caller copies
            // them back. A null value throws here, and a clone that is not an IItemCollection
            // leaves m_icItems null.
            set
            {
                // Duplicate new items structure 
                m_icItems = value.Clone() as IItemCollection; 
            }
        }
		#endregion

        #region SimpleItemCollectionEditorForm::Protected

        /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
        }
        #region SimpleItemCollectionEditorForm::Protected::Properties

        /// <summary>
        /// <see cref="IFactory" /> used to build instance in <see cref="Items" />.
        /// </summary>
        protected IFactory Factory
        {
            // Read by the Add handler to create new items.
            get
            {
                // Return member
                return m_fcFactory;
            }
        }

		#endregion
		#endregion

		#endregion

        #region SimpleItemCollectionEditorForm::Private
        /// <summary>
        /// Builds the layout and wires the handlers. The up and down button images come from the
        /// form's resources and are made transparent later, in OnLoad.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Syncfusion.Web.UI.WebControls.Tools.Common.SimpleItemCollectionEditorForm));
            this.m_labelMembers = new System.Windows.Forms.Label();
            this.m_lbItems = new System.Windows.Forms.ListBox();
            this.m_btnMoveUp = new System.Windows.Forms.Button();
            this.m_btnMoveDown = new System.Windows.Forms.Button();
            this.m_btnAddItem = new System.Windows.Forms.Button();
            this.m_btnRemoveItem = new System.Windows.Forms.Button();
            this.m_labelProperties = new System.Windows.Forms.Label();
            this.m_grbBox1 = new System.Windows.Forms.GroupBox();
            this.m_btnOk = new System.Windows.Forms.Button();
            this.m_btnCancel = new System.Windows.Forms.Button();

            this.m_pgLookProperties = new System.Windows.Forms.PropertyGrid();
            this.SuspendLayout();
            // 
            // m_labelMembers
            // 
            this.m_labelMembers.Location = new System.Drawing.Point(8, 8);
            this.m_labelMembers.Name = "m_labelMembers";
            this.m_labelMembers.Size = new System.Drawing.Size(100, 16);
            this.m_labelMembers.TabIndex = 0;
            this.m_labelMembers.Text = "&Members";
            // 
            // m_lbItems
            // 
            this.m_lbItems.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left);
            this.m_lbItems.Location = new System.Drawing.Point(8, 24);
            this.m_lbItems.Name = "m_lbItems";
            this.m_lbItems.Size = new System.Drawing.Size(192, 290);
            this.m_lbItems.TabIndex = 1;
            this.m_lbItems.SelectedIndexChanged += new System.EventHandler(this.OnItems_SelectedIndexChanged);
            // 
            // m_btnMoveUp
            // 
            this.m_btnMoveUp.Image = ((System.Drawing.Image)(resources.GetObject("m_btnMoveUp.Image")));
            this.m_btnMoveUp.Location = new System.Drawing.Point(206, 24);
            this.m_btnMoveUp.Name = "m_btnMoveUp";
            this.m_btnMoveUp.Size = new System.Drawing.Size(24, 23);
            this.m_btnMoveUp.TabIndex = 2;
            this.m_btnMoveUp.Click += new System.EventHandler(this.OnMoveUpButton_Click);
            // 
            // m_btnMoveDown
            // 
            this.m_btnMoveDown.Image = ((System.Drawing.Image)(resources.GetObject("m_btnMoveDown.Image")));
            this.m_btnMoveDown.Location = new System.Drawing.Point(206, 56);
            this.m_btnMoveDown.Name = "m_btnMoveDown";
            this.m_btnMoveDown.Size = new System.Drawing.Size(24, 23);
            this.m_btnMoveDown.TabIndex = 3;
            this.m_btnMoveDown.Click += new System.EventHandler(this.OnMoveDownButton_Click);
            // 
            // m_btnAddItem
            // 
            this.m_btnAddItem.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.m_btnAddItem.Location = new System.Drawing.Point(8, 325);
            this.m_btnAddItem.Name = "m_btnAddItem";
            this.m_btnAddItem.Size = new System.Drawing.Size(80, 23);
            this.m_btnAddItem.TabIndex = 4;
            this.m_btnAddItem.Text = "&Add";
            this.m_btnAddItem.Click += new System.EventHandler(this.OnAddItemButton_Click);
            // 
            // m_btnRemoveItem
            // 
            this.m_btnRemoveItem.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.m_btnRemoveItem.Location = new System.Drawing.Point(112, 325);
            this.m_btnRemoveItem.Name = "m_btnRemoveItem";
            this.m_btnRemoveItem.Size = new System.Drawing.Size(88, 23);
            this.m_btnRemoveItem.TabIndex = 5;
            this.m_btnRemoveItem.Text = "&Remove";
            this.m_btnRemoveItem.Click += new System.EventHandler(this.OnRemoveItemButton_Click);
            // 
            // m_labelProperties
            // 
            this.m_labelProperties.Location = new System.Drawing.Point(248, 8);
            this.m_labelProperties.Name = "m_labelProperties";
            this.m_labelProperties.Size = new System.Drawing.Size(64, 16);
            this.m_labelProperties.TabIndex = 6;
            this.m_labelProperties.Text = "&Properties";
            // 
            // m_grbBox1
            // 
            this.m_grbBox1.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.m_grbBox1.Location = new System.Drawing.Point(8, 352);
            this.m_grbBox1.Name = "m_grbBox1";
            this.m_grbBox1.Size = new System.Drawing.Size(520, 4);
            this.m_grbBox1.TabIndex = 8;
            this.m_grbBox1.TabStop = false;
            // 
            // m_btnOk
            // 
            this.m_btnOk.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.m_btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_btnOk.Location = new System.Drawing.Point(368, 362);
            this.m_btnOk.Name = "m_btnOk";
            this.m_btnOk.TabIndex = 9;
            this.m_btnOk.Text = "OK";
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.Location = new System.Drawing.Point(448, 362);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.TabIndex = 10;
            this.m_btnCancel.Text = "Cancel";
            // 
            // m_pgLookProperties
            // 
            this.m_pgLookProperties.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.m_pgLookProperties.CommandsVisibleIfAvailable = false;
            this.m_pgLookProperties.LargeButtons = false;
            this.m_pgLookProperties.LineColor = System.Drawing.SystemColors.ScrollBar;
            this.m_pgLookProperties.Location = new System.Drawing.Point(240, 24);
            this.m_pgLookProperties.Name = "m_pgLookProperties";
            this.m_pgLookProperties.Size = new System.Drawing.Size(280, 320);
            this.m_pgLookProperties.TabIndex = 8;
            this.m_pgLookProperties.Text = "PropertyGrid";
            this.m_pgLookProperties.ViewBackColor = System.Drawing.SystemColors.Window;
            this.m_pgLookProperties.ViewForeColor = System.Drawing.SystemColors.WindowText;
            this.m_pgLookProperties.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.OnItemProperties_PropertyValueChanged);
            // 
            // SimpleItemCollectionEditorForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(536, 392);
            this.Controls.Add(this.m_btnCancel);
            this.Controls.Add(this.m_btnOk);
            this.Controls.Add(this.m_grbBox1);
            this.Controls.Add(this.m_labelProperties);
            this.Controls.Add(this.m_btnRemoveItem);
            this.Controls.Add(this.m_btnAddItem);
            this.Controls.Add(this.m_btnMoveDown);
            this.Controls.Add(this.m_btnMoveUp);
            this.Controls.Add(this.m_lbItems);
            this.Controls.Add(this.m_labelMembers);
            this.Controls.Add(this.m_pgLookProperties);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MinimizeBox = false;
            this.Name = "ItemCollectionEditorForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "Items Collection Editor";
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Tries "ToolbarItem1", "ToolbarItem2" and so on until the collection no longer contains
        /// the name. For example, if 1 and 2 already exist, the new item gets "ToolbarItem3".
        /// </summary>
        private void OnAddItemButton_Click(object sender, System.EventArgs e)
        {
            // Build a unique name
            string sNewItemName = "";
            int n = 0;
            do
            {
                sNewItemName = "ToolbarItem" + (++n);
            }
            while (m_icItems.Contains(sNewItemName));

            // Create a new item
            IObjectWithID newItem = Factory.CreateItem();
            // The ID is set before the item is added to the collection and the list, so the list
            // shows the new name at once.
            newItem.ID = sNewItemName;
            m_icItems.Add(newItem);

            // Refresh the list
            int nListIndex = m_lbItems.Items.Count;
            // nListIndex was taken from the count before this Add, so it is the index of the new
            // entry.
            m_lbItems.Items.Add(newItem);

            // Select the new item in the list
            m_lbItems.SelectedIndex = nListIndex;

            // Refresh the item selection controls
            UpdateItemSelection();
        }

        /// <summary>
        /// The item to remove comes from the grid's SelectedObject, which UpdateItemSelection keeps
        /// in step with the list selection.
        /// </summary>
        private void OnRemoveItemButton_Click(object sender, System.EventArgs e)
        {
            // Get the currently selected item
            IObjectWithID itemSelected = GetSelectedItem();
            if (itemSelected != null)
            {
                // Remove the item in the list                
                int nListIndex = m_lbItems.SelectedIndex;
                m_lbItems.Items.Remove(itemSelected);
                // The item is taken out of both the list and the collection. The previous entry is
                // then selected: removing index 3 selects 2, removing index 0 selects the entry
                // that moved up into 0, and an empty list gets -1.
                m_icItems.Remove(itemSelected);

                // Reset selection
                m_lbItems.SelectedIndex = (m_lbItems.Items.Count > 0) ? Math.Max(0, nListIndex - 1) : -1;

                // Refresh the item selection controls
                UpdateItemSelection();
            }
        }

        /// <summary>
        /// Swaps the selected entry with the one above it. The guard skips both index 0 and no
        /// selection (-1).
        /// </summary>
        private void OnMoveUpButton_Click(object sender, System.EventArgs e)
        {
            // Get the currently selected item index
            int nCurrentItemIndex = m_lbItems.SelectedIndex;

            // Can move ?
            if (nCurrentItemIndex > 0)
            {
                // Move down previous item to next position
                int nPreviousItemIndex = nCurrentItemIndex - 1;
                object oPreviousItem = m_lbItems.Items[nPreviousItemIndex];
                m_lbItems.Items[nPreviousItemIndex] = m_lbItems.Items[nCurrentItemIndex];
                m_lbItems.Items[nCurrentItemIndex] = oPreviousItem;
                // The list order was just changed, so the collection is reordered to match it.
                SyncItemCollectionOrder();

                // Reset selection
                m_lbItems.SelectedIndex = nPreviousItemIndex;

                // Refresh the item selection controls
                UpdateItemSelection();
            }
        }

        /// <summary>
        /// Swaps the selected entry with the one below it. The guard needs a selection that is not
        /// the last entry.
        /// </summary>
        private void OnMoveDownButton_Click(object sender, System.EventArgs e)
        {
            // Get the currently selected item index
            int nCurrentItemIndex = m_lbItems.SelectedIndex;

            // Can move ?
            if (((nCurrentItemIndex >= 0) && (nCurrentItemIndex < (m_lbItems.Items.Count - 1))))
            {
                // Move up next item to the previous position
                int nNextItemIndex = nCurrentItemIndex + 1;
                object oNextItem = m_lbItems.Items[nNextItemIndex];
                m_lbItems.Items[nNextItemIndex] = m_lbItems.Items[nCurrentItemIndex];
                m_lbItems.Items[nCurrentItemIndex] = oNextItem;
                // Brings the collection order back in line with the swapped list.
                SyncItemCollectionOrder();

                // Reset selection
                m_lbItems.SelectedIndex = nNextItemIndex;

                // Refresh the item selection controls
                UpdateItemSelection();
            }
        }

        /// <summary>
        /// Keeps the property grid on the entry selected in the list.
        /// </summary>
        private void OnItems_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Refresh the item selection controls
            UpdateItemSelection();
        }

        /// <summary>
        /// Only ID edits matter, because the list displays the ID. A changed ID needs a rebuild,
        /// since the list box does not repaint its text on its own.
        /// </summary>
        private void OnItemProperties_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            // Can be the name ?
            if (c_sItemLookPropertyName_ID == e.ChangedItem.PropertyDescriptor.Name)
            {
                // Get the currently selected item
                IObjectWithID itemSelected = m_pgLookProperties.SelectedObject as IObjectWithID;
                if (itemSelected != null)
                {
                    // Modified ?
                    string sOldName = (string)e.OldValue;
                    if (itemSelected.ID != sOldName)
                    {
                        // Refresh controls
                        RebuildListBoxItems();
                        // RebuildListBoxItems restores the old index, and this call points the
                        // grid at that entry again.
                        UpdateItemSelection();
                    }
                }
            }
        }

        /// <summary>
        /// Initializes the buttons and the item controls when the form is loaded.
        /// </summary>
        /// <param name="e">Event data.</param>
        protected override void OnLoad(EventArgs e)
        {
            // The base call comes first so the Load event is raised before the controls are
            // filled.
            base.OnLoad(e);

            // Init embbeded images in buttons
            this.MakeUpDownButtonsTransparent();

            // Reset activity controls, etc
            this.InitItemLookControls();
            // After InitItemLookControls, index 0 is selected if there are items. With an empty
            // collection, the grid is cleared.
            this.UpdateItemSelection();
        }
        /// <summary>
        /// Images that are not Bitmaps are left as they are. MakeTransparent with no argument uses
        /// the default transparent color.
        /// </summary>
        private void MakeUpDownButtonsTransparent()
        {
            Bitmap bmpButton = m_btnMoveUp.Image as Bitmap;
            if (bmpButton != null)
            {
                bmpButton.MakeTransparent();
            }

            bmpButton = m_btnMoveDown.Image as Bitmap;
            if (bmpButton != null)
            {
                bmpButton.MakeTransparent();
            }
        }

        /// <summary>
        /// DisplayMember makes each list entry show its item's ID.
        /// </summary>
        private void InitItemLookControls()
        {
            // Fix the member to display on the item list
            m_lbItems.DisplayMember = c_sItemLookPropertyName_ID;


            // Fill the list by items
            RebuildListBoxItems();

            // Select the first item
            if (m_icItems.Count > 0)
            {
                // Selecting the first item also raises SelectedIndexChanged, which updates the
                // grid.
                m_lbItems.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Refills the list in collection order and restores the old selection. The saved index
        /// must still be valid for the new count (it is -1 on first fill), otherwise setting it
        /// throws.
        /// </summary>
        private void RebuildListBoxItems()
        {
            // Get selected index
            int nSavedListIndex = m_lbItems.SelectedIndex;

            // Clear all items
            m_lbItems.Items.Clear();


            // Foreach item part
            foreach (IObjectWithID itemPart in m_icItems)
            {
                // Add to the list
                m_lbItems.Items.Add(itemPart);
            }

            // Reset the selection
            m_lbItems.SelectedIndex = nSavedListIndex;
        }

        /// <summary>
        /// No selection (-1) sets the grid's object to null, which empties it.
        /// </summary>
        private void UpdateItemSelection()
        {
            // Get the selected item
            int nListIndex = m_lbItems.SelectedIndex;
            object sSelectedObject = ((nListIndex >= 0)) ? m_lbItems.Items[nListIndex] : null;

            // Update controls
            m_pgLookProperties.SelectedObject = sSelectedObject;
        }

        /// <summary>
        /// Puts the edited collection in the same order as the list entries.
        /// </summary>
        private void SyncItemCollectionOrder()
        {
            // Removes and re-adds each list entry in list order, so the collection ends in list
            // order as long as Add appends. Example: list [B, A], collection [A, B]; after B the
            // collection is [A, B], and after A it is [B, A].
            foreach (IObjectWithID item in m_lbItems.Items)
            {
                m_icItems.Remove(item);
                m_icItems.Add(item);
            }
        }

        /// <summary>
        /// Reads the selection from the grid rather than the list box.
        /// </summary>
        private IObjectWithID GetSelectedItem()
		{
            // Get the selected item
            IObjectWithID sSelectedObject = m_pgLookProperties.SelectedObject as IObjectWithID;
            return sSelectedObject;
		}

        #endregion

        #region SimpleItemCollectionEditorForm::Fields
        /// <summary>
        /// Child controls created in InitializeComponent.
        /// </summary>
        private System.Windows.Forms.Label m_labelMembers;
        private System.Windows.Forms.ListBox m_lbItems;
        private System.Windows.Forms.Button m_btnMoveUp;
        private System.Windows.Forms.Button m_btnMoveDown;
        private System.Windows.Forms.Button m_btnAddItem;
        private System.Windows.Forms.Button m_btnRemoveItem;
        private System.Windows.Forms.Label m_labelProperties;
        private System.Windows.Forms.Button m_btnOk;
        private System.Windows.Forms.Button m_btnCancel;
        private System.Windows.Forms.GroupBox m_grbBox1;
        /// <summary>
        /// The grid edits the selected item directly, so changes land in m_icItems.
        /// </summary>
        private System.Windows.Forms.PropertyGrid m_pgLookProperties;

        /// <summary>
        /// Items edited by the form.
        /// </summary>
        private IItemCollection m_icItems;


        /// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// <see cref="IFactory" /> used to build instance in <see cref="Items" />.
		/// </summary>
        private IFactory m_fcFactory;

		#endregion
	}

    #endregion
}
