// Stand-in for ComponentOne's C1FlexGrid, written for this project: rows, columns, their
// collections and cell ranges.
using System;
using System.Collections.Generic;
using System.Data;

namespace C1.Win.C1FlexGrid
{
    public class Row
    {
        private C1FlexGrid m_Grid;
        private bool m_AllowMerging;
        private CellStyle m_Style;
        /// <summary>Bound row of the data source, null for fixed and subtotal rows.</summary>
        internal DataRowView m_Item;
        /// <summary>Outline level of a subtotal row, -1 for other rows.</summary>
        internal int m_Node = -1;
        /// <summary>Values of the cells that are not bound, by column index.</summary>
        internal Dictionary<int, object> m_Data = new Dictionary<int, object>();
        internal Dictionary<int, CellStyle> m_CellStyles = new Dictionary<int, CellStyle>();

        internal Row(C1FlexGrid grid, DataRowView item)
        {
            m_Grid = grid;
            m_Item = item;
        }

        public bool AllowMerging
        {
            get { return m_AllowMerging; }
            set { m_AllowMerging = value; m_Grid.Changed(); }
        }

        public CellStyle Style
        {
            get { return m_Style; }
            set { m_Style = value; m_Grid.Changed(); }
        }
    }

    public class Column
    {
        private C1FlexGrid m_Grid;
        private bool m_AllowEditing = true;
        private bool m_AllowMerging;
        private string m_ComboList = "";
        private string m_Format = "";
        private TextAlignEnum m_TextAlign = TextAlignEnum.GeneralCenter;
        private TextAlignEnum m_TextAlignFixed = TextAlignEnum.LeftCenter;
        private bool m_Visible = true;
        private int m_Width = -1;
        /// <summary>Name of the bound data column, "" when not bound.</summary>
        internal string m_Name;
        internal Type m_DataType;

        internal Column(C1FlexGrid grid, string name, Type dataType)
        {
            m_Grid = grid;
            m_Name = name;
            m_DataType = dataType;
        }

        public bool AllowEditing
        {
            get { return m_AllowEditing; }
            set { m_AllowEditing = value; }
        }

        /// <summary>Cells of this column with equal texts are merged down (see C1FlexGrid.AllowMerging).</summary>
        public bool AllowMerging
        {
            get { return m_AllowMerging; }
            set { m_AllowMerging = value; m_Grid.Changed(); }
        }

        /// <summary>Choices of the editor, "A|B|C" (a list to pick from); "|A|B" lets text be typed too; "" for a text box.</summary>
        public string ComboList
        {
            get { return m_ComboList; }
            set { m_ComboList = value ?? ""; }
        }

        /// <summary>.NET format string of the values in the data rows, e.g. "0.000".</summary>
        public string Format
        {
            get { return m_Format; }
            set { m_Format = value ?? ""; m_Grid.Changed(); }
        }

        public TextAlignEnum TextAlign
        {
            get { return m_TextAlign; }
            set { m_TextAlign = value; m_Grid.Changed(); }
        }

        public TextAlignEnum TextAlignFixed
        {
            get { return m_TextAlignFixed; }
            set { m_TextAlignFixed = value; m_Grid.Changed(); }
        }

        public bool Visible
        {
            get { return m_Visible; }
            set { m_Visible = value; m_Grid.Changed(); }
        }

        /// <summary>Width in pixels, -1 for the grid's default width.</summary>
        public int Width
        {
            get { return m_Width; }
            set { m_Width = value; m_Grid.Changed(); }
        }

        internal int WidthDisplay
        {
            get { return !m_Visible ? 0 : m_Width < 0 ? m_Grid.Cols.m_DefaultSize : m_Width; }
        }
    }

    public class RowCollection
    {
        private C1FlexGrid m_Grid;
        private int m_Fixed = 1;
        private int m_DefaultSize = -1;
        private int m_MinSize;
        internal List<Row> m_List = new List<Row>();

        internal RowCollection(C1FlexGrid grid)
        {
            m_Grid = grid;
            m_List.Add(new Row(grid, null));
        }

        public int Count
        {
            get { return m_List.Count; }
        }

        /// <summary>
        /// Number of fixed (header) rows at the top. Raising it inserts empty fixed rows below the
        /// present ones, so that every data row stays.
        /// </summary>
        public int Fixed
        {
            get { return m_Fixed; }
            set
            {
                while (m_Fixed < value) m_List.Insert(m_Fixed++, new Row(m_Grid, null));
                m_Fixed = value;
                m_Grid.ClampCursor();
                m_Grid.Changed();
            }
        }

        /// <summary>Row height in pixels, -1 for one from the font.</summary>
        public int DefaultSize
        {
            get { return m_DefaultSize; }
            set { m_DefaultSize = value; m_Grid.Changed(); }
        }

        public int MinSize
        {
            get { return m_MinSize; }
            set { m_MinSize = value; m_Grid.Changed(); }
        }

        public Row this[int index]
        {
            get { return m_List[index]; }
        }

        internal int RowHeight
        {
            get { return Math.Max(m_DefaultSize < 0 ? m_Grid.Font.Height + 4 : m_DefaultSize, m_MinSize); }
        }
    }

    public class ColumnCollection
    {
        private int m_Frozen;
        internal int m_Fixed = 1;
        internal int m_DefaultSize = 75;
        internal List<Column> m_List = new List<Column>();

        public int Count
        {
            get { return m_List.Count; }
        }

        public int Fixed
        {
            get { return m_Fixed; }
        }

        /// <summary>Number of columns after the fixed ones that do not scroll sideways.</summary>
        public int Frozen
        {
            get { return m_Frozen; }
            set { m_Frozen = value; }
        }

        public Column this[int index]
        {
            get { return m_List[index]; }
        }

        internal int IndexOf(string name)
        {
            return m_List.FindIndex(c => c.m_Name == name);
        }
    }

    /// <summary>
    /// Block of cells from (r1, c1) to (r2, c2), r1 &lt;= r2 and c1 &lt;= c2.
    /// </summary>
    public struct CellRange
    {
        private C1FlexGrid m_Grid;
        public int r1;
        public int c1;
        public int r2;
        public int c2;

        internal CellRange(C1FlexGrid grid, int row1, int col1, int row2, int col2)
        {
            m_Grid = grid;
            r1 = Math.Min(row1, row2);
            r2 = Math.Max(row1, row2);
            c1 = Math.Min(col1, col2);
            c2 = Math.Max(col1, col2);
        }

        /// <summary>Own style of the cells (over the style of their row).</summary>
        public CellStyle Style
        {
            get
            {
                CellStyle style;
                m_Grid.Rows[r1].m_CellStyles.TryGetValue(c1, out style);
                return style;
            }
            set
            {
                for (int r = r1; r <= r2; r++)
                    for (int c = c1; c <= c2; c++) m_Grid.Rows[r].m_CellStyles[c] = value;
                m_Grid.Changed();
            }
        }
    }
}
