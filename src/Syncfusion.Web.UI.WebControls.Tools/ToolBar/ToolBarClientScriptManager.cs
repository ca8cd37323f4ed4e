using System;
using System.Collections;

namespace Syncfusion.Web.UI.WebControls.Tools.ToolBar
{
	/// <summary>
	/// Manages client-script for a ToolBar.
	/// </summary>
	public class ToolBarClientScriptManager
	{
		// Consts.

		// Object name - must be same as the one returned by Control.ClientID
		private const string c_sScriptObjectNameTemplate		= "_sf{0}";
		
		// Javascript
		private const string c_sControlConstructTemplate		= "var {0} = new SF_ToolBar({1}_Definition);\n";
		/// <summary>
		/// Literal braces are doubled because this string goes through String.Format.
		/// </summary>
		private const string c_sControlDefinitionStartTemplate	= "var {0}_Definition = \n{{\n";
		/// <summary>
		/// This string is also passed through String.Format, which turns "}}" into a single "}".
		/// </summary>
		private const string c_sControlDefinitionEnd			= "}}\n";
		private const string c_sControlDefinition_ClientCtrlID	= "\tID\t: \"{0}\",\n";
		private const string c_sControlDefinition_ClientOnly	= "\tClientOnly\t: {0},\n";
		private const string c_sControlDefinition_ImagesArray	= "\tImages\t: [{0}]\n";

		// Members.

		/// <summary> Collection of image urls</summary>
		private Hashtable m_htImages = null;
		private string m_sScriptObj;
		private string m_sToolBarClientID;

		/// <summary>
		/// Constructor.
		/// </summary>
		public ToolBarClientScriptManager(string sToolBarClientID)
		{
			m_sToolBarClientID = sToolBarClientID;
			m_sScriptObj = BuildScriptObjectName(sToolBarClientID);
		}

		// Public Properties.

		/// <summary>
		/// Control construction code.
		/// </summary>
		public string ControlConstructionCode
		{
			get
			{
				return BuildControlConstructionBaseCode();
			}
		}

		/// <summary>
		/// Client control name.
		/// </summary>
		public string ScripObjectName
		{
			get
			{
				return m_sScriptObj;
			}
		}

		/// <summary>
		/// Images collection container.
		/// </summary>
		protected Hashtable ImagesStorage
		{
			get
			{
				if (null == m_htImages)
					m_htImages = new Hashtable(64);
				return m_htImages;
			}
		}

		// Public Methods.

		
		internal void SetupImageRegistration(string sImageURL)
		{
			if (!Utilities.IsStringEmpty(sImageURL))
			{
				Hashtable aImagesStorage = ImagesStorage;
				// Only the keys matter. They act as a set, so registering the same URL twice adds
				// it once.
				aImagesStorage[sImageURL] = null;
			}
		}

		// Helpers

		/// <summary>
		/// Builds whole ToolBar javascript client control construction code.
		/// </summary>
		private string BuildControlConstructionBaseCode()
		{
			string sCCCode = string.Empty;

			sCCCode += BuildControlConstructionDefinition();
	
			return sCCCode;
		}

		/// <summary>
		/// Builds the client script object name for a control.
		/// </summary>
		/// <param name="sControlID">Client ID of the control.</param>
		/// <returns>Script object name.</returns>
		private static string BuildScriptObjectName(string sControlID)
		{
			string sObjName = String.Format(c_sScriptObjectNameTemplate, sControlID);
			return sObjName;
		}


		/// <summary>
		/// Gets control construction definition.
		/// </summary>
		private string BuildControlConstructionDefinition()
		{
			string sCCDef = string.Empty;

			sCCDef += String.Format(c_sControlDefinitionStartTemplate, m_sScriptObj);
			sCCDef += String.Format(c_sControlDefinition_ClientCtrlID, m_sToolBarClientID);
			string sImagesArray = BuildImagesArrayString();
			sCCDef += String.Format(c_sControlDefinition_ImagesArray, sImagesArray);
			sCCDef += String.Format(c_sControlDefinitionEnd);
			// The constructor line comes after the definition object, so the object exists when
			// SF_ToolBar is created.
			sCCDef += String.Format(c_sControlConstructTemplate, m_sScriptObj, m_sScriptObj);
			return sCCDef;
		}

		/// <summary>
		/// Builds images array string.
		/// </summary>
		/// <returns>Comma separated list of quoted image urls.</returns>
		private string BuildImagesArrayString()
		{
			string sImgArrayBlock = string.Empty;
			// The order follows Hashtable enumeration, not registration order. Each URL is written
			// quoted and followed by a comma, so a trailing comma remains.
			foreach (string sImageURL in ImagesStorage.Keys)
			{
				sImgArrayBlock += "\"";
				sImgArrayBlock += sImageURL;
				sImgArrayBlock += "\",";
			}
			return sImgArrayBlock;
		}
	}
}
