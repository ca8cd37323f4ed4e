/*
 * Sends a tab control component and an edit value to the TabStyleEditorDialog endpoint, and gets
 * back a ListBoxData that describes a list: its items, the selected item and a height. The Request
 * writes the component first and the edit value, as an object, second, and reads them back in the
 * same order. The Response writes ItemCount, SelectedItem and Height, then one Item_i key per
 * entry. ReadProperties uses ItemCount to know how many Item_i keys to read.
 */
using System;
using System.ComponentModel;
using System.Composition;
using System.Windows.Forms;
using Microsoft.DotNet.DesignTools.Protocol.DataPipe;
using Microsoft.DotNet.DesignTools.Protocol.Endpoints;

namespace Syncfusion.Tools.Windows.Protocol.EndPoints
{
    [Shared]
    [ExportEndpoint]
    public class TabStyleEditorDialogEndpoint : Endpoint<TabStyleEditorDialogEndpoint.Request, TabStyleEditorDialogEndpoint.Response>
    {
        public override string Name => "TabStyleEditorDialog";

       protected override Request CreateRequest(IDataPipeReader reader)
        {
            return new Request(reader);
        }

        protected override Response CreateResponse(IDataPipeReader reader)
        {
            return new Response(reader);
        }

        public class Request : Microsoft.DotNet.DesignTools.Protocol.Endpoints.Request
        {
            public IComponent TabControl { get; private set; }

            /// <summary>
            /// This is typed as object and carried with WriteObject and ReadObject, so any edited
            /// value can pass through the request unchanged in type.
            /// </summary>
            public object EditValue { get; private set; }

            public Request(IComponent tabControl, object editValue)
            {
                this.TabControl = tabControl;
                this.EditValue = editValue;
            }

            public Request(IDataPipeReader reader) : base(reader)
            {
            }

            protected override void ReadProperties(IDataPipeReader reader)
            {
                TabControl = reader.ReadComponent(nameof(TabControl));
                EditValue = reader.ReadObject(nameof(EditValue));

            }

            protected override void WriteProperties(IDataPipeWriter writer)
            {

                // This literal key equals nameof(TabControl), which ReadProperties uses. The two
                // must stay identical, or the component will not be found on read.
                writer.Write("TabControl", TabControl);
                writer.WriteObject(nameof(EditValue), EditValue);
            }
        }

        public class Response : Microsoft.DotNet.DesignTools.Protocol.Endpoints.Response
        {
            /// <summary>
            /// This must be set before writing, because the parameterless constructor leaves it
            /// null and WriteProperties reads Items, SelectedItem and Height from it.
            /// </summary>
            public ListBoxData ListBoxData { get; set; }
            public Response()
            {
            }

            public Response(ListBoxData listBoxData)
            {
                this.ListBoxData = listBoxData;
            }

            public Response(IDataPipeReader reader) : base(reader)
            {

            }

            protected override void ReadProperties(IDataPipeReader reader)
            {
                // A new ListBoxData is created on each read. Its Items must be non-null straight
                // after construction, because entries are added to it directly.
                ListBoxData = new ListBoxData();
                // ItemCount is read first but only drives the loop after SelectedItem and Height,
                // which matches the write order.
                int itemCount = reader.ReadInt32("ItemCount");
                ListBoxData.SelectedItem = reader.ReadString("SelectedItem");
                ListBoxData.Height = reader.ReadInt32("Height");
                for (int i = 0; i < itemCount; i++)
                {
                    string item = reader.ReadString($"Item_{i}");
                    ListBoxData.Items.Add(item);
                }
            }

            protected override void WriteProperties(IDataPipeWriter writer)
            {
                // For items A and B with B selected, the keys written are ItemCount 2,
                // SelectedItem B, Height, Item_0 A and Item_1 B. An empty list writes ItemCount 0
                // and no Item keys.
                writer.Write("ItemCount", ListBoxData.Items.Count);
                writer.Write("SelectedItem", ListBoxData.SelectedItem);
                writer.Write("Height", ListBoxData.Height);
                for (int i = 0; i < ListBoxData.Items.Count; i++)
                {
                    writer.Write($"Item_{i}", ListBoxData.Items[i]);
                }
            }
        }
    }
}
