/*
 * Plain data holder for one application menu entry: display text, image URL, URL mapper value and
 * a nested Items collection, so entries can form a tree of sub-items.
 */
using System;

namespace Syncfusion.Mvc.Tools
{
    //Application Menu items  classes
    //-------------------------------------------
    //Description - Defines the properties of application 
    //menu items
    
    public class ApplicationMenuItem
    {
        private String text;
        public String Text
        {
            get
            {
                return text;
            }
            set
            {
                text = value;
            }
        }

        private String imageUrl;
        public String ImageUrl
        {
            get
            {
                return imageUrl;
            }
            set
            {
                imageUrl = value;
            }
        }


        private String urlMapper;
        public String UrlMapper
        {
            get
            {
                return urlMapper;
            }
            set
            {
                urlMapper = value;
            }
        }

        /// <summary>
        /// Starts as an empty collection so a nested item builder can append children without
        /// creating it first. ApplicationMenuItemBuilder.Items hands this same instance to its
        /// child builder.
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

    }
}
