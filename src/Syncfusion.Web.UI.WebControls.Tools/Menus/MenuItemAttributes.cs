/*
 * Gives attributes a single stored value and a process-wide cache of attribute lookups.
 * GetAttribute first checks a synchronized static table keyed by target type and attribute type.
 * On a miss it reads the attribute through reflection, including inherited ones, and caches it.
 * ItemTypeAttribute uses this to read a class's EMenuItemType.
 */
using System;
using System.Diagnostics;

namespace Syncfusion.Web.UI.WebControls.Tools.Menus
{
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
	abstract internal class CacheableAttribute : System.Attribute
	{
		protected object	m_oVal;
		static private System.Collections.Hashtable m_htAttributes = System.Collections.Hashtable.Synchronized(new System.Collections.Hashtable());

		public CacheableAttribute (object oVal)
		{
			m_oVal = oVal;
		}

		static protected void CacheAttributeInstance (Type tTargetClassAsKey, Type tAttrKey, CacheableAttribute caAttrInst)
		{
			int nHash = GetCompositeHash (tTargetClassAsKey, tAttrKey);
			m_htAttributes[nHash] = new InstanceData (caAttrInst);
		}

		static protected bool GetCachedAttributeInstance (Type tTargetClassAsKey, Type tAttrKey, ref CacheableAttribute caAttrInst)
		{
			bool bGotInst			= false;
			int nHash				= GetCompositeHash (tTargetClassAsKey, tAttrKey);
			object oValue			= m_htAttributes[nHash];

			if (oValue != null)
			{
				caAttrInst			= ((InstanceData)oValue).Instance;
				bGotInst			= true;
			}

			return bGotInst;
		}

		static protected CacheableAttribute GetAttribute (Type tAttrType, Type tTarget)
		{
			CacheableAttribute caAttr			= null;
			if (!GetCachedAttributeInstance (tTarget, tAttrType, ref caAttr))
			{
				object[] aoAttrs		= tTarget.GetCustomAttributes (tAttrType, true);
				// Precondition: the target type must carry the attribute; with none the array is
				// empty and indexing it throws.
				caAttr					= (CacheableAttribute)aoAttrs[0];
				CacheAttributeInstance (tTarget, tAttrType, caAttr);
			}
			return caAttr;
		}

		/// <summary>
		/// Joins the decimal text of both hash codes and hashes the result; for hash codes 12 and
		/// 345 the key text is "12345".
		/// </summary>
		static private int GetCompositeHash (Type tTargetClassAsKey, Type tAttrKey)
		{
			string sHashKey			= string.Empty;
			sHashKey				= sHashKey + tTargetClassAsKey.GetHashCode ();
			sHashKey				= sHashKey + tAttrKey.GetHashCode ();
			return sHashKey.GetHashCode ();
		}

		private class InstanceData
		{
			public CacheableAttribute	Instance;

			public InstanceData (CacheableAttribute caAttrInst)
			{
				Instance			= caAttrInst;
			}
		}
	}

	internal class ItemTypeAttribute : CacheableAttribute
	{
		public ItemTypeAttribute (EMenuItemType emitType) : base (emitType)
		{
		}
		
		/// <summary>
		/// Uses the object's runtime type, so a subclass without its own attribute gets its base
		/// class's value.
		/// </summary>
		static public EMenuItemType GetItemType (object oTarget)
		{
			ItemTypeAttribute uia	= (ItemTypeAttribute)CacheableAttribute.GetAttribute (typeof (ItemTypeAttribute), oTarget.GetType ());
			EMenuItemType ui		= (EMenuItemType)uia.m_oVal;
			return ui;
		}
	}
}
