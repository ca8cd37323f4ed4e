/*
 * Builds the list shown by the tab style editor. Every built-in renderer is registered, the
 * factory's registered renderers are fetched, types TabControlAdv rejects are dropped, and the
 * rest become display names. The "Add Custom Tabs..." entry is appended only when the request's
 * control is a TabControlAdv whose site supplies a designer host; SetTabStyleEditorHandler acts on
 * that entry when it is chosen. The current value is marked as selected, and the list height is
 * derived from the item count.
 */
using Microsoft.DotNet.DesignTools.Protocol.Endpoints;

using Syncfusion.Tools.Windows.Protocol.EndPoints;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Windows.Forms.Tools.Design;
using System;
using System.Collections;
using System.ComponentModel.Design;

namespace Syncfusion.Tools.Windows.Server.Handlers;

[ExportRequestHandler("TabStyleEditorDialog"), System.Composition.Shared]
internal class TabStyleEditorDialogHandler : RequestHandler<TabStyleEditorDialogEndpoint.Request, TabStyleEditorDialogEndpoint.Response>
{
     private ListBoxData listBoxData;
     private string addMoreTabs = "Add Custom Tabs...";
     /// <summary>
     /// Kept in fields only to decide whether the custom-tab entry is offered; each request sets them
     /// afresh, since this instance is shared.
     /// </summary>
     private object? _tabControlAdv;
     private object? _host;

     public override TabStyleEditorDialogEndpoint.Response HandleRequest(TabStyleEditorDialogEndpoint.Request request)
     {
          Type? item;
          // Both fields are cleared first because the instance is shared. Otherwise a
          // TabControlAdv left over from an earlier request could enable the custom entry for a
          // TabbedMDIManager.
          _tabControlAdv = null;
          _host = null;
          if (request.TabControl is TabControlAdv)
          {
               TabControlAdv tabControlAdv = (TabControlAdv)request.TabControl;
               _tabControlAdv = tabControlAdv;

               IDesignerHost? host = tabControlAdv?.Site.GetService(typeof(IDesignerHost)) as IDesignerHost;
               _host = host;
          }

          this.listBoxData = new ListBoxData();

          // Registration runs on every request and has to come before GetRegisteredRenderers, so
          // that the built-in renderers are part of the returned list.
          TabRenderer2D.RegisterTabType();
          TabRenderer3D.RegisterTabType();
          TabRendererWorkbookMode.RegisterTabType();
          OneNoteStyleRenderer.RegisterTabType();
          TabRendererOffice2003.RegisterTabType();
          TabRendererWhidbey.RegisterTabType();
          TabRendererIE7.RegisterTabType();
          TabRendererOffice2007.RegisterTabType();
          TabRendererOffice2010.RegisterTabType();
          TabRendererDockingWhidbeyBeta.RegisterTabType();
          TabRendererDockingWhidbey.RegisterTabType();
          TabRendererBlendLight.RegisterTabType();
          TabRendererBlendDark.RegisterTabType();
          TabRendererVS2010.RegisterTabType();
          TabRendererMetro.RegisterTabType();
          TabRendererOffice2016Colorful.RegisterTabType();
          TabRendererOffice2016White.RegisterTabType();
          TabRendererOffice2016DarkGray.RegisterTabType();
          TabRendererOffice2016Black.RegisterTabType();
          TabRendererOffice2019.RegisterTabType();

          ArrayList rendererTypes = TabRendererFactory.GetRegisteredRenderers(true);
          RemoveInvalidTypes(rendererTypes);
          // A null EditValue is allowed, but a non-null value that is not a Type makes the cast
          // throw.
          item = (Type)request.EditValue;

          foreach (string s in ReflectionHelper.GetTabStyleNames(rendererTypes))
               this.listBoxData.Items.Add(s);

          // The custom entry is added after all style names, so it is always the last item.
          if (_host != null && _tabControlAdv != null)
               this.listBoxData.Items.Add(addMoreTabs);

          this.listBoxData.SelectedItem = ReflectionHelper.GetTabNameFromType(item);

          // The height is 13 per row, with one extra row and 3 more added. For example, 20 items
          // give 13 × 21 + 3 = 276.
          this.listBoxData.Height = (13 * (this.listBoxData.Items.Count + 1)) + 3;

          return new TabStyleEditorDialogEndpoint.Response(listBoxData);
     }

     /// <summary>
     /// Filters the list in place. A null or empty list is left untouched.
     /// </summary>
     protected internal static void RemoveInvalidTypes(ArrayList rendererTypes)
     {
          if (rendererTypes != null && rendererTypes.Count > 0)
          {
               Type? type = null;
               for (int i = 0; i < rendererTypes.Count; i++)
               {
                    type = rendererTypes[i] as Type;
                    if (!TabControlAdv.IsValidRendererType(type))
                    {
                         rendererTypes.RemoveAt(i);
                         // Stepping the index back re-checks the slot that was just refilled. For
                         // example, removing index 2 of 5 moves the old index 3 into index 2, and
                         // the loop tests index 2 again.
                         i--;
                    }
               }
          }
     }
}
