/*
 * Checks that an ArrayDataView over a two-dimensional object array binds to a DataGridView with
 * one column per header name and one row per first index.
 */
using System.Windows.Forms;
using ArrDataLib;
using Xunit;

namespace Jalnetia.Tests
{
    public class ArrDataLibTests
    {
        [Fact]
        public void GridBoundToArrayDataViewShowsTheArray()
        {
            object[,] data = { { 1, "13.12.2026", "1,5" }, { 2, "14.12.2026", "ERR" } };
            using (Form form = new Form())
            {
                DataGridView grid = new DataGridView();
                // Without this line the grid adds an empty new-row line, and Rows.Count would be 3
                // instead of 2.
                grid.AllowUserToAddRows = false;
                form.Controls.Add(grid);
                grid.DataSource = new ArrayDataView(data, new[] { "No", "Tarih", "K1 (°C)" });
                Assert.Equal(3, grid.Columns.Count);
                Assert.Equal("K1 (°C)", grid.Columns[2].Name);
                Assert.Equal("K1 (°C)", grid.Columns[2].HeaderText);
                Assert.Equal(2, grid.Rows.Count);
                Assert.Equal("ERR", grid.Rows[1].Cells[2].Value);
                Assert.Equal(2, grid.Rows[1].Cells["No"].Value);
            }
        }
    }
}
