/*
 * Maps a rating control's theme name to its stylesheet file and to a settings object that carries
 * the theme's root CSS class. The name is looked up in a fixed list. Its position is then used
 * both to index a parallel list of CSS file names and to cast to a Skins value.
 * GetCurrentAutoFormat reads the host's AutoFormat through GetAutoFormat and builds the matching
 * settings object once, keeping it for later calls. GetDesignerAutoFormats builds design-time
 * preview entries by resolving each theme's link through the host.
 */
using System;
using Syncfusion.Web.UI.WebControls.Shared.Common;
using System.Web.UI.Design;
using Syncfusion.Web.UI.WebControls.Shared.Common.Designers;

namespace Syncfusion.Web.UI.WebControls.Tools.RatingControl
{
	/// <summary>
	/// Summary description for RatingAutoFormatImpl.
	/// </summary>
	internal class RatingAutoFormatImpl : AutoFormatImpl
	{
		#region const

		/// <summary>
		/// Other members rely on the order of these theme names. A name's position is the index
		/// into c_arrAutoFormatCSSLinks and the numeric value cast to Skins, so entries may only be
		/// added or reordered together with both.
		/// </summary>
		private static readonly string[] c_arrAutoFormats = new string[] { "Almond", "Blend", "Blueberry", "Marble", "Midnight", "Monochrome", "Office2007Black", "Office2007Blue", "Office2007Silver", "Olive", "Sandune", "Turquoise", "Vista", "VS2010" };
		private static readonly string[] c_arrAutoFormatCSSLinks = new string[] { "Rating_Almond.css", "Rating_Blend.css", "Rating_Blueberry.css", "Rating_Marble.css", "Rating_Midnight.css", "Rating_Monochrome.css", "Rating_Office2007Black.css", "Rating_Office2007Blue.css", "Rating_Office2007Silver.css", "Rating_Olive.css", "Rating_Sandune.css", "Rating_Turquoise.css", "Rating_Vista.css", "Rating_VS2010.css" };

		#endregion

		/// <summary>
		/// The settings object is built on the first GetCurrentAutoFormat call and is assigned
		/// nowhere else here. It therefore keeps the first theme even if the host's AutoFormat
		/// changes afterwards.
		/// </summary>
		private RatingAutoFormatSettingBase m_mafCurrentAutoFormat;

		public RatingAutoFormatImpl( IAutoFormat iHost )
			: base( iHost )
		{
		}

		/// <summary>
		/// Return all available autoformats.
		/// </summary>
		public string[] AutoFormats
		{
			get
			{
				return c_arrAutoFormats;
			}
		}

		/// <summary>
		/// Returns full expanded CSSLink for specified autoformat
		/// </summary>
		/// <returns>Expanded CSS link</returns>
		public string GetAutoFormatCSSLink( string sAutoFormat )
		{
			string sCssLink = "";
			// The lookup is exact and case-sensitive. For example, "Olive" is found at index 9 and
			// yields "Rating_Olive.css", while "olive", null or an unlisted name gives -1, so the
			// empty string is returned.
			int iAutoFormatIndex = Array.IndexOf<string>( this.AutoFormats, sAutoFormat );
			if( iAutoFormatIndex != -1 )
			{
				// get relative path
				sCssLink = c_arrAutoFormatCSSLinks[ iAutoFormatIndex ];
			}
			return sCssLink;
		}

		/// <summary>
		/// Return the designer autoformats.
		/// </summary>
		public DesignerAutoFormatCollection GetDesignerAutoFormats()
		{
			DesignerAutoFormatCollection dafcAutoFormats = new DesignerAutoFormatCollection();
			string[] arrAutoFormats = AutoFormatImpl.GetAutoFormats( this.AutoFormatControl );

			for( int iAutoFormatIndex = 0; iAutoFormatIndex < arrAutoFormats.Length; iAutoFormatIndex++ )
			{
				string sAutoFormatName = arrAutoFormats[ iAutoFormatIndex ];
				// The theme name fills both parameters. CreateAutoFormat resolves it to a preview
				// link through the host's GetAutoFormatCSSLink, so the second argument is a name,
				// not a file.
				CommonDesignerAutoFormat cDesignerAutoFormat = CreateAutoFormat( sAutoFormatName, arrAutoFormats[ iAutoFormatIndex ] );
				dafcAutoFormats.Add( cDesignerAutoFormat );
			}
			return dafcAutoFormats;
		}

