/*
 * Sends a selected-bar component through the data pipe and returns a tree of text nodes as a
 * TreeCollection. The Request carries only the component. The Response flattens the tree into
 * keyed entries: first NodeCount and SelectedBarKey, then each root and its descendants, depth
 * first, through the recursive WriteNode. ReadProperties rebuilds the same shape with ReadNode, so
 * both sides must build keys from the node's path in the same way.
 */
using System;
using System.ComponentModel;
using System.Composition;
using System.Collections.Generic;
using Microsoft.DotNet.DesignTools.Protocol.DataPipe;
using Microsoft.DotNet.DesignTools.Protocol.Endpoints;


namespace Syncfusion.Tools.Windows.Protocol.EndPoints
{
    [Shared]
    [ExportEndpoint]
    public class SelectedBarEditorFormEndpoint : Endpoint<SelectedBarEditorFormEndpoint.Request, SelectedBarEditorFormEndpoint.Response>
    {
        public override string Name => "SelectedBarEditorForm";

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
            public IComponent SelectedBar  { get; private set; }

            public Request(IComponent selectedbar)
            {
                this.SelectedBar = selectedbar;
            }

            public Request(IDataPipeReader reader) : base(reader)
            {
            }

            protected override void ReadProperties(IDataPipeReader reader)
            {
                SelectedBar = reader.ReadComponent(nameof(SelectedBar));
            }

            protected override void WriteProperties(IDataPipeWriter writer)
            {
                writer.Write(nameof(SelectedBar), SelectedBar);
            }
        }

        public class Response : Microsoft.DotNet.DesignTools.Protocol.Endpoints.Response
        { 
            /// <summary>
            /// This must be set before the Response is written, because the parameterless
            /// constructor leaves it null and WriteProperties dereferences it.
            /// </summary>
            public TreeCollection Tree { get; set; }
            
            public Response()
            {
            }

            public Response(TreeCollection tree)
            {
                this.Tree = tree;
            }

            public Response(IDataPipeReader reader) : base(reader)
            {

            }

            /// <summary>
            /// This replaces Tree with a new collection on every read, so received nodes are never
            /// merged into earlier data. NodeCount is read before SelectedBarKey, which matches the
            /// write order.
            /// </summary>
            protected override void ReadProperties(IDataPipeReader reader)
            {
                Tree = new TreeCollection();
                int nodeCount = reader.ReadInt32("NodeCount");
                Tree.SelectedBarKey = reader.ReadObject(nameof(Tree.SelectedBarKey));

                for (int i = 0; i < nodeCount; i++)
                {
                    var node = ReadNode(reader, $"Node_{i}");
                    Tree.Nodes.Add(node);
                }
            }

            /// <summary>
            /// This mirrors WriteNode recursively: it reads the text, then the child count, then
            /// each child under the prefix plus _Child_i. Take a root Node_0 whose second child has
            /// one child of its own. Its keys are Node_0_Text, Node_0_ChildCount,
            /// Node_0_Child_1_Text, Node_0_Child_1_ChildCount, Node_0_Child_1_Child_0_Text and so
            /// on. Recursion goes as deep as the tree does.
            /// </summary>
            private TreeNodeData ReadNode(IDataPipeReader reader, string keyPrefix)
            {
                var node = new TreeNodeData();
                node.Text = reader.ReadString($"{keyPrefix}_Text");

                int childCount = reader.ReadInt32($"{keyPrefix}_ChildCount");
                for (int i = 0; i < childCount; i++)
                {
                    var childNode = ReadNode(reader, $"{keyPrefix}_Child_{i}");
                    node.Children.Add(childNode);
                }
                return node;
            }

            protected override void WriteProperties(IDataPipeWriter writer)
            {
                // NodeCount is written first so the reader knows how many Node_i roots follow.
                writer.Write("NodeCount", Tree.Nodes.Count);
                writer.WriteObject(nameof(Tree.SelectedBarKey), Tree.SelectedBarKey);
                for (int i = 0; i < Tree.Nodes.Count; i++)
                {
                    WriteNode(writer, Tree.Nodes[i], $"Node_{i}");
                }
            }

            private void WriteNode(IDataPipeWriter writer, TreeNodeData node, string keyPrefix)
            {
                writer.Write($"{keyPrefix}_Text", node.Text);
                // ChildCount is written before the children, because ReadNode needs it to know how
                // many child keys to read.
                writer.Write($"{keyPrefix}_ChildCount", node.Children.Count);
                for (int i = 0; i < node.Children.Count; i++)
                {
                    WriteNode(writer, node.Children[i], $"{keyPrefix}_Child_{i}");
                }
            }

        }
    }

    [Serializable]
    public class TreeNodeData
    {
        public string Text { get; set; }
        public string Value { get; set; }
        public List<TreeNodeData> Children { get; set; } = new List<TreeNodeData>();
    }

    [Serializable]
    public class TreeCollection
    {
        public object SelectedBarKey;
        public List<TreeNodeData> Nodes { get; set; } = new List<TreeNodeData>();
    }
}
