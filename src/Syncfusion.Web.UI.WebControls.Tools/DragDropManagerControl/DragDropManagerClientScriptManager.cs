using System;
using System.Collections;

using Syncfusion.Web.UI.WebControls.Tools.Common;
																																 


namespace Syncfusion.Web.UI.WebControls.Tools.DragDropManagerControl
{
	/// <summary>
	/// Builds the browser script that creates one SF_DragDropManager object, passes it its settings
	/// and drag elements, then calls Create.
	/// </summary>
	public class DragDropManagerClientScriptManager
	{
		#region Constant literals
		public const string JScriptTrue="true";
		public const string JScriptFalse="false";
		#endregion

		#region static variables
		// Various constants
		//
		private const string c_sScriptObjectNameTemplate="_sf{0}";

		/// <summary>
		/// The client ID is placed inside double quotes, so it must not contain a quote or
		/// backslash.
		/// </summary>
		private const string c_sControlConstructTemplate="var {0} = new SF_DragDropManager(\"{1}\");\n";
		private const string c_sParamTemplate_DraggingStyle="{0}.SetDraggingStyle({1});\n";
		private const string c_sParamTemplate_DragEls="{0}.RegisterDragEl(\"{1}\");\n";
		private const string c_sParamTemplate_PostBackOnDrop="{0}.SetAutoPostBackOnDrop({1});\n";
		private const string c_sParamTemplate_OnDargStart="{0}.SetOnDragStart(\"{1}\");\n";
		private const string c_sParamTemplate_OnDrag="{0}.SetOnDrag(\"{1}\");\n";
		private const string c_sParamTemplate_OnDragEnd="{0}.SetOnDragEnd(\"{1}\");\n";
		private const string c_sParamTemplate_Create="{0}.Create();\n";
		
		// Array of templates - indexer with options
		//
		private readonly static string[] c_asParamTemplates=new string[] 
			{																																 
				c_sParamTemplate_DraggingStyle
				, c_sParamTemplate_DragEls
				, c_sParamTemplate_PostBackOnDrop
				, c_sParamTemplate_OnDargStart
				, c_sParamTemplate_OnDrag
				, c_sParamTemplate_OnDragEnd
			};
		#endregion


		#region Internal enum
		/// <summary>
		/// Values are indexes into c_asParamTemplates; MAX is a count and has no template, so it
		/// must never be stored as a param.
		/// </summary>
		public enum EParam
		{
			DraggingStyle=0
			, DragElementsIDs
			, AutoPostBackOnDrop
			, ClientSideOnDragStart
			, ClientSideOnDrag
			, ClientSideOnDragEnd

			, MAX
		}
		#endregion

		#region Instance variables
		// Helper variables
		//
		private string m_sScriptObj=null;

		/// <summary>
		/// The ID is kept but never read by the shown code.
		/// </summary>
		private string m_sDragDropManagerID=null;
		private string m_sDragDropManagerClientID=null;

		// Stored setup params
		//
		private Hashtable m_htParams=null;

		/// <summary>
		/// Keys are 0, 1, 2, ... in the order elements were added, so the count is always the next
		/// free key.
		/// </summary>
		private Hashtable m_htDragElIDs=null;
		#endregion

		#region Constructor/Destructor
		public DragDropManagerClientScriptManager(string sDragDropManagerID
			, string sDragDropManagerElClientID
			, string sScriptObj
			)
		{
			m_sDragDropManagerID=sDragDropManagerID;
			m_sDragDropManagerClientID=sDragDropManagerElClientID;

			// With no explicit name, one is derived from the client ID, e.g. "_sf" plus the ID
			// with the UniqueID service symbols removed.
			if(Utilities.IsStringEmpty(sScriptObj))
				m_sScriptObj=BuildScriptObjectName(sDragDropManagerElClientID);
			else
				m_sScriptObj=sScriptObj;
		}
		#endregion

		#region Internal properties
		public string ScriptObjectName
		{
			get{return m_sScriptObj;}
		}

		public string ControlConstructionCode
		{
			get{return this.BuildControlConstructionCode();}
		}

#region private internal properties
		/// <summary>
		/// Created lazily; keys are boxed EParam integers, values are script-ready strings.
		/// </summary>
		protected Hashtable ParamsStorage
		{
			get
			{
				if(null==m_htParams)
					m_htParams=new Hashtable(16);

				return m_htParams;
			}
		}

		protected Hashtable DragElementsIDs
		{
			get
			{
				if(null==m_htDragElIDs)
					m_htDragElIDs=new Hashtable(16);

				return m_htDragElIDs;
			}
		}
#endregion
		#endregion

		#region Build script methods
		/// <summary>
		/// Sets construction param
		/// </summary>
		/// <param name="eParam"></param>
		/// <param name="nVal"></param>
		public void SetConstructionParam(EParam eParam,int nVal)
		{
			this.SetConstructionParamInternal(eParam,nVal.ToString());
		}

		/// <summary>
		/// Sets construction param
		/// </summary>
		/// <param name="eParam"></param>
		/// <param name="bVal"></param>
		public void SetConstructionParam(EParam eParam,bool bVal)
		{
			// Booleans are written as script literals, not as .NET "True"/"False".
			this.SetConstructionParamInternal(eParam,bVal ? DragDropManagerClientScriptManager.JScriptTrue : DragDropManagerClientScriptManager.JScriptFalse);
		}

