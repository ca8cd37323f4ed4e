using System;
using System.Collections;

using Syncfusion.Web.UI.WebControls.Tools.Menus;
using Syncfusion.Web.UI.WebControls.Tools.GroupBarControl.Utils;

namespace Syncfusion.Web.UI.WebControls.Tools.GroupBarControl.Utils
{
    /// <summary>
    /// An attribute holding a value whose instances are cached per target type.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple=false, Inherited=true)]
    internal abstract class CacheableAttribute : Attribute
    {
        /// <summary>The value held by the attribute.</summary>
        protected object m_oVal;

        //-------------------------------------------------------------------------------
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="oVal">The value held by the attribute.</param>
        public CacheableAttribute(object oVal) {m_oVal = oVal;}

        //-------------------------------------------------------------------------------
        /// <summary>
        /// Cache a Attribute instance.
        /// </summary>
        /// <param name="tTargetClassAsKey">The type the attribute is applied to.</param>
        /// <param name="tAttrKey">The type of the attribute.</param>
        /// <param name="caAttrInst">The attribute instance to cache.</param>
        protected static void CacheAttributeInstance(Type tTargetClassAsKey, Type tAttrKey, CacheableAttribute caAttrInst)
        {
            // Entries are keyed only by a derived integer. A later call for the same pair replaces
            // the earlier entry.
            int nCompositeHash = GetCompositeHash(tTargetClassAsKey, tAttrKey);

            // The instance is wrapped so that a stored entry is never a null object, which the
            // lookup below depends on.
            m_htAttributes[nCompositeHash] = new InstanceData(caAttrInst);
        }

        //-------------------------------------------------------------------------------
        /// <summary>
        /// Get a cached Attribute instance.
        /// </summary>
        protected static bool GetCachedAttributeInstance(Type tTargetClassAsKey, Type tAttrKey, ref CacheableAttribute caAttrInst)
        {
            bool bFound = false;
            int nCompositeHash = GetCompositeHash(tTargetClassAsKey, tAttrKey);

            
            
            // Hashtable returns null for a missing key, and that null is what marks a cache miss.
            object o = m_htAttributes[nCompositeHash];
            
            if (o != null)
            {
                caAttrInst = ((InstanceData)o).Instance;
                bFound = true;
            }
            
            return bFound;
        }

        //-------------------------------------------------------------------------------
        /// <summary>
        /// Get an attribute associated with the object.
        /// </summary>        
        /// <returns>Returns a CacheableAttribute object.</returns>
        protected static CacheableAttribute GetAttribute(Type tAttrType, Type tTarget)
        {
            CacheableAttribute caAttrInst = null;
            if (!GetCachedAttributeInstance(tTarget, tAttrType, ref caAttrInst))
            {
                // The true argument also finds the attribute on base classes. If there is no match
                // the array is empty, and the next line throws IndexOutOfRangeException.
                object[] aos = tTarget.GetCustomAttributes(tAttrType, true);
                caAttrInst = (CacheableAttribute)(aos[0]);
                // Only the first match is cached. Later calls for the same pair skip reflection.
                CacheAttributeInstance(tTarget, tAttrType, caAttrInst);
            }
            
            return caAttrInst;
        }

        /// <summary>
        /// Both hash codes are joined as decimal text and then hashed again. For example, hash
        /// codes 12 and 345 give the text "12345".
        /// </summary>
        private static int GetCompositeHash(Type tTargetClassAsKey, Type tAttrKey)
        {
            string sCompKey = String.Empty;
            sCompKey += tTargetClassAsKey.GetHashCode();
            sCompKey += tAttrKey.GetHashCode();
            return sCompKey.GetHashCode();
        }
        /// <summary>
        /// A single table is shared by every CacheableAttribute subclass, so the attribute type is
        /// part of the key.
        /// </summary>
        private static Hashtable m_htAttributes = Hashtable.Synchronized(new Hashtable());
        //-------------------------------------------------------------------------------

        #region InstanceData definition
        //-------------------------------------------------------------------------------
        /// <summary>
        /// Holds a cached attribute instance.
        /// </summary>
        private class InstanceData
        {
            public CacheableAttribute Instance;

            public InstanceData(CacheableAttribute caAttrInst)
            {
                Instance = caAttrInst;
            }
        }
        #endregion
    }


    //-------------------------------------------------------------------------------
    /// <summary>
    /// Marks the <see cref="GroupItemType"/> of a class.
    /// </summary>
    internal class GroupItemTypeAttribute : CacheableAttribute
    {
        //-------------------------------------------------------------------------------
        /// <summary>
        /// This constructor builds an cacheable attribute object.
        /// </summary>
        /// <param name="emitType">A <see cref="GroupItemType "/> object.</param>
        public GroupItemTypeAttribute(GroupItemType emitType) : base(emitType)
        {}

        //-------------------------------------------------------------------------------
        /// <summary>
        /// This routine gets item Type based on input target object.
        /// </summary>
        /// <param name="oTarget">A item object.</param>
        /// <returns>The <see cref="GroupItemType "/> of the item.</returns>
        public static GroupItemType GetItemType(object oTarget)
        {
            // The target must carry a GroupItemTypeAttribute, possibly inherited, or GetAttribute
            // throws. A null target throws at GetType.
            GroupItemTypeAttribute giMenuType = (GroupItemTypeAttribute)
                    GetAttribute(typeof(GroupItemTypeAttribute), oTarget.GetType());
            // The stored value is the GroupItemType that was passed to the constructor, so this
            // unboxing cast always matches.
            return ((GroupItemType)giMenuType.m_oVal);
        }
    }
    
    
    //-------------------------------------------------------------------------------
    /// <summary>
    /// Marks the <see cref="GroupBarType"/> of a class.
    /// </summary>
    internal class GroupTypeAttribute : CacheableAttribute
    {
        //-------------------------------------------------------------------------------
        /// <summary>
        /// This constructor builds an cacheable attribute object.
        /// </summary>
        /// <param name="emtType">A <see cref="GroupBarType"/> value.</param>
        public GroupTypeAttribute(GroupBarType emtType) : base(emtType)
        {}

        //-------------------------------------------------------------------------------
        /// <summary>
        /// This routine gets group type based on input target object.
        /// </summary>
        /// <param name="oTarget">A group object.</param>
        public static GroupBarType GetGroupType(object oTarget)
        {
            // The target's class, or one of its base classes, must carry a GroupTypeAttribute.
            GroupTypeAttribute emtType = (GroupTypeAttribute)GetAttribute(typeof(GroupTypeAttribute), oTarget.GetType());
            return ((GroupBarType)emtType.m_oVal);
        }
    }
}
