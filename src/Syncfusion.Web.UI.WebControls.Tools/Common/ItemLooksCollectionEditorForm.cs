/*
 * A Windows Forms dialog that edits a look collection on two tabs. On the first tab, custom looks
 * can be added, removed, reordered and renamed. On the second, the collection's two default looks
 * can have their properties edited but not their IDs. Setting ItemLooks stores a clone of the
 * given collection, and every add, remove and rename check works on that clone. Each list box
 * feeds its property grid through UpdateLookSelection. OnLoad fills the lists from the clone, so
 * ItemLooks must be set before the form is shown.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Syncfusion.Web.UI.WebControls.Shared;
using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.Common
{
/// <summary> 
/// Summary description for ItemLooksCollectionEditorForm.
/// </summary>
public class ItemLooksCollectionEditorForm : System.Windows.Forms.Form
{
	#region Controls

	private System.Windows.Forms.Button m_btnMoveUp;
	private System.Windows.Forms.Button m_btnMoveDown;
	private System.Windows.Forms.Button m_btnAddItem;
	private System.Windows.Forms.Button m_btnRemoveItem;
	private System.Windows.Forms.Button m_btnOk;
	private System.Windows.Forms.Button m_btnCancel;
	private System.Windows.Forms.TabControl m_tcLooks;
	private System.Windows.Forms.TabPage m_tpCustomLooks;
	private System.Windows.Forms.TabPage m_tpDefaultLooks;
	private System.Windows.Forms.Label m_labelMembersCustom;
	private System.Windows.Forms.ListBox m_lbCustomLooks;
	private System.Windows.Forms.ListBox m_lbDefaultLooks;
	private System.Windows.Forms.Label m_labelMembersDefault;
	private System.Windows.Forms.Label m_labelPropertiesCustom;
	private System.Windows.Forms.PropertyGrid m_pgDefaultLookProperties;
	private System.Windows.Forms.Label m_labelPropertiesDefault;
	private System.Windows.Forms.PropertyGrid m_pgCustomLookProperties;

	#endregion Controls
    
	#region Members
    
    //Custom looks supported by the collection

    private ItemLookCollectionBase  m_ilcItemLooks;

    // Factory to use when adding looks to the collection
	
	private IFactory				m_fcFactory;

    /// <summary>
    /// Selects which list box and property grid pair a helper works on; the helpers return null for
    /// Max.
    /// </summary>
    private enum ELooksType
    {
        Custom = 0,
        Default,
        Max
    }
    
    /// <summary>
    /// Counter behind generated IDs: OnLoad sets it to the collection count, and it only grows
    /// afterwards.
    /// </summary>
    private int                      m_nCurrentIndex = 0;

    // Designer generated variables

	private System.ComponentModel.Container components = null;

    /// <summary>
    /// Serves both as the list boxes' DisplayMember and as the property name that marks an ID edit
    /// in either grid.
    /// </summary>
    private const string c_sItemLookPropertyName_ID = "ID";
        
    #endregion Members
    
    #region Construction
    
	/// <summary>
	/// The factory creates the looks added by the Add button; the constructor builds the controls,
	/// but the lists are filled only in OnLoad.
	/// </summary>
	public ItemLooksCollectionEditorForm( IFactory fcFactory )
	{
		//
		// Required for Windows Form Designer support
		//
		m_fcFactory = fcFactory;
		InitializeComponent();
	}

	/// <summary> 
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose( bool disposing )
	{
		if( disposing )
		{
			if(components != null){
				components.Dispose();
			}
		}
		base.Dispose( disposing );
	}
    
	#endregion Construction
    
	#region Properties

    public IItemLookCollection  ItemLooks
    {
        get
        {
            return m_ilcItemLooks;
        }
        set
        {
            IItemLookCollection cloneSource = value;
            // A null value throws on Clone, and a clone that is not an ItemLookCollectionBase
            // leaves the field null.
            m_ilcItemLooks = cloneSource.Clone() as ItemLookCollectionBase;
        }
    }

	protected IFactory Factory
	{
		get{ return m_fcFactory; }
	}

	#endregion Properties
      
	#region UI Helper methods
		
	/// <summary>
	/// Required method for Designer support.
	/// </summary>
	private void InitializeComponent()
	{
		System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ItemLooksCollectionEditorForm));

		this.m_labelMembersCustom = new System.Windows.Forms.Label();
		this.m_lbCustomLooks = new System.Windows.Forms.ListBox();
		this.m_btnMoveUp = new System.Windows.Forms.Button();
		this.m_btnMoveDown = new System.Windows.Forms.Button();
		this.m_btnAddItem = new System.Windows.Forms.Button();
		this.m_btnRemoveItem = new System.Windows.Forms.Button();
		this.m_btnOk = new System.Windows.Forms.Button();
		this.m_btnCancel = new System.Windows.Forms.Button();
		this.m_tcLooks = new System.Windows.Forms.TabControl();
		this.m_tpCustomLooks = new System.Windows.Forms.TabPage();
		this.m_labelPropertiesCustom = new System.Windows.Forms.Label();
		this.m_pgCustomLookProperties = new System.Windows.Forms.PropertyGrid();
		this.m_tpDefaultLooks = new System.Windows.Forms.TabPage();
		this.m_labelPropertiesDefault = new System.Windows.Forms.Label();
		this.m_pgDefaultLookProperties = new System.Windows.Forms.PropertyGrid();
		this.m_lbDefaultLooks = new System.Windows.Forms.ListBox();
		this.m_labelMembersDefault = new System.Windows.Forms.Label();
		this.m_tcLooks.SuspendLayout();
		this.m_tpCustomLooks.SuspendLayout();
		this.m_tpDefaultLooks.SuspendLayout();
		this.SuspendLayout();
		// 
		// m_labelMembersCustom
		// 
		this.m_labelMembersCustom.Location = new System.Drawing.Point(6, 5);
		this.m_labelMembersCustom.Name = "m_labelMembersCustom";
		this.m_labelMembersCustom.Size = new System.Drawing.Size(100, 16);
		this.m_labelMembersCustom.TabIndex = 10;
		this.m_labelMembersCustom.Text = "&Members";
		// 
		// m_lbCustomLooks
		// 
		this.m_lbCustomLooks.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left);
		this.m_lbCustomLooks.Location = new System.Drawing.Point(6, 21);
		this.m_lbCustomLooks.Name = "m_lbCustomLooks";
		this.m_lbCustomLooks.Size = new System.Drawing.Size(192, 264);
		this.m_lbCustomLooks.TabIndex = 11;
		this.m_lbCustomLooks.SelectedIndexChanged += new System.EventHandler(OnLooks_SelectedIndexChanged);
		// 
		// m_btnMoveUp
		// 
		this.m_btnMoveUp.Image = ((System.Drawing.Image)(resources.GetObject("m_btnMoveUp.Image")));
		this.m_btnMoveUp.Location = new System.Drawing.Point(203, 22);
		this.m_btnMoveUp.Name = "m_btnMoveUp";
		this.m_btnMoveUp.Size = new System.Drawing.Size(24, 23);
		this.m_btnMoveUp.TabIndex = 14;
		this.m_btnMoveUp.Click += new System.EventHandler(OnMoveUpButton_Click); 
		// 
		// m_btnMoveDown
		// 
		this.m_btnMoveDown.Image = ((System.Drawing.Image)(resources.GetObject("m_btnMoveDown.Image")));
		this.m_btnMoveDown.Location = new System.Drawing.Point(203, 54);
		this.m_btnMoveDown.Name = "m_btnMoveDown";
		this.m_btnMoveDown.Size = new System.Drawing.Size(24, 23);
		this.m_btnMoveDown.TabIndex = 15;
		this.m_btnMoveDown.Click += new System.EventHandler(OnMoveDownButton_Click);
		// 
		// m_btnAddItem
		// 
		this.m_btnAddItem.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
		this.m_btnAddItem.Location = new System.Drawing.Point(6, 289);
		this.m_btnAddItem.Name = "m_btnAddItem";
		this.m_btnAddItem.Size = new System.Drawing.Size(80, 23);
		this.m_btnAddItem.TabIndex = 12;
		this.m_btnAddItem.Text = "&Add";
		this.m_btnAddItem.Click += new System.EventHandler(OnAddItemButton_Click); 
		// 
		// m_btnRemoveItem
		// 
		this.m_btnRemoveItem.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
		this.m_btnRemoveItem.Location = new System.Drawing.Point(110, 289);
		this.m_btnRemoveItem.Name = "m_btnRemoveItem";
		this.m_btnRemoveItem.Size = new System.Drawing.Size(88, 23);
		this.m_btnRemoveItem.TabIndex = 13;
		this.m_btnRemoveItem.Text = "&Remove";
		this.m_btnRemoveItem.Click += new System.EventHandler(OnRemoveItemButton_Click);
		// 
		// m_btnOk
		// 
		this.m_btnOk.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
		this.m_btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
		this.m_btnOk.Location = new System.Drawing.Point(368, 361);
		this.m_btnOk.Name = "m_btnOk";
		this.m_btnOk.TabIndex = 31;
		this.m_btnOk.Text = "OK";
		// 
		// m_btnCancel
		// 
		this.m_btnCancel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
		this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.m_btnCancel.Location = new System.Drawing.Point(448, 361);
		this.m_btnCancel.Name = "m_btnCancel";
		this.m_btnCancel.TabIndex = 32;
		this.m_btnCancel.Text = "Cancel";
		// 
		// m_tcLooks
		// 
		this.m_tcLooks.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right);
		this.m_tcLooks.Controls.Add(this.m_tpCustomLooks);
		this.m_tcLooks.Controls.Add(this.m_tpDefaultLooks);
		this.m_tcLooks.Location = new System.Drawing.Point(0, 8);
		this.m_tcLooks.Name = "m_tcLooks";
		this.m_tcLooks.SelectedIndex = 0;
		this.m_tcLooks.Size = new System.Drawing.Size(536, 344);
		this.m_tcLooks.TabIndex = 0;
		// 
		// m_tpCustomLooks
		// 
		this.m_tpCustomLooks.Controls.Add(this.m_labelPropertiesCustom);
		this.m_tpCustomLooks.Controls.Add(this.m_pgCustomLookProperties);
		this.m_tpCustomLooks.Controls.Add(this.m_lbCustomLooks);
		this.m_tpCustomLooks.Controls.Add(this.m_btnMoveUp);
		this.m_tpCustomLooks.Controls.Add(this.m_btnMoveDown);
		this.m_tpCustomLooks.Controls.Add(this.m_btnAddItem);
		this.m_tpCustomLooks.Controls.Add(this.m_btnRemoveItem);
		this.m_tpCustomLooks.Controls.Add(this.m_labelMembersCustom);
		this.m_tpCustomLooks.Location = new System.Drawing.Point(4, 22);
		this.m_tpCustomLooks.Name = "m_tpCustomLooks";
		this.m_tpCustomLooks.Size = new System.Drawing.Size(528, 318);
		this.m_tpCustomLooks.TabIndex = 0;
		this.m_tpCustomLooks.Text = "Custom Looks";
		// 
		// m_labelPropertiesCustom
		// 
		this.m_labelPropertiesCustom.Location = new System.Drawing.Point(240, 5);
		this.m_labelPropertiesCustom.Name = "m_labelPropertiesCustom";
		this.m_labelPropertiesCustom.Size = new System.Drawing.Size(64, 16);
		this.m_labelPropertiesCustom.TabIndex = 16;
		this.m_labelPropertiesCustom.Text = "&Properties";
		// 
		// m_pgCustomLookProperties
		// 
		this.m_pgCustomLookProperties.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right);
		this.m_pgCustomLookProperties.CommandsVisibleIfAvailable = true;
		this.m_pgCustomLookProperties.LargeButtons = false;
		this.m_pgCustomLookProperties.LineColor = System.Drawing.SystemColors.ScrollBar;
		this.m_pgCustomLookProperties.Location = new System.Drawing.Point(242, 22);
		this.m_pgCustomLookProperties.Name = "m_pgCustomLookProperties";
		this.m_pgCustomLookProperties.Size = new System.Drawing.Size(278, 290);
		this.m_pgCustomLookProperties.TabIndex = 17;
		this.m_pgCustomLookProperties.Text = "PropertyGrid";
		this.m_pgCustomLookProperties.ViewBackColor = System.Drawing.SystemColors.Window;
		this.m_pgCustomLookProperties.ViewForeColor = System.Drawing.SystemColors.WindowText;
		this.m_pgCustomLookProperties.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(OnItemProperties_PropertyValueChanged);
		// 
		// m_tpDefaultLooks
		// 
		this.m_tpDefaultLooks.Controls.Add(this.m_labelPropertiesDefault);
		this.m_tpDefaultLooks.Controls.Add(this.m_pgDefaultLookProperties);
		this.m_tpDefaultLooks.Controls.Add(this.m_lbDefaultLooks);
		this.m_tpDefaultLooks.Controls.Add(this.m_labelMembersDefault);
		this.m_tpDefaultLooks.Location = new System.Drawing.Point(4, 22);
		this.m_tpDefaultLooks.Name = "m_tpDefaultLooks";
		this.m_tpDefaultLooks.Size = new System.Drawing.Size(528, 318);
		this.m_tpDefaultLooks.TabIndex = 1;
		this.m_tpDefaultLooks.Text = "Default Looks";
		// 
		// m_labelPropertiesDefault
		// 
		this.m_labelPropertiesDefault.Location = new System.Drawing.Point(240, 5);
		this.m_labelPropertiesDefault.Name = "m_labelPropertiesDefault";
		this.m_labelPropertiesDefault.Size = new System.Drawing.Size(64, 16);
		this.m_labelPropertiesDefault.TabIndex = 22;
		this.m_labelPropertiesDefault.Text = "&Properties";
		// 
		// m_pgDefaultLookProperties
		// 
		this.m_pgDefaultLookProperties.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right);
		this.m_pgDefaultLookProperties.CommandsVisibleIfAvailable = true;
		this.m_pgDefaultLookProperties.LargeButtons = false;
		this.m_pgDefaultLookProperties.LineColor = System.Drawing.SystemColors.ScrollBar;
		this.m_pgDefaultLookProperties.Location = new System.Drawing.Point(242, 22);
		this.m_pgDefaultLookProperties.Name = "m_pgDefaultLookProperties";
		this.m_pgDefaultLookProperties.Size = new System.Drawing.Size(278, 290);
		this.m_pgDefaultLookProperties.TabIndex = 23;
		this.m_pgDefaultLookProperties.Text = "PropertyGrid";
		this.m_pgDefaultLookProperties.ViewBackColor = System.Drawing.SystemColors.Window;
		this.m_pgDefaultLookProperties.ViewForeColor = System.Drawing.SystemColors.WindowText;
		this.m_pgDefaultLookProperties.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(OnItemProperties_PropertyValueChanged);
		// 
		// m_lbDefaultLooks
		// 
		this.m_lbDefaultLooks.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left);
		this.m_lbDefaultLooks.Location = new System.Drawing.Point(6, 21);
		this.m_lbDefaultLooks.Name = "m_lbDefaultLooks";
		this.m_lbDefaultLooks.Size = new System.Drawing.Size(192, 290);
		this.m_lbDefaultLooks.TabIndex = 21;
		this.m_lbDefaultLooks.SelectedIndexChanged += new System.EventHandler(OnLooks_SelectedIndexChanged);
		// 
		// m_labelMembersDefault
		// 
		this.m_labelMembersDefault.Location = new System.Drawing.Point(6, 5);
		this.m_labelMembersDefault.Name = "m_labelMembersDefault";
		this.m_labelMembersDefault.Size = new System.Drawing.Size(100, 16);
		this.m_labelMembersDefault.TabIndex = 20;
		this.m_labelMembersDefault.Text = "&Members";
		// 
		// ItemLooksCollectionEditorForm
		// 
		this.AcceptButton = this.m_btnOk;
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.ClientSize = new System.Drawing.Size(536, 392);
		this.Controls.Add(this.m_tcLooks);
		this.Controls.Add(this.m_btnCancel);
		this.Controls.Add(this.m_btnOk);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
		this.MinimizeBox = false;
		this.Name = "ItemLooksCollectionEditorForm";
		this.ShowInTaskbar = false;
		this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
		this.Text = "ItemLooks Collection Editor";
		this.m_tcLooks.ResumeLayout(false);
		this.m_tpCustomLooks.ResumeLayout(false);
		this.m_tpDefaultLooks.ResumeLayout(false);
		this.ResumeLayout(false);

	}
    
	private void OnAddItemButton_Click(object sender, System.EventArgs e )
	{
        string id = String.Empty;
        do
        {
			// Example: with the counter at 2 and Look3 already taken, the loop tries Look3 and
			// then Look4, leaving the counter at 4.
			id = "Look" + ++m_nCurrentIndex;
        }
        while( m_ilcItemLooks.Contains(id) );

		IItemLook item	= Factory.CreateItemLook( DefaultLookItemState.Max );

		item.ID			= id;
		m_ilcItemLooks.Add( item );

        // The count before adding is the index the new item will get.
        int lastIndex   = m_lbCustomLooks.Items.Count;
		m_lbCustomLooks.Items.Add( item );
        
        // At the end select the last added item

        m_lbCustomLooks.SelectedIndex = lastIndex;
		
		UpdateLookSelection( ELooksType.Custom );
	}
    
	private void OnRemoveItemButton_Click(object sender, System.EventArgs e )
	{
		// First check is there is something selected

        IItemLook item		= GetSelectedCustomLook();
		
        // The look comes from the custom property grid, not the list box, so removal depends on
        // the grid showing the list's selection.
        if( item != null )
        {
            // Example: removing index 3 of 5 then selects index 2, removing index 0 keeps index 0,
            // and removing the only item clears the selection to -1.
            int lastIndex   = m_lbCustomLooks.SelectedIndex;

		    m_lbCustomLooks.Items.Remove( item );
		
		    // The list box entry is removed either way, but the selection and grid are updated
		    // only if the clone actually held the item.
		    if( m_ilcItemLooks.Remove(item) )
		    {
                // Calculate new index to set

                m_lbCustomLooks.SelectedIndex = m_lbCustomLooks.Items.Count > 0 ? Math.Max( 0, lastIndex - 1 ) : -1;

				UpdateLookSelection( ELooksType.Custom );
		    }
        }
    }

    /// <summary>
    /// Up/Down arrows move the selected look to the 
    /// new position in the custom looks list box.
    /// Update the PropertyGrid at the end.
    /// </summary>
	private void OnMoveUpButton_Click(object sender, System.EventArgs e )
    {
        int idxLook = m_lbCustomLooks.SelectedIndex;
        if ( idxLook > 0 )
        {
            int newIdx = idxLook - 1;

            object temp = m_lbCustomLooks.Items[newIdx];
            // The swap reorders list box items only; m_ilcItemLooks keeps its own order, and
            // RebuildCustomListBoxItems reloads from that order.
            m_lbCustomLooks.Items[newIdx] = m_lbCustomLooks.Items[idxLook];
            m_lbCustomLooks.Items[idxLook] = temp;
            m_lbCustomLooks.SelectedIndex = newIdx;
			UpdateLookSelection( ELooksType.Custom );
        }
    }

	private void OnMoveDownButton_Click(object sender, System.EventArgs e )
    {
        int idxLook = m_lbCustomLooks.SelectedIndex;
        // Guards against both no selection (-1) and the last item, which has nowhere to move down.
        if ( idxLook >= 0 && idxLook < m_lbCustomLooks.Items.Count - 1 )
        {
            int newIdx = idxLook + 1;

            object temp = m_lbCustomLooks.Items[newIdx];
            m_lbCustomLooks.Items[newIdx] = m_lbCustomLooks.Items[idxLook];
            m_lbCustomLooks.Items[idxLook] = temp;
            m_lbCustomLooks.SelectedIndex = newIdx;

			UpdateLookSelection( ELooksType.Custom );
        }
    }

	private void OnLooks_SelectedIndexChanged(object sender, System.EventArgs e )
	{
		// Both list boxes share this handler, so the sender decides which grid is refreshed.
		ELooksType looksType = ELooksType.Custom;
		
        // Check whether this selection is in the default looks list box
        if ( this.m_lbDefaultLooks == sender )
		{
			looksType = ELooksType.Default;
		}

		UpdateLookSelection( looksType );
	}

	private void OnItemProperties_PropertyValueChanged(object s, System.Windows.Forms.PropertyValueChangedEventArgs e)
	{
		// Only ID edits need handling here; other property changes are already applied to the look
		// by the grid.
		if( c_sItemLookPropertyName_ID == e.ChangedItem.PropertyDescriptor.Name )
		{
			ELooksType looksType = ELooksType.Custom;
			
			if ( m_pgDefaultLookProperties == s )
			{
				looksType = ELooksType.Default;
			}
			PropertyGrid propGrid	= GetLooksPropertyGrid( looksType );
			IItemLook item	= propGrid.SelectedObject as IItemLook;			
			
			if( item != null )
			{				
				// OldValue holds the ID from before the grid applied the edit, so comparing it
				// detects a real change.
				string oldID	= (string) e.OldValue;
				if( item.ID != oldID )
				{
					// Default looks keep their IDs
					if( ELooksType.Default == looksType )
					{
						item.ID	= oldID;
					}
					else
					{                            
						// Check is the id unique
						if( !m_ilcItemLooks.IsIDUnique(item.ID) || 
							Utilities.IsStringEmpty(item.ID))
						{
							// A duplicate or empty ID is rejected, and the old ID is restored once
							// the message box closes.
							MessageBox.Show( this, "Please select unique non-empty look ID", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand );
							item.ID	= oldID;
						}
						else
						{							
							// Rebuild ListBox for Custom looks (force re-sorting)

							RebuildCustomListBoxItems();
							
							UpdateLookSelection( ELooksType.Custom );
						}
					}
				}
			}
		}
	}

	#endregion UI Helper methods


	#region Base class override methods
	
	/// <summary>
	/// The order matters: the buttons are made transparent, the lists are filled from the clone,
	/// and then each grid is shown its list's current selection.
	/// </summary>
	protected override void OnLoad(EventArgs e)
	{
		
		base.OnLoad (e);

		MakeUpDownButtonsTransparent();

		InitItemLookControls();

		UpdateLookSelection( ELooksType.Custom );
		UpdateLookSelection( ELooksType.Default );
	}

	#endregion Base class override methods
    
	#region Helpers


	private void MakeUpDownButtonsTransparent()
	{
		Bitmap bmp	= m_btnMoveUp.Image as Bitmap;
		if( null != bmp )
		{
			bmp.MakeTransparent();
		}

		bmp	= m_btnMoveDown.Image as Bitmap;
		if( null != bmp )
		{
			bmp.MakeTransparent();
		}
	}


	private void InitItemLookControls()
	{
		// Custom looks Listview
		m_lbCustomLooks.DisplayMember		= c_sItemLookPropertyName_ID;
        // Both lists show each look by its ID property.
        m_lbDefaultLooks.DisplayMember		= c_sItemLookPropertyName_ID;

		// Select first elements in list boxes
		m_ilcItemLooks.Sort();
		// The clone is sorted before the list is built, so the list shows sorted order; starting
		// the counter at the count means that with 3 looks the first generated ID tried is Look4.
		m_nCurrentIndex = m_ilcItemLooks.Count;
		
		RebuildCustomListBoxItems();
		if( 0 < m_ilcItemLooks.Count )
		{
			m_lbCustomLooks.SelectedIndex	= 0;
		}
		

		// The default tab always holds exactly these two looks, with the default look at index 0
		// and the disabled look at index 1.
		m_lbDefaultLooks.Items.Add( m_ilcItemLooks.DefaultItemLook);
		m_lbDefaultLooks.Items.Add( m_ilcItemLooks.DefaultItemLookDisabled );
		m_lbDefaultLooks.SelectedIndex	= 0;
	}

	
	private void RebuildCustomListBoxItems()
	{
        // The selection is restored by position, so it ends up on whatever look now sits at that
        // index.
        int lastIndex   = m_lbCustomLooks.SelectedIndex;

        m_lbCustomLooks.Items.Clear();
		foreach( IItemLook item in m_ilcItemLooks )
		{
			m_lbCustomLooks.Items.Add( item );
		}

        // Set index at the end

        m_lbCustomLooks.SelectedIndex = lastIndex;
	}
		
	/// <summary>
	/// Puts the selected list item into the matching grid, or clears the grid when nothing is
	/// selected (-1).
	/// </summary>
	private void UpdateLookSelection( ELooksType eType )
	{
		ListBox lb			= GetLooksListBox( eType );
		PropertyGrid pg		= GetLooksPropertyGrid( eType );

		int nSelectedIndex	= lb.SelectedIndex;
		object oSelectedLook	= nSelectedIndex >= 0 ? lb.Items[nSelectedIndex] : null;
		
		// Now inialize property grids
		pg.SelectedObject	= oSelectedLook;
	}


	private IItemLook GetSelectedCustomLook()
	{
		IItemLook selectedLook		= m_pgCustomLookProperties.SelectedObject as IItemLook;
		return selectedLook;
	}
	
	/// <summary>
	/// Returns null for Max.
	/// </summary>
	private ListBox GetLooksListBox( ELooksType eType )
	{
		ListBox looksLB	= null;
		switch( eType )
		{
			case ELooksType.Custom:
				looksLB	= m_lbCustomLooks;
				break;
			
			case ELooksType.Default:
				looksLB	= m_lbDefaultLooks;
				break;
		}
		return looksLB;
	}
	
	/// <summary>
	/// Returns null for Max.
	/// </summary>
	private PropertyGrid GetLooksPropertyGrid( ELooksType eType )
	{
		PropertyGrid looksPG	= null;

		switch( eType )
		{
			case ELooksType.Custom:
				looksPG	= m_pgCustomLookProperties;
				break;
			
			case ELooksType.Default:
				looksPG	= m_pgDefaultLookProperties;
				break;
		}
		return looksPG;
	}

	#endregion Helpers
}
}
