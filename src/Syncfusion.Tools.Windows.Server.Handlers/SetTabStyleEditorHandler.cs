/*
 * Applies the tab style picked in the editor's list to a TabControlAdv or TabbedMDIManager and
 * returns a new ListBoxData that reports which path ran. If the pick is the custom-tabs entry,
 * nothing is applied; instead the TabControlAdv's designer is asked to set up its type loader and
 * IsAddMoreTabs is set to true. A real style name is turned into a Type, assigned to TabStyle, and
 * then announced through the component change service.
 */
using Microsoft.DotNet.DesignTools.Protocol.Endpoints;

using Syncfusion.Tools.Windows.Protocol.EndPoints;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Windows.Forms.Tools.Design;
using System;
using System.ComponentModel.Design;

namespace Syncfusion.Tools.Windows.Server.Handlers;

[ExportRequestHandler("SetTabStyleEditorDialog"), System.Composition.Shared]
internal class SetTabStyleEditorHandler : RequestHandler<SetTabStyleEditorEndpoint.Request, SetTabStyleEditorEndpoint.Response>
{
     /// <summary>
     /// The handler is exported as shared, so this field is replaced at the start of every request
     /// instead of carrying data between requests.
     /// </summary>
     private ListBoxData listBoxData;
     private string addMoreTabs = "Add Custom Tabs...";

     public override SetTabStyleEditorEndpoint.Response HandleRequest(SetTabStyleEditorEndpoint.Request request)
     {
          this.listBoxData = new ListBoxData();

          // The string comparison is exact and case-sensitive, so the request must carry the same
          // text that TabStyleEditorDialogHandler appends to its list.
          if (request.TabSelectedItem == addMoreTabs)
          {
               // If the custom entry comes with any other control type, no branch runs and the
               // freshly constructed listBoxData is returned unchanged.
               if (request.TabControl is TabControlAdv)
               {
                    TabControlAdv tabControlAdv = (TabControlAdv)request.TabControl;
                    IDesignerHost host = tabControlAdv?.Site.GetService(typeof(IDesignerHost)) as IDesignerHost;

                    IServiceProvider sp = tabControlAdv?.Site.GetRequiredService<IServiceProvider>();
                    IDesigner designer = host.GetDesigner(tabControlAdv);
                    // IsAddMoreTabs becomes true only when the designer implements
                    // ITabControlAdvDesigner. Otherwise the response carries the new object as it
                    // was constructed.
                    if (designer != null && designer is ITabControlAdvDesigner)
                    {
                         ((ITabControlAdvDesigner)designer).InitTypeLoaderComponent();
                         this.listBoxData.IsAddMoreTabs = true;
                    }

                    return new SetTabStyleEditorEndpoint.Response(this.listBoxData);
               }
          }
          else
          {
               // The name is resolved once, before the type checks, so both control kinds receive
               // the same Type.
               Type tabType = ReflectionHelper.GetTabTypeFromName(request.TabSelectedItem);

               if (request.TabControl is TabControlAdv)
               {
                    TabControlAdv tabControlAdv = (TabControlAdv)request.TabControl;

                    // The property is set before the change notifications, which therefore fire
                    // after the new value is already in place.
                    tabControlAdv.TabStyle = tabType;
                    IComponentChangeService componentChangeService = tabControlAdv.Site.GetService(typeof(IComponentChangeService)) as IComponentChangeService;
                    // Without a change service the style is still assigned, but no change is
                    // reported to the designer.
                    if (componentChangeService != null)
                    {
                         // A null member reports the change for the component as a whole rather
                         // than for a single property.
                         componentChangeService.OnComponentChanging(tabControlAdv, null);
                         componentChangeService.OnComponentChanged(tabControlAdv, null, null, null);
                    }
               }
               else if (request.TabControl is TabbedMDIManager)
               {
                    //TabbedMDIManager Support
                    TabbedMDIManager tabbedMDIManager = (TabbedMDIManager)request.TabControl;

                    tabbedMDIManager.TabStyle = tabType;
                    IComponentChangeService componentChangeService = tabbedMDIManager.Site.GetService(typeof(IComponentChangeService)) as IComponentChangeService;
                    if (componentChangeService != null)
                    {
                         componentChangeService.OnComponentChanging(tabbedMDIManager, null);
                         componentChangeService.OnComponentChanged(tabbedMDIManager, null, null, null);
                    }
               }

               // Set to false after any named style, including when the control is neither
               // supported type and nothing was assigned.
               this.listBoxData.IsAddMoreTabs = false;
          }
          return new SetTabStyleEditorEndpoint.Response(this.listBoxData);
     }
}
