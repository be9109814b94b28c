/*
 * Holds a site's page list and menu tree in memory. Site.LoadPages fills Pages from an XML file by
 * taking the node after the document's first child (the root element when the file opens with an
 * XML declaration). Each child of that node becomes one SitePage whose PageName is its "nome"
 * attribute. Menu starts empty; SiteMenu nests through its MenuItems collection.
 */
using System;
using System.Collections;
using System.Xml;

namespace PROJETO.AccessControl
{
    public class SitePage
    {
        private string _pagename;
        private string _pagedescription;

        public string PageName
        {
            get { return _pagename; }
            set { _pagename = value; }
        }

        public string PageDescription
        {
            get { return _pagedescription; }
            set { _pagedescription = value; }
        }
    }

    public class SitePageCollection : System.Collections.CollectionBase
    {
        public virtual void Add(SitePage NewItem)
        {
            this.List.Add(NewItem);
        }
        public virtual SitePage this[int Index]
        {
            get
            {
                // A negative index returns null instead of throwing; an index past the end still
                // throws from the underlying list.
                if (Index >= 0)
                {
                    return (SitePage)this.List[Index];
                }
                else
                {
                    return null;
                }
            }
            set { this.List[Index]=value; }
        }
    }

    public class SiteMenu
    {
        private string _menuname;
        private string _menutext;

        public string MenuName
    {
            get { return _menuname; }
            set { _menuname = value; }
        }
        public string MenuText
        {
            get { return _menutext; }
            set { _menutext = value; }
        }

        /// <summary>
        /// Each menu owns its child collection, so menus form a tree of any depth.
        /// </summary>
        public SiteMenuCollection MenuItems = new SiteMenuCollection();
    }

    public class SiteMenuCollection : System.Collections.CollectionBase
    {
        public virtual void Add(SiteMenu NewMenu)
        {
            this.List.Add(NewMenu);
        }
        public virtual SiteMenu this[int Index]
        {
            get { return (SiteMenu)this.List[Index]; }
            set { this.List[Index]=value; }
        }
    }

    public class Site
    {
        /// <summary>
        /// Null until LoadPages runs, and replaced by a new collection on every call.
        /// </summary>
        public SitePageCollection Pages;
        public SiteMenu Menu = new SiteMenu();

        public Site()
        {
        }

        public void LoadPages(string FilePath)
        {
            Pages = new SitePageCollection();
            System.Xml.XmlDocument xmlDocument = new System.Xml.XmlDocument();
            xmlDocument.Load(FilePath);
            // Only this node's direct children are read, and grandchildren are ignored.
            XmlNode node = xmlDocument.FirstChild.NextSibling;
            for (int cont = 0; cont < node.ChildNodes.Count; cont++)
            {
                SitePage SpeedSitePage = new SitePage();
                // Only the name is filled and PageDescription stays null. A child without a "nome"
                // attribute makes GetNamedItem return null, so reading Value throws.
                SpeedSitePage.PageName = node.ChildNodes[cont].Attributes.GetNamedItem("nome").Value;
                Pages.Add(SpeedSitePage);
            }

        }
    }

}
