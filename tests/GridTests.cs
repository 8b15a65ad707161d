using System.Data;
using SYRALIO;
using Xunit;

namespace Tests
{
    public class GridTests
    {
        /// <summary>
        /// The copy of a whole grid (frmParameter, frmCalculate: select all, copy) holds the shown
        /// texts of the visible columns only, with the header row when asked, the title first.
        /// </summary>
        [Fact]
        public void CopyOfAllCellsLeavesHiddenColumnsOut()
        {
            DataTable table = new DataTable();
            table.Columns.Add("F_Item", typeof(string));
            table.Columns.Add("F_Value", typeof(float));
            table.Columns.Add("F_Order", typeof(int));
            table.Rows.Add("SgC", 23f, 2);
            table.Rows.Add("SgRc", 24.5f, 1);
            using (C1FlexGridEx fg = new C1FlexGridEx())
            {
                fg.DataSource = new DataView(table, "", "F_Order", DataViewRowState.CurrentRows);
                fg[0, 1] = "項目";
                fg[0, 2] = "設定";
                fg.Cols[2].Format = "0.0";
                fg.Cols[3].Visible = false;
                fg.SelectAllEx();
                Assert.Equal("項目\t設定\r\nSgRc\t24.5\r\nSgC\t23.0\r\n", fg.SetClipEx(true, ""));
                Assert.Equal("ﾊﾟﾗﾒｰﾀ\r\nSgRc\t24.5\r\nSgC\t23.0\r\n", fg.SetClipEx(false, "ﾊﾟﾗﾒｰﾀ"));
            }
        }
    }
}
