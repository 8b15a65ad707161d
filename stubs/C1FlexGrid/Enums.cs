// Stand-in for ComponentOne's C1FlexGrid, written for this project (the real assembly is not served
// by NuGet): the enums, the event arguments and the delegate that the forms use.
using System;

namespace C1.Win.C1FlexGrid
{
    public enum AggregateEnum { Clear, Sum }

    public enum AllowMergingEnum { None, RestrictCols }

    public enum AllowSortingEnum { None, Free }

    public enum HighLightEnum { Always, WithFocus }

    [Flags]
    public enum PrintGridFlags { ShowPreviewDialog = 1 }

    public enum ShowSortPositionEnum { None, Auto }

    public enum SubtotalPositionEnum { AboveData, BelowData }

    /// <summary>
    /// GeneralCenter: numbers to the right, other values to the left.
    /// </summary>
    public enum TextAlignEnum { GeneralCenter, LeftCenter, CenterCenter, RightCenter }

    public delegate void RowColEventHandler(object sender, RowColEventArgs e);

    public class RowColEventArgs : EventArgs
    {
        private int m_Row;
        private int m_Col;
        private bool m_Cancel;

        public RowColEventArgs(int row, int col)
        {
            m_Row = row;
            m_Col = col;
        }

        public int Row
        {
            get { return m_Row; }
        }

        public int Col
        {
            get { return m_Col; }
        }

        /// <summary>
        /// Set by a BeforeEdit handler to keep the cell from being edited.
        /// </summary>
        public bool Cancel
        {
            get { return m_Cancel; }
            set { m_Cancel = value; }
        }
    }
}

namespace C1.Win.C1FlexGrid.Util.BaseControls
{
    public enum BorderStyleEnum { FixedSingle, Fixed3D }
}