		/// <summary>
		/// Sets construction param
		/// </summary>
		/// <param name="eParam"></param>
		/// <param name="sVal"></param>
		public void SetConstructionParam(EParam eParam,string sVal)
		{
			// The string is pasted into the template as is; for the handler params it lands inside
			// quotes, so it must hold no quote.
			this.SetConstructionParamInternal(eParam,sVal);
		}
		#endregion

		#region Internal Methods
		/// <summary>
		/// Method for setting data needed for rendering.
		/// </summary>
		/// <param name="ddmDragDropMgr"></param>
		internal void SetupRenderingData(DragDropManager ddmDragDropMgr)
		{
			// The style is passed as the numeric enum value, so client and server enum values must
			// agree.
			this.SetConstructionParam(EParam.DraggingStyle,(int)(ddmDragDropMgr.DraggingStyle));
			this.SetConstructionParam(EParam.AutoPostBackOnDrop,ddmDragDropMgr.AutoPostBackOnDrop);

			this.SetConstructionParam(EParam.ClientSideOnDragStart,ddmDragDropMgr.ClientSideOnDragStart);
			this.SetConstructionParam(EParam.ClientSideOnDrag,ddmDragDropMgr.ClientSideOnDrag);
			this.SetConstructionParam(EParam.ClientSideOnDragEnd,ddmDragDropMgr.ClientSideOnDragEnd);
		}

		/// <summary>
		/// Empty IDs are ignored; duplicates are added again and registered twice.
		/// </summary>
		internal void SetupDragElementIDs(string sElementID)
		{
			if(!Utilities.IsStringEmpty(sElementID))
				this.DragElementsIDs[this.DragElementsIDs.Count]=sElementID;
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// Internal method for setting construction param
		/// </summary>
		/// <param name="eParam"></param>
		/// <param name="sVal"></param>
		private void SetConstructionParamInternal(EParam eParam,string sVal)
		{
			// Setting the same param again replaces the earlier value, so each setter is emitted
			// at most once.
			this.ParamsStorage[(int)eParam]=sVal;
		}

		/// <summary>
		/// Base code for control creation.
		/// </summary>
		/// <returns></returns>
		private string BuildControlConstructionBaseCode()
		{
			string sCode=string.Empty;

			sCode+=string.Format(DragDropManagerClientScriptManager.c_sControlConstructTemplate
				,this.m_sScriptObj
				,this.m_sDragDropManagerClientID
				);

			return sCode;
		}

		/// <summary>
		/// Constructs script name and returns it.
		/// </summary>
		/// <returns></returns>
		private static string BuildScriptObjectName(string sControlID)
		{
			// Pass ID without prefix and ordinal. This way we will be 
			//		sure for same script name accross pages
			//		Remove UniqueID service symbols
			//
			string sCtrlIDWithoutLevelAnePrefix=RemoveServiceSymbols(sControlID);
			string sScriptName=string.Format(DragDropManagerClientScriptManager.c_sScriptObjectNameTemplate,sCtrlIDWithoutLevelAnePrefix);

			return sScriptName;
		}

		/// <summary>
		/// Removes all UniqueID service symbols and leave only ID symbols
		/// </summary>
		/// <param name="sText"></param>
		/// <returns></returns>
		private static string RemoveServiceSymbols(string sText)
		{
			string sTextNoSymbols=Syncfusion.Web.UI.WebControls.Tools.Common.Utilities.RemoveServiceSymbols(sText);

			return sTextNoSymbols;
		}

		/// <summary>
		/// Builds control construction code and returns it
		/// </summary>
		/// <returns></returns>
		private string BuildControlConstructionCode()
		{
			// Order matters: the object must be declared first and Create must come last, after
			// all settings and elements are passed.
			string sCode=string.Empty;

			sCode+=this.BuildControlConstructionBaseCode();
			sCode+=this.BuildControlConstructionParamsCode();
			sCode+=this.BuildControlConstructionDragElements();
			sCode+=this.BuildControlConstructionConstructCode();
			
			return sCode;
		}

		/// <summary>
		/// Internal method for building control construction params code
		/// </summary>
		/// <returns></returns>
		private string BuildControlConstructionParamsCode()
		{
			string sCode=string.Empty;

			// Build params
			//
			foreach(DictionaryEntry de in this.ParamsStorage)						 
			{
				sCode+=string.Format(DragDropManagerClientScriptManager.c_asParamTemplates[(int)de.Key]
					,this.m_sScriptObj
					,(string)de.Value
					);
			}

			return sCode;
		}

		/// <summary>
		/// Internal method for building control construction drag elements ID's code
		/// </summary>
		/// <returns></returns>
		private string BuildControlConstructionDragElements()
		{
			string sCode=string.Empty;

			// Build drag elements
			string sID;
			// Hashtable enumeration does not follow insertion order, so elements may be registered
			// in a different order than added.
			foreach(DictionaryEntry de in this.DragElementsIDs)	
			{
				sID=(string)de.Value;
				sCode+=string.Format(DragDropManagerClientScriptManager.c_sParamTemplate_DragEls
					,this.m_sScriptObj
					,sID
					);
			}

			return sCode;
		}

		private string BuildControlConstructionConstructCode()
		{
			string sCode=string.Format(DragDropManagerClientScriptManager.c_sParamTemplate_Create
				,this.m_sScriptObj
				);

			return sCode;
		}
		#endregion
	}
}
