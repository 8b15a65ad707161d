/*
 * Three comparers give a sort order to 2-D points, point objects and polygons. Each one compares
 * one axis first and breaks ties with the other. It turns the float difference into -1, 0 or 1,
 * then negates that unless the order is Ascending. The polygon comparer can instead order by Layer
 * or Tag text using Japanese culture rules.
 */
using System.Collections.Generic;
using System.Collections;
using System.Drawing;

namespace SYRALIO
{
	public class PointFSortComparer : System.Collections.Generic.IComparer<PointF>
	{
		/// <summary>
		/// When true, Y is the primary key and X breaks ties. When false, the two keys swap.
		/// </summary>
		private bool m_CompareY = true;
		/// <summary>
		/// Every value other than Ascending, including None, reverses the result.
		/// </summary>
		private System.Windows.Forms.SortOrder m_SortOrder = System.Windows.Forms.SortOrder.Ascending;

		public PointFSortComparer()
		{
		}

		public PointFSortComparer(System.Windows.Forms.SortOrder sortOrder)
		{
			m_SortOrder = sortOrder;
		}

		public PointFSortComparer(bool compareY, System.Windows.Forms.SortOrder sortOrder)
		{
			m_CompareY = compareY;
			m_SortOrder = sortOrder;
		}

		public System.Windows.Forms.SortOrder SortOrder
		{
			get { return m_SortOrder; }
			set { m_SortOrder = value; }
		}

		public bool CompareY
		{
			get { return m_CompareY; }
			set { m_CompareY = value; }
		}

		/// <summary>
		/// Example with Y first: comparing (3,2) with (1,2) gives a Y difference of 0, so the X
		/// difference of 2 gives 1. Descending then returns -1.
		/// </summary>
		public int Compare(PointF p1, PointF p2)
		{
			int result = 0;
			if (m_CompareY)
			{
				float tmp = p1.Y - p2.Y;
				// Only an exact float match falls through to the second axis. A NaN difference
				// matches neither sign test, so the result stays 0.
				if (tmp == 0f) tmp = p1.X - p2.X;
				if (tmp > 0) result = 1;
				else if (tmp < 0) result = -1;
			}
			else
			{
				float tmp = p1.X - p2.X;
				if (tmp == 0f) tmp = p1.Y - p2.Y;
				if (tmp > 0) result = 1;
				else if (tmp < 0) result = -1;
			}

			if (m_SortOrder == System.Windows.Forms.SortOrder.Ascending)
				return result;
			else
				return -result;
		}
	}

	/// <summary>
	/// Uses the same ordering as PointFSortComparer, applied to each object's Point member.
	/// </summary>
	public class PointSortComparer : IComparer<PointObject>
	{
		private bool m_CompareY = true;
		private System.Windows.Forms.SortOrder m_SortOrder = System.Windows.Forms.SortOrder.Ascending;

		public PointSortComparer()
		{
		}

		public PointSortComparer(System.Windows.Forms.SortOrder sortOrder)
		{
			m_SortOrder = sortOrder;
		}

		public PointSortComparer(bool compareY, System.Windows.Forms.SortOrder sortOrder)
		{
			m_CompareY = compareY;
			m_SortOrder = sortOrder;
		}

		public System.Windows.Forms.SortOrder SortOrder
		{
			get { return m_SortOrder; }
			set { m_SortOrder = value; }
		}

		public bool CompareY
		{
			get { return m_CompareY; }
			set { m_CompareY = value; }
		}

		public int Compare(PointObject p1, PointObject p2)
		{
			int result = 0;
			if (m_CompareY)
			{
				float tmp = p1.Point.Y - p2.Point.Y;
				// The tie on Y is checked with exact equality, so nearly equal values still decide
				// the order alone.
				if (tmp == 0f) tmp = p1.Point.X - p2.Point.X;
				if (tmp > 0) result = 1;
				else if (tmp < 0) result = -1;
			}
			else
			{
				float tmp = p1.Point.X - p2.Point.X;
				if (tmp == 0f) tmp = p1.Point.Y - p2.Point.Y;
				if (tmp > 0) result = 1;
				else if (tmp < 0) result = -1;
			}

			if (m_SortOrder == System.Windows.Forms.SortOrder.Ascending)
				return result;
			else
				return -result;
		}
	}

	internal class PolygonSortComparer : System.Collections.Generic.IComparer<PolygonObject>
	{
		/// <summary>
		/// Used only for the Layer and Tag comparisons. IgnoreKanaType makes hiragana and katakana
		/// forms compare as equal.
		/// </summary>
		private System.Globalization.CultureInfo m_CompareInfo = new System.Globalization.CultureInfo("ja-JP");
		private System.Globalization.CompareOptions m_CompareOptions = System.Globalization.CompareOptions.IgnoreKanaType;
		private bool m_CompareY = true;
		/// <summary>
		/// Layer takes precedence over Tag if both flags are set. Either flag fully replaces the
		/// coordinate comparison.
		/// </summary>
		private bool m_CompareLayer = false;
		private bool m_CompareTag = false;
		private System.Windows.Forms.SortOrder m_SortOrder = System.Windows.Forms.SortOrder.Ascending;

		public PolygonSortComparer()
		{
		}

		public PolygonSortComparer(System.Windows.Forms.SortOrder sortOrder)
		{
			m_SortOrder = sortOrder;
		}

		public PolygonSortComparer(bool compareY, System.Windows.Forms.SortOrder sortOrder)
		{
			m_CompareY = compareY;
			m_SortOrder = sortOrder;
		}

		public bool CompareY
		{
			get { return m_CompareY; }
			set { m_CompareY = value; }
		}

		public bool CompareLayer
		{
			get { return m_CompareLayer; }
			set { m_CompareLayer = value; }
		}

		public bool CompareTag
		{
			get { return m_CompareTag; }
			set { m_CompareTag = value; }
		}

		public System.Windows.Forms.SortOrder SortOrder
		{
			get { return m_SortOrder; }
			set { m_SortOrder = value; }
		}

		public int Compare(PolygonObject p1, PolygonObject p2)
		{
			// A null on either side compares equal to anything.
			if (p1 == null || p2 == null)
				return 0;

			int result = 0;
			if (m_CompareLayer)
			{
				result = m_CompareInfo.CompareInfo.Compare(p1.Layer, p2.Layer, m_CompareOptions);
			}
			else if (m_CompareTag)
			{
				result = m_CompareInfo.CompareInfo.Compare(p1.Tag, p2.Tag, m_CompareOptions);
			}
			else
			{
				if (m_CompareY)
				{
					// Polygons are ordered by their LeftBottom corner, with the same
					// axis-then-tie-break rule as the point comparers.
					float tmp = p1.LeftBottom.Y - p2.LeftBottom.Y;
					if (tmp == 0f) tmp = p1.LeftBottom.X - p2.LeftBottom.X;
					if (tmp > 0) result = 1;
					else if (tmp < 0) result = -1;
				}
				else
				{
					float tmp = p1.LeftBottom.X - p2.LeftBottom.X;
					if (tmp == 0f) tmp = p1.LeftBottom.Y - p2.LeftBottom.Y;
					if (tmp > 0) result = 1;
					else if (tmp < 0) result = -1;
				}
			}

			// The reversal also applies to the Layer and Tag text results.
			if (m_SortOrder == System.Windows.Forms.SortOrder.Ascending)
				return result;
			else
				return -result;
		}
	}
}
