using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.WebControls;

namespace Syncfusion.Web.UI.WebControls.Tools.SplitterControl.Designers
{

  /// <summary>
  ///Provides support for container design functionality for controls that provide containment services to other controls. This class inherits <see cref="T:ContainerControlDesigner"/>.
  /// </summary>
  /// <threadsafety static="true"/>
  internal class SplitContainerControlsDesigner : ContainerControlDesigner
  {
    /// <summary>Defines the format string that the control designer uses to write design-time HTML.</summary>
    /// <remarks>This format string uses the <see cref="System.String.Format(System.String,System.Object)"/> method and defines the appearance of design-time HTML. It results in the following design-mode appearance of a control: <br/><img src="image6.GIF"/></remarks>
    protected const string ControlDesignTimeHtmlFormat = @"<table class=""{0}"" cellpadding='0' cellspacing='0'><tr><td>{1}</td></tr></table>";

    #region Component and Control management stuff
    /// <summary>
    /// Gets the control.
    /// </summary>
    /// <value>The control.</value>
    public WebControl Control
    {
      get
      {
        // The cast throws if the designed component is not a WebControl.
        return (WebControl) Component;
      }
    }
    #endregion

    #region GetDesignTimeHtml
    /// <summary>Retrieves the HTML markup that is used to represent the control at design time.</summary>
    /// <returns>An HTML markup string that represents the control at design time.</returns>
    public override string GetDesignTimeHtml(DesignerRegionCollection regions)
    {
      // used to check whether the control has been properly added to a WebForm
      VerifyHostControl();

      // Controls without a root CSS class leave the class attribute empty.
      Object o = Component as IControlWithRootCssClass;
      String cssClass = "";
      if (o != null)
      {
        cssClass = ((IControlWithRootCssClass)o).GetControlRootCssClass();
      }

      // set default height for the control in the designer
      System.Web.UI.WebControls.Unit dummyHeight = Control.Height;
      // An empty height would render a control with no visible area in the editor, so 50 pixels is
      // set only while the markup is built.
      if (dummyHeight.IsEmpty)
        Control.Height = System.Web.UI.WebControls.Unit.Pixel(50);

      // set default width for the control in the designer
      System.Web.UI.WebControls.Unit dummyWidth = Control.Width;
      // Likewise an empty width becomes 125 pixels for the preview only.
      if (dummyWidth.IsEmpty)
        Control.Width = System.Web.UI.WebControls.Unit.Pixel(125);


      // make the format string
      string resultHTML = string.Format(ControlDesignTimeHtmlFormat, cssClass, GetControlContainerDesignTimeHTML(regions));

      // reset control properties
      Control.Height = dummyHeight;
      // The saved values are written back, including empty units, so the preview sizes never stay
      // on the control or reach the page markup.
      Control.Width = dummyWidth;

      // For example, with root class "x" and inner markup "M" this is a one-cell table with class
      // "x" and cellpadding and cellspacing zero, holding "M".
      return resultHTML;
    }

    /// <summary>
    /// Gets the container HTML.
    /// </summary>
    protected string GetControlContainerDesignTimeHTML(DesignerRegionCollection regions)
    {
      return base.GetDesignTimeHtml(regions);
    }

    /// <summary>
    /// Verifies the host control.
    /// </summary>
    protected virtual void VerifyHostControl()
    {
      // Only controls that expose a host control are checked; others skip this step.
      Object o = Component as IObjectWithHostControl;
      if (o != null)
        GC.KeepAlive(((IObjectWithHostControl)o).HostControl);
    }
    #endregion
  }
}
