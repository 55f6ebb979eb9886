using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace PCtool.View
{
    /// <summary>
    /// Owner-draws a ListView: cells of a column added with AddColumn are drawn by that column,
    /// and a mouse click on such a cell is passed to it. Other cells and the header draw as usual.
    /// </summary>
    public class ListViewExtender
    {
        private readonly Dictionary<int, ListViewColumn> _dicColumn = new Dictionary<int, ListViewColumn>();

        public ListViewExtender(ListView listView)
        {
            ListView = listView;
            Font = listView.Font;
            listView.OwnerDraw = true;
            listView.DrawColumnHeader += (sender, e) => e.DrawDefault = true;
            listView.DrawSubItem += ListView_DrawSubItem;
            listView.MouseClick += ListView_MouseClick;
        }

        public ListView ListView { get; private set; }

        public Font Font { get; private set; }

        public void AddColumn(ListViewColumn column)
        {
            column.Extender = this;
            _dicColumn[column.ColumnIndex] = column;
        }

        private void ListView_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            ListViewColumn column;
            if (_dicColumn.TryGetValue(e.ColumnIndex, out column))
                column.Draw(e);
            else
                e.DrawDefault = true;
        }

        private void ListView_MouseClick(object sender, MouseEventArgs e)
        {
            ListViewHitTestInfo hitTest = ListView.HitTest(e.Location);
            ListViewColumn column;
            if (hitTest.SubItem != null && _dicColumn.TryGetValue(hitTest.Item.SubItems.IndexOf(hitTest.SubItem), out column))
                column.MouseClick(e, hitTest.Item, hitTest.SubItem);
        }
    }

    /// <summary>
    /// Column whose cells are drawn as push buttons with the cell text; the selected row's
    /// button is drawn pressed.
    /// </summary>
    public class ListViewButtonColumn : ListViewColumn
    {
        public ListViewButtonColumn(int columnIndex) : base(columnIndex)
        {
        }

        public override void Draw(DrawListViewSubItemEventArgs e)
        {
            ButtonRenderer.DrawButton(e.Graphics, e.Bounds, e.SubItem.Text, Font, false,
                e.Item.Selected ? PushButtonState.Pressed : PushButtonState.Normal);
        }
    }
}
