/*
 * Declares the endpoint named CalculatorCultureEditorDialog, whose request carries a calculator
 * component and whose response returns list contents as a ListBoxData. The response flattens the
 * list into an item count, a selected index and one string per item keyed Item_0, Item_1 and so
 * on. When read, it rebuilds a fresh ListBoxData from those keys. ListBoxData is a plain
 * serializable holder, of which only Items and SelectedIndex cross the pipe.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Composition;
using Microsoft.DotNet.DesignTools.Protocol.DataPipe;
using Microsoft.DotNet.DesignTools.Protocol.Endpoints;

namespace Syncfusion.Tools.Windows.Protocol.EndPoints;

[Shared]
[ExportEndpoint]
public class CalculatorCultureEditorEndpoint : Endpoint<CalculatorCultureEditorEndpoint.Request, CalculatorCultureEditorEndpoint.Response>
{
    public override string Name => EndpointNames.CalculatorCultureEditorDialog;

    protected override Request CreateRequest(IDataPipeReader reader) => new Request(reader);

    protected override Response CreateResponse(IDataPipeReader reader) => new Response(reader);

    public class Request : Microsoft.DotNet.DesignTools.Protocol.Endpoints.Request
    {
        public IComponent CalculatorControl { get; private set; }

        public Request(IComponent calculatorControl, string selected = null)
        {
            CalculatorControl = calculatorControl;
        }

        public Request(IDataPipeReader reader) : base(reader)
        {
        }

        protected override void ReadProperties(IDataPipeReader reader)
        {
            CalculatorControl = reader.ReadComponent(nameof(CalculatorControl));
        }

        protected override void WriteProperties(IDataPipeWriter writer)
        {
            writer.Write(nameof(CalculatorControl), CalculatorControl);
        }
    }

    public class Response : Microsoft.DotNet.DesignTools.Protocol.Endpoints.Response
    {
        public Response()
        {
        }

        public Response(ListBoxData listBoxData)
        {
            ListBoxData = listBoxData;
        }

        public Response(IDataPipeReader reader) : base(reader)
        {
        }

        /// <summary>
        /// Example: items a and b with SelectedIndex 1 are written as ItemCount 2, SelectedIndex 1,
        /// Item_0 a and Item_1 b. They are read back as the list a, b with index 1, and a count of
        /// 0 gives an empty list.
        /// </summary>
        protected override void ReadProperties(IDataPipeReader reader)
        {
            // A new instance, so Height, SelectedItem and IsAddMoreTabs come back at their
            // defaults of 0, null and false.
            ListBoxData = new ListBoxData();
            int itemCount = reader.ReadInt32("ItemCount");
            ListBoxData.SelectedIndex = reader.ReadInt32("SelectedIndex");

            for (int i = 0; i < itemCount; i++)
            {
                string item = reader.ReadString($"Item_{i}");
                ListBoxData.Items.Add(item);
            }
        }

        protected override void WriteProperties(IDataPipeWriter writer)
        {
            // The count is written first because the reader needs it to know how many Item_ keys
            // to read.
            writer.Write("ItemCount", ListBoxData.Items.Count);
            writer.Write("SelectedIndex", ListBoxData.SelectedIndex);

            for (int i = 0; i < ListBoxData.Items.Count; i++)
            {
                writer.Write($"Item_{i}", ListBoxData.Items[i]);
            }
        }

        public ListBoxData ListBoxData { get; set; }
    }
}

[Serializable]
public class ListBoxData
{
    public List<string> Items { get; set; } = new List<string>();
    public int SelectedIndex { get; set; }
    public int Height { get; set; }
    public string SelectedItem { get; set; }
    public bool IsAddMoreTabs { get; set; }
}
