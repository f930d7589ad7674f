/*
 * An owner-drawn list view that paints every cell itself: the row at SelectedIndex gets the focus
 * color with white text, other rows alternate between two colors by index, and double buffering
 * limits flicker while repainting.
 */
using System.Windows.Forms;
using System.Drawing;

namespace FPCapture.Ctrl
{
    public class DoubleBufferListView : ListView
    {
        public DoubleBufferListView()
        {
            // These styles make painting go through an off-screen buffer, so filling each cell and
            // then drawing its text does not flicker.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer, true);
            UpdateStyles();

            ItemColorA = Color.FromArgb(205, 175, 149);
            ItemColorB = Color.FromArgb(189, 183, 107);
            ItemFocusColor = Color.FromArgb(0, 0, 0);

            FullRowSelect = true;
            OwnerDraw = true;
        }

        public Color ItemColorA
        {
            get;
            set;
        }

        public Color ItemFocusColor
        {
            get;
            set;
        }

        public Color ItemColorB
        {
            get;
            set;
        }

        public int SelectedIndex
        {
            get
            {
                return SelectedIndices.Count == 0 ? -1 : SelectedIndices[0];
            }
            // Setting -1 leaves the current selection as it is. Any other value selects that item
            // without clearing others, and an index outside Items throws.
            set
            {
                if (value != -1)
                    Items[value].Selected = true;
            }
        }

        private bool isItemChecked(ListViewItemStates state)
        {
            return (state & ListViewItemStates.Selected) == ListViewItemStates.Selected;
        }

        /// <summary>
        /// Headers are drawn by the system; with OwnerDraw set they would stay blank otherwise.
        /// </summary>
        protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;
        }

        protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle rc = e.Bounds;
                       
            Color c = Color.Transparent;
            Color textColor = Color.Transparent;

            // Only the first selected index is compared, so with several rows selected only that
            // one gets the focus color.
            if (SelectedIndex == e.ItemIndex)
            {
                c = ItemFocusColor;

                textColor = Color.White;
            }
            else
            {
                // Example: rows 0 and 2 use ItemColorA, rows 1 and 3 use ItemColorB.
                c = e.ItemIndex % 2 == 0 ? ItemColorA : ItemColorB;
                textColor = e.SubItem.ForeColor;
            }

            using (SolidBrush b = new SolidBrush(c))
            {
                g.FillRectangle(b, rc);
            }

            TextRenderer.DrawText(g, e.SubItem.Text, e.SubItem.Font, rc, textColor, TextFormatFlags.Default);
        }
    }
}
