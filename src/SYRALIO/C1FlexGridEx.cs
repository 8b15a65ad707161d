using System.Text;
using C1.Win.C1FlexGrid;

namespace SYRALIO
{
	/// <summary>
	/// The grid the program's lists use, with select-all and copy of the selected cells.
	/// </summary>
	public class C1FlexGridEx : C1FlexGrid
	{
		#region メソッド
		/// <summary>
		/// Selects every data cell (not the fixed rows and columns).
		/// </summary>
		public void SelectAllEx()
		{
			Select(Rows.Fixed, Cols.Fixed, Rows.Count - 1, Cols.Count - 1);
		}

		/// <summary>
		/// Text of the selected cells for the clipboard: one line for each row, the cells' shown texts
		/// separated by tabs; hidden columns are left out. The title, unless empty, comes first, then,
		/// when withHeader is true, the fixed rows over the same columns.
		/// </summary>
		public object SetClipEx(bool withHeader, string title)
		{
			CellRange range = Selection;
			StringBuilder text = new StringBuilder();
			if (title != "") text.Append(title).Append("\r\n");
			if (withHeader)
			{
				for (int r = 0; r < Rows.Fixed; r++) AppendRow(text, r, range);
			}
			for (int r = range.r1; r <= range.r2; r++) AppendRow(text, r, range);
			return text.ToString();
		}

		private void AppendRow(StringBuilder text, int r, CellRange range)
		{
			string separator = "";
			for (int c = range.c1; c <= range.c2; c++)
			{
				if (!Cols[c].Visible || Cols[c].Width == 0) continue;
				text.Append(separator).Append(GetDataDisplay(r, c));
				separator = "\t";
			}
			text.Append("\r\n");
		}
		#endregion
	}
}
