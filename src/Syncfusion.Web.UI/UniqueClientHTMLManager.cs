using System;
using System.Web.UI;
using System.Collections;
using System.Reflection;
using Syncfusion.Web.UI.Collections;


namespace Syncfusion.Web.UI
{
	/// <summary>
	/// Manages embedded scripts rendering strategy. Currently does not work with any user-defined custom rendering and registration methods.
	/// </summary>
	public class UniqueClientHTMLManager
	{
		/// <summary>
		/// Private field of Page read through reflection; if the runtime has no field of this name,
		/// Initialize does nothing.
		/// </summary>
		const string c_sNativePageSubclassFieldName = "_registeredClientScriptBlocks";

		private static UniqueClientHTMLManager m_instance;

		/// <summary>
		/// Initialize the manager. The method is safe to call multiple times.
		/// </summary>
		/// <param name="pageHost">A Page instance to use with the manager.</param>
		public static void Ensure( Page pageHost )
		{
			// Every page is handled by its own instance; Initialize leaves a page whose storage
			// is already wrapped alone.
			UniqueClientHTMLManager manager = new UniqueClientHTMLManager();
			manager.Initialize( pageHost );
		}

		/// <summary>
		/// Internal initializer.
		/// </summary>
		/// <param name="page">The Page instance to use with the manager.</param>
		protected void Initialize( Page page )
		{
			Type tTypeOfPage = typeof( Page );
			BindingFlags bf = BindingFlags.Instance | BindingFlags.NonPublic;
			FieldInfo fieldInfoStorageRef;
			// it's a pity we cannot access it from classes other than Page's subclasses
			fieldInfoStorageRef = tTypeOfPage.GetField( c_sNativePageSubclassFieldName, bf );
			if ( null != fieldInfoStorageRef ) 
			{
				object storage = fieldInfoStorageRef.GetValue( page );
				IDictionary iDictStorage = storage as IDictionary;
				// Wrapping twice is avoided; a page whose storage is already wrapped is left
				// alone.
				if ( iDictStorage is HTMLUniquePerPageStorage ) return;
				HTMLUniquePerPageStorage htmlStorage = new HTMLUniquePerPageStorage( iDictStorage );
				// The page's registered script blocks now go through the replacement storage.
				fieldInfoStorageRef.SetValue( page, htmlStorage );
			}
		}

		private static void Kill()
		{
			m_instance = null;
		}

		public UniqueClientHTMLManager()
		{
		}

		static UniqueClientHTMLManager()
		{
		}
		
		private class HTMLUniquePerPageStorage : HashList
		{
			internal HTMLUniquePerPageStorage(IDictionary iDict) : base(iDict) {}
			#region IDictionary Members

			/// <summary>
			/// Enumeration marks the point where the blocks are written out, so the shared instance
			/// is cleared and the next Ensure call wraps the next page.
			/// </summary>
			public override IDictionaryEnumerator GetEnumerator() 
			{ 
				IDictionaryEnumerator iter = base.GetEnumerator();
				UniqueClientHTMLManager.Kill();
				return iter;
			}

			#endregion
		}
	}
}
