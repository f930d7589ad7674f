/*
 * Shows a key and its value in one auto-sized child label; setting either property rebuilds the
 * text, so the label always shows the latest pair.
 */
using System.Windows.Forms;

namespace FPCapture.Ctrl
{
    /// <summary>
    /// Shows a key and its value as one label, "Key：Value".
    /// </summary>
    public class KVLabel : UserControl
    {
        private Label label = new Label();
        private string key;
        private string value;

        public KVLabel()
        {
            label.AutoSize = true;
            // Forwards a double-click on the inner label to this control's own MouseDoubleClick
            // event, because clicks on a child label do not raise the parent's event by
            // themselves.
            label.MouseDoubleClick += (sender, e) => OnMouseDoubleClick(e);
            Controls.Add(label);
        }

        public string Key
        {
            get { return key; }
            set { key = value; UpdateText(); }
        }

        public string Value
        {
            get { return value; }
            set { this.value = value; UpdateText(); }
        }

        private void UpdateText()
        {
            // A null key or value formats as empty text, so a key of 姓名 with no value shows 姓名：.
            label.Text = string.Format("{0}：{1}", key, value);
        }
    }
}
