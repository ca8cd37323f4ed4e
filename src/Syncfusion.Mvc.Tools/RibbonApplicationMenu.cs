/*
 * Data for one ribbon application menu: text, image URL, URL mapper and two separate item stores.
 * Items holds ApplicationMenuItem entries appended by ApplicationMenuItemBuilder. ItemsCollection
 * holds BaseItem entries filled through ApplicationMenuBuilder.Items.
 */
using Syncfusion.Mvc.Shared;
using System;
using System.Collections.Generic;

namespace Syncfusion.Mvc.Tools
{
    public class RibbonApplicationMenu
    {
        private String text;
        private String imageUrl;
        private String urlMapper;
        private List<BaseItem> itemsCollection;
        public String Text { 
            get { 
                return text; 
            }
            set { 
                text = value; 
            } 
        }

        public String ImageUrl { 
            get { 
                return imageUrl; 
            }
            set { 
                imageUrl = value; 
            }
        }

        public String UrlMapper { 
            get { 
                return urlMapper; 
            }
            set { 
                urlMapper = value; 
            }
        }

        /// <summary>
        /// Starts empty so items can be appended at once. The setter lets a caller substitute
        /// another collection, which is how ApplicationMenuItemBuilder.Items points a temporary
        /// menu at an item's children.
        /// </summary>
        private ApplicationMenuItemCollection m_items = new ApplicationMenuItemCollection();
        
        public ApplicationMenuItemCollection Items
        {
            get
            {
                return m_items;
            }
            set
            {
                m_items = value;
            }
        }

        /// <summary>
        /// Null until ApplicationMenuBuilder.Items assigns a new list.
        /// </summary>
        internal List<BaseItem> ItemsCollection { get => itemsCollection; set => itemsCollection = value; }
    }
}
