using System.Collections.Generic;

namespace Syncfusion.XlsIO
{
    /// <summary>
    /// A part of custom XML data kept in the workbook's package.
    /// </summary>
    public interface ICustomXmlPart
    {
        string Id { get; }

        /// <summary>
        /// Gets or sets the XML data (the bytes of the part).
        /// </summary>
        byte[] Data { get; set; }
    }

    /// <summary>
    /// The custom XML parts of a workbook.
    /// </summary>
    public interface ICustomXmlParts : IEnumerable<ICustomXmlPart>
    {
        int Count { get; }

        ICustomXmlPart this[int index] { get; }

        ICustomXmlPart Add(string id);

        void Clear();
    }
}

namespace Syncfusion.XlsIO.Implementation.Collections
{
    using System.Collections;

    /// <summary>
    /// The custom XML parts of a workbook, written into and read from its package.
    /// </summary>
    public class CustomXmlPartsCollection : ICustomXmlParts
    {
        private readonly List<ICustomXmlPart> m_parts = new List<ICustomXmlPart>();

        public int Count
        {
            get { return m_parts.Count; }
        }

        public ICustomXmlPart this[int index]
        {
            get { return m_parts[index]; }
        }

        public ICustomXmlPart Add(string id)
        {
            CustomXmlPartImpl part = new CustomXmlPartImpl(id);
            m_parts.Add(part);
            return part;
        }

        public void Clear()
        {
            m_parts.Clear();
        }

        public IEnumerator<ICustomXmlPart> GetEnumerator()
        {
            return m_parts.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// A custom XML part: its id and data.
    /// </summary>
    public class CustomXmlPartImpl : ICustomXmlPart
    {
        internal CustomXmlPartImpl(string id)
        {
            Id = id;
        }

        public string Id { get; private set; }

        public byte[] Data { get; set; }
    }
}
