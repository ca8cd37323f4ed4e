/*
 * Specializes the menu core for tree views. It creates a TreeViewItemsTree as the item tree,
 * answers the indexing provider service with that tree and reports the tree's type. On
 * deserialization it restores its own fields through SerializeHelper, reading Unit fields from
 * string storage and rebuilding them.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.Design;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.ComponentModel.Design;
using Syncfusion.Web.UI.WebControls.Tools.Menus;
using Syncfusion.Web.UI.WebControls.Tools.Common;
using IIndexingProvider = Syncfusion.Web.UI.WebControls.Tools.Menus.IIndexingProvider;

namespace Syncfusion.Web.UI.WebControls.Tools.Trees.Utils
{
	[Serializable]
	internal class TreeViewCore: MenuCore
	{
		#region constructors

		public TreeViewCore()
		{
		}

		protected TreeViewCore(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// SerializationHelperGetDeserializedType tells the helper to read Unit fields as
			// strings. The convert delegate then rebuilds each Unit, so a stored "120px" becomes
			// Unit 120px again.
			SerializeHelper.DeserializeFieldsForType(this, typeof(TreeViewCore),
				info, context, 
				new SerializeHelper.GetDeserializedTypeDelegate(SerializationHelperGetDeserializedType),
				new SerializeHelper.ConvertDeserializedObjectDelegate(SerializationHelperConvertDeserializedObjectDelegate));

		}
		#endregion

		#region properties
		protected new TreeViewItemsTree TVItemTree
		{
			get
			{
				return (TreeViewItemsTree)ItemTree;
			}
		}
		#endregion

		#region virtual function overrides
		/// <summary>
		/// The mnRoot argument is not used here.
		/// </summary>
		protected override MenuItemTree CreateTreeInstance(MenuNode mnRoot)
		{
			return new TreeViewItemsTree();
		}

		public  override object GetService(Type typeService)
		{
			object oService = null;
			// Requests for IIndexingProvider get the TreeViewItemsTree itself, and every other
			// service type goes to the base core.
			if (typeof(IIndexingProvider) == typeService)
			{
				oService = this.TVItemTree;
			}
			else
			{
                oService = base.GetService(typeService);
			}

			return oService;
		}
		#endregion

		#region public properties
		public TVType TVType
		{
			get
			{
				return this.TVItemTree.tType;
			}
		}
		#endregion

		#region code related to internal serialization
		private static Type SerializationHelperGetDeserializedType(Type typeNonSerializable)
		{
			Type tSerializableType = typeNonSerializable;
			
			//cast the type to Unit to string
			if (typeof(Unit) == typeNonSerializable)
			{
				tSerializableType = typeof(string);
			}
			
			return tSerializableType;

		}
		private static object SerializationHelperConvertDeserializedObjectDelegate(Type typeNonSerializable, object  oNonSerializable)
		{
			
			object oSerializableObject = oNonSerializable;
			//convert unit to string.
			if (typeof(Unit) == typeNonSerializable)
			{
				string sVal = (string)oSerializableObject;
				oSerializableObject = new Unit(sVal);
			}
			return oSerializableObject;
		}

		/// <summary>
		/// Returns true and fills typeNew and oNewVal only for Unit fields, so Unit 10px becomes
		/// the string "10px". Other fields leave the ref values untouched and get false.
		/// </summary>
		private static bool SerializationHelperConvertToSerializableDelegate(Type typeField, object oVal, ref Type typeNew, ref object oNewVal )
		{
			//if any conversions have been done return true
			//else return false
			
			bool fSerializableTypeRequired = false;
			//if the passed in type is of type unit then serialize 
			//it as a string.
			if (typeof(Unit) == typeField)
			{
				typeNew = typeof(string);
				Unit u = (Unit)oVal;
				string sUnit =u.ToString();
				oNewVal = sUnit;			
				fSerializableTypeRequired = true;
			}
			return fSerializableTypeRequired;
		}
	#endregion

	}
}
