/*
 * Writes a collection of slicers as XML: a root slicers element in the 2009/9 spreadsheetml
 * namespace, then one slicer child per slicer in the collection's enumeration order. Each child
 * always gets name, cache, caption and rowHeight. The columnCount, level, style and showCaption
 * attributes are written only when the slicer's value differs from the value this code skips. Both
 * arguments must be non-null, and each slicer is cast to Slicer to read its cache name and level.
 */
using System;
using System.Globalization;
using System.Xml;


namespace Syncfusion.XlsIO.Implementation.XmlSerialization
{
    /// <summary>
    /// Class Slicer serializator.
    /// </summary>
    internal class SlicerSerializator
    {

        /// <summary>
        /// Serialized PivotSlicer settings.
        /// </summary>
        /// <param name="writer">The XML writer.</param>
        /// <param name="slicers">The slicers.</param>
        public void Serialize(XmlWriter writer, ISlicers slicers)
        {
            if (writer == null)
                throw new ArgumentNullException("writer");
            if (slicers == null)
                throw new ArgumentNullException("slicer");

            writer.WriteStartElement("slicers", "http://schemas.microsoft.com/office/spreadsheetml/2009/9/main");
            // Declares the mc prefix on the root element so it is in scope for the whole part.
            writer.WriteAttributeString("xmlns", "mc", null, "http://schemas.openxmlformats.org/markup-compatibility/2006");



            foreach (ISlicer pivotslicer  in slicers)
            {
                // With no namespace given, each child takes the root's default namespace.
                writer.WriteStartElement("slicer");
                writer.WriteAttributeString("name", pivotslicer.Name);
                writer.WriteAttributeString("cache", (pivotslicer as Slicer).SlicerCahceName);
                writer.WriteAttributeString("caption", pivotslicer.Caption);
                // A single column writes nothing, while 3 writes columnCount="3".
                if(pivotslicer.NumberOfColumns !=1)
                {
                    writer.WriteAttributeString("columnCount", pivotslicer.NumberOfColumns.ToString());
                }
                // A level of -1 is treated as "no level", so the attribute is left out.
                if((pivotslicer as Slicer).Level != -1)
                {
                    writer.WriteAttributeString("level", (pivotslicer as Slicer).Level.ToString());
                }
                if (pivotslicer.SlicerStyle != ExcelSlicerStyle.None)
                {
                    // The style is written as its enum member name.
                    writer.WriteAttributeString("style", pivotslicer.SlicerStyle.ToString());
                }
                // The caption is written only to hide the header, so a shown header adds no
                // attribute.
                if (!pivotslicer.DisplayHeader)
                {
                    writer.WriteAttributeString("showCaption", "0");
                }
                // The row height is always written, in EMU (914400 / 72 per point, as the parser
                // reads it), using the invariant culture's number format from ToString.
                writer.WriteAttributeString("rowHeight", Math.Round(pivotslicer.SlicerItemHeight * 914400 / 72).ToString(CultureInfo.InvariantCulture));
                writer.WriteEndElement();
            }
            // With an empty collection, the root element has no children.
            writer.WriteEndElement();
        }
    }
}
