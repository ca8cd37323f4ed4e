using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using collections = System.Collections;
using System.ComponentModel;

namespace Syncfusion.Web.UI.WebControls.Shared.Common
{
    /// <summary>
    /// Specialized array list that can contain unique HTML referenced by the key.
    /// </summary>
    public class HTMLKeyValuePairsStorage : collections.ArrayList, IHTMLUniquePerPage
    {
        /// <summary>
        /// Checks whether there is registered HTML defenition
        /// </summary>
        /// <param name="sKey"></param>
        /// <returns></returns>
        public bool IsRegistered( string sKey )
        {
            // The hash holds keys only; entries themselves live in the list in the order they were
            // added.
            return m_htHash.Contains( sKey );
        }


        /// <summary>
        /// Registers key. If the key is already registered then only new key
        /// will be added to storage.
        /// </summary>
        /// <param name="sKey"></param>
        /// <param name="sHTML"></param>
        /// <param name="eResourceScope"></param>
        public void Register( string sKey, string sHTML, EResourceScope eResourceScope )
        {
            // A key seen before is ignored even if its HTML differs, so the first registration
            // wins.
            if( ! IsRegistered( sKey ) )
            {
                m_htHash.Add( sKey, null );

                // Register and Add must stay paired: Add alone goes around the hash, so
                // IsRegistered stays false and duplicates are possible.
                Add( sKey, sHTML, eResourceScope );
            }
        }

        /// <summary>
        /// Adds resource using name value pair that will be placed inside the hash object.
        /// If isn't specific to the page and can be shared among several web forms and controls.
        /// </summary>
        /// <param name="sKey">Key that should be used to identify name value pair</param>
        /// <param name="sHTML">HTML that should be placed in hash table</param>
        /// <param name="eResourceScope"></param>
        public void Add( string sKey, string sHTML, EResourceScope eResourceScope )
        {
            // Each item is a DictionaryEntry with the key and the HTML data, so readers of this
            // list must cast items that way.
            base.Add( new collections.DictionaryEntry( sKey, new UniquePerPageHTMLData( sHTML, eResourceScope ) ) );
        }

        private collections.Hashtable m_htHash = new collections.Hashtable();


        /// <summary>
        /// Client script data
        /// </summary>
        [ToolboxItem(false)]
        internal class UniquePerPageHTMLData
        {
            /// <summary>
            /// Constructor. Only one allowed.
            /// </summary>
            /// <param name="sHTML"></param>
            /// <param name="eResourceScope"></param>
            public UniquePerPageHTMLData( string sHTML, EResourceScope eResourceScope )
            {
                HTML = sHTML;
                ResourceScope = eResourceScope;
            }

            /// <summary>
            /// Verifies whether resources that are associated with data
            /// should be rendered according the user specified settings.
            /// </summary>
            /// <returns>Boolean value that shows whether resource should be embedded and
            /// rendered as inner text of scriptt tag or not</returns>
            public bool IsResourceEmbedded()
            {
                // Only the two embedded scopes count; every other scope is treated as not
                // embedded.
                return 
                    ( 
                        ( EResourceScope.Embedded == ResourceScope ) || 
                        ( EResourceScope.EmbeddedSpecific == ResourceScope ) 
                    );
            }

            /// <summary>
            /// Html markup of client script
            /// </summary>
            public string HTML;

            /// <summary>
            /// Shows whether web resource is embedded, referenced by path and spread inside
            /// of all pages including the specific one or embedded into specific page.
            /// </summary>
            public EResourceScope ResourceScope;
        }
    }

    //====================================================================

    /// <summary>
    /// Custom inside scripts manager.
    /// </summary>
    internal class PageScripts : HTMLKeyValuePairsStorage
    {
        public PageScripts(  ) : base()
        {
        }
    }

    //====================================================================

    /// <summary>
    /// Custom inside css styles manager.
    /// </summary>
    internal class PageCSSs : HTMLKeyValuePairsStorage
    {
        public PageCSSs(  ) : base()
        {
        }
    }

    //====================================================================

    internal class PageSupportFiles : HTMLKeyValuePairsStorage
    {
        public PageSupportFiles(  ) : base()
        {
        }
    }
}
