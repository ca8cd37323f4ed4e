/*
 * Hands out renderer objects for toolbar appearance modes, button types and layouts, creating each
 * one on the first request and reusing it afterward. Each public getter casts its enum argument to
 * an array index and looks in that category's per-factory cache. On a miss, it builds the renderer
 * by reflection from the matching entry of a static type table and stores it. Each cache array is
 * sized from the count of names in its enum the first time its getter runs. A category's enum
 * values must therefore start at zero and follow the order of its type table.
 */
namespace Syncfusion.Web.UI.WebControls.Tools.ToolBarControl
{
    #region using statements

    using System;
    using System.Reflection;

    using Syncfusion.Web;

    #endregion

    /// <summary>
    ///  Creates these Html objects.
    /// </summary>
    public class HtmlRendererFactory
    {
        #region private members

        /// <summary>
        /// Per-factory caches with one slot per enum value; each stays null until the first call to
        /// its getter.
        /// </summary>
        private object[] m_aoHtmlAppearanceModeInstances;
        private object[] m_aoHtmlButtonTypesInstances;
        private object[] m_aoHtmlLayoutInstances;

        /// <summary>
        /// An empty signature and an empty argument list, so Invoke selects and calls a
        /// parameterless constructor.
        /// </summary>
        private static readonly Type[] c_atConstructorParamTypes = new Type[]{};
        private static readonly object[] c_aoConstructorParamValues = new object[]{};

        /// <summary>
        /// Order matters: position n holds the renderer type built for the AppearanceMode value n.
        /// </summary>
        private static readonly Type[] c_atAppearanceModeTypes = new Type[]
         {
             typeof(HtmlImageOnlyRenderer), 
             typeof(HtmlImageAndTextRenderer), 
             typeof(HtmlTextOnlyRenderer)
         };

        /// <summary>
        /// The last entry is reserved for template buttons and is chosen by the bIsTemplate flag
        /// rather than by an enum value.
        /// </summary>
        private static readonly Type[] c_atButtonTypes = new Type[]
        {
            typeof(HtmlRegularButtonRenderer),
            typeof(HtmlToggleButtonRenderer),
            typeof(HtmlItemDropDownButtonRenderer),
            typeof(HtmlTemplateButtonRenderer)
        };

        private static readonly Type[] c_atLayoutTypes = new Type[]
        {
            typeof(HtmlHorizontalRenderer),
            typeof(HtmlVerticalRenderer)
        };

        #endregion

        #region Virtual methods

        /// <summary>
        /// Gets the appearance mode instance corresponding to the specified AppearanceMode type.
        /// </summary>
        /// <param name="eAppearanceMode">One of the AppearanceMode values.</param>
        /// <returns>Instance of a class derived from the HtmlAppearanceModeRendererBase.</returns>
        public virtual HtmlAppearanceModeRendererBase GetAppearanceMode(AppearanceMode eAppearanceMode)
        {
            // The enum argument is used here only for its type, so any value gives the same array
            // length.
            if (m_aoHtmlAppearanceModeInstances == null)
            {
                int nLength = GetEnumLength(eAppearanceMode);

                // The runtime element type is the renderer base class, so storing an object of
                // another type in this array throws ArrayTypeMismatchException.
                m_aoHtmlAppearanceModeInstances = new HtmlAppearanceModeRendererBase[nLength];
            }

            object oHtmlAppearanceModeInstance = null;

            // There is no range check, so a value past the end of the type table throws
            // IndexOutOfRangeException on the lookups below.
            int nIndex = (int)eAppearanceMode;

            if (m_aoHtmlAppearanceModeInstances[nIndex] != null)
            {
                oHtmlAppearanceModeInstance = m_aoHtmlAppearanceModeInstances[nIndex];
            }
            else
            {
                Type tType = c_atAppearanceModeTypes[nIndex];

                oHtmlAppearanceModeInstance = HtmlRendererFactory.Invoke(tType);

                m_aoHtmlAppearanceModeInstances[nIndex] = oHtmlAppearanceModeInstance;
            }

            HtmlAppearanceModeRendererBase tReturn = oHtmlAppearanceModeInstance as HtmlAppearanceModeRendererBase;

            return tReturn;
        }

