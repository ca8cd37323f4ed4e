/*
 * Sends a multi-column tree view component and a Name string to the StateAndNodeImageList
 * endpoint, and returns an ImageList rebuilt on the other side of the pipe. The Response flattens
 * the list into four things: a count, the shared image size, the color depth as an int, and one
 * PNG byte array per image under the keys Image0, Image1 and so on. ReadProperties reads the same
 * keys in the same order and decodes each array back into a Bitmap. A null or empty list travels
 * as a count of zero and comes back as null.
 */
using System.ComponentModel;
using System.Composition;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.DotNet.DesignTools.Protocol.DataPipe;
using Microsoft.DotNet.DesignTools.Protocol.Endpoints;

namespace Syncfusion.Tools.Windows.Protocol.EndPoints
{
    [Shared]
    [ExportEndpoint]
    public class StateAndNodeImageListEditorEndPoints : Endpoint<StateAndNodeImageListEditorEndPoints.Request, StateAndNodeImageListEditorEndPoints.Response>
    {
        public override string Name => "StateAndNodeImageList";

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
            public string Name { get; private set; }

            public IComponent MultiColumnTreeView { get; private set; }

            /// <summary>
            /// The treeView argument is stored as MultiColumnTreeView, and the pipe key is
            /// nameof(MultiColumnTreeView), not the parameter name.
            /// </summary>
            public Request(IComponent treeView, string name)
            {
                this.MultiColumnTreeView = treeView;
                this.Name = name;
            }

            public Request(IDataPipeReader reader) : base(reader)
            {
            }

            protected override void ReadProperties(IDataPipeReader reader)
            {
                MultiColumnTreeView = reader.ReadComponent(nameof(MultiColumnTreeView));
                Name = reader.ReadString(nameof(Name));
            }

            protected override void WriteProperties(IDataPipeWriter writer)
            {
                writer.Write(nameof(MultiColumnTreeView), MultiColumnTreeView);
                writer.WriteIfNotDefault(nameof(Name), Name);
            }
        }

        public class Response : Microsoft.DotNet.DesignTools.Protocol.Endpoints.Response
        {
            /// <summary>
            /// The private setter means this is set only by the constructor on the sending side or
            /// by ReadProperties on the receiving side.
            /// </summary>
            public ImageList ImageList { get; private set; }
            public Response(ImageList images)
            {
                ImageList = images;
            }

            /// <summary>
            /// There is no parameterless constructor, so a Response is built either from an
            /// ImageList or from the pipe.
            /// </summary>
            public Response(IDataPipeReader reader) : base(reader)
            {

            }

            protected override void WriteProperties(IDataPipeWriter writer)
            {
                // Null and an empty list take the same path: only ImageCount 0 is written. The
                // reader then skips the size, depth and image keys and sets ImageList to null.
                if ((ImageList == null) || (ImageList.Images.Count == 0))
                {
                    writer.Write("ImageCount", 0);
                    return;
                }
                int itemCount = ImageList.Images.Count;
                writer.Write("ImageCount", itemCount);
                // Size and depth are sent once for the whole list, because an ImageList keeps a
                // single ImageSize and ColorDepth for all its images.
                writer.Write("ImageWidth", ImageList.ImageSize.Width);
                writer.Write("ImageHeight", ImageList.ImageSize.Height);
                // The enum is sent as its int value and cast back to ColorDepth in ReadProperties.
                writer.Write("ColorDepth", (int)ImageList.ColorDepth);
                for (int i = 0; i < itemCount; i++)
                {
                    Image image = ImageList.Images[i];
                    byte[] imageBytes;
                    using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
                    {
                        // Every image is re-encoded as PNG, whatever its source format. For three
                        // 16x16 images the keys written are ImageCount 3, ImageWidth 16,
                        // ImageHeight 16, ColorDepth, then Image0, Image1 and Image2.
                        image.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                        imageBytes = ms.ToArray();
                    }
                    writer.Write($"Image{i}", imageBytes);
                }
            }

            protected override void ReadProperties(IDataPipeReader reader)
            {
                // The count controls everything read after it: a count of zero or less reads
                // nothing more and yields a null ImageList.
                int count = reader.ReadInt32("ImageCount");
                if (count > 0)
                {
                    ImageList imageList = new ImageList();
                    int width = reader.ReadInt32("ImageWidth");
                    int height = reader.ReadInt32("ImageHeight");
                    // Size and depth are applied before the loop adds any image, so the list holds
                    // the sent settings when the images go in.
                    imageList.ImageSize = new System.Drawing.Size(width, height);
                    imageList.ColorDepth = (ColorDepth)reader.ReadInt32("ColorDepth");

                    for (int i = 0; i < count; i++)
                    {
                        byte[] imageBytes = reader.ReadByteArray($"Image{i}");
                        // A null or empty array is skipped with no placeholder, so the rebuilt
                        // list can hold fewer images than the count and the later images move to
                        // lower indices.
                        if (imageBytes != null && imageBytes.Length > 0)
                        {
                            using (System.IO.MemoryStream ms = new System.IO.MemoryStream(imageBytes))
                            {
                                // The stream is disposed right after Add; the decoded image is
                                // copied into a Bitmap first so it no longer depends on the stream.
                                using (Image image = Image.FromStream(ms))
                                {
                                    imageList.Images.Add(new Bitmap(image));
                                }
                            }
                        }
                    }
                    // ImageList is assigned only after every image is added, so a partly built
                    // list is never exposed.
                    ImageList = imageList;
                }
                else
                {
                    ImageList = null;
                }
            }
        }
    }
}
