// Stand-in for Telerik.Web.UI.RadComboBox, written for PROJETO because Telerik cannot be had; it does only what the project calls:
// it holds the items the framework fills, renders them as a plain HTML <select> led by an empty choice (an empty combo posts ""),
// posts the form when the choice changes (AutoPostBack), and reads the posted value back on postback.
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    public class RadComboBox : WebControl, IPostBackDataHandler
    {
        private readonly List<RadComboBoxItem> _items = new List<RadComboBoxItem>();

        public RadComboBox()
            : base(HtmlTextWriterTag.Select)
        {
        }

        public List<RadComboBoxItem> Items
        {
            get { return _items; }
        }

        public string SelectedValue
        {
            get { return (string)ViewState["SelectedValue"] ?? string.Empty; }
            set { ViewState["SelectedValue"] = value ?? string.Empty; }
        }

        public bool AutoPostBack
        {
            get { return ViewState["AutoPostBack"] is bool && (bool)ViewState["AutoPostBack"]; }
            set { ViewState["AutoPostBack"] = value; }
        }

        // The selected item's text when an item has SelectedValue, otherwise the text last set.
        public string Text
        {
            get
            {
                RadComboBoxItem selected = FindSelectedItem();
                if (selected != null)
                {
                    return selected.Text;
                }
                return (string)ViewState["Text"] ?? string.Empty;
            }
            set { ViewState["Text"] = value ?? string.Empty; }
        }

        protected override void OnPreRender(System.EventArgs e)
        {
            base.OnPreRender(e);
            if (Page != null)
            {
                Page.RegisterRequiresPostBack(this);
            }
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            // WebControl writes id itself only when ID is set.
            if (ID == null)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID);
            }
            if (AutoPostBack)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Onchange, "this.form.submit()");
            }
            base.AddAttributesToRender(writer);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            RadComboBoxItem selected = FindSelectedItem();
            writer.Write("<option value=\"\"></option>");
            foreach (RadComboBoxItem item in _items)
            {
                writer.WriteBeginTag("option");
                writer.WriteAttribute("value", HttpUtility.HtmlAttributeEncode(item.Value), false);
                if (item == selected)
                {
                    writer.WriteAttribute("selected", "selected", false);
                }
                writer.Write(HtmlTextWriter.TagRightChar);
                writer.Write(HttpUtility.HtmlEncode(item.Text));
                writer.WriteEndTag("option");
            }
        }

        private RadComboBoxItem FindSelectedItem()
        {
            string selectedValue = SelectedValue;
            foreach (RadComboBoxItem item in _items)
            {
                if (item.Value == selectedValue)
                {
                    return item;
                }
            }
            return null;
        }

        bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            string posted = postCollection[postDataKey];
            if (posted == null || posted == SelectedValue)
            {
                return false;
            }
            SelectedValue = posted;
            return true;
        }

        void IPostBackDataHandler.RaisePostDataChangedEvent()
        {
            // The project handles no change event.
        }
    }
}
