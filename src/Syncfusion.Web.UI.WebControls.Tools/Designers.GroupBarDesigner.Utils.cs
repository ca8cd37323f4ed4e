/*
 * Turns a user-typed shortcut such as "shift + ctrl + m" into a canonical string.
 * BuildShortcutDefinition splits on '+', reads every part but the last as a modifier and the last
 * as the key, and fills a private ShortcutDefinition only if the whole string is valid. The public
 * methods then either print that definition with modifiers in Alt, Ctrl, Shift order, giving
 * "Ctrl+Shift+M", or return just its key. Any invalid input yields an empty string.
 */
#region Using directives
using System;	
using System.Reflection;
using System.Windows.Forms;
using Syncfusion.Web.UI.WebControls.Tools.Common;
#endregion

namespace Syncfusion.Web.UI.WebControls.Tools
{
	/// <summary>
	/// Parses and normalizes keyboard shortcut definitions such as "Ctrl+Shift+M".
	/// </summary>
	public class KeyboardShortcutParser
	{
		/// <summary>
		/// Example: "shift+ctrl+m" becomes "Ctrl+Shift+M", and "m" alone becomes empty because it
		/// has no modifier.
		/// </summary>
		public static string ParseAndNormalize( string sUserDefinedShortcut)
		{
			ShortcutDefinition shDef = BuildShortcutDefinition( sUserDefinedShortcut );

			string sShortcut = ( shDef.IsDefined ) ? shDef.ToString() : string.Empty;

			return sShortcut;
		}
        
		/// <summary>
		/// Returns only the upper-cased key part, for example "M" for "Ctrl+m".
		/// </summary>
		public static string GetKeyFromShortcut( string sUserDefinedShortcut)
		{
			ShortcutDefinition shDef = BuildShortcutDefinition( sUserDefinedShortcut );

			string sShortcut = ( shDef.IsDefined ) ? shDef.GetKey() : string.Empty;

			return sShortcut;
		}

		static bool IsLetterOrDigitKey( string sKeyPart )
		{
			bool bRes = false;
			if (!Utilities.IsStringEmpty( sKeyPart ) && (sKeyPart.Length==1) )
			{
				bRes = Char.IsLetterOrDigit( sKeyPart[0] );
			}
			
			return bRes;
		}

		/// <summary>
		/// Accepts only F1 to F9 and F10 to F12, so "F13" or "F0" are rejected.
		/// </summary>
		static bool IsFunctionalKey(	string sKeyPart	)
		{
			bool bRes = false;
			if( null != sKeyPart &&	(sKeyPart.Length >1) && ('F'==sKeyPart[0]) )
			{
				string sNumberPart = sKeyPart.Substring( 1, sKeyPart.Length-1);
				if ((	sNumberPart.Length == 1)	&&('1'<=sNumberPart[0]) &&('9'>=sNumberPart[0]) )
				{
					bRes = true;
				}

				if ( (sNumberPart.Length==2) &&('1'==sNumberPart[0]) &&('0'<=sNumberPart[1]) &&('2'>=sNumberPart[1]) )
				{
					bRes = true;
				}
			}

			return bRes;
		}

		static bool IsAcceptableShortcutKey( string sKey )
		{
			return IsShortcut( sKey, true, false, false	);
		}

		static bool IsShortcut(	string sKey, bool bAlt, bool bCtrl, bool bShift	)
		{
			bool bRes = false;
			// && binds tighter than ||, so a function key is valid on its own, while a letter or
			// digit needs at least one modifier.
			if (IsFunctionalKey( sKey ) || ( bAlt || bCtrl || bShift ) && IsLetterOrDigitKey( sKey )  )
			{
				bRes = true;
			}

			return bRes;
		}


		static string GetKey( string sKeyPart )
		{
			string sKey = string.Empty;
			// The Alt flag passed by IsAcceptableShortcutKey only tests the key's form; the real
			// modifiers are checked later in BuildShortcutDefinition.
			string sKeyDef = sKeyPart.ToUpper();
			if ( IsAcceptableShortcutKey( sKeyDef) ) {
				sKey = sKeyDef;
			}
			
			return sKey;
		}

