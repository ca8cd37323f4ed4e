using System;
using System.Reflection;
using System.Runtime.Serialization;

namespace Syncfusion.Web.UI.WebControls.Tools.Common
{
	/// <summary>
	/// Writes and reads the fields a class declares, one class of a hierarchy at a time, for the
	/// ISerializable cores, nodes and items of the hierarchy controls. A field marked
	/// NonSerialized is skipped. The delegates let a class store a field under another type (a
	/// Unit as its string, for example) and turn it back when read.
	/// </summary>
	public sealed class SerializeHelper
	{
		/// <summary>
		/// The type a field of the given type was stored as.
		/// </summary>
		public delegate Type GetDeserializedTypeDelegate(Type typeNonSerializable);

		/// <summary>
		/// Turns a value read as its stored type back into the field's type.
		/// </summary>
		public delegate object ConvertDeserializedObjectDelegate(Type typeNonSerializable, object oNonSerializable);

		/// <summary>
		/// Gives the type and value to store a field's value as; true when it converted.
		/// </summary>
		public delegate bool ConvertToSerializableDelegate(Type typeField, object oVal, ref Type typeNew, ref object oNewVal);

		private const BindingFlags c_bfDeclaredFields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

		private SerializeHelper()
		{
		}

		public static void SerializeFieldsForType(object oObject, Type tDeclaring, SerializationInfo info, StreamingContext context)
		{
			SerializeFieldsForType(oObject, tDeclaring, info, context, null);
		}

		public static void SerializeFieldsForType(object oObject, Type tDeclaring, SerializationInfo info, StreamingContext context,
			ConvertToSerializableDelegate fnConvert)
		{
			foreach (FieldInfo fiField in tDeclaring.GetFields(c_bfDeclaredFields))
			{
				if (fiField.IsNotSerialized)
				{
					continue;
				}
				Type tStored = fiField.FieldType;
				object oValue = fiField.GetValue(oObject);
				if (null != fnConvert && null != oValue)
				{
					Type tNew = tStored;
					object oNew = oValue;
					if (fnConvert(tStored, oValue, ref tNew, ref oNew))
					{
						tStored = tNew;
						oValue = oNew;
					}
				}
				info.AddValue(GetKey(tDeclaring, fiField), oValue, tStored);
			}
		}

		public static void DeserializeFieldsForType(object oObject, Type tDeclaring, SerializationInfo info, StreamingContext context)
		{
			DeserializeFieldsForType(oObject, tDeclaring, info, context, null, null);
		}

		public static void DeserializeFieldsForType(object oObject, Type tDeclaring, SerializationInfo info, StreamingContext context,
			GetDeserializedTypeDelegate fnGetType, ConvertDeserializedObjectDelegate fnConvert)
		{
			foreach (FieldInfo fiField in tDeclaring.GetFields(c_bfDeclaredFields))
			{
				if (fiField.IsNotSerialized)
				{
					continue;
				}
				Type tField = fiField.FieldType;
				Type tStored = (null != fnGetType) ? fnGetType(tField) : tField;
				object oValue = info.GetValue(GetKey(tDeclaring, fiField), tStored);
				if (null != fnConvert && null != oValue && tStored != tField)
				{
					oValue = fnConvert(tField, oValue);
				}
				fiField.SetValue(oObject, oValue);
			}
		}

		/// <summary>
		/// Fields are stored under their class and name, so classes of one hierarchy may declare
		/// fields of the same name.
		/// </summary>
		private static string GetKey(Type tDeclaring, FieldInfo fiField)
		{
			return tDeclaring.FullName + ":" + fiField.Name;
		}
	}
}
