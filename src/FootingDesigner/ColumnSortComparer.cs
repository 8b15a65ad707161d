/*
 * Orders columns by their plan position. By default Y is compared first with X as the tie-breaker;
 * passing compareY false swaps the two. The sign of the float difference becomes -1, 0 or 1, and
 * descending order negates it.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Microsoft.VisualBasic;
using SYRALIO;

namespace FootingDesigner
{
    public class ColumnSortComparer : IComparer<Column>
    {
        #region Method
        private bool m_CompareY = true;
        private SortOrder m_SortOrder = SortOrder.Ascending;

        public ColumnSortComparer()
        {
        }

        public ColumnSortComparer(SortOrder sortOrder)
        {
            m_SortOrder = sortOrder;
        }

        public ColumnSortComparer(bool compareY, SortOrder sortOrder)
        {
            m_CompareY = compareY;
            m_SortOrder = sortOrder;
        }

        public SortOrder SortOrder
        {
            get { return m_SortOrder; }
            set { m_SortOrder = value; }
        }

        public int Compare(Column column1, Column column2)
        {
            PointObject a = column1.Object;
            PointObject b = column2.Object;
            int result = 0;
            if (m_CompareY)
            {
                // Example: a at (100, 200) and b at (50, 200) have equal Y, so the X difference of
                // 50 decides and the result is 1. Identical points give 0.
                float difY = a.Point.Y - b.Point.Y;
                if (difY == 0) difY = a.Point.X - b.Point.X;
                if (difY > 0) result = 1;
                else if (difY < 0) result = -1;
            }
            else
            {
                float difX = a.Point.X - b.Point.X;
                if (difX == 0) difX = a.Point.Y - b.Point.Y;
                if (difX > 0) result = 1;
                else if (difX < 0) result = -1;
            }
            // Any SortOrder other than Ascending, including None, reverses the order.
            if (m_SortOrder == SortOrder.Ascending) return result;
            else return -result;
        }
        #endregion
    }
}
