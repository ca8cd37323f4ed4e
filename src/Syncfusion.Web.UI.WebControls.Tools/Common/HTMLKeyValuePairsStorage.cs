/*
 * Keeps an ordered list of key/HTML entries. Each entry is a DictionaryEntry whose value pairs the
 * HTML with its resource scope. Register adds a key only once and uses a side hashtable for the
 * lookup. Add appends without recording the key, so directly added entries can repeat and
 * IsRegistered does not see them. The three internal subclasses add no members.
 */
namespace Syncfusion.Web.UI.WebControls.Tools.Common
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Web.UI;
	using System.Web.UI.HtmlControls;
	using System.Web.UI.WebControls;

    public class HTMLKeyValuePairsStorage : ArrayList, IHTMLUniquePerPage
    {
        [ToolboxItem(false)]
        internal class UniquePerPageHTMLData
        {
            public string HTML;
            public EResourceScope ResourceScope;

            public UniquePerPageHTMLData(string sHTML, EResourceScope eResourceScope)
            {
                HTML = sHTML;
                ResourceScope = eResourceScope;
            }

            public bool IsResourceEmbedded()
            {
                // Only the two embedded scopes return true; every other EResourceScope value
                // returns false.
                return EResourceScope.EmbeddedGeneric == ResourceScope 
                    || EResourceScope.EmbeddedSpecific == ResourceScope;
            }
        }

        private Hashtable m_htHash = new Hashtable();

        public bool IsRegistered(string sKey)
        {
            return m_htHash.Contains(sKey);
        }

        public void Register(string sKey, string sHTML, EResourceScope eResourceScope)
        {
            if (!IsRegistered(sKey))
            {
                // The hashtable only tracks which keys exist, so each stored value is left null.
                m_htHash.Add(sKey, null);

                Add(sKey, sHTML, eResourceScope);
            }
        }

        public void Add(string sKey, string sHTML, EResourceScope eResourceScope)
        {
            Add(new System.Collections.DictionaryEntry(sKey, 
                new UniquePerPageHTMLData(sHTML, eResourceScope)));
        }
    }

	internal class PageScripts : HTMLKeyValuePairsStorage
	{
	}

	internal class PageCSSs : HTMLKeyValuePairsStorage
	{
	}

	internal class PageSupportFiles : HTMLKeyValuePairsStorage
	{
	}
}
