/*
 * Design-time property editor that opens the URL builder dialog for a menu image URL and returns
 * the chosen path, or the incoming value when no dialog can be shown or none is returned.
 * EditValue finds the web control behind the edited object (the control itself, or a MenuCore's or
 * MenuItem host's WebControl service) and passes it to the builder.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.Design;
using Image=System.Drawing.Image;
using ImageUrlEditor=System.Web.UI.Design.ImageUrlEditor;

namespace Syncfusion.Web.UI.WebControls.Tools.MenuControl
{

  /// <summary>
  /// Provides user interface design-time support for an individual menu's ImageUrl property.
  /// </summary>
  public class MenuImageUrlEditor : ImageUrlEditor
  {
    /// <summary>
    /// Initializes a new instance of the MenuImageUrlEditor class.
    /// </summary>
    public MenuImageUrlEditor()
    {
    }


    public override object EditValue(System.ComponentModel.ITypeDescriptorContext iContext, IServiceProvider iProvider, object oValue)
    {
      // Without a service provider no dialog can be opened, so the value passes through unchanged.
      if (iProvider != null)
      {
        System.Windows.Forms.Design.IWindowsFormsEditorService service1 = (System.Windows.Forms.Design.IWindowsFormsEditorService)iProvider.GetService(typeof(System.Windows.Forms.Design.IWindowsFormsEditorService));
        if (service1 == null)
        {
          return oValue;
        }
        // The incoming value is expected to be a string or null; it seeds the dialog with the
        // current URL.
        string initialUrl = (string)oValue;
        string builderCaption = this.Caption;
        string builderFilter = this.Filter;

        //File System Retrieval of Start Directory
        System.ComponentModel.IComponent webCtrl = null;

        if (iContext == null)
        {
          // Without a context there is no instance, so the component stays null and the
          // address is built through the provider's services.
        }
        else if (iContext.Instance is WebControl)
        {
          webCtrl = (System.ComponentModel.IComponent) iContext.Instance;
        }
        else if (iContext.Instance is Syncfusion.Web.UI.WebControls.Tools.MenuControl.MenuCore)
        {
          // For a MenuCore, the hosting WebControl is obtained by asking the menu for a WebControl
          // service.
          Syncfusion.Web.UI.WebControls.Tools.MenuControl.MenuCore menu1 = (Syncfusion.Web.UI.WebControls.Tools.MenuControl.MenuCore) iContext.Instance;
          webCtrl = (WebControl)menu1.GetService(typeof(WebControl));
        }
        else if (iContext.Instance is Syncfusion.Web.UI.WebControls.Tools.MenuControl.MenuItem )
        {
          Syncfusion.Web.UI.WebControls.Tools.MenuControl.MenuItem menu0 = (Syncfusion.Web.UI.WebControls.Tools.MenuControl.MenuItem)iContext.Instance;
          // An item with no host leaves the component null.
          if (menu0.Host != null)
            webCtrl = (Menu) menu0.Host.GetService(typeof(WebControl));
        }
        
          

        // When the instance matched none of the branches above, a null component is passed to the
        // builder.
        initialUrl = (iContext == null) ? UrlBuilder.BuildUrl(iProvider, null, initialUrl, builderCaption, builderFilter, this.Options) : UrlBuilder.BuildUrl(webCtrl, null, initialUrl, builderCaption, builderFilter, this.Options);
        // A null result keeps the original value.
        if (initialUrl != null)
        {
          oValue = initialUrl;
        }
      }
      return oValue;
    }


    /// <summary>
    /// Modal makes the property grid show an ellipsis button that opens this editor's dialog.
    /// </summary>
    public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context)
    {
      return System.Drawing.Design.UITypeEditorEditStyle.Modal;
    }
  }
}
