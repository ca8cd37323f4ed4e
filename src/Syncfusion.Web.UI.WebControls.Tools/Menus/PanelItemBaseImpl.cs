/*
 * Holds one menu item's data: its class, text, tooltip, navigate URL, client select handler,
 * keyboard shortcut and Disabled/Checked flags. The string fields start as "" and their setters,
 * other than KeyboardShortcut's, store null as an empty string, so their getters never return
 * null. Disabled and Checked share one EMenuItemState bit set through SetState, GetState and
 * ToggleState, and CombinedState exposes the whole set.
 */
using System;
using Syncfusion.Web.UI.WebControls.Tools.Common;


namespace Syncfusion.Web.UI.WebControls.Tools.Menus
{

/// <summary>
/// PanelItemBaseImpl
/// </summary>
[Serializable]
internal sealed class PanelItemBaseImpl
{
	//////////////////////////////////////////////////////////
	#region Properties: ItemClass, Text, Disabled, Checked, KeyboardShortcut, ToolTip 
	public EMenuItemClass ItemClass
	{
		get 
		{ 
			return m_emicClass; 
		}
		set 
		{ 
			m_emicClass = value;
		}
	}

	public string Text
	{
		get 
		{
			return m_sText; 
		}
		set 
		{ 
			m_sText = ( value != null ? value : String.Empty ); 
		}
	}

	public bool Disabled
	{
		get 
		{
			return GetState( EMenuItemState.Disabled ); 
		}
		set 
		{			
			SetState( EMenuItemState.Disabled, value ); 
		}
	}

	public void ToggleDisabled()
	{
		ToggleState( EMenuItemState.Disabled );
	}

	public bool Checked
	{
		get 
		{
			return GetState( EMenuItemState.Checked ); 
		}
		set 
		{ 
			SetState( EMenuItemState.Checked, value ); 
		}
	}

	public void ToggleChecked()
	{
		ToggleState( EMenuItemState.Checked );
	}

	public string KeyboardShortcut
	{
		get
		{
			return m_sKeyboardShortcut;
		}
		set
		{
			// A null or empty value clears the shortcut. A non-empty value that the parser
			// normalizes to empty is ignored, so the previous shortcut stays.
			if ( !Utilities.IsStringEmpty( value ) )
			{
				string sKeyboardShortCut = KeyboardShortcutParser.ParseAndNormalize( value );
				if ( !Utilities.IsStringEmpty( sKeyboardShortCut ) )
				{
					m_sKeyboardShortcut = sKeyboardShortCut;
				}
			}
			else
			{
				m_sKeyboardShortcut = String.Empty;
			}
		}
	}

	public string ToolTip
	{
		get
		{
			return m_sToolTip;
		}
		set
		{
			m_sToolTip = ( value != null ? value : String.Empty ); 
		}
	}
	#endregion
	//
	//
	//////////////////////////////////////////////////////////

	//////////////////////////////////////////////////////////
	#region States
	internal EMenuItemState CombinedState
	{
		get
		{
			return m_eStates;
		}
	}

	private void SetState( EMenuItemState eState, bool bVal )
	{
		if ( true == bVal )
		{
			// OR-ing in the flag and AND-ing with its complement leave the other flags untouched.
			// For example, clearing Disabled keeps a set Checked bit.
			m_eStates |= eState;
		}
		else
		{
			m_eStates &= ~eState;
		}
	}

	private bool GetState( EMenuItemState eState )
	{	
		// For a mask of several flags, this is true when any one of them is set.
		return ( ( m_eStates & eState ) != 0 );
	}

	private void ToggleState( EMenuItemState eState )
	{
		bool bActualState = GetState( eState );	
		// The flag is read and then written back inverted, so calling this twice restores the
		// original state.
		SetState( eState, !bActualState );	//reverse state
	}
	#endregion
	//
	//
	//////////////////////////////////////////////////////////

	public string NavigateUrl
	{
		get
		{
			return m_sNavigateUrl;
		}
		set
		{
			m_sNavigateUrl = ( value != null ? value : String.Empty ); 
		}
	}
	public string ClientOnItemSelect
	{
		get
		{
			return m_sClientOnItemSelect;
		}
		set
		{
			m_sClientOnItemSelect = ( value != null ? value : String.Empty ); 
		}
	}


	private EMenuItemState		m_eStates;
	private EMenuItemClass		m_emicClass;
	private string				m_sText			= "";
	private string				m_sKeyboardShortcut="";
	private string				m_sToolTip		= "";
	private string				m_sNavigateUrl	= "";
	private string				m_sClientOnItemSelect = "";
}

}//namespace
