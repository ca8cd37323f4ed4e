using System;
using System.Web.UI;

using Syncfusion.Web.UI.WebControls.Shared.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.SplitterControl
{
  /// <summary>
  /// Summary description for SplitPaneBaseClientScriptManager.
  /// </summary>
  internal class SplitPaneBaseClientScriptManager : CommonClientScriptManager
  {
    /// <summary>
    /// Stored from the constructor; this class never reads it.
    /// </summary>
    private ESplitterChildType m_ePaneType;

    /// <summary>
    /// Initializes a new instance of the <see cref="T:SplitPaneBaseClientScriptManager"/> class with the specified host control and the java script object
    /// </summary>
    /// <param name="ctrlHostControl">Host Control of this scripting manager</param>
    /// <param name="sScriptObj">Java script object assigned with this manager</param>
    /// <param name="ePanelType">The SplitPane type</param>
    public SplitPaneBaseClientScriptManager (Control ctrlHostControl, String sScriptObj, ESplitterChildType ePanelType)
      : base ( ctrlHostControl, sScriptObj )
    {
      // Same script settings as the splitter manager: definition code on, create code outside the
      // constructor.
      this.CreateDefinitionCode = true;
      // The pane type is only recorded here.
      m_ePaneType = ePanelType;
      AddCreateCodeToConstructor = false;
    }

     
  }
}
