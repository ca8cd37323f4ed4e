using System;
using System.Reflection;

using System.Collections;

namespace Syncfusion.Web.UI.WebControls.Tools.Trees.Utils
{
    // helper class to cache attributes, because
    // using reflection to get attributes is a relatively
    // slow operation
    [AttributeUsage( AttributeTargets.Class, AllowMultiple=false, Inherited=true )]
    internal abstract class CacheableAttribute : Attribute
    {
        /// <summary>
        /// Holds the value passed to the constructor; derived attributes cast it back to their own
        /// enum when read.
        /// </summary>
        protected object m_oVal;
       
        /// constructor
        /// <param name="oVal">The value</param>
        public CacheableAttribute( object oVal )
        {
            m_oVal = oVal;
        }

        // cache a value
        protected static void CacheAttributeInstance( Type tTargetClassAsKey
                                                    , Type tAttrKey
                                                    , CacheableAttribute caAttrInst )
        {
            // Both the read and the write must build the key the same way, or a cached entry is
            // never found again.
            int nTmp = GetCompositeHash( tTargetClassAsKey, tAttrKey );

            // store
            lock ( m_htAttributes.SyncRoot )
            {
                m_htAttributes[ nTmp ] = new InstanceData( caAttrInst );
            }
        }

        /// <summary>
        /// Get a cached instance of the attribute
        /// </summary>
        protected static bool GetCachedAttributeInstance( Type tTargetClassAsKey
                                                        , Type tAttrKey
                                                        , ref CacheableAttribute caAttrInst )
        {
            // On a miss the ref argument is left exactly as the caller passed it.
            bool bFound = false;

            // get keys
            int nTmp = GetCompositeHash( tTargetClassAsKey, tAttrKey );

            // get the instance
            object oTmp = m_htAttributes[ nTmp ];

            // check if got an object
            if ( oTmp != null )
            {
                // save
                caAttrInst = ((InstanceData)oTmp).Instance;

                // indicate that found it
                bFound = true;
            }

            // Returns true only when an entry was stored for this target and attribute pair.
            return bFound;
        }

        // return the attribute of the given type for the given target
        protected static CacheableAttribute GetAttribute( Type tAttrType, Type tTarget )
        {
            // Reads are cached per target type, so reflection runs only on the first request for
            // each pair.
            CacheableAttribute caRet = null;
            // try and get a cached object
            if ( GetCachedAttributeInstance( tTarget, tAttrType, ref caRet ) == false )
            {
                // did not find it, so actually get it
                object[] oaAttrs = tTarget.GetCustomAttributes( tAttrType, true );

                // should have at least the one we asked for
                caRet = (CacheableAttribute)oaAttrs[ 0 ];

                // cache it
                CacheAttributeInstance( tTarget, tAttrType, caRet );
            }

            return caRet;
        }

        /// <summary>
        /// The key is the decimal text of the two hash codes joined end to end, then hashed again.
        /// For example, codes 12 and 345 give the text "12345", whose hash becomes the key.
        /// </summary>
        private static int GetCompositeHash( Type tTargetClassAsKey, Type tAttrKey )
        {
            // need to combine two hash codes into one, useful for dictionary keys
            string sHashCode = String.Empty;

            // Two different pairs can join to the same text (1 and 23 versus 12 and 3), and two
            // texts can share a hash, so two pairs may map to one slot.
            sHashCode += tTargetClassAsKey.GetHashCode();
            sHashCode += tAttrKey.GetHashCode();
    
            // The key is only an int, so the Hashtable cannot tell pairs apart once their final
            // hashes match.
            return sHashCode.GetHashCode();
        }

        // for storing attribute istances
        static private Hashtable m_htAttributes = new Hashtable();

        // cached instance data
        private class InstanceData
        {
            /// <summary>
            /// Wrapping the instance means a lookup is a non-null entry, and a stored instance is
            /// never mistaken for a miss.
            /// </summary>
            public CacheableAttribute Instance;
            public InstanceData( CacheableAttribute caAttrInst )
            {
                Instance = caAttrInst;
            }
        }
    }

    // using this on concrete types to know how to create each item
    // this attribute is used while building the TreeView/TreeNode structure
    internal class TVNTypeAttribute : CacheableAttribute
    {
        public TVNTypeAttribute( TVNType emitType ) : base( emitType )
        { }

        /// <summary>
        /// The target's runtime type must carry this attribute, directly or inherited; GetAttribute
        /// reads element zero of the result without checking its length.
        /// </summary>
        public static TVNType GetItemType( object oTarget )
        {
            // Unboxing to TVNType only works because the constructor stored a TVNType in m_oVal.
            return (TVNType)((TVNTypeAttribute)GetAttribute( typeof( TVNTypeAttribute ), oTarget.GetType() )).m_oVal;
        }
    }

    // also used on concrete types, to know which type of tree we're dealing with
    // used while building the TreeView/TreeNode structure
    internal class TreeTypeAttribute : CacheableAttribute
    {
        public TreeTypeAttribute( TVType emtType ) : base( emtType )
        { }

        /// <summary>
        /// As with GetItemType, the target's runtime type must be marked with TreeTypeAttribute.
        /// </summary>
        public static TVType GetTreeType( object oTarget )
        {
            // The cast holds because the constructor stores a TVType.
            return (TVType)((TreeTypeAttribute)GetAttribute( typeof( TreeTypeAttribute ), oTarget.GetType() )).m_oVal;
        }
    }
}
