using System.Collections.Generic;
using System.Windows.Forms;

namespace SYRALIO
{
	/// <summary>
	/// Orders lines horizontal first, then vertical, then inclined. Horizontal lines go by the Y
	/// of their left end, then its X; the others by its X, then its Y. SortOrder reverses the
	/// order within each group only.
	/// </summary>
	public class LineSortComparer : IComparer<LineObject>
	{
		private SortOrder m_SortOrder = SortOrder.Ascending;

		public SortOrder SortOrder
		{
			get { return m_SortOrder; }
			set { m_SortOrder = value; }
		}

		public int Compare(LineObject x, LineObject y)
		{
			int gx = x.IsHorizontal ? 0 : x.IsVertical ? 1 : 2;
			int gy = y.IsHorizontal ? 0 : y.IsVertical ? 1 : 2;
			if (gx != gy) return gx - gy;
			float d = gx == 0 ? x.Left.Y - y.Left.Y : x.Left.X - y.Left.X;
			if (d == 0F) d = gx == 0 ? x.Left.X - y.Left.X : x.Left.Y - y.Left.Y;
			int ret = d > 0F ? 1 : d < 0F ? -1 : 0;
			return m_SortOrder == SortOrder.Ascending ? ret : -ret;
		}
	}
}
