using System.Collections.Generic;

namespace Syncfusion.Windows.Shared
{
	/// <summary>
	/// Named entries in the order they were added, such as the themes, or the resources of a theme,
	/// that <see cref="SkinDataToObjectConverter"/> reads.
	/// </summary>
	public class DictionaryList : List<KeyValuePair<string, object>>
	{
	}

	/// <summary>
	/// A key and its value, as held by the entries of a <see cref="DictionaryList"/>.
	/// </summary>
	public class PairKeyValue
	{
		public PairKeyValue(object key, object value)
		{
			Key = key;
			Value = value;
		}

		public object Key { get; private set; }

		public object Value { get; private set; }
	}
}
