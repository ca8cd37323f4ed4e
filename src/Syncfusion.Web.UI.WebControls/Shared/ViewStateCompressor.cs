using System;
using System.IO;
using System.IO.Compression;
using System.Runtime.Serialization.Formatters.Binary;

namespace Syncfusion.Web.UI.WebControls.Shared
{
	/// <summary>
	/// Keeps a serializable control's data in its view state as text: the object serialized,
	/// compressed and written in base 64, and read back the same way.
	/// </summary>
	public static class ViewStateCompressor
	{
		public static string SerializeObject(object oValue)
		{
			using (MemoryStream msOutput = new MemoryStream())
			{
				using (DeflateStream dsCompress = new DeflateStream(msOutput, CompressionMode.Compress, true))
				{
					new BinaryFormatter().Serialize(dsCompress, oValue);
				}
				return Convert.ToBase64String(msOutput.ToArray());
			}
		}

		public static string SerializeObject<T>(T oValue)
		{
			return SerializeObject((object)oValue);
		}

		public static T DeserializeObject<T>(string sValue)
		{
			using (MemoryStream msInput = new MemoryStream(Convert.FromBase64String(sValue)))
			using (DeflateStream dsDecompress = new DeflateStream(msInput, CompressionMode.Decompress))
			{
				return (T)new BinaryFormatter().Deserialize(dsDecompress);
			}
		}
	}
}
