using System.Windows.Forms;

namespace CaltaTor.MicomTool
{
    /// <summary>
    /// A PropertyGrid whose Refresh keeps the selected row. Mono's PropertyGrid.Refresh reloads the object
    /// and selects its first row, and MainFrame refreshes the grids whenever a row is picked.
    /// </summary>
    public class RowKeepingPropertyGrid : PropertyGrid
    {
        private bool isKeepingRow = false;

        public override void Refresh()
        {
            string row = RowPath(SelectedGridItem);
            base.Refresh();
            GridItem root = SelectedGridItem;
            while (root != null && root.Parent != null)
            {
                root = root.Parent;
            }
            GridItem same = (root == null) ? null : FindRow(root.GridItems, row);
            if (same != null && same != SelectedGridItem)
            {
                // Selecting the same row again is no change for the SelectedGridItemChanged handlers.
                isKeepingRow = true;
                SelectedGridItem = same;
                isKeepingRow = false;
            }
        }

        protected override void OnSelectedGridItemChanged(SelectedGridItemChangedEventArgs e)
        {
            if (!isKeepingRow)
            {
                base.OnSelectedGridItemChanged(e);
            }
        }

        private static string RowPath(GridItem item)
        {
            return (item == null) ? null : RowPath(item.Parent) + "/" + item.Label;
        }

        private static GridItem FindRow(GridItemCollection items, string row)
        {
            foreach (GridItem item in items)
            {
                GridItem found = (RowPath(item) == row) ? item : FindRow(item.GridItems, row);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }
    }
}
