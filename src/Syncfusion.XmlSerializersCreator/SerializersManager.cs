/*
 * Returns an XmlSerializer for a type, preferring pregenerated reader and writer classes over a
 * runtime one. It derives the expected class names from the type's name and scans the calling
 * assembly's types for them. It instantiates both classes only when both are present; otherwise it
 * falls back to building a standard XmlSerializer for the type.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Xml.Serialization;

namespace Syncfusion.XmlSerializersCreator
{
    /// <summary>
    /// Defines the <see cref="SerializersManager" />.
    /// </summary>
    public class SerializersManager
    {
        /// <summary>
        /// The GetSerializer.
        /// </summary>
        /// <param name="type">The type<see cref="Type"/>.</param>
        /// <returns>The <see cref="XmlSerializer"/>.</returns>
        public static XmlSerializer GetSerializer(Type type)
        {

            string typeName = type.Name;
            
            if (type.IsArray)
            {
                // For example, an array type named Foo[] loses its trailing two characters and
                // becomes ArrayOfFoo, giving the names ArrayOfFooSerializationWriter and
                // ArrayOfFooSerializationReader.
                typeName = typeName.Remove(typeName.Length-2,2).Insert(0, "ArrayOf");
            }
            
            string serializerName = typeName + "SerializationWriter";
            string deserializerName = typeName + "SerializationReader";
            // GetCallingAssembly is the assembly of the method that called GetSerializer, so the
            // pregenerated classes must be compiled into the caller's assembly.
            Type[] typeCol = Assembly.GetCallingAssembly().GetTypes();
            string strTypeName = string.Empty;
            Type serializationType = null;
            Type deserializationType = null;
            bool isTypeAvail = false;

            // Types are scanned in GetTypes order; a later type with the same simple name replaces
            // an earlier match until both have been found.
            foreach (Type currentType in typeCol)
            {                
                strTypeName = currentType.FullName;

                if (currentType.IsArray)
                {
                    strTypeName = strTypeName.Remove(typeName.Length -2 , 2).Insert(0, "ArrayOf");
                }

                // Only the simple name must match, so the generated classes may sit in
                // any namespace.
                if (string.Equals(currentType.Name, deserializerName, StringComparison.Ordinal))
                {
                    deserializationType = currentType;
                }
                if (string.Equals(currentType.Name, serializerName, StringComparison.Ordinal))
                {
                    serializationType = currentType;
                }

                // Both pregenerated types were found, no need to create a dynamic serializer.
                if (null != deserializationType && null != serializationType)
                {                 
                    isTypeAvail = true;
                    break;
                }
            }
            
            if (isTypeAvail)
            {
                return new SerialiserWrapper((XmlSerializationReader)Activator.CreateInstance(deserializationType),
                                           (XmlSerializationWriter)Activator.CreateInstance(serializationType));
            }
            else
            {
                // Reached when either class is missing; a partial match is discarded.
                return new XmlSerializer(type);
            }
        }
    }
}
