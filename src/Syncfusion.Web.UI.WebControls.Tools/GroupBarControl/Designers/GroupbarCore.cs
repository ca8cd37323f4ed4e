using System;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Runtime.Serialization;

using Syncfusion.Web.UI.WebControls.Tools.Common;
using Syncfusion.Web.UI.WebControls.Tools.Menus;
using Syncfusion.Web.UI.WebControls.Tools.GroupBarControl.Utils;
using Syncfusion.Web.UI.WebControls.Tools.GroupBarControl.Styles;
using IIndexingProvider = Syncfusion.Web.UI.WebControls.Tools.Menus.IIndexingProvider;

namespace Syncfusion.Web.UI.WebControls.Tools.GroupBarControl.Designers
{
	/// <summary>
	/// GroupbarCore primarily handles the server processing associated with the GroupBar web control, and Groupbar server control. The 
	/// Groupbar server control passes references to task specific processing to GroupbarCore, which may span the client as well as 
	/// the server.
	/// <para>Provides functionality to respond to postbacks from the GrouBar object on the client, or to service requests from the 
	/// GroupBar control or server control regarding rendering.
	/// Implements IMenuRenderingData so it can implement rendering functionality. The GroupBar control uses IMenuRenderinData for
	/// rendering purposes.
	/// Implements IMenuGenericData to be a generic data provider. The GroupBar server control is the client that accesses GroupbarCore's
	/// implementation.</para>
	/// </summary>
	[Serializable]
	internal class GroupbarCore : MenuCore
	{
		/// <summary>
		/// Constructor. Initialization is performed in MenuCore's constructor.
		/// </summary>
		public GroupbarCore() : base()
		{
		}
		/// <summary>
		/// Reqired for serialization / deserialization
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected GroupbarCore(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// Unit fields are restored through the two helpers below, which read them back as
			// strings and rebuild each Unit from that string.
			SerializeHelper.DeserializeFieldsForType(this, typeof(GroupbarCore), info, context, new SerializeHelper.GetDeserializedTypeDelegate(SerializationHelperGetDeserializedType), new SerializeHelper.ConvertDeserializedObjectDelegate(SerializationHelperConvertDeserializedObjectDelegate));
		}
		/// <summary>
		/// Retrieves the derived GroupItemsTree instance created in CreateTreeInstance().
		/// </summary>
		protected GroupItemsTree GItemTree
		{
			get
			{
				// The cast holds because CreateTreeInstance always returns a GroupItemsTree; a
				// different tree type from an override would make this throw InvalidCastException.
				return (GroupItemsTree) ItemTree;
			}
		}
		/// <summary>
		/// Returns the type of groupbar created from associated GroupItemsTree instance.
		/// </summary>
		public GroupBarType GroupType
		{
			get
			{
				return GItemTree.GroupType;
			}
		}

		/// <summary>
		/// Creates a GroupItemsTree object upon thw request made from MenuCore.
		/// </summary>
		/// <param name="mnRoot"></param>
		/// <returns></returns>
		protected override MenuItemTree CreateTreeInstance(MenuNode mnRoot)
		{
			// The root node is ignored here, and a new empty tree is returned on each call.
			return new GroupItemsTree();
		}
		/// <summary>
		/// Creates a GroupBarItemLookCollection which is a repository for GroupBarItemLook objects.
		/// </summary>
		/// <returns></returns>
		protected override ItemLookCollection CreateItemLookCollection()
		{
			return new Styles.GroupBarItemLookCollection();
		}
		/// <summary>
		/// Return the service instance requested when the help system is being used. The requested services are serviced
		/// by the RendererBase derived class as well as the user's client page under the help system.
		/// </summary>
		/// <param name="typeService"></param>
		/// <returns></returns>
		public override object GetService(Type typeService)
		{
			object obj = null;

			// Only these two service types are answered here; any other request, including unknown
			// ones, goes to MenuCore.
			if (typeof(IItemLookCollection) == typeService)
			{
				obj = ItemLookCollection;
			}
			else if (typeof(IIndexingProvider) == typeService)
			{
				// The item tree itself serves as the indexing provider.
				obj = GItemTree;
			}
			else
			{
				obj = base.GetService(typeService);
			}
			return obj;
		}
		private static Type SerializationHelperGetDeserializedType(Type typeNonSerializable)
		{
			Type typeVar = typeNonSerializable;

			// Only Unit is remapped; every other field type is read back under its own type.
			if (typeof(System.Web.UI.WebControls.Unit) == typeVar)
			{
				typeVar = typeof(string);
			}
			return typeVar;
		}
		private static object SerializationHelperConvertDeserializedObjectDelegate(Type typeNonSerializable, object oNonSerializable)
		{
			object objVar = oNonSerializable;
			
			if (typeof(System.Web.UI.WebControls.Unit) == typeNonSerializable)
			{
				// The stored value must be the string written by Unit.ToString(), so that the
				// Unit(string) constructor can parse it back to the same value.
				string sNewVal = (string) objVar;

				System.Web.UI.WebControls.Unit unVar = new System.Web.UI.WebControls.Unit(sNewVal);
				objVar = unVar;
			}
			return objVar;
		}
		private static bool SerializationHelperConvertToSerializableDelegate(Type typeField, object oVal, ref Type typeNew, ref object oNewVal)
		{
			bool bConverted = false;

			// Returns false for any other type, leaving typeNew and oNewVal as they were, so the
			// caller keeps the field unchanged.
			if (typeof(System.Web.UI.WebControls.Unit) == typeField)
			{
				typeNew = typeof(string);
				System.Web.UI.WebControls.Unit unVar = (System.Web.UI.WebControls.Unit) oVal;
				// Unit.ToString() keeps value and unit type together, so a 150-pixel width is
				// stored as "150px" and read back as 150 pixels.
				string sVar = unVar.ToString();
				oNewVal = sVar;
				bConverted = true;
			}
			return bConverted;
		}
	}
}