		private class ShortcutDefinition
		{
			/// <summary>
			/// Null until Define runs; its indexes follow EStateKey, so ToString prints modifiers
			/// in Alt, Ctrl, Shift order whatever the input order.
			/// </summary>
			private bool[]	m_abStates;
			private string	m_sKey = "";

			public bool IsDefined
			{
				get {
					return ( null != m_abStates );
				}
			}

			public override string ToString()
			{	
				string str = string.Empty;
				if ( IsDefined )
				{
					for ( int i=0, maxSz= m_abStates.Length ; i < maxSz; i++ )
					{
					    if ( m_abStates[i] )
						{
							str += ((EStateKey)i).ToString() ;
							str += '+';
						}
					}

					str += m_sKey;
				}

				return str;
			}

			
			public enum EStateKey
			{	
				Alt = 0,
				Ctrl,
				Shift,
				Max
			};
				
			public void Define( string sKey, bool bCtrl, bool bAlt, bool bShift	)
			{
                m_abStates = new bool[(int)EStateKey.Max];
				m_abStates[(int)EStateKey.Ctrl] = bCtrl;
				m_abStates[(int)EStateKey.Alt] = bAlt;
				m_abStates[(int)EStateKey.Shift] = bShift;
				m_sKey = sKey;
			}

			public string GetKey()
			{
				return m_sKey;
			}
		};

		/// <summary>
		/// Only the first letter is read, so "Control" and "C" both mean Ctrl; Max means the part
		/// is unknown.
		/// </summary>
		static ShortcutDefinition.EStateKey DecodeState(	string sStatePart	)
		{
			ShortcutDefinition.EStateKey state = ShortcutDefinition.EStateKey.Max;
			if ( !Utilities.IsStringEmpty( sStatePart ) )
			{	
				Char stateKey = Char.ToUpper(  sStatePart[0] );
				switch ( stateKey )
				{
					case 'A':state = ShortcutDefinition.EStateKey.Alt;break;
					case 'C':state = ShortcutDefinition.EStateKey.Ctrl;break;
					case 'S':state = ShortcutDefinition.EStateKey.Shift;break;
				}
			}
			
			return state;
		}



		/// <summary>
		/// The input must not be null, because Split is called on it directly.
		/// </summary>
		static ShortcutDefinition BuildShortcutDefinition(	string sUserDefinedShortcut	)
		{
			ShortcutDefinition sd = new ShortcutDefinition();
			//
			// parse the string like "Shift +Ctrl  + msf"
			string[] ssParts = sUserDefinedShortcut.Split( '+' );
			bool bAlt = false, bCtrl = false, bShift = false, isWrong = false;
			// for example "Ctrl"
			for (int i=0, iMax= ssParts.Length-1 ; i < iMax; i++ )
			{
				// Every part except the last is a modifier; the first unknown one stops parsing
				// and leaves the definition undefined.
				string sPart = ssParts[i].Trim();
				ShortcutDefinition.EStateKey state = DecodeState( sPart );
				switch ( state )
				{
					case ShortcutDefinition.EStateKey.Alt: bAlt = true;break;
					case ShortcutDefinition.EStateKey.Ctrl: bCtrl = true;break;
					case ShortcutDefinition.EStateKey.Shift: bShift = true;break;
					default : isWrong = true; break;
				}
				if ( isWrong ) break;
			}

			if ( !isWrong )
			{
				// for example "m"
				string sKeyPart = ssParts[ ssParts.Length-1].Trim();
				string sKey = GetKey( sKeyPart );
				// Checked again with the real modifiers, so a lone letter such as "M" is never
				// defined.
				if ( IsShortcut( sKey, bAlt, bCtrl, bShift	) )
				{
					sd.Define( sKey, bCtrl, bAlt, bShift );
				}
			}

		return sd;  
		}
	}
}
