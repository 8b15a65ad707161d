// Stand-in for ComponentOne's C1FlexGrid, written for this project: cell styles and the grid's
// collection of named styles (Normal, Fixed, Highlight, Alternate, Subtotal0 and those the forms add).
using System;
using System.Collections.Generic;
using System.Drawing;

namespace C1.Win.C1FlexGrid
{
    /// <summary>
    /// Colours and font of cells. An empty colour or a null font leaves the value of the style below.
    /// </summary>
    public class CellStyle
    {
        private Color m_BackColor = Color.Empty;
        private Color m_ForeColor = Color.Empty;
        private Font m_Font;

        public Color BackColor
        {
            get { return m_BackColor; }
            set { m_BackColor = value; }
        }

        public Color ForeColor
        {
            get { return m_ForeColor; }
            set { m_ForeColor = value; }
        }

        public Font Font
        {
            get { return m_Font; }
            set { m_Font = value; }
        }
    }

    public class CellStyleCollection
    {
        private Dictionary<string, CellStyle> m_Styles = new Dictionary<string, CellStyle>();

        internal CellStyleCollection()
        {
            Add("Normal");
            Add("Fixed").BackColor = SystemColors.Control;
            Add("Highlight").BackColor = SystemColors.Highlight;
            this["Highlight"].ForeColor = SystemColors.HighlightText;
            Add("Alternate");
            Add("Subtotal0").BackColor = SystemColors.ControlLight;
        }

        /// <summary>
        /// Adds the style of the given name, or returns it if it is there already.
        /// </summary>
        public CellStyle Add(string name)
        {
            CellStyle style;
            if (!m_Styles.TryGetValue(name, out style)) m_Styles[name] = style = new CellStyle();
            return style;
        }

        public CellStyle this[string name]
        {
            get { return m_Styles[name]; }
        }

        /// <summary>
        /// Style of every second data row; used when its BackColor is set.
        /// </summary>
        public CellStyle Alternate
        {
            get { return m_Styles["Alternate"]; }
        }

        /// <summary>
        /// Reads a style list such as "Normal{Font:ＭＳ ゴシック, 9pt;}\tFixed{BackColor:Control;}":
        /// BackColor, ForeColor and Font are taken, other elements are left.
        /// </summary>
        internal void Parse(string info)
        {
            foreach (string item in info.Split(new char[] { '}' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int i = item.IndexOf('{');
                if (i < 0) continue;
                CellStyle style = Add(item.Substring(0, i).Trim());
                foreach (string element in item.Substring(i + 1).Split(';'))
                {
                    int k = element.IndexOf(':');
                    if (k < 0) continue;
                    string value = element.Substring(k + 1).Trim();
                    switch (element.Substring(0, k).Trim())
                    {
                        case "BackColor":
                            style.BackColor = (Color)new ColorConverter().ConvertFromInvariantString(value);
                            break;
                        case "ForeColor":
                            style.ForeColor = (Color)new ColorConverter().ConvertFromInvariantString(value);
                            break;
                        case "Font":
                            style.Font = (Font)new FontConverter().ConvertFromInvariantString(value);
                            break;
                    }
                }
            }
        }
    }
}
