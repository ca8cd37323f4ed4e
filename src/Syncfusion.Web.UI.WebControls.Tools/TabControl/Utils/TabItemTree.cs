/*
 * Defines attributes that tag a class with a TabItemType or TabStripType value and read that value
 * back from an object's runtime type. Each attribute looked up is cached per (target type,
 * attribute type) pair in one static synchronized table shared by every subclass, so the
 * reflection lookup normally runs once per pair. Also declares TabItemsTree, a MenuItemTree whose
 * TabType is fixed, and TabDefaults, which exposes the same strip type as a constant.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Collections  ;
using System.Reflection ;

using Syncfusion.Web.UI.WebControls.Tools ;
using Syncfusion.Web.UI.WebControls.Tools.Common;
using Syncfusion.Web.UI.WebControls.Tools.Menus;

namespace Syncfusion.Web.UI.WebControls.Tools.TabControl.Utils
{
	#region Cacheable
	/// <summary>
	/// Base attribute providing attribute type caching function
	/// </summary>
	[AttributeUsage(AttributeTargets.Class,AllowMultiple=false,Inherited=true)]
	abstract internal class CacheableAttribute : Attribute
	{
		#region private fields
		/// <summary>
		/// Holds the boxed enum value that the static getters in the subclasses unbox.
		/// </summary>
		protected object m_oVal;
		#endregion

		public CacheableAttribute(object oVal)
		{
			this.m_oVal = oVal;
		}

		#region private fields

		/// <summary>
		/// Static and shared by every CacheableAttribute subclass. Synchronized makes each single
		/// read or write thread-safe, but a lookup followed by a store is not atomic, so two
		/// threads may both reflect and then store.
		/// </summary>
		private static Hashtable m_htAttributes = Hashtable.Synchronized(new Hashtable());

		private class InstanceData
		{
			public CacheableAttribute Instance;
			public InstanceData( CacheableAttribute caAttrInst )
			{
				this.Instance = caAttrInst;
			}
		}
		#endregion

		#region Cached attribute type function
		protected static void CacheAttributeInstance( Type tTargetClassAsKey, Type tAttrKey, CacheableAttribute caAttrInst )
		{
			// Stores under an int key built by GetCompositeHash, so a later store for the same
			// pair replaces the earlier entry.
			int nCompositeKey = GetCompositeHash( tTargetClassAsKey, tAttrKey );
			m_htAttributes[ nCompositeKey ] = new InstanceData( caAttrInst );
		}

		/// <summary>
		/// Returns true and fills caAttrInst on a hit; on a miss, it returns false and leaves
		/// caAttrInst as the caller passed it.
		/// </summary>
		protected static bool GetCachedAttributeInstance( Type tTargetClassAsKey, Type tAttrKey, ref CacheableAttribute caAttrInst )
		{
			bool bFnd = false;
			int nCacheKey = GetCompositeHash( tTargetClassAsKey, tAttrKey );

			object oFnd = m_htAttributes[ nCacheKey ];
			if ( oFnd != null )
			{
				caAttrInst = ((InstanceData)oFnd).Instance ;
				bFnd = true;
			}
			return bFnd;
		}

		/// <summary>
		/// On a miss, reads the attributes with inherit set to true, so a base class's tag also
		/// applies, and caches the first one found. A type carrying none makes oCustomAttrs[0]
		/// throw IndexOutOfRangeException.
		/// </summary>
		protected static CacheableAttribute GetAttribute( Type tAttrType, Type tTarget ) 
		{
			CacheableAttribute caAttrInst = null ;
			if( !GetCachedAttributeInstance(tTarget, tAttrType, ref caAttrInst ) )
			{
				object[] oCustomAttrs = tTarget.GetCustomAttributes( tAttrType, true );
				caAttrInst = (CacheableAttribute) oCustomAttrs[0];
				CacheAttributeInstance( tTarget, tAttrType, caAttrInst );
			}
			return caAttrInst;
		}		
		#endregion
		
		#region Static helper:
		/// <summary>
		/// Concatenates the decimal hash codes of both types and hashes the resulting string; for
		/// example, hash codes 12 and 345 give the string "12345".
		/// </summary>
		private static int GetCompositeHash(Type tTargetClassAsKey, Type tAttrKey)
		{
			string sCompKey = string.Empty;
			sCompKey += tTargetClassAsKey.GetHashCode().ToString();
			sCompKey += tAttrKey.GetHashCode().ToString();
			return sCompKey.GetHashCode();
		}
		#endregion
	}
	#endregion	
	
	/// <summary>
	/// TabItemType attribute class
	/// </summary>
	internal class TabItemTypeAttribute : CacheableAttribute
	{
		public TabItemTypeAttribute( TabItemType tabType ) : base(tabType) 
		{
		}
		public static TabItemType GetItemType( object oTarget )
		{
			// Keyed by oTarget.GetType(), so the attribute is resolved from the runtime class, not
			// the declared type.
			TabItemTypeAttribute taInst = (TabItemTypeAttribute)TabItemTypeAttribute.GetAttribute( typeof(TabItemTypeAttribute), oTarget.GetType() ) ;
			TabItemType tabType = (TabItemType)taInst.m_oVal ;

			return tabType ;
		}
	}

	/// <summary>
	/// TabType attribute class
	/// </summary>
	internal class TabTypeAttribute : CacheableAttribute
	{
		public TabTypeAttribute( TabStripType tabStripType ) : base(tabStripType) 
		{
		}
		public static TabStripType GetTabType( object oTarget )
		{
			TabTypeAttribute taInst = (TabTypeAttribute)TabTypeAttribute.GetAttribute( typeof(TabTypeAttribute), oTarget.GetType() ) ;
			TabStripType tabType= (TabStripType)taInst.m_oVal ;
			return tabType ;
		}
	}
	
	/// <summary>
	/// TabItem class hosting a Menu capability.
	/// </summary>
	[Serializable]
	public class TabItemsTree : MenuItemTree
	{
		
		public TabItemsTree()
		{
		}
		
		/// <summary>
		/// Always reports StdTabStrip, whatever items the tree holds.
		/// </summary>
		public TabStripType TabType
		{
			get { return TabStripType.StdTabStrip ; }
		}
	}
	#region Defaults definitions
	public class TabDefaults : MenuDefaults
	{
		public const TabStripType tabType = TabStripType.StdTabStrip ;
	}
	#endregion
}
