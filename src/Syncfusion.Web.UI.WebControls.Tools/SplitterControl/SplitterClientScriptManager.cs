using System;
using System.Web.UI;

using Syncfusion.Web.UI.WebControls.Shared.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.SplitterControl
{
  /// <summary>
  /// Summary description for SplitterClientScriptManager.
  /// </summary>
  internal class SplitterClientScriptManager : CommonClientScriptManager
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="T:SplitterClientScriptManager"/> class with the specified host control and the java script object
    /// </summary>
    /// <param name="ctrlHostControl">Host Control of this scripting manager</param>
    /// <param name="sScriptObj">Java script object assigned with this manager</param>
    public SplitterClientScriptManager (Control ctrlHostControl, String sScriptObj)
      : base ( ctrlHostControl, sScriptObj )
    {
      // Definition code is generated for this script object, but the create code is kept out of
      // the constructor, so both flags must be set before the base emits any script.
      this.CreateDefinitionCode = true;
      AddCreateCodeToConstructor = false;
    }
  }
}
