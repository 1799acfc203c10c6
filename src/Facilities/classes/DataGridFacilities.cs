/*
 * Small helpers that work on any DataGridView passed in; they keep no state of their own.
 */
using System.Linq;
using System.Windows.Forms;

namespace Facilities.classes
{
    public static class DataGridFacilities
    {
        /// <summary>
        /// Each "_" of a header text becomes a line break.
        /// </summary>
        public static void WrapColumnHeaders(DataGridView grid)
        {
            foreach (DataGridViewColumn column in grid.Columns)
            {
                column.HeaderText = column.HeaderText.Replace("_", "\n");
            }
        }

        public static void SelectRow(DataGridView grid, int index)
        {
            // Out-of-range indexes, including any index on an empty grid, do nothing instead of
            // throwing.
            if (index < 0 || index >= grid.RowCount)
            {
                return;
            }

            grid.ClearSelection();
            grid.Rows[index].Selected = true;
            // Setting CurrentCell to the first visible column also scrolls the row into view; with
            // no visible column, only the selection changes.
            DataGridViewColumn coluna = grid.Columns.GetFirstColumn(DataGridViewElementStates.Visible);
            if (coluna != null)
            {
                grid.CurrentCell = grid.Rows[index].Cells[coluna.Index];
            }
        }

        public static int[] SelectedIndexes(DataGridView grid)
        {
            // Sorting makes the order ascending whatever order SelectedRows returns; for example,
            // rows 5 and 2 give [2, 5].
            return grid.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).OrderBy(i => i).ToArray();
        }
    }
}
