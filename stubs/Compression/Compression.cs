// Stand-in for the maker's compression library: the zip reader the document editor (042) and the
// spreadsheet (001) open packages with, handed on to System.IO.Compression.
using System;
using System.Collections.Generic;
using System.IO;


namespace Syncfusion.Compression.Zip
{
    public class ZipArchiveItem
    {
        internal ZipArchiveItem(string name, Stream data)
        {
            ItemName = name;
            DataStream = data;
        }

        public string ItemName { get; private set; }
        public Stream DataStream { get; private set; }
    }

    public class ZipArchive : IDisposable
    {
        private readonly List<ZipArchiveItem> items = new List<ZipArchiveItem>();

        /// <summary>Items in archive order; each holds its own uncompressed copy of the data.</summary>
        public IList<ZipArchiveItem> Items { get { return items; } }

        public void Open(Stream stream, bool closeStream)
        {
            using (var archive = new System.IO.Compression.ZipArchive(stream, System.IO.Compression.ZipArchiveMode.Read, !closeStream))
            {
                foreach (var entry in archive.Entries)
                {
                    var data = new MemoryStream();
                    using (Stream s = entry.Open())
                    {
                        s.CopyTo(data);
                    }
                    data.Position = 0;
                    items.Add(new ZipArchiveItem(entry.FullName, data));
                }
            }
        }

        /// <summary>The item of that name, or null.</summary>
        public ZipArchiveItem this[string itemName]
        {
            get
            {
                foreach (ZipArchiveItem item in items)
                    if (item.ItemName == itemName)
                        return item;
                return null;
            }
        }

        public void Close()
        {
            items.Clear();
        }

        public void Dispose()
        {
            Close();
        }
    }
}