        /// <summary>
        /// Gets the button type instance corresponding to the specified ToolBarButtonType type.
        /// </summary>
        /// <param name="eButtonType">One of the ToolBarButtonType values.</param>
        /// <param name="bIsTemplate">True if the button is a template button.</param>
        /// <returns>HtmlButtonTypeRendererBase instance corresponding to the specified ToolBarButtonType type.</returns>
        public virtual HtmlButtonTypeRendererBase GetItemType(ToolBarButtonType eButtonType, bool bIsTemplate)
        {
            if (m_aoHtmlButtonTypesInstances == null)
            {
                // The extra slot holds the template renderer. For example, if ToolBarButtonType
                // had three names, the cache would get four slots, and template buttons would use
                // slot 3, the fourth entry of c_atButtonTypes.
                int nLength = GetEnumLength(eButtonType) + 1;

                m_aoHtmlButtonTypesInstances = new HtmlButtonTypeRendererBase[nLength];
            }

            object oHtmlItemTypeInstance = null;

            int nIndex = (int)eButtonType;

            if (bIsTemplate)
            {
                // A template button ignores eButtonType and always maps to the final entry of the
                // type table.
                nIndex = c_atButtonTypes.Length - 1;
            }

            if (m_aoHtmlButtonTypesInstances[nIndex] != null)
            {
                oHtmlItemTypeInstance = m_aoHtmlButtonTypesInstances[nIndex];
            }
            else
            {
                Type tType = c_atButtonTypes[nIndex];

                oHtmlItemTypeInstance = Invoke(tType);

                m_aoHtmlButtonTypesInstances[nIndex] = oHtmlItemTypeInstance;
            }

            HtmlButtonTypeRendererBase tReturn = oHtmlItemTypeInstance as HtmlButtonTypeRendererBase;

            return tReturn;
        }

        /// <summary>
        /// Gets the layout instance corresponding to the specified Layout type.
        /// </summary>
        /// <param name="eLayout">One of the Layout values.</param>
        /// <returns>Instance of a class derived from the HtmlLayoutRendererBase.</returns>
        public virtual HtmlLayoutRendererBase GetLayout(Layout eLayout)
        {
            if (m_aoHtmlLayoutInstances == null)
            {
                int nLength = GetEnumLength(eLayout);

                m_aoHtmlLayoutInstances = new HtmlLayoutRendererBase[nLength];
            }

            object oHtmlLayoutInstance = null;

            int nIndex = (int)eLayout;

            if (m_aoHtmlLayoutInstances[nIndex] != null)
            {
                oHtmlLayoutInstance = m_aoHtmlLayoutInstances[nIndex];
            }
            else
            {
                Type tType = c_atLayoutTypes[(int)eLayout];

                oHtmlLayoutInstance = Invoke(tType);

                m_aoHtmlLayoutInstances[nIndex] = oHtmlLayoutInstance;
            }

            HtmlLayoutRendererBase tReturn = oHtmlLayoutInstance as HtmlLayoutRendererBase;

            return tReturn;
        }

        #endregion

        #region private methods

        private static object Invoke(Type tType)
        {
            // Finds a public instance constructor that takes no arguments, so every type in the
            // tables needs one; a null result here makes the next line throw.
            ConstructorInfo oConstructorInfo = tType.GetConstructor(HtmlRendererFactory.c_atConstructorParamTypes);
            object oReturn = oConstructorInfo.Invoke(HtmlRendererFactory.c_aoConstructorParamValues);

            return oReturn;
        }

        private static int GetEnumLength(Enum eEnum)
        {
            // Counts names rather than distinct values, so enum members that share a value each
            // add a slot.
            string[] asName = Enum.GetNames(eEnum.GetType());
            int nReturn = asName.Length;

            return nReturn;
        }

        #endregion
    }
}
