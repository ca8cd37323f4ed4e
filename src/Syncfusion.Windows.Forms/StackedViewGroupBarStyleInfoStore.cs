using System;
using System.Runtime.Serialization;
using System.Drawing;
using Syncfusion.Styles;

namespace Syncfusion.Windows.Forms
{
	/// <summary>
	/// Contains style information for the StackedViewGroupBar.
	/// </summary>
	[Serializable]
	public class StackedViewGroupBarStyleInfoStore: VisualStyleInfoStore
	{
		/// <summary>
		/// Holds the property registrations for this store type. It is filled on the first
		/// GetStaticData call, which the first property field initializer triggers.
		/// </summary>
		static private StaticData staticData;

		/// <summary>
		/// StyleInfoProperty definitions.
		/// </summary>
		public readonly static StyleInfoProperty HeaderBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "HeaderBackColor");
		/// <summary>
		/// Each property is registered with the same StaticData in the order of these initializers,
		/// so adding a property means adding another field that goes through GetStaticData.
		/// </summary>
		public readonly static StyleInfoProperty HeaderForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "HeaderForeColor");
		public readonly static StyleInfoProperty HeaderFontProperty = GetStaticData().CreateStyleInfoProperty(typeof(Font), "HeaderFont");
		public readonly static StyleInfoProperty SplitterBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "SplitterBackColor");
		public readonly static StyleInfoProperty SplitterForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "SplitterForeColor");
		public readonly static StyleInfoProperty CollapsedItemsPanelBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "CollapsedItemsPanelBackColor");
		/// <summary>
		/// Nested style properties are registered with their style types so the store can hold
		/// sub-objects as well as plain values.
		/// </summary>
		public readonly static StyleInfoProperty CollapsedItemStyleProperty = GetStaticData().CreateStyleInfoProperty(typeof(GroupBarItemStyleInfo), "CollapsedItemStyle");
        public readonly static StyleInfoProperty CollapseButtonStyleProperty = GetStaticData().CreateStyleInfoProperty(typeof(GroupBarCollapseButtonStyleInfo), "CollapseButtonStyle");
        public readonly static StyleInfoProperty OptionButtonStyleProperty = GetStaticData().CreateStyleInfoProperty(typeof(GroupBarOptionButtonStyleInfo), "OptionButtonStyle");

		/// <summary> 
		/// Initializes a new instance of the StackedViewGroupBarStyleInfoStore class. 
		/// </summary> 
		public StackedViewGroupBarStyleInfoStore()
		{
		}

		/// <summary> 
		/// Protected Constructor for Deserializing the StackedViewGroupBarStyleInfoStore object
		/// </summary> 
		/// <exception cref="ArgumentNullException">info is a null reference.</exception>
		/// <exception cref="SerializationException">There was an error during deserialization of the object</exception>
		protected StackedViewGroupBarStyleInfoStore(SerializationInfo info, StreamingContext context):base(info, context)
		{
		}

		/// <summary>
		/// Called during construction to initalize the static data store for the StackedViewGroupBarStyleInfoStore object
		/// </summary>
		/// <returns>StaticData object containing information about supported properties and inheritance for the StackedViewGroupBarStyleInfoStore object</returns>
		static private StaticData GetStaticData()
		{
			// Static field initializers call this before any constructor runs. The null check
			// creates the StaticData once, and every later property reuses it.
			if( staticData == null )
			{
				Type type = typeof(StackedViewGroupBarStyleInfoStore);
				// Links this store type to StackedViewGroupBarStyleInfo so the registered
				// properties belong to that style class.
				staticData = new StaticData(type, typeof(StackedViewGroupBarStyleInfo), false);
			}
            return staticData;
        }

		/// <summary>
		/// Gets the StaticData object for the store
		/// </summary>
		protected override Syncfusion.Styles.StaticData StaticDataStore
		{
			// Returns the field without calling GetStaticData. The field is set because the static
			// property initializers run before any instance can ask for it.
			get { return staticData; }
		}
	}
}