		/// <summary>
		/// Creates a designer autoformat
		/// </summary>
		private CommonDesignerAutoFormat CreateAutoFormat( string sName, string sCssLink )
		{
			string sPreviewCssLink = this.AutoFormatControl.GetAutoFormatCSSLink( sCssLink );
			return new CommonDesignerAutoFormat( sName, sPreviewCssLink );
		}

		/// <summary>
		/// Return the Skin value for Current Autoformat Style
		/// </summary>
		private Skins GetAutoFormat()
		{
			string sCurrentTheme = AutoFormatControl.AutoFormat;

			// Default Skin
			Skins eSkinType = Skins.Office2007Blue;
			// Unknown, misspelled or null theme names, including the default "None", keep
			// Office2007Blue. A match such as "Blend" at index 1 becomes (Skins)1, which is why
			// the array order must follow the Skins numbering.
			int iAutoFormatIndex = Array.IndexOf<String>( this.AutoFormats, sCurrentTheme );
			if( iAutoFormatIndex != -1 )
			{
				// Assigned Autoformat Style Skin
				eSkinType = (Skins)iAutoFormatIndex;
			}

			return eSkinType;

		}

		/// <summary>
		/// Gets the RatingAutoFormatSettingBase
		/// </summary>
		internal RatingAutoFormatSettingBase GetCurrentAutoFormat()
		{
			// The object is created lazily. The switch maps each Skins value to its settings
			// subclass, and any value without a case gets the base settings type.
			if( m_mafCurrentAutoFormat == null )
			{

				switch( GetAutoFormat() )
				{
					case Skins.Almond:
						m_mafCurrentAutoFormat = new RatingAutoFormatSetting_Almond( this.AutoFormatControl );
						break;
					case Skins.Blend:
						m_mafCurrentAutoFormat = new RatingAutoFormatSetting_Blend( this.AutoFormatControl );
						break;
					case Skins.Blueberry:
						m_mafCurrentAutoFormat = new RatingAutoFormatSetting_Blueberry( this.AutoFormatControl );
						break;
					case Skins.Marble:
						m_mafCurrentAutoFormat = new RatingAutoFormatSetting_Marble( this.AutoFormatControl );
						break;
					case Skins.Midnight:
						m_mafCurrentAutoFormat = new RatingAutoFormatSetting_Midnight( this.AutoFormatControl );
						break;
					case Skins.Monochrome:
						m_mafCurrentAutoFormat = new RatingAutoFormatSetting_Monochrome( this.AutoFormatControl );
						break;
					case Skins.Office2007Black:
						m_mafCurrentAutoFormat = new RatingAutoFormatSetting_Office2007Black( this.AutoFormatControl );
						break;
					case Skins.Office2007Blue:
						m_mafCurrentAutoFormat = new RatingAutoFormatSetting_Office2007Blue( this.AutoFormatControl );
						break;
					case Skins.Office2007Silver:
						m_mafCurrentAutoFormat = new RatingAutoFormatSetting_Office2007Silver( this.AutoFormatControl );
						break;
					case Skins.Olive:
						m_mafCurrentAutoFormat = new RatingAutoFormatSetting_Olive( this.AutoFormatControl );
						break;
					case Skins.Sandune:
						m_mafCurrentAutoFormat = new RatingAutoFormatSetting_Sandune( this.AutoFormatControl );
						break;
					case Skins.Turquoise:
						m_mafCurrentAutoFormat = new RatingAutoFormatSetting_Turquoise( this.AutoFormatControl );
						break;
					case Skins.Vista:
						m_mafCurrentAutoFormat = new RatingAutoFormatSetting_Vista( this.AutoFormatControl );
						break;
					case Skins.VS2010:
						m_mafCurrentAutoFormat = new RatingAutoFormatSetting_VS2010( this.AutoFormatControl );
						break;
					default:
						m_mafCurrentAutoFormat = new RatingAutoFormatSettingBase( this.AutoFormatControl );
						break;
				}
			}
			return m_mafCurrentAutoFormat;
		}
	}
}
