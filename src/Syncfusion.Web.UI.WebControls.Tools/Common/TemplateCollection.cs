using System;
using System.Collections;

namespace Syncfusion.Web.UI.WebControls.Tools.Common
{
	/// <summary>
	/// The templates of a hierarchy control, declared inside its Templates element and found by ID.
	/// </summary>
	public class TemplateCollection : CollectionBase, ITemplateCollection
	{
		/// <summary>
		/// The template at an index; typed so the page parser accepts template controls as items.
		/// </summary>
		public TemplateControlBase this[int nIndex]
		{
			get { return (TemplateControlBase)List[nIndex]; }
			set { List[nIndex] = value; }
		}

		public int Add(TemplateControlBase tcbTemplate)
		{
			return List.Add(tcbTemplate);
		}

		/// <summary>
		/// The template whose ID is sID, or null.
		/// </summary>
		public TemplateControlBase Find(string sID)
		{
			foreach (TemplateControlBase tcbTemplate in List)
			{
				if (tcbTemplate.ID == sID)
				{
					return tcbTemplate;
				}
			}
			return null;
		}

		public string[] GetIDs()
		{
			string[] asIDs = new string[Count];
			for (int i = 0; i < Count; i++)
			{
				asIDs[i] = this[i].ID;
			}
			return asIDs;
		}

		/// <summary>
		/// Takes the templates of iSrc in place of this collection's; the templates are shared.
		/// </summary>
		public void Copy(ITemplateCollection iSrc)
		{
			CopyFrom(iSrc);
		}

		public void CopyFrom(ITemplateCollection iSrc)
		{
			Clear();
			foreach (TemplateControlBase tcbTemplate in iSrc)
			{
				List.Add(tcbTemplate);
			}
		}
	}
}
