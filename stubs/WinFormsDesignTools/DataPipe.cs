// Stand-in for the designer SDK's data pipe (not served): a message is a set of named values written to
// a byte stream and read back by name. Objects that live in the server process travel as references:
// the server hands out an id, and the client holds a proxy for it.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;

namespace Microsoft.DotNet.DesignTools.Protocol.DataPipe
{
    public interface IDataPipeReader
    {
        bool ReadBoolean(string name);

        int ReadInt32(string name);

        string ReadString(string name);

        byte[] ReadByteArray(string name);

        IComponent ReadComponent(string name);

        object ReadObject(string name);
    }

    public interface IDataPipeWriter
    {
        void Write(string name, bool value);

        void Write(string name, int value);

        void Write(string name, string value);

        void Write(string name, byte[] value);

        void Write(string name, IComponent value);

        void WriteObject(string name, object value);

        /// <summary>
        /// Writes the value unless it is null, so the reader gets the default for the missing name.
        /// </summary>
        void WriteIfNotDefault(string name, string value);
    }

    /// <summary>
    /// A reference to an object of the server process: its id and the names of its type, base types
    /// and interfaces.
    /// </summary>
    public sealed class ObjectReference
    {
        internal ObjectReference(int id, string[] typeNames)
        {
            Id = id;
            TypeNames = typeNames;
        }

        public int Id { get; }

        public IList<string> TypeNames { get; }
    }

    /// <summary>
    /// How one side of the pipe turns objects into references and back.
    /// </summary>
    internal interface IObjectMarshaller
    {
        ObjectReference ToReference(object value);

        object FromReference(ObjectReference reference);
    }

    internal enum ValueKind : byte
    {
        Null,
        Boolean,
        Int32,
        Int64,
        Double,
        String,
        Bytes,
        Reference
    }

    internal sealed class DataPipeWriter : IDataPipeWriter
    {
        private readonly MemoryStream stream = new MemoryStream();
        private readonly BinaryWriter writer;
        private readonly IObjectMarshaller marshaller;

        public DataPipeWriter(IObjectMarshaller marshaller)
        {
            this.marshaller = marshaller;
            writer = new BinaryWriter(stream, Encoding.UTF8);
        }

        public byte[] ToArray()
        {
            writer.Flush();
            return stream.ToArray();
        }

        public void Write(string name, bool value)
        {
            Begin(name, ValueKind.Boolean);
            writer.Write(value);
        }

        public void Write(string name, int value)
        {
            Begin(name, ValueKind.Int32);
            writer.Write(value);
        }

        public void Write(string name, string value)
        {
            if (value == null)
            {
                Begin(name, ValueKind.Null);
                return;
            }
            Begin(name, ValueKind.String);
            writer.Write(value);
        }

        public void Write(string name, byte[] value)
        {
            if (value == null)
            {
                Begin(name, ValueKind.Null);
                return;
            }
            Begin(name, ValueKind.Bytes);
            writer.Write(value.Length);
            writer.Write(value);
        }

        public void Write(string name, IComponent value)
        {
            WriteReference(name, value);
        }

        public void WriteIfNotDefault(string name, string value)
        {
            if (value != null)
                Write(name, value);
        }

        /// <summary>
        /// Primitive values and strings travel as values (an enum as its number); anything else as a
        /// reference to the object.
        /// </summary>
        public void WriteObject(string name, object value)
        {
            switch (value)
            {
                case null:
                    Begin(name, ValueKind.Null);
                    break;
                case bool boolean:
                    Write(name, boolean);
                    break;
                case string text:
                    Write(name, text);
                    break;
                case byte[] bytes:
                    Write(name, bytes);
                    break;
                case double number:
                    Begin(name, ValueKind.Double);
                    writer.Write(number);
                    break;
                case float number:
                    Begin(name, ValueKind.Double);
                    writer.Write((double)number);
                    break;
                case long number:
                    Begin(name, ValueKind.Int64);
                    writer.Write(number);
                    break;
                default:
                    if (value is Enum || value is int || value is short || value is byte || value is char)
                    {
                        long number = Convert.ToInt64(value);
                        if (number >= int.MinValue && number <= int.MaxValue)
                            Write(name, (int)number);
                        else
                        {
                            Begin(name, ValueKind.Int64);
                            writer.Write(number);
                        }
                    }
                    else
                        WriteReference(name, value);
                    break;
            }
        }

        private void WriteReference(string name, object value)
        {
            if (value == null)
            {
                Begin(name, ValueKind.Null);
                return;
            }
            ObjectReference reference = marshaller.ToReference(value);
            Begin(name, ValueKind.Reference);
            writer.Write(reference.Id);
            writer.Write(reference.TypeNames.Count);
            foreach (string typeName in reference.TypeNames)
                writer.Write(typeName);
        }

        private void Begin(string name, ValueKind kind)
        {
            writer.Write(name);
            writer.Write((byte)kind);
        }
    }

    internal sealed class DataPipeReader : IDataPipeReader
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();
        private readonly IObjectMarshaller marshaller;

        public DataPipeReader(byte[] message, IObjectMarshaller marshaller)
        {
            this.marshaller = marshaller;
            using (var reader = new BinaryReader(new MemoryStream(message), Encoding.UTF8))
            {
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    string name = reader.ReadString();
                    values[name] = ReadValue(reader);
                }
            }
        }

        private static object ReadValue(BinaryReader reader)
        {
            switch ((ValueKind)reader.ReadByte())
            {
                case ValueKind.Null:
                    return null;
                case ValueKind.Boolean:
                    return reader.ReadBoolean();
                case ValueKind.Int32:
                    return reader.ReadInt32();
                case ValueKind.Int64:
                    return reader.ReadInt64();
                case ValueKind.Double:
                    return reader.ReadDouble();
                case ValueKind.String:
                    return reader.ReadString();
                case ValueKind.Bytes:
                    return reader.ReadBytes(reader.ReadInt32());
                case ValueKind.Reference:
                    int id = reader.ReadInt32();
                    var typeNames = new string[reader.ReadInt32()];
                    for (int i = 0; i < typeNames.Length; i++)
                        typeNames[i] = reader.ReadString();
                    return new ObjectReference(id, typeNames);
                default:
                    throw new InvalidDataException("Unknown value kind in message.");
            }
        }

        private object Get(string name)
        {
            values.TryGetValue(name, out object value);
            return value;
        }

        public bool ReadBoolean(string name) => Get(name) is bool value && value;

        public int ReadInt32(string name) => Get(name) is int value ? value : 0;

        public string ReadString(string name) => Get(name) as string;

        public byte[] ReadByteArray(string name) => Get(name) as byte[];

        public IComponent ReadComponent(string name) => ReadObject(name) as IComponent;

        public object ReadObject(string name)
        {
            object value = Get(name);
            return value is ObjectReference reference ? marshaller.FromReference(reference) : value;
        }
    }
}
