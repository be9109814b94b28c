// Stand-in for Telerik.Web.UI.RadComboBoxItem, written for PROJETO because Telerik cannot be had; it does only what the project calls.
namespace Telerik.Web.UI
{
    public class RadComboBoxItem
    {
        private string _text = string.Empty;
        private string _value = string.Empty;

        public RadComboBoxItem()
        {
        }

        public RadComboBoxItem(string text)
        {
            Text = text;
        }

        public RadComboBoxItem(string text, string value)
        {
            Text = text;
            Value = value;
        }

        public string Text
        {
            get { return _text; }
            set { _text = value ?? string.Empty; }
        }

        public string Value
        {
            get { return _value; }
            set { _value = value ?? string.Empty; }
        }
    }
}
