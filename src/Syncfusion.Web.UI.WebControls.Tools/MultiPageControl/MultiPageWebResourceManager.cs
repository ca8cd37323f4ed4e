/*
 * Configures the web resource manager for a MultiPage host. The constructor sets this type's
 * assembly and the client script root for Common-scope resources. RegisterScriptSet registers the
 * default scripts, adding the grid actions script outside design time. SetResourceImageData stores
 * the given image names as Common-scope image entries.
 */
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Syncfusion.Web.UI.WebControls.Shared;
using Syncfusion.Web.UI.WebControls.Shared.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.MultiPageControl
{
  /// <summary>
  /// Main (from WebResourceManager POV) class for this control.
  /// </summary>
  internal class MultiPageWebResourceManager : WebResourceManager 
  {
    #region Members
    private const string c_sDefaultScriptResourceRoot = @"Syncfusion.Web.UI.WebControls.Tools.MultiPage.Scripts";
    #endregion
    #region Construction
    public MultiPageWebResourceManager(System.Web.UI.WebControls.WebControl ctrlHost) : base(ctrlHost)
    {
      // GetType() names this manager's assembly as the source of Common-scope resources.
      SetResourceAssemblyType(EResourceScope.Common,GetType());
      
      // Setting resource root for the client scripts only. 
      SetResourceRoot(EResourceFileType.Script, EResourceScope.Common, c_sDefaultScriptResourceRoot);
    }
    #endregion

    #region Public Interface
    public void RegisterScriptSet()
    {         
      EResourceScript eScripts = DefaultScriptResources; 
      // Outside design time, the grid actions flag is ORed into the default script set.
      if (!Utilities.IsDesignTime())
        eScripts |= EResourceScript.ClientGridActionsScript; 
      RegisterCommonScriptSet(eScripts); 
    }
    public void SetResourceImageData(string[] asCommonImages)
    {
      HTMLKeyValuePairsStorage ht = new HTMLKeyValuePairsStorage();
      foreach (string sValue in asCommonImages) 
      {
        // Each image name is stored with a null value in Common scope.
        ht.Add(sValue,null,EResourceScope.Common);
      }
      SetStorageByType(EResourceFileType.Image,ht);
    }
    #endregion
  }
}
