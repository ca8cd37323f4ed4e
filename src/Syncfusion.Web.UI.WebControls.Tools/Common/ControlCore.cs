using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Web.UI.WebControls;

namespace Syncfusion.Web.UI.WebControls.Tools.Common
{
	/// <summary>
	/// The state of a hierarchy control apart from the control: its item tree, item looks and
	/// settings. The control keeps it in its view state as a string (ConvertControlCoreToString),
	/// and the core answers the services its items and renderers ask the host for.
	/// </summary>
	[Serializable]
	public abstract class ControlCore : IItemHost, IHierarchyDOMAccess, ISerializable
	{
		private ItemTree m_itItemTree;
		private ERightToLeft m_eRightToLeft = ERightToLeft.No;
		private IItemLookCollection m_ilcItemLooks;
		private string m_sCustomCSS = string.Empty;
		private string m_sScriptFilesPath = string.Empty;
		private string m_sImageFilesPath = string.Empty;
		[NonSerialized]
		private WebControl m_wcHostControl;

		protected ControlCore()
		{
		}

		protected ControlCore(SerializationInfo info, StreamingContext context)
		{
			SerializeHelper.DeserializeFieldsForType(this, typeof(ControlCore), info, context);
		}

		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			SerializeHelper.SerializeFieldsForType(this, typeof(ControlCore), info, context);
		}

		/// <summary>
		/// The control the core belongs to.
		/// </summary>
		public WebControl HostControl
		{
			get { return m_wcHostControl; }
			set { m_wcHostControl = value; }
		}

		/// <summary>
		/// The tree of the control's items.
		/// </summary>
		public ItemTree ItemTree
		{
			get { return m_itItemTree; }
			set { m_itItemTree = value; }
		}

		/// <summary>
		/// Style sheets (separated by semicolons) the control links in place of its built-in one.
		/// </summary>
		public string CustomCSS
		{
			get { return m_sCustomCSS; }
			set { m_sCustomCSS = (null == value) ? string.Empty : value; }
		}

		/// <summary>
		/// Folder the control's client scripts are served from; empty for the built-in ones.
		/// </summary>
		public string ScriptFilesPath
		{
			get { return m_sScriptFilesPath; }
			set { m_sScriptFilesPath = (null == value) ? string.Empty : value; }
		}

		/// <summary>
		/// Folder the control's images are served from; empty for the built-in ones.
		/// </summary>
		public string ImageFilesPath
		{
			get { return m_sImageFilesPath; }
			set { m_sImageFilesPath = (null == value) ? string.Empty : value; }
		}

		public ERightToLeft RightToLeft
		{
			get { return m_eRightToLeft; }
			set { m_eRightToLeft = value; }
		}

		/// <summary>
		/// The looks of the control's items, made on first use.
		/// </summary>
		internal IItemLookCollection ItemLookCollection
		{
			get
			{
				if (null == m_ilcItemLooks)
				{
					m_ilcItemLooks = CreateItemLookCollection();
				}
				return m_ilcItemLooks;
			}
		}

		/// <summary>
		/// Makes the look collection of the control's items; the cores of the controls give it.
		/// </summary>
		public virtual IItemLookCollection CreateItemLookCollection()
		{
			return null;
		}

		/// <summary>
		/// The host control (asked for as a Control or WebControl), the core itself as the item
		/// host, and the look collection; null for other services.
		/// </summary>
		public virtual object GetService(Type typeService)
		{
			object oService = null;
			if (typeof(WebControl) == typeService || typeof(System.Web.UI.Control) == typeService)
			{
				oService = m_wcHostControl;
			}
			else if (typeof(IItemHost) == typeService || typeof(ControlCore) == typeService)
			{
				oService = this;
			}
			else if (typeof(IItemLookCollection) == typeService)
			{
				oService = ItemLookCollection;
			}
			return oService;
		}

		public IHierarchyNode GetItemBySearchCriteria(object oValue, ItemPropertyCompareDelegate fnCompare)
		{
			return (null == m_itItemTree) ? null : m_itItemTree.GetItemBySearchCriteria(oValue, fnCompare);
		}

		public bool Contains(IHierarchyNode node)
		{
			return null != m_itItemTree && m_itItemTree.Contains(node);
		}

		/// <summary>
		/// The core as a string for the view state: its binary serialization in base 64.
		/// </summary>
		public static string ConvertControlCoreToString(ControlCore ccCore)
		{
			using (MemoryStream msData = new MemoryStream())
			{
				new BinaryFormatter().Serialize(msData, ccCore);
				return Convert.ToBase64String(msData.ToArray());
			}
		}

		/// <summary>
		/// The core a string of ConvertControlCoreToString holds; null for an empty string.
		/// </summary>
		public static ControlCore ConvertControlCoreFromString(string sData)
		{
			ControlCore ccCore = null;
			if (!string.IsNullOrEmpty(sData))
			{
				using (MemoryStream msData = new MemoryStream(Convert.FromBase64String(sData)))
				{
					ccCore = (ControlCore)new BinaryFormatter().Deserialize(msData);
				}
			}
			return ccCore;
		}
	}
}
