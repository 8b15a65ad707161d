/*
 * Draws the vent hole check results onto a Graphics surface one page at a time, so the caller
 * calls it repeatedly. Each call resumes from the vent hole and text line saved in m_ProcIndex and
 * m_ProcSubIndex. It returns with m_Break set to true when more output remains, and sets it to
 * false once everything is drawn. Lines that report NG are drawn in red and noted once per
 * location in m_Sb.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FootingDesigner
{
	public partial class frmResult : System.Windows.Forms.Form
	{
        private void OutputCheckVentHole(Graphics g)
        {
            try
            {
                float x = 10;
                float y = 15;
                float fa = 6;
                Font font = new Font("ＭＳ ゴシック", 9);
                SolidBrush b1 = new SolidBrush(Color.Black);
                SolidBrush b2 = new SolidBrush(Color.Red);
                Pen p1 = new Pen(Color.Black, 0.2f);
                string s = string.Empty;

                // When m_Break is true, this call continues an earlier page, so the heading and
                // note are not drawn again.
                if (!m_Break)
                {
                    s = "【人通口の詳細検定】";
                    g.DrawString(s, font, b1, new PointF(x, y));
                    y += fa;
                    // The wording of the note depends on VentHole.IgnoreUnderWall.
                    if(VentHole.IgnoreUnderWall) s = "  ※壁下人通口には最小鉄筋量を適用し、それ以外の人通口には人通口が配置されている基礎梁の最大応力を適用する。";
                    else s = "  ※人通口の検定には人通口が配置されている基礎梁の最大応力を適用する。";
                    g.DrawString(s, new Font("ＭＳ ゴシック", 8), b1, new PointF(x, y));
                }

                y += fa;
                font = new Font("ＭＳ ゴシック", 7);
                int i, j;
                string[] ss;

                for (i = m_ProcIndex; i < m_VentHoleList.Count; i++)
                {
                    VentHole vh = m_VentHoleList[i];
                    // The check text is split on '\r', and the '\n' left on each piece is stripped
                    // below.
                    ss = m_Fd.CheckVentHole(vh).Split('\r');

                    for (j = m_ProcSubIndex; j < ss.Length; j++)
                    {
                        y += fa;
                        s = ss[j].Replace("\n", "");
                        if (s.IndexOf(" NG") != -1)
                        {
                            g.DrawString(s, font, b2, new PointF(x, y));

                            string ns = "・人通口の検討でNGが出ています。(" + vh.Location + ")\r\n";
                            // The IndexOf test keeps each location's NG note from being added to
                            // m_Sb more than once.
                            if (m_Sb.ToString().IndexOf(ns) == -1) m_Sb.Append(ns);
                        }
                        else
                        {
                            g.DrawString(s, font, b1, new PointF(x, y));
                        }
                        // Breaks only when lines remain and the next row would pass m_Bottom. For
                        // example, with y=280 and fa=6, a bottom of 285 gives 286>285, so j+1 is
                        // saved as the line to resume from.
                        if (j < ss.Length - 1 && y + fa > m_Bottom)
                        {
                            m_ProcIndex = i;
                            m_ProcSubIndex = j + 1;
                            m_Break = true;
                            return;
                        }
                    }
                    // After each vent hole except the last, the call returns with the index
                    // advanced and the line reset to 0, so the next call starts the next vent
                    // hole.
                    if (i < m_VentHoleList.Count - 1)
                    {
                        m_ProcIndex += 1;
                        m_ProcSubIndex = 0;
                        m_Break = true;
                        return;
                    }
                }
                m_Break = false;
            }
            catch (Exception ex)
            {
                // Any failure is rethrown with this form's name and the method name appended to
                // the message.
                throw new ApplicationException(ex.Message + "(" + this.Name + ".OutputCheckVentHole)");
            }
        }
	}
}
