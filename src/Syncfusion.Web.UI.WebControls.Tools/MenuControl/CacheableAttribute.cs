using System;
using System.Collections;

namespace Syncfusion.Web.UI.WebControls.Tools.MenuControl {
  /// <summary>
  /// Specifies the usage characteristics of an attribute class. (Inheritable Custom Attribute)
  /// </summary>
  [AttributeUsageAttribute(AttributeTargets.Class, Inherited=true, AllowMultiple=false)]
  internal abstract class CacheableAttribute : Attribute
  {

    #region 'Class-Scope Method Implementations'

    protected static void CacheAttributeInstance(Type tTargetClassAsKey, 
                                                 Type   tAttrKey, 
                                                 CacheableAttribute caAttrInst) {
      object oTempHashTableKey = GetCompositeHash(tTargetClassAsKey, tAttrKey);
      // The wrapper lets a cached null attribute still count as a hit, since the lookup tests the
      // wrapper, not the attribute, for null.
      m_htAttributes[oTempHashTableKey] = new InstanceData(caAttrInst);
    }

    
    /// <summary>
    /// On a miss this returns false and leaves caAttrInst as passed in.
    /// </summary>
    protected static bool GetCachedAttributeInstance(Type   tTargetClassAsKey, 
                                                     Type   tAttrKey, 
                                                     ref CacheableAttribute caAttrInst) {
      
      bool bIsAvailable = false;
      object oTempHashTableKey = GetCompositeHash(tTargetClassAsKey, tAttrKey);

      object temp = m_htAttributes[oTempHashTableKey];

      if (temp != null) {
        caAttrInst = ((InstanceData)temp).Instance;
        bIsAvailable = true;
      }
      
      return bIsAvailable;
    }
    

    /// <summary>
    /// The first call for a type pair reads attributes with inheritance and caches the result.
    /// Later calls return that same instance. The target must carry the attribute, or indexing the
    /// empty array throws.
    /// </summary>
    protected static CacheableAttribute GetAttribute(Type tAttrType, Type tTarget) {
      CacheableAttribute caAttrInst = null;

      if(!GetCachedAttributeInstance(tTarget, tAttrType, ref caAttrInst)) {

        object[] objs = tTarget.GetCustomAttributes(tAttrType, true);
        caAttrInst = (CacheableAttribute)objs[0];

        CacheAttributeInstance(tTarget, tAttrType, caAttrInst);

      }

      return caAttrInst;
    }
    

    // Generates a composite hash value from a pair of System.Type instances
    //
    // The hashcode of each type is concatenated into a string, and the
    // hashcode of that string is used as the composite key.
    //
    private static int GetCompositeHash(Type tTargetClassAsKey, Type tAttrKey)  {
      // Example: hash codes 123 and 45 join into "12345", and that string's hash is the key.
      string key = string.Empty;

      key += tTargetClassAsKey.GetHashCode();
      key += tAttrKey.GetHashCode();

      return key.GetHashCode();
    }

    #endregion

    #region 'Instance/Data Members'

    /// <summary>
    /// Shared by every subclass, so one table holds entries for all attribute types.
    /// </summary>
    private static Hashtable m_htAttributes = Hashtable.Synchronized(new Hashtable());
    protected object m_oVal;

    #endregion

    #region 'Inner Classes'

    private class InstanceData {
      public CacheableAttribute Instance;
      public InstanceData(CacheableAttribute caAttrInst) { Instance = caAttrInst; }
    }

    #endregion

    #region 'Class Lifetime'

    ///<summary>    
    ///Initializes a new instance of the CacheableAttribute class.
    ///</summary>
    public CacheableAttribute(object oVal) {
      m_oVal = oVal;
    }

    #endregion

  }

}
