using System;
using System.Reflection;

using Syncfusion.Web.UI.HTML;
using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.ToolBar
{
	/// <summary>
	/// Provides appropriate instances of item look renderers and item renderers.
	/// </summary>
	public class HtmlRendererFactory
	{
		// Type arrays for invoking constructors of renderers
		private static readonly Type[] c_atConstructorParamTypes = new Type[] {};
		/// <summary>
		/// Both arrays are empty, so every renderer type must have a public parameterless
		/// constructor or GetConstructor returns null and Invoke fails.
		/// </summary>
		private static readonly object[] c_aoConstructorParamValues = new object[] {};
		//
		// Arrrays of available renderers
		private static readonly Type[] c_atAppearanceModeTypes = new Type[]
		{
			typeof(HtmlImageOnlyRenderer),
			typeof(HtmlImageAndTextRenderer),
			typeof(HtmlTextOnlyRenderer),
		};
		/// <summary>
		/// Order must match EButtonType values, with the template renderer kept last because
		/// template items are mapped to the last index.
		/// </summary>
		private static readonly Type[] c_atButtonTypes = new Type[]
		{
			typeof(HtmlRegularButtonRenderer),
			typeof(HtmlToggleButtonRenderer),
			typeof(HtmlItemDropDownButtonRenderer),
			typeof(HtmlTemplateButtonRenderer),
		};
		/// <summary>
		/// Order must match ELayout values, since the enum value is used directly as the index.
		/// </summary>
		private static readonly Type[] c_atLayoutTypes = new Type[]
		{
			typeof(HtmlHorizontalRenderer),
			typeof(HtmlVerticalRenderer),
		};

		/// <summary>
		/// static instances of renderers
		/// </summary>
		private static object[] m_aoHtmlAppearanceModeInstances = null;
		/// <summary>
		/// Cache sized from the enum count plus one slot for the template renderer; shared by all
		/// factory instances.
		/// </summary>
		private static object[] m_aoHtmlButtonTypesInstances = null;
		private static object[] m_aoHtmlLayoutInstances = null;

		/// <summary>
		/// Provides and instanciate an appropriate renderer by eLookAppearanceMode
		/// </summary>
		/// <param name="eAppearanceMode">
		/// The value used to select the proper renderer.
		/// </param>
		/// <returns>
		/// The renderer selected by the eLookAppearanceMode.
		/// Null of there is no suitable renderer.
		/// </returns>
		public virtual HtmlAppearanceModeRendererBase GetAppearanceMode(EAppearanceMode eAppearanceMode)
		{
			// The cache is created lazily and shared statically, so every toolbar gets the same
			// renderer instance per mode; renderers must not hold per-toolbar state.
			if(null == m_aoHtmlAppearanceModeInstances)
				m_aoHtmlAppearanceModeInstances = 
					new HtmlAppearanceModeRendererBase[GetEnumLength(eAppearanceMode)];

			object oInstance = null;
			// The enum value is the array index, so the enum must stay zero-based and contiguous,
			// in the same order as c_atAppearanceModeTypes.
			int iRendererIdx = (int)eAppearanceMode;
			
			if(null !=  m_aoHtmlAppearanceModeInstances[iRendererIdx])
				oInstance = m_aoHtmlAppearanceModeInstances[iRendererIdx];
			else
			{
				Type tRenderer = c_atAppearanceModeTypes[iRendererIdx];
				oInstance = Invoke(tRenderer);
				m_aoHtmlAppearanceModeInstances[iRendererIdx] = oInstance;
			}

			HtmlAppearanceModeRendererBase hamResult = null;
			hamResult = oInstance as HtmlAppearanceModeRendererBase;
			
			return hamResult;
		}

		/// <summary>
		/// Provides and instanciate an appropriate renderer by eButtonType
		/// </summary>
		/// <param name="eButtonType">
		/// The value used to select the proper renderer.
		/// </param>
		/// <returns>
		/// The renderer selected by the eButtonType.
		/// Null of there is no suitable renderer.
		/// </returns>
		public virtual HtmlButtonTypeRendererBase GetItemType(EButtonType eButtonType, bool bIsTemplate)
		{
			if(null == m_aoHtmlButtonTypesInstances)
			{
				// For example, four EButtonType values give five slots, while c_atButtonTypes
				// holds four types; only indices below its length can ever be filled.
				int iLength = GetEnumLength(eButtonType) + 1; // don't forget plus one for the template type
				m_aoHtmlButtonTypesInstances = new HtmlButtonTypeRendererBase[iLength];
			}

			object oInstance = null;
			int iRendererIdx = (int)eButtonType;
			
			if(bIsTemplate)
			{
				// Template items ignore eButtonType and always use the last entry of
				// c_atButtonTypes.
				iRendererIdx = c_atButtonTypes.Length - 1;
			}

			if(null !=  m_aoHtmlButtonTypesInstances[iRendererIdx])
				oInstance = m_aoHtmlButtonTypesInstances[iRendererIdx];
			else
			{
				Type tRenderer = c_atButtonTypes[iRendererIdx];
				oInstance = Invoke(tRenderer);
				m_aoHtmlButtonTypesInstances[iRendererIdx] = oInstance;
			}

			HtmlButtonTypeRendererBase htmlButtonTypeRenderer = null;
			htmlButtonTypeRenderer = oInstance as HtmlButtonTypeRendererBase;
			
			return htmlButtonTypeRenderer;
		}

		/// <summary>
		/// Provides and instanciate an appropriate renderer by eLayout
		/// </summary>
		/// <param name="eLayout">
		/// The value used to select the proper renderer.
		/// </param>
		/// <returns>
		/// The renderer selected by the eLayout.
		/// Null of there is no suitable renderer.
		/// </returns>
		public virtual HtmlLayoutRendererBase GetLayout(ELayout eLayout)
		{
			if(null == m_aoHtmlLayoutInstances)
				m_aoHtmlLayoutInstances = 
					new HtmlLayoutRendererBase[GetEnumLength(eLayout)];

			object oInstance = null;
			int iRendererIdx = (int)eLayout;
			
			if(null !=  m_aoHtmlLayoutInstances[iRendererIdx])
				oInstance = m_aoHtmlLayoutInstances[iRendererIdx];
			else
			{
				Type tRenderer = c_atLayoutTypes[(int)eLayout];
				oInstance = Invoke(tRenderer);
				m_aoHtmlLayoutInstances[iRendererIdx] = oInstance;
			}

			HtmlLayoutRendererBase hlrLayout = null;
			hlrLayout = oInstance as HtmlLayoutRendererBase;
			
			return hlrLayout;
		}
		
		/// <summary>
		/// The function instanciates an object of a given type
		/// according with it's field c_atConstructorParamTypes,
		/// passing parameters specified in c_aoConstructorParamValues field.
		/// </summary>
		/// <param name="tType">
		/// A type to instanciate.
		/// </param>
		/// <returns>
		/// An instance of tType.
		/// </returns>
		static private object Invoke(Type tType)
		{
			// Looks up the parameterless constructor, since the parameter type array is empty.
			ConstructorInfo ciConstructor = tType.GetConstructor(c_atConstructorParamTypes);
			object objResult = ciConstructor.Invoke(c_aoConstructorParamValues);
			return objResult;
		}

		/// <summary>
		/// Provides the number of enum constants of a given enumeration value's type.
		/// </summary>
		/// <param name="eEnum">A value of the enumeration type.</param>
		/// <returns>The number of constants defined by the enumeration type.</returns>
		static private int GetEnumLength(System.Enum eEnum)
		{
			// Counts names, not values, so an enum with aliased or gapped values would give a size
			// that no longer matches the largest index.
			string[] asNames = System.Enum.GetNames(eEnum.GetType());
			int iResult = asNames.Length;

			return iResult;
		}
	}
}
