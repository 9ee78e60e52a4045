/*
 * Shows the controller's history table in a read-only grid and refreshes it whenever the
 * controller raises UpdateHistoriesView. Each refresh rebinds the table while keeping the user's
 * selected cells and scroll position, as far as those rows still exist. The handler is removed
 * when the page is disposed, so the controller singleton no longer calls into a disposed page.
 */
using Jp.Co.Talvolia.Alpha.CallHistories.CallHistoriesControl;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Jp.Co.Talvolia.Alpha.CallHistories.CallHistoriesView.Pages
{
    public partial class HistoriesViewPage : UserControl
    {
        public HistoriesViewPage()
        {
            InitializeComponent();
            this.HistoriesDataGridView.DataSource = Controller.Instance.HistoriesViewTable;
            var oldFont = this.HistoriesDataGridView.ColumnHeadersDefaultCellStyle.Font;
            var newFont = new Font(oldFont, oldFont.Style | FontStyle.Bold);
            this.HistoriesDataGridView.ColumnHeadersDefaultCellStyle.Font = newFont;
            this.HistoriesDataGridView.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.HistoriesDataGridView.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // Columns 0 to 6 are indexed directly, so the bound table must yield at least seven
            // columns here. Fill weights are relative shares: they total 1080, so column 3 gets
            // 280/1080, about 26% of the width.
            this.HistoriesDataGridView.Columns[0].FillWeight = 100F;
            this.HistoriesDataGridView.Columns[1].FillWeight = 200F;
            this.HistoriesDataGridView.Columns[2].FillWeight = 150F;
            this.HistoriesDataGridView.Columns[3].FillWeight = 280F;
            this.HistoriesDataGridView.Columns[4].FillWeight = 150F;
            this.HistoriesDataGridView.Columns[5].FillWeight = 100F;
            this.HistoriesDataGridView.Columns[6].FillWeight = 100F;

            foreach (DataGridViewColumn column in this.HistoriesDataGridView.Columns)
            {
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            Controller.Instance.UpdateHistoriesView += OnUpdateHistoriesView;
            // Without this, the singleton's event would keep referencing the page after disposal.
            Disposed += (sender, e) => Controller.Instance.UpdateHistoriesView -= OnUpdateHistoriesView;
        }

        private void OnUpdateHistoriesView()
        {
            Action action = () =>
            {
                // The selection is saved as (column, row) points before rebinding, because setting
                // DataSource clears it.
                var selectedAddresses = this.HistoriesDataGridView.SelectedCells.OfType<DataGridViewCell>()
                    .Select(cell => new Point(cell.ColumnIndex, cell.RowIndex)).ToList();

                // This is -1 when the grid shows no rows, and the range check below then skips
                // restoring.
                var first = this.HistoriesDataGridView.FirstDisplayedScrollingRowIndex;

                this.HistoriesDataGridView.DataSource = Controller.Instance.HistoriesViewTable;

                this.HistoriesDataGridView.Invalidate();

                this.HistoriesDataGridView.ClearSelection();
                // Only addresses whose row still exists in the new table are reselected. For
                // example, a cell on row 9 is dropped if the table now has 9 rows.
                selectedAddresses.Where(
                    address => address.X >= 0 && address.Y >= 0
                    && address.Y < Controller.Instance.HistoriesViewTable.Rows.Count)
                    .ToList().ForEach(address =>
                {
                    this.HistoriesDataGridView[address.X, address.Y].Selected = true;
                });

                if (first >= 0 && first < this.HistoriesDataGridView.RowCount)
                {
                    this.HistoriesDataGridView.FirstDisplayedScrollingRowIndex = first;
                }
            };

            // The event may be raised off the UI thread, so the refresh is marshalled there
            // synchronously.
            if (InvokeRequired)
            {
                Invoke(action);
            }
            else
            {
                action();
            }
        }
    }
}
