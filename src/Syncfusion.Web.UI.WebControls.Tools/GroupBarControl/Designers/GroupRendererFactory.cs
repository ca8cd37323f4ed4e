/*
 * Maps a group bar type to a renderer class and creates an instance through reflection.
 * GetPredefinedRenderer uses the type's integer value as an index into a fixed array. It then
 * calls the public constructor that matches the supplied parameter types, passing the supplied
 * values.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Security.Permissions;
using Syncfusion.Web.UI.WebControls.Tools.GroupBarControl.Designers;
using Syncfusion.Web.UI.WebControls.Tools.GroupBarControl.Controls;

using Syncfusion.Web.UI.WebControls.Tools.GroupBarControl.Utils;

using System.Xml.Serialization;
using System.Xml.Schema;

using System.ComponentModel.Design;
using System.Drawing.Design;



using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.UI.Design;

using Syncfusion.Web.UI.WebControls.Tools;
using Syncfusion.Web.UI.WebControls.Tools.Common;
using Syncfusion.Web.UI.WebControls.Tools.Menus;
using RendererBase = Syncfusion.Web.UI.WebControls.Tools.Menus.RendererBase;

namespace Syncfusion.Web.UI.WebControls.Tools.GroupBarControl.Designers
{
    /// <summary>
    /// This is an internal class.
    /// </summary>
    #region RendererFactory.

    public class GroupRendererFactory
    {

    #region Item renderers.

        /// <summary>
        /// Indexed by the integer value of GroupBarType. Only index 0 exists, so any other value
        /// makes the lookup throw IndexOutOfRangeException.
        /// </summary>
        private static readonly Type[] c_atPredefinedGroupRenderers = new Type[] 
        {
            typeof(GroupBarRendererBase)
        };

        private static Hashtable htMenuRendererInstanceCache = 
            new Hashtable();

    #endregion			
  
        /// <summary>
        /// For GroupBarRendererBase the only constructor takes one Groupbar, so ParamTypes must be
        /// exactly that one type. If nothing matches, GetConstructor returns null and the Invoke
        /// call throws.
        /// </summary>
        internal static RendererBase GetPredefinedRenderer (
            GroupBarType emtMenuType,
            RendererBase.ConstructorParams cpParams)
        {
            Type tRenderer			= c_atPredefinedGroupRenderers[(int) emtMenuType];

            Type[] aptTypes			= cpParams.ParamTypes;
            object[] aoVals			= cpParams.ParamVals;

            ConstructorInfo ciInfo	= tRenderer.GetConstructor(aptTypes);

            RendererBase rRenderer	= (RendererBase) ciInfo.Invoke(aoVals);
            return rRenderer;
        }
    }
#endregion
}
