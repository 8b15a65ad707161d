// Stand-in for ComponentOne's C1FlexGrid, written for this project: GridPrinter, the grid's
// PrintDocument, which prints the visible columns of every row, the fixed rows again at the top of
// each page, under a header and over a footer.
using System;
using System.Drawing;
using System.Drawing.Printing;

namespace C1.Win.C1FlexGrid
{
    public class GridPrinter
    {
        #region フィールド
        private C1FlexGrid m_Grid;
        private PrintDocument m_PrintDocument = new PrintDocument();
        private Font m_HeaderFont;
        internal string m_Header = "";
        internal string m_Footer = "";
        private int m_Page;
        private int m_Pages;
        private int m_NextRow;
        #endregion

        internal GridPrinter(C1FlexGrid grid)
        {
            m_Grid = grid;
            m_HeaderFont = grid.Font;
            m_PrintDocument.BeginPrint += new PrintEventHandler(PrintDocument_BeginPrint);
            m_PrintDocument.PrintPage += new PrintPageEventHandler(PrintDocument_PrintPage);
        }

        #region プロパティ
        public PrintDocument PrintDocument
        {
            get { return m_PrintDocument; }
        }

        public Font HeaderFont
        {
            get { return m_HeaderFont; }
            set { m_HeaderFont = value; }
        }
        #endregion

        #region 印刷
        /// <summary>Data rows that fit on a page between header and footer, under the fixed rows.</summary>
        private int RowsPerPage(int height)
        {
            height -= m_HeaderFont.Height * 2 + m_Grid.Font.Height * 2;
            return Math.Max(1, height / m_Grid.Rows.RowHeight - m_Grid.Rows.Fixed);
        }

        private void PrintDocument_BeginPrint(object sender, PrintEventArgs e)
        {
            m_Page = 0;
            m_NextRow = m_Grid.Rows.Fixed;
        }

        private void PrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            Rectangle bounds = e.MarginBounds;
            int y = bounds.Y + m_HeaderFont.Height * 2, rows = RowsPerPage(bounds.Height);
            if (m_Page++ == 0) m_Pages = Math.Max(1, (m_Grid.Rows.Count - m_Grid.Rows.Fixed + rows - 1) / rows);
            DrawText(e.Graphics, m_Header, m_HeaderFont, new Rectangle(bounds.X, bounds.Y, bounds.Width, m_HeaderFont.Height));
            for (int r = 0; r < m_Grid.Rows.Fixed; r++) y = DrawRow(e.Graphics, r, bounds.X, y);
            for (int n = 0; n < rows && m_NextRow < m_Grid.Rows.Count; n++) y = DrawRow(e.Graphics, m_NextRow++, bounds.X, y);
            DrawText(e.Graphics, string.Format(m_Footer, m_Page, m_Pages), m_Grid.Font,
                new Rectangle(bounds.X, bounds.Bottom - m_Grid.Font.Height, bounds.Width, m_Grid.Font.Height));
            e.HasMorePages = m_NextRow < m_Grid.Rows.Count;
        }

        private int DrawRow(Graphics g, int r, int x, int y)
        {
            for (int c = 0; c < m_Grid.Cols.Count; c++)
            {
                int w = m_Grid.Cols[c].WidthDisplay;
                if (w == 0) continue;
                m_Grid.DrawCell(g, new Rectangle(x, y, w, m_Grid.Rows.RowHeight), r, c, true);
                x += w;
            }
            return y + m_Grid.Rows.RowHeight;
        }

        /// <summary>Text split by tabs: left, centre and right parts.</summary>
        private static void DrawText(Graphics g, string text, Font font, Rectangle rc)
        {
            string[] parts = text.Split('\t');
            for (int i = 0; i < parts.Length && i < 3; i++)
            {
                using (StringFormat format = new StringFormat())
                {
                    format.Alignment = (StringAlignment)i;
                    g.DrawString(parts[i], font, Brushes.Black, rc, format);
                }
            }
        }
        #endregion
    }
}
