/*
 * Builds the design-time view of a MultiPage. Its pages are rendered into an HTML string, or a
 * placeholder is shown when there are no pages or rendering throws. In region mode, each page gets
 * an editable region that carries its PageView. The region content methods use that PageView to
 * turn the page's child controls into markup and to parse edited markup back into controls.
 * Exceptions in those two methods give empty content or leave the page's controls as they were.
 */
using System;
using System.IO;
using System.Text;
using System.Web.SessionState;
using System.Web.UI;
using System.ComponentModel.Design;
using System.Web.UI.Design;
using System.ComponentModel; 

namespace Syncfusion.Web.UI.WebControls.Tools.MultiPageControl
{
		/// <summary>
	/// Control Designer for the MultiPage control.
  /// </summary>
  public class MultiPageDesigner : ControlDesigner
  {
    #region Render Helper Methods
    /// <summary>
    /// Renders through HtmlTextWriter, then StringWriter, into a StringBuilder, and returns the
    /// builder's text.
    /// </summary>
    public override string GetDesignTimeHtml() 
    {
      string sMarkup ;

      try {

        MultiPage mtpControl = (MultiPage)Component;

        // A MultiPage with zero pages shows the placeholder text instead of rendering.
        if (mtpControl.Pages.Count == 0)
        {
          return GetEmptyDesignTimeHtml();
        }

        StringBuilder oStringBuilder = new StringBuilder();
        StringWriter oStringWriter = new StringWriter(oStringBuilder);
        HtmlTextWriter sw = new HtmlTextWriter(oStringWriter);

        mtpControl.RenderDesignTimePage(sw);
        // Both writers are flushed before the builder is read, so buffered output is not left out
        // of the markup.
        sw.Flush();
        oStringWriter.Flush();

        sMarkup = oStringBuilder.ToString();
      }
      catch (Exception ex) 
      {
        // Any exception is turned into placeholder HTML that shows the exception text.
        sMarkup = CreatePlaceHolderDesignTimeHtml(
                  "Error generating design-time HTML:\n\n" + ex.ToString());
      }

      return sMarkup;
    }

    protected override string GetEmptyDesignTimeHtml() 
    {
      return CreatePlaceHolderDesignTimeHtml(
        "To add PageViews to this MultiPage, please switch to HTML view.");

    }
    #endregion

    #region Region Support Methods
    public override string GetDesignTimeHtml(DesignerRegionCollection regions)
    {
      // The markup comes from the parameterless overload, so the regions added below follow page
      // order.
      string strMarkup = GetDesignTimeHtml();

      MultiPage mtpControl = Component as MultiPage;

      if (mtpControl.Pages.Count > 0)
      {
        for (int pvIndex = 0; pvIndex < mtpControl.Pages.Count; pvIndex++)
        {
          PageView pvView = mtpControl.Pages[pvIndex] as PageView;
          // Each region is named by its page index as a string; for example, the third page gets
          // "2".
          CreatePageRegion(regions, pvView, pvIndex);
        }
      }
      return strMarkup;
    }

    private void CreatePageRegion(DesignerRegionCollection regions, 
                              PageView pvView, int nIdx)
    {
      EditableDesignerRegion r = new EditableDesignerRegion(this,nIdx.ToString());
      r.EnsureSize = true;
      // UserData links the region back to its PageView for the get and set content methods.
      r.UserData = pvView;
      regions.Add(r);
    }

    public override string GetEditableDesignerRegionContent(EditableDesignerRegion region)
    {
      string sContent="";

      try 
      {
        PageView pvView = region.UserData as PageView;
        if (pvView != null)
        {
          foreach (Control childControl in pvView.Controls)
          {
            // The persisted markup of each child is joined in order; null UserData gives an empty
            // string.
            sContent+=ControlPersister.PersistControl(childControl);
          }
        }
      }
      catch (Exception)
      {
      }
      return sContent;
    }

    public override void SetEditableDesignerRegionContent(EditableDesignerRegion region,string content)
    {
      try 
      {
        PageView pvView = region.UserData as PageView;
        if (pvView != null)
        {
          IServiceProvider site = this.Component.Site;
          IDesignerHost designerHost =
          (IDesignerHost) site.GetService(typeof(IDesignerHost));
                
          // Parsing runs before Clear, so a parse exception leaves the page's existing controls in
          // place.
          Control[] controls = ControlParser.ParseControls(designerHost, content); 
          pvView.Controls.Clear();
          foreach (Control ctrl in controls)
          {
            pvView.Controls.Add(ctrl);
          }
        }
      }
      catch (Exception)
      {
      }
    }
    #endregion 
  }
}
