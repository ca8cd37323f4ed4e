using System;
using System.IO;
using System.Text;

namespace Syncfusion.XlsIO.Implementation.WINRT
{
    /// <summary>
    /// How an OLE object is shown: its content or its icon.
    /// </summary>
    internal enum DVAspect
    {
        DVASPECT_CONTENT = 1,
        DVASPECT_ICON = 4,
    }

    /// <summary>
    /// Writes little-endian values into a byte array, moving the position on.
    /// </summary>
    internal static class DataStructure
    {
        internal static void WriteInt32(byte[] buffer, ref int position, int value)
        {
            byte[] bytes = BitConverter.GetBytes(value);
            if (!BitConverter.IsLittleEndian)
                Array.Reverse(bytes);
            WriteBytes(buffer, ref position, bytes);
        }

        internal static void WriteBytes(byte[] buffer, ref int position, byte[] value)
        {
            Buffer.BlockCopy(value, 0, buffer, position, value.Length);
            position += value.Length;
        }
    }

    /// <summary>
    /// The "\x0001Ole" stream of an OLE object: its version, whether it is linked and, for a
    /// linked object, a file moniker for the path of its source.
    /// </summary>
    internal class OleStream
    {
        private const int Version = 0x02000001;

        private static readonly Guid FileMonikerClsid = new Guid("00000303-0000-0000-C000-000000000046");

        private readonly OleLinkType m_linkType;

        private readonly string m_path;

        internal OleStream(OleLinkType linkType, string path)
        {
            m_linkType = linkType;
            m_path = path ?? string.Empty;
        }

        internal void SaveTo(Stream stream)
        {
            BinaryWriter writer = new BinaryWriter(stream, Encoding.Unicode);
            bool linked = m_linkType == OleLinkType.Link;
            writer.Write(Version);
            writer.Write(linked ? 1 : 0);
            // Linked objects are updated automatically.
            writer.Write(linked ? 1 : 0);
            writer.Write(0);
            // No reserved moniker.
            writer.Write(0);
            if (linked)
            {
                // No relative moniker; the absolute moniker is a file moniker.
                writer.Write(0);
                byte[] moniker = GetFileMoniker();
                writer.Write(moniker.Length + 16);
                writer.Write(FileMonikerClsid.ToByteArray());
                writer.Write(moniker);
                writer.Write(-1);
                writer.Write(Guid.Empty.ToByteArray());
                // An empty display name, a reserved value and three update times not yet set.
                writer.Write(0);
                writer.Write(0);
                writer.Write(0L);
                writer.Write(0L);
                writer.Write(0L);
            }
            writer.Flush();
        }

        private byte[] GetFileMoniker()
        {
            MemoryStream data = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(data);
            byte[] ansiPath = Encoding.UTF8.GetBytes(m_path);
            byte[] unicodePath = Encoding.Unicode.GetBytes(m_path);
            writer.Write((short)0);
            writer.Write(ansiPath.Length + 1);
            writer.Write(ansiPath);
            writer.Write((byte)0);
            writer.Write((ushort)0xFFFF);
            writer.Write((ushort)0xDEAD);
            writer.Write(new byte[20]);
            writer.Write(unicodePath.Length + 6);
            writer.Write(unicodePath.Length);
            writer.Write((short)3);
            writer.Write(unicodePath);
            writer.Flush();
            return data.ToArray();
        }
    }

    /// <summary>
    /// The "\x0001CompObj" stream of an OLE object: the class id, user type and program id of the
    /// application that makes it.
    /// </summary>
    internal class CompObjectStream
    {
        private const int UnicodeMarker = 0x71B239F4;

        private readonly OleObjectType m_type;

        internal CompObjectStream(OleObjectType type)
        {
            m_type = type;
        }

        internal void SaveTo(Stream stream)
        {
            BinaryWriter writer = new BinaryWriter(stream);
            string progId = OleTypeConvertor.ToOleString(m_type);
            writer.Write(unchecked((int)0xFFFE0001));
            writer.Write(0x00000A03);
            writer.Write(-1);
            writer.Write(OleTypeConvertor.GetGUID(m_type).ToByteArray());
            // The user type (the program id stands for it), no clipboard format, the program id.
            WriteAnsi(writer, progId);
            writer.Write(0);
            WriteAnsi(writer, progId);
            writer.Write(UnicodeMarker);
            writer.Write(0);
            writer.Write(0);
            writer.Write(0);
            writer.Flush();
        }

        private static void WriteAnsi(BinaryWriter writer, string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            writer.Write(bytes.Length + 1);
            writer.Write(bytes);
            writer.Write((byte)0);
        }
    }

    /// <summary>
    /// The "\x0003ObjInfo" stream of an OLE object: whether it is linked and how it is shown. A new
    /// embedded object is shown as its icon (<see cref="OleObject"/> rewrites the stream for the
    /// other aspect).
    /// </summary>
    internal class ObjectInfoStream
    {
        internal void SaveTo(Stream stream, OleLinkType linkType, OleObjectType type)
        {
            byte[] data = linkType == OleLinkType.Link
                ? new byte[] { 0x10, 0x00, 0x03, 0x00, 0x0D, 0x00 }
                : new byte[] { 0x40, 0x00, 0x03, 0x00, 0x04, 0x00 };
            stream.Write(data, 0, data.Length);
        }
    }

    /// <summary>
    /// The "\x0003LinkInfo" stream of a linked OLE object: the path of its source as an ANSI and a
    /// Unicode text, each after its length.
    /// </summary>
    internal class LinkInfoStream
    {
        private readonly string m_path;

        internal LinkInfoStream(string path)
        {
            m_path = path ?? string.Empty;
        }

        internal void SaveTo(Stream stream)
        {
            BinaryWriter writer = new BinaryWriter(stream);
            byte[] ansi = Encoding.UTF8.GetBytes(m_path);
            writer.Write(ansi.Length + 1);
            writer.Write(ansi);
            writer.Write((byte)0);
            writer.Write(m_path.Length + 1);
            writer.Write(Encoding.Unicode.GetBytes(m_path + "\0"));
            writer.Flush();
        }
    }
}
