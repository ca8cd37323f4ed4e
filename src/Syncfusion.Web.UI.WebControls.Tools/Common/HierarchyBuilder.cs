namespace Syncfusion.Web.UI.WebControls.Tools.Common
{
using System;
using System.Xml;
using System.Collections;
using System.Diagnostics;
using Syncfusion.Web.UI.WebControls.Shared;

    /// <summary>
    /// Derived classes supply the element names, node creation and per-node data; this class only
    /// walks the XML and the item tree.
    /// </summary>
    public abstract class HierarchyBuilder
        {
        #region Public classes
        /// <summary>
        /// Every validation failure during load and store is reported with this type.
        /// </summary>
        public class HierarchyBuilderException : Exception
            {
            public HierarchyBuilderException( string sMessage ): base( sMessage)
                {}
            public HierarchyBuilderException( string sMessage, Exception e):
                base( sMessage, e)
                {}
            }

        // Uses as a container for any custom data
        // RU: Контейнер для специфических для конкретного контрола данных            
        public class Context
            {
            #region Constructors
            public Context( object oInstance)
                {
                m_oInstance = oInstance;
                }
            #endregion

            // Type-free reference to host control
            // RU: Указатель на контрол к которому относится данный контекст
            public object Instance { get { return m_oInstance; } }

            // Holds a current node
            // RU: Текущий обрабатываемый узел дерева иерархии
            public IHierarchyNode CurrentNode { get { return m_oCurrentNode; } set { m_oCurrentNode = value; } }

            // Reserved for future purposes
            public object CustomData { get { return m_oCustomData; } set { m_oCustomData = value; } }

            #region Private data
            private object          m_oInstance     = null;
            private IHierarchyNode  m_oCurrentNode  = null;
            private object          m_oCustomData    = null;
            #endregion
            } // end class Context
        #endregion

        #region Private constants
        private const string c_sXMLFilter_AllChildElements = "*";
        #endregion

        #region HierarchyBuilder implementation

        // This API is not intented to be used directly by user.
        // Use WebControlProperties XML serialization API to get access to this feature.
        protected internal void LoadFromXML( XmlDocument xdDoc, ref object oControlCore)
            {
            // A null document is ignored silently, while a null control or missing root element
            // throws.
            if( xdDoc != null)
                {
                if( oControlCore != null)
                    {
                    XmlElement xeRoot = xdDoc.DocumentElement;
                    if( xeRoot != null)
                        {
                        // A fresh context per call keeps the current-node state from leaking
                        // between loads.
                        Context oContext    = new Context( oControlCore);

                        // Check if root element is valid
                        if( IsElementValid( oContext, xeRoot, true))
                            {
                            // Load recursively hierarchical data starting with root node
                            ProcessRootElementRecursive( oContext, xeRoot);

                            // Notify derived classes that XML loading is complete
                            OnAfterXMLLoad( oContext, xdDoc);
                            }
                        else
                            throw new HierarchyBuilderException( string.Format( "XML DocumentElement is invalid: '{0}'", xeRoot.Name));
                        }
                    else
                        throw new HierarchyBuilderException( "XML DocumentElement is null");
                    }
                else
                    throw new HierarchyBuilderException( "Core control object is null");            
                }
            }

        // This API is not intented to be used directly by user.
        // Use WebControlProperties XML serialization API to get access to this feature.
        protected internal void        StoreToXML( object oControlCore, ref XmlDocument xdDoc)
            {
            if( oControlCore != null)
                {
                if( xdDoc != null)
                    {
                    Context oContext = new Context( oControlCore);

                    // Gen root element name and create it
                    string sRootElName      = GetElementName( oContext, true);
                    // The root is appended to the document only after its subtree is built, so the
                    // document never holds a partial tree.
                    XmlElement xeRoot       = xdDoc.CreateElement( sRootElName);

                    // Process root element and all its items recursively
                    StoreRootElementRecursive( oContext, xeRoot);

                    // This will append only root element to document, because 
                    // other items are added recursively 
                    xdDoc.AppendChild( xeRoot);

                    // Notify derived classes that XML storing is complete
                    OnAfterXMLStore( oContext, xeRoot);                
                    }
                else
                    throw new HierarchyBuilderException( "XMLDocument must be not null");
                }
            else
                throw new HierarchyBuilderException( "Core control object is null");
            }

        /// <summary>
        /// The root element is not passed through IsElementValid here; LoadFromXML has already
        /// checked it with bRoot true.
        /// </summary>
        protected void ProcessRootElementRecursive( Context oContext, XmlElement xeElement)
            {            
            // Let derived class initialize root data
            OnLoadRootElement( oContext, xeElement);

            // Load recursively all items from collection
            XmlNodeList xnlItems = GetChildItems( oContext, xeElement);
            if( xnlItems != null)
                ProcessChildNodes( xnlItems, oContext, true);
            }

        protected void ProcessElementRecursive( Context oContext, XmlElement xeElement)
            {
            // An invalid child element is skipped, but its node has already been created and added
            // to the collection by the caller.
            if( IsElementValid( oContext, xeElement, false))
                {
                // Let derived class initialize this child element data
                OnLoadElement( oContext, xeElement);

                // Load recursively all items from collection
                XmlNodeList xnlItems = GetChildItems( oContext, xeElement);
                if( xnlItems != null)
                    ProcessChildNodes( xnlItems, oContext, false);
                }
            }

        protected void ProcessChildNodes( XmlNodeList xnlChilds, Context oContext, bool bRoot)
            {
            // Get reference to Items property
            IList oChildCollection          = null;
            // Stays null for root nodes, so after each root child the current node is reset to
            // null.
            IHierarchyNode    oPrevNode     = null;
            if( bRoot)
                {
                // When we process ordinary top- level nodes, any affiliations are absent,
                // so we obtain node list from host object
                oChildCollection      = GetRootNodeListFromContext( oContext);
                }
            else
                {
                // When we process child nodes recursively, we need to set Context to
                // current parent node

                // Remember current node context
                oPrevNode      = oContext.CurrentNode;

                // All non- root items of super tree must implement ICommonItemWithSubItems
                // interface (because only CDK items can be used recursively in such fashion)
                ICommonItemWithSubItems ciwsItem = (ICommonItemWithSubItems)oPrevNode;
                // The cast throws InvalidCastException if a non-root node does not implement
                // ICommonItemWithSubItems, and a null current node gives a NullReferenceException.
                oChildCollection        = ciwsItem.Items;
                }
            
            // Process all XML items
            if( oChildCollection != null)
                {
                // The cast assumes the filter selects elements only; the default "*" filter does,
                // but a custom filter returning other node types would throw.
                foreach( XmlElement xeChild in xnlChilds)
                    {
                    // Let host object create a new node
                    IHierarchyNode hniNewNode = OnCreateHierarchyNode( oContext);
                    // The default OnCreateHierarchyNode returns null, so loading any child fails
                    // unless a derived class overrides it.
                    if( hniNewNode == null)
                        throw new HierarchyBuilderException( "Method OnCreateHierarchyNode is not implemented or returned null");
                    
                    // Set current context to this node
                    oContext.CurrentNode = hniNewNode;

                    // Append it to collection
                    oChildCollection.Add( hniNewNode);

                    // Process child items recursively
                    ProcessElementRecursive( oContext, xeChild);

                    // Restore previous node context
                    oContext.CurrentNode = oPrevNode;
                    }
                }
            }
        
        // This methiod is not virtual by design: prevents deriving classes 
        // from modifying navigation logic
        private System.Xml.XmlNodeList GetChildItems( Context oContext, XmlElement xeParent)
            {
            // Get node list matched to node name filter
            string sChildNodeFilter     = GetChildNodeFilter( oContext, xeParent);
            // With the "*" filter, all direct child elements are selected, whatever their names.
            XmlNodeList xnlItems        = xeParent.SelectNodes( sChildNodeFilter);
            
            // XmlNodeList returned always has not null value (even when wildcard 
            // can't find a match), therefore we probe it's Count property to check
            // for child elements
            if( xnlItems.Count <= 0)            
                xnlItems = null;

            // Return result
            return xnlItems;
            }

        protected void        StoreRootElementRecursive( Context oContext, XmlElement xeRoot)
            {
            OnStoreRootElement( oContext, xeRoot);

            // Get root collection from host object
            IList aItems    = GetRootNodeListFromContext( oContext);
            // The default GetRootNodeListFromContext returns null, so without an override only the
            // root element is written.
            if( aItems != null)
                {
                StoreChildItems( oContext, aItems, xeRoot);
                }
            }
        protected void WriteElementDataRecursive( Context oContext, XmlElement xeElement)
            {
            OnStoreElement( oContext, xeElement);

            // Get child collection from current item
            ICommonItemWithSubItems ciwsNode = (ICommonItemWithSubItems)oContext.CurrentNode;
            IList aItems                = ciwsNode.Items;            
            // Empty collections are skipped so leaf items produce no child elements.
            if( aItems != null && 0 < aItems.Count)
                {
                StoreChildItems( oContext, aItems, xeElement);
                }
            }
        protected void StoreChildItems( Context oContext, IList aItems, XmlElement xeElement)
            {
            // Child elements must be created by the same document that owns the parent, or
            // AppendChild throws.
            XmlDocument xdDoc                   = xeElement.OwnerDocument;

            IHierarchyNode hniPrevNode    = oContext.CurrentNode;
            foreach( IHierarchyNode hniNode in aItems)
                {
                // The current node is set before GetElementName so the derived class names the
                // element after that node.
                oContext.CurrentNode            = hniNode;

                // Create an element and phoulate it recursively
                string sElementName             = GetElementName( oContext, false);
                XmlElement xeChild              = xdDoc.CreateElement( sElementName);
                WriteElementDataRecursive( oContext, xeChild);
                
                // Append this element to element of an outer node
                xeElement.AppendChild( xeChild);

                // Restore context
                oContext.CurrentNode            = hniPrevNode;
                }
            }

        // Return true if element is valid (not null)
        protected virtual bool IsElementValid( Context oContext, XmlElement xeEl, bool bRoot) { 
            // The default accepts every element; override to reject unknown element names.
            return true;
            }

        protected virtual string GetChildNodeFilter( Context oContext, XmlElement xeParent) { 
            return c_sXMLFilter_AllChildElements;
            }

        #endregion

        #region Abstract members
        // Let base class read host specific object collection
        protected virtual System.Collections.IList GetRootNodeListFromContext( Context oContext)
            { return null; }

        // Notifies derived class, that it has to create an IHierarchyNode object
        protected virtual IHierarchyNode OnCreateHierarchyNode( Context oContext) { return null; }

        protected virtual void OnLoadRootElement( Context oContext, XmlElement xeEl) {}
        protected virtual void OnLoadElement( Context oContext, XmlElement xeEl) {}
        protected virtual void OnStoreRootElement( Context oContext, XmlElement xeRoot) {}
        protected virtual void OnStoreElement( Context oContext, XmlElement xeElement) {}
        protected abstract string GetElementName( Context oContext, bool bRoot);

        protected virtual void OnAfterXMLLoad( Context oContext, XmlDocument xdDoc) {}
        protected virtual void OnAfterXMLStore( Context oContext, XmlElement xeRoot) {}
        #endregion
        }
}
