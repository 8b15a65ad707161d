/*
 * Draws one plan sheet of footing results onto a Graphics surface, scaled to fit a 210 by 297 page
 * area. OutputPlan reads shared form state (m_Fd, m_Dp, m_OutputItems, m_CurrentIndex, m_Break,
 * m_Font, m_PlanFont) and writes m_ProcIndex. It draws in a fixed order: fit the model's
 * DrawingArea into the page margins, write the header and note lines, draw the legend, draw named
 * base lines with X and Y dimension chains, then columns with axial force, then walls styled by
 * wall type with their length, axial-force and bracketed values. Rotated text is drawn by
 * resetting, translating and rotating the Graphics transform and resetting it again afterwards, so
 * any transform the caller set on g is cleared. Any exception is rethrown as an
 * ApplicationException that carries only the original message plus the form name and method name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;
using System.Drawing;
using System.Drawing.Drawing2D;
using SYRALIO;

namespace FootingDesigner
{
    public partial class frmResult : Form
    {
        /// <summary>
        /// Renders the plan for one loading direction: isPlus true gives the positive-loading sheet
        /// and false the negative one. The flag also picks which bracketed values FrameBearing
        /// walls show further down. All positions are page coordinates derived from model
        /// coordinates through baseP and scale.
        /// </summary>
        private void OutputPlan(Graphics g, bool isPlus)
        {
            // Distinct X and Y coordinates of named base lines, collected while the base lines are
            // drawn and used afterwards to build the dimension chains.
            List<float> arySx = new List<float>();
            List<float> arySy = new List<float>();

            try
            {
                // Page size in the Graphics object's current page units. Every fixed offset below
                // (margins, legend position, label gaps) is in these same units.
                float paperWidth = 210;
                float paperHeight = 297;

                // Margins around the drawing frame. The large top margin leaves room for the
                // header, the note lines and the legend, which are all drawn above the frame.
                float leftSpace = 35f;
                float rightSpace = 30f;
                float topSpace = 58f;
                float bottomSpace = 27f;

                // Usable frame size: 210 - 35 - 30 = 145 wide and 297 - 58 - 27 = 212 high.
                float scaleWidth = paperWidth - leftSpace - rightSpace;
                float scaleHeight = paperHeight - topSpace - bottomSpace;

                // Page units per model unit in each direction. For example, a DrawingArea of 14500
                // by 10600 gives modWidth 0.01 and modHeight 0.02.
                float modWidth = scaleWidth / m_Fd.DrawingArea.Width;
                float modHeight = scaleHeight / m_Fd.DrawingArea.Height;
                float scale = modWidth;
                // The smaller ratio is used for both axes so the whole area fits without
                // distortion. In the example scale becomes 0.01, so the width fills all 145 units
                // and the height uses 106 of the 212.
                if (modHeight < modWidth) scale = modHeight;

                // baseP is the page position of the model origin at the bottom-left of the frame.
                // Model Y grows upward while page Y grows downward, so every model point is
                // plotted as (baseP.X + scale*x, baseP.Y - scale*y). In the example baseP is (35,
                // 58 + 106 = 164).
                PointF baseP = new PointF(leftSpace, topSpace + scale * m_Fd.DrawingArea.Height);

                // Header text starts at (15, 15), and each further header line moves marginY down
                // by 7.
                float marginX = 15f;
                float marginY = 15f;
                float marginYPitch = 7f;
                SolidBrush sb = new SolidBrush(Color.Black);
                Font font = new Font("ＭＳ ゴシック", 9f);
                string str = string.Empty;
                // The header is drawn only when m_Break is false. On that path m_ProcIndex is
                // reset to 0. The title from m_OutputItems[m_CurrentIndex] appears only on the
                // plus pass.
                if (m_Break == false)
                {
                    m_ProcIndex = 0;
                    // m_CurrentIndex must be a valid index into m_OutputItems here, or the lookup
                    // throws and the catch rewraps the error.
                    if (isPlus)
                    {
                        str = m_OutputItems[m_CurrentIndex].Trim();
                        g.DrawString(str, font, sb, new PointF(marginX, marginY));
                    }

                    // Only frame structures get a loading-direction subheading; isPlus chooses
                    // between the positive and negative heading text.
                    if (m_Fd.IsFrameStructure)
                    {
                        marginY += marginYPitch;
                        if (isPlus) str = "<正加力時>";
                        else str = "<負加力時>";
                        g.DrawString(str, font, sb, new PointF(marginX, marginY));
                    }
                }

                // Exactly one of two note blocks is written, chosen by UseSpanTable. Without the
                // span table, a single line explains the number format used on the plan. With it,
                // two lines list the reinforcement symbols and their pull-out forces, and the
                // per-element axial-force numbers for columns are not drawn later.
                if (m_Fd.UseSpanTable == false)
                {
                    marginY += marginYPitch;
                    str = "  括弧無しの数値は長期軸力(kN)を、括弧内数値は短期軸力(kN)を示す（下向きがプラス）。";
                    g.DrawString(str, font, sb, new PointF(marginX, marginY));
                }
                else
                {
                    marginY += marginYPitch;
                    str = "  記号は耐力壁柱脚の補強仕様を示す。各記号に対する引抜力(kN)は下記の通りとする。";
                    g.DrawString(str, font, sb, new PointF(marginX, marginY));
                    marginY += marginYPitch;
                    str = "  ろ…3.4  は…5.1  に…7.5  ほ…8.5  へ…10  と…15  ち…20  り…25  ぬ…30";
                    g.DrawString(str, font, sb, new PointF(marginX, marginY));
                }

                // Legend block at a fixed page position: it starts at x 170, y 20, and ly steps
                // down 5 per entry. drawingScale is the page size of 100 model units, which is the
                // standard wall thickness used later. With scale 0.01 it is 1.
                bool isLedgend = true;
                if (isLedgend)
                {
                    float lx = 170f;
                    float ly = 20f;
                    float legendWidth = 10f;
                    float drawingScale = scale * 100;

                    PointF s = PointF.Empty;
                    PointF sTop = PointF.Empty;
                    PointF sBottom = PointF.Empty;
                    PointF eTop = PointF.Empty;
                    PointF eBottom = PointF.Empty;

                    PointF ls = PointF.Empty;
                    PointF ltl = PointF.Empty;
                    PointF ltr = PointF.Empty;
                    PointF lrr = PointF.Empty;

                    SizeF ss = SizeF.Empty;

                    PointF[] aryPoints = new PointF[4];

                    str = "凡例";
                    sb = new SolidBrush(Color.Black);
                    Pen pen = new Pen(Color.Blue, .1f);
                    // The legend heading is drawn half a symbol height above its row.
                    s = new PointF(lx, (ly - drawingScale / 2));
                    g.DrawString(str, font, sb, s);


                    // Wall structures get three wall samples, each legendWidth long and centred on
                    // its ly row. The bearing wall sample is filled, the support wall sample is
                    // outlined, and the partition wall sample is a dotted outline.
                    if (m_Fd.IsWallStructure)
                    {
                        ly += 5f;
                        sTop = new PointF(lx, ly);
                        eTop = new PointF(lx + legendWidth, ly);
                        sBottom = new PointF(sTop.X, sTop.Y - (drawingScale / 2));
                        ltl = new PointF(sTop.X, sTop.Y + (drawingScale / 2));
                        ltr = new PointF(eTop.X, eTop.Y - (drawingScale / 2));
                        eBottom = new PointF(eTop.X, eTop.Y + (drawingScale / 2));
                        // Despite the point names, the corners run top-left, bottom-left,
                        // bottom-right, top-right. This gives a rectangle 10 wide and drawingScale
                        // tall.
                        aryPoints = new PointF[] { sBottom, ltl, eBottom, ltr };

                        // A filled band is also how bearing walls are drawn in the wall loop.
                        sb = new SolidBrush(Color.Blue);
                        g.FillPolygon(sb, aryPoints);

                        str = "耐力壁";
                        sb = new SolidBrush(Color.Black);
                        s = new PointF(eTop.X + 3, eTop.Y - (drawingScale / 2));
                        g.DrawString(str, new Font("ＭＳ ゴシック", 8f), sb, s);

                        //小壁追加
                        ly += 5f;
                        // An outlined band with no fill marks support walls, matching the wall
                        // loop.
                        pen = new Pen(Color.Blue, .1f);
                        sTop = new PointF(lx, ly);
                        eTop = new PointF(lx + legendWidth, ly);
                        sBottom = new PointF(sTop.X, sTop.Y - (drawingScale / 2));
                        ltl = new PointF(sTop.X, sTop.Y + (drawingScale / 2));
                        ltr = new PointF(eTop.X, eTop.Y - (drawingScale / 2));
                        eBottom = new PointF(eTop.X, eTop.Y + (drawingScale / 2));
                        aryPoints = new PointF[] { sBottom, ltl, eBottom, ltr };
                        g.DrawPolygon(pen, aryPoints);

                        str = "支持壁";
                        sb = new SolidBrush(Color.Black);
                        s = new PointF(eTop.X + 3, eTop.Y - (drawingScale / 2));
                        g.DrawString(str, new Font("ＭＳ ゴシック", 8f), sb, s);

                        //間仕切壁追加
                        ly += 5f;
                        pen = new Pen(Color.Blue, .1f);
                        pen.DashStyle = DashStyle.Dot;
                        sTop = new PointF(lx, ly);
                        eTop = new PointF(lx + legendWidth, ly);
                        // The 0.5 factor halves the band height, so the partition sample is
                        // thinner than the other two.
                        sBottom = new PointF(sTop.X, sTop.Y - (0.5f * drawingScale / 2));
                        ltl = new PointF(sTop.X, sTop.Y + (0.5f * drawingScale / 2));
                        ltr = new PointF(eTop.X, eTop.Y - (0.5f * drawingScale / 2));
                        eBottom = new PointF(eTop.X, eTop.Y + (0.5f * drawingScale / 2));
                        aryPoints = new PointF[] { sBottom, ltl, eBottom, ltr };
                        g.DrawPolygon(pen, aryPoints);

                        str = "間仕切壁";
                        sb = new SolidBrush(Color.Black);
                        s = new PointF(eTop.X + 3, eTop.Y - (drawingScale / 2));
                        g.DrawString(str, new Font("ＭＳ ゴシック", 8f), sb, s);
                    }
                    else
                    {
                        // Structures that are not wall structures get a frame-line sample instead:
                        // two crossed red squares, each 100 model units wide, set 10 apart and
                        // joined by a dotted blue line. This mirrors how FrameBearing and
                        // NativeBearing walls are drawn in the wall loop.
                        ly += 5f;
                        // ss is the square's page size. With scale 0.01 it is 1 by 1.
                        ss = new SizeF(scale * 100, scale * 100);
                        ls = new PointF(lx, ly - ss.Height / 2);
                        ltl = new PointF(lx, ly + ss.Height / 2);
                        ltr = new PointF(lx + ss.Width, ly + ss.Height / 2);
                        lrr = new PointF(lx + ss.Width, ly - ss.Height / 2);
                        aryPoints = new PointF[] { ls, ltl, ltr, lrr };
                        pen = new Pen(Color.Red, .2f);
                        g.DrawPolygon(pen, aryPoints);
                        g.DrawLine(pen, ls, ltr);
                        g.DrawLine(pen, ltl, lrr);

                        // The second square is shifted right by legendWidth so the two squares sit
                        // at either end of the sample line.
                        ls = new PointF(lx + legendWidth, ly - ss.Height / 2);
                        ltl = new PointF(lx + legendWidth, ly + ss.Height / 2);
                        ltr = new PointF(lx + legendWidth + ss.Width, ly + ss.Height / 2);
                        lrr = new PointF(lx + legendWidth + ss.Width, ly - ss.Height / 2);
                        aryPoints = new PointF[] { ls, ltl, ltr, lrr };
                        g.DrawPolygon(pen, aryPoints);
                        g.DrawLine(pen, ls, ltr);
                        g.DrawLine(pen, ltl, lrr);

                        // The connecting line runs from the centre of the first square to the
                        // centre of the second.
                        s = new PointF(lx + ss.Width / 2, ly);

                        eTop = new PointF(lx + ss.Width / 2 + legendWidth, ly);

                        pen = new Pen(Color.Blue, .5f);
                        pen.DashStyle = DashStyle.Dot;
                        g.DrawLine(pen, s, eTop);

                        str = "耐力壁";
                        sb = new SolidBrush(Color.Black);
                        sTop = new PointF(eTop.X + 2, eTop.Y - (drawingScale / 2));
                        g.DrawString(str, new Font("ＭＳ ゴシック", 8f), sb, sTop);
                    }
                    // The column sample is always drawn last, after whichever wall legend was
                    // chosen.
                    ly += 5f;
                    eTop = new PointF(lx + legendWidth, ly);
                    // A plain red square with no diagonals, like the column squares drawn in the
                    // column loop.
                    ss = new SizeF(scale * 100, scale * 100);
                    ls = new PointF(lx, ly - ss.Height / 2);
                    ltl = new PointF(lx, ly + ss.Height / 2);
                    ltr = new PointF(lx + ss.Width, ly + ss.Height / 2);
                    lrr = new PointF(lx + ss.Width, ly - ss.Height / 2);
                    aryPoints = new PointF[] { ls, ltl, ltr, lrr };
                    pen = new Pen(Color.Red, .2f);
                    g.DrawPolygon(pen, aryPoints);

                    str = "柱";
                    sb = new SolidBrush(Color.Black);
                    sTop = new PointF(eTop.X + 3, eTop.Y - (drawingScale / 2));
                    g.DrawString(str, new Font("ＭＳ ゴシック", 8f), sb, sTop);
                }


                // Only named base lines are drawn, as light dash-dot lines. Horizontal lines reach
                // 20 units left of the frame and 5 units past its right edge. Vertical lines reach
                // from 15 units below the frame to 20 units above it, which leaves room for the X
                // dimension chain at +12.
                for (int i = 0; i < m_Dp.BaseLines.Count; i++)
                {
                    LineObject l = m_Dp.BaseLines[i];

                    if (l.Name != string.Empty)
                    {
                        // Lines not flagged as horizontal are treated as vertical and drawn at
                        // their Sx.
                        if (l.IsHorizontal)
                        {
                            Pen pen = new Pen(Color.LightGray, .1f);
                            pen.DashStyle = DashStyle.DashDot;
                            PointF s = new PointF(baseP.X - 20, baseP.Y - scale * l.Sy);
                            PointF e = new PointF(baseP.X + scale * m_Fd.DrawingArea.Width + 5, baseP.Y - scale * l.Sy);
                            g.DrawLine(pen, s, e);

                            if (l.Name != string.Empty)
                            {
                                str = l.Name;
                                // The label offset uses the width of "XXX" in m_Font rather than
                                // the name's own width. Names of about three characters therefore
                                // end near the start of the line, while longer names extend
                                // further into the line.
                                SizeF si = g.MeasureString("XXX", m_Font);
                                s = new PointF(s.X - si.Width, s.Y - si.Height / 2);
                                // sb is still the black brush left over from the last legend
                                // entry.
                                g.DrawString(str, m_Font, sb, s);
                                // The Contains check keeps coordinates distinct, so two named
                                // lines at the same position add only one point to the chain.
                                if (!arySy.Contains(l.Sy)) arySy.Add(l.Sy);
                            }
                        }
                        else
                        {
                            Pen pen = new Pen(Color.LightGray, .1f);
                            pen.DashStyle = DashStyle.DashDot;
                            // The X coordinate is converted to the page. The name is then centred
                            // horizontally and set half a text height below the line's lower end.
                            PointF s = new PointF(baseP.X + scale * l.Sx, baseP.Y + 15);
                            PointF e = new PointF(baseP.X + scale * l.Sx, baseP.Y - scale * m_Fd.DrawingArea.Height - 20);
                            g.DrawLine(pen, s, e);

                            if (l.Name != string.Empty)
                            {
                                str = l.Name;
                                SizeF si = g.MeasureString("XXX", m_Font);
                                s = new PointF(s.X - si.Width / 2, s.Y + si.Height / 2);
                                g.DrawString(str, m_Font, sb, s);
                                if (!arySx.Contains(l.Sx)) arySx.Add(l.Sx);
                            }
                        }
                    }
                }

                //[X]
                if (arySx.Count > 1)
                {
                    arySx.Sort();
                    Pen pen = new Pen(Color.Green, .1f);
                    pen.DashStyle = DashStyle.Solid;
                    SolidBrush sbp = new SolidBrush(Color.Green);
                    // Iterates over adjacent pairs, so n coordinates give n - 1 spans.
                    for (int i = 0; i < arySx.Count - 1; i++)
                    {
                        float sx = arySx[i];
                        float ex = arySx[i + 1];
                        PointF s = new PointF(baseP.X + scale * sx, baseP.Y + 12);
                        PointF e = new PointF(baseP.X + scale * ex, baseP.Y + 12);
                        g.DrawLine(pen, s, e);
                        g.DrawEllipse(pen, new RectangleF(new PointF(s.X - .25f, s.Y - .25f), new SizeF(.5f, .5f)));
                        g.DrawEllipse(pen, new RectangleF(new PointF(e.X - .25f, e.Y - .25f), new SizeF(.5f, .5f)));

                        // The label is the model distance itself, not a scaled value, and it uses
                        // the default float-to-string format.
                        str = (ex - sx).ToString();
                        SizeF ss = g.MeasureString(str, font);
                        // The label is centred on the span's midpoint and placed one text height
                        // above the chain line.
                        PointF lp = new PointF(baseP.X + scale * (sx + ex) / 2f - ss.Width / 2, baseP.Y + 12 - ss.Height);
                        g.DrawString(str, font, sbp, lp);
                    }
                }

                //[Y]
                if (arySy.Count > 1)
                {
                    // Same chain for Y, drawn 13 left of the frame with the span labels rotated.
                    arySy.Sort();
                    Pen pen = new Pen(Color.Green, .1f);
                    pen.DashStyle = DashStyle.Solid;
                    SolidBrush sbp = new SolidBrush(Color.Green);
                    for (int i = 0; i < arySy.Count - 1; i++)
                    {
                        float sy = arySy[i];
                        float ey = arySy[i + 1];
                        PointF s = new PointF(baseP.X - 13, baseP.Y - scale * sy);
                        PointF e = new PointF(baseP.X - 13, baseP.Y - scale * ey);
                        g.DrawLine(pen, s, e);
                        g.DrawEllipse(pen, new RectangleF(new PointF(s.X - .25f, s.Y - .25f), new SizeF(.5f, .5f)));
                        g.DrawEllipse(pen, new RectangleF(new PointF(e.X - .25f, e.Y - .25f), new SizeF(.5f, .5f)));

                        str = (ey - sy).ToString();
                        SizeF ss = g.MeasureString(str, font);
                        // After the -90 degree rotation, text runs upward from lp and its height
                        // extends to the right. Subtracting the text height from X puts the label
                        // just left of the chain line. Adding half the text width to Y centres it
                        // on the span's midpoint.
                        PointF lp = new PointF(baseP.X - 13 - ss.Height, baseP.Y - scale * (sy + ey) / 2 + ss.Width / 2);
                        // The transform is reset before translating so rotations do not
                        // accumulate, and reset again afterwards so later unrotated drawing stays
                        // in plain page coordinates. The same pattern is used for every rotated
                        // label below.
                        g.ResetTransform();
                        g.TranslateTransform(lp.X, lp.Y);
                        g.RotateTransform(-90);
                        g.DrawString(str, font, sbp, new PointF(0, 0));
                        g.ResetTransform();
                    }
                }

                // All plan annotations from here on use m_PlanFont in place of the header font.
                font = m_PlanFont;

                for (int i = 0; i < m_Dp.Points.Count; i++)
                {
                    // Only points on the Column1 layer are treated as columns.
                    if (m_Dp.Points[i].Layer == LayerEnum.Column1.ToString())
                    {
                        PointObject p = m_Dp.Points[i];
                        // Column is built from m_Fd, m_Dp and the point, and supplies the NL value
                        // printed beside the square.
                        Column c = new Column(m_Fd, m_Dp, p);

                        // Each column square is 150 model units wide and centred on the point.
                        // With scale 0.01 it is 1.5 wide.
                        SizeF ss = new SizeF(scale * 150, scale * 150);
                        PointF ltl = new PointF(baseP.X + scale * p.X - ss.Width / 2, baseP.Y - scale * p.Y + ss.Height / 2);
                        PointF ltr = new PointF(baseP.X + scale * p.X + ss.Width / 2, baseP.Y - scale * p.Y + ss.Height / 2);
                        PointF lrr = new PointF(baseP.X + scale * p.X + ss.Width / 2, baseP.Y - scale * p.Y - ss.Height / 2);
                        PointF lrl = new PointF(baseP.X + scale * p.X - ss.Width / 2, baseP.Y - scale * p.Y - ss.Height / 2);
                        PointF[] aryPoint = new PointF[] { ltl, ltr, lrr, lrl };
                        Pen pen = new Pen(Color.Red, .2f);
                        g.DrawPolygon(pen, aryPoint);

                        //軸力
                        if (m_Fd.UseSpanTable == false)
                        {
                            str = c.NL.ToString("0.0");
                            // NL is printed with one decimal. It starts at the square's right
                            // edge, and its Y is the point's page Y minus 1.5 square heights,
                            // which places it above the square. It is only drawn when UseSpanTable
                            // is false.
                            PointF mp = new PointF(baseP.X + scale * p.X + ss.Width / 2, baseP.Y - scale * p.Y - 1.5f * ss.Height);
                            g.DrawString(str, font, sb, mp);
                        }
                    }
                }

                //壁廻り
                for (int i = 0; i < m_Dp.Lines.Count; i++)
                {
                    // location stays at the enum's zero value when no outline is returned.
                    // Otherwise it is where this line's midpoint lies relative to the outline
                    // polygon, and it decides which side of a wall the labels go on.
                    PolygonLocationEnum location = 0;

                    // GetOutline is called once for every line in m_Dp.Lines, including lines that
                    // are not walls.
                    PolygonObject outline = m_Fd.GetOutline(m_Dp);
                    if (outline != null) location = outline.GetLocation(m_Dp.Lines[i].MidPoint);

                    if (m_Dp.Lines[i].Layer == LayerEnum.Wall1.ToString())
                    {
                        LineObject l = m_Dp.Lines[i];

                        // Wall supplies the type, the length and the force values used for styling
                        // and labelling below.
                        Wall w = new Wall(m_Fd, m_Dp, l);
                        float thicknessScale = scale * 100;
                        // Band thickness is 100 model units by default, 80 for support walls and
                        // 60 for partition walls.
                        if (w.Type == WallTypeEnum.Support) thicknessScale = scale * 100 * 0.8f;
                        else if (w.Type == WallTypeEnum.Partition) thicknessScale = scale * 60f;

                        // sl and sr are the wall's ends on the page. The band corners are offset
                        // by half the thickness across the wall: in Y for horizontal lines, and in
                        // X for any line not flagged horizontal.
                        PointF sl = new PointF(baseP.X + scale * l.Left.X, baseP.Y - scale * l.Left.Y);
                        PointF sr = new PointF(baseP.X + scale * l.Right.X, baseP.Y - scale * l.Right.Y);
                        PointF ltopl = new PointF(sl.X, sl.Y - thicknessScale / 2f);
                        PointF lbl = new PointF(sl.X, sl.Y + thicknessScale / 2f);

                        PointF ltopr = new PointF(sr.X, sr.Y - thicknessScale / 2f);
                        PointF lbr = new PointF(sr.X, sr.Y + thicknessScale / 2f);

                        // A non-horizontal line is banded in X only, as a vertical wall would be.
                        if (l.IsHorizontal == false)
                        {
                            ltopl = new PointF(sl.X - thicknessScale / 2f, sl.Y);
                            lbl = new PointF(sl.X + thicknessScale / 2f, sl.Y);

                            ltopr = new PointF(sr.X - thicknessScale / 2f, sr.Y);
                            lbr = new PointF(sr.X + thicknessScale / 2f, sr.Y);
                        }

                        // The corners run end-to-end along one side and back along the other, so
                        // the polygon is a closed band rather than a crossed shape.
                        PointF[] aryPoints = new PointF[] { ltopl, lbl, lbr, ltopr };

                        //フレーム位置線つき袖壁(応力得られる）
                        if (w.Type == WallTypeEnum.Bearing)
                        {
                            // Each wall type gets exactly one drawing style. Bearing walls are
                            // filled blue.
                            sb = new SolidBrush(Color.Blue);
                            g.FillPolygon(sb, aryPoints);
                        }
                        //支持部材（応力得られない)
                        else if (w.Type == WallTypeEnum.Support)
                        {
                            // Support walls are drawn as a thin blue outline.
                            Pen p = new Pen(Color.Blue, .1f);
                            g.DrawPolygon(p, aryPoints);
                        }
                        //間仕切り壁（応力得られない)
                        else if (w.Type == WallTypeEnum.Partition)
                        {
                            // Partition walls are drawn as a dotted blue outline.
                            Pen p = new Pen(Color.Blue, .1f);
                            p.DashStyle = DashStyle.Dot;
                            g.DrawPolygon(p, aryPoints);
                        }
                        //応力傾向が異なる建屋に取り囲まれた袖壁、応力得られる、長さが取れない（出力上はフレーム位置線とする）
                        else if (w.Type == WallTypeEnum.FrameBearing || w.Type == WallTypeEnum.NativeBearing)
                        {
                            // FrameBearing and NativeBearing walls get no band. They are drawn as
                            // a dashed line along the wall, with a crossed red square 150 model
                            // units wide at each end.
                            Pen p = new Pen(Color.Blue, .5f);
                            p.DashStyle = DashStyle.Dash;
                            g.DrawLine(p, sl, sr);

                            // The end squares match the size of the column squares.
                            SizeF ss = new SizeF(scale * 150, scale * 150);

                            // Each end is first copied into a PointObject in model coordinates,
                            // and only then converted to page coordinates through baseP and scale.
                            PointObject pl = new PointObject(l.Left);
                            PointF ltl = new PointF(baseP.X + scale * pl.X - ss.Width / 2, baseP.Y - scale * pl.Y + ss.Height / 2);
                            PointF ltr = new PointF(baseP.X + scale * pl.X + ss.Width / 2, baseP.Y - scale * pl.Y + ss.Height / 2);
                            PointF lrr = new PointF(baseP.X + scale * pl.X + ss.Width / 2, baseP.Y - scale * pl.Y - ss.Height / 2);
                            PointF lrl = new PointF(baseP.X + scale * pl.X - ss.Width / 2, baseP.Y - scale * pl.Y - ss.Height / 2);
                            PointF[] aryPoint = new PointF[] { ltl, ltr, lrr, lrl };
                            p = new Pen(Color.Red, .2f);
                            g.DrawPolygon(p, aryPoint);
                            g.DrawLine(p, ltl, lrr);
                            g.DrawLine(p, ltr, lrl);

                            // The same crossed square is drawn at the right end.
                            PointObject pr = new PointObject(l.Right);
                            ltl = new PointF(baseP.X + scale * pr.X - ss.Width / 2, baseP.Y - scale * pr.Y + ss.Height / 2);
                            ltr = new PointF(baseP.X + scale * pr.X + ss.Width / 2, baseP.Y - scale * pr.Y + ss.Height / 2);
                            lrr = new PointF(baseP.X + scale * pr.X + ss.Width / 2, baseP.Y - scale * pr.Y - ss.Height / 2);
                            lrl = new PointF(baseP.X + scale * pr.X - ss.Width / 2, baseP.Y - scale * pr.Y - ss.Height / 2);
                            PointF[] aryPoint2 = new PointF[] { ltl, ltr, lrr, lrl };
                            p = new Pen(Color.Red, .2f);
                            g.DrawPolygon(p, aryPoint2);
                            g.DrawLine(p, ltl, lrr);
                            g.DrawLine(p, ltr, lrl);


                        }


                        // isRight is true when the midpoint lies in the Ceil or Floor region of
                        // the outline, and it is forced true for partitions. For horizontal walls,
                        // false puts the length label below the wall and the axial force above it;
                        // true swaps them. The two labels always end up on opposite sides of the
                        // wall.
                        bool isRight = location == PolygonLocationEnum.Ceil || location == PolygonLocationEnum.Floor;
                        if (w.Type == WallTypeEnum.Partition) isRight = true;

                        sb = new SolidBrush(Color.Black);
                        // rl is the wall in page coordinates. Its MidPoint and end properties are
                        // used as the anchors for every label below.
                        LineObject rl = new LineObject(sl, sr);
                        // The length is rounded to a whole number and prefixed with "L". The code
                        // only draws it for Bearing walls.
                        str = "L" + w.Length.ToString("0");
                        SizeF rs = g.MeasureString(str, font);
                        PointF rp = PointF.Empty;




                        // The gap scale*50 is half the standard 100-unit thickness, so labels sit
                        // just outside the band. An extra quarter text height pads the label on
                        // the lower side.
                        if (w.Type == WallTypeEnum.Bearing)
                        {
                            if (l.IsHorizontal)
                            {
                                // When placed above the wall, the label's full height is also
                                // subtracted so that its bottom edge sits at the gap.
                                if (isRight == false) rp = new PointF(rl.MidPoint.X - rs.Width / 2f, rl.MidPoint.Y + scale * 50 + rs.Height / 4f);
                                else rp = new PointF(rl.MidPoint.X - rs.Width / 2f, rl.MidPoint.Y - scale * 50 - rs.Height);
                                g.DrawString(str, font, sb, rp);
                            }
                            else
                            {
                                // For vertical walls the rotated label starts to the right of the
                                // band when isRight is false and to the left of it when true,
                                // centred on the midpoint by half the text width.
                                if (isRight == false) rp = new PointF(rl.MidPoint.X + scale * 50 + rs.Height / 4f, rl.MidPoint.Y + rs.Width / 2);
                                else rp = new PointF(rl.MidPoint.X - scale * 50 - rs.Height, rl.MidPoint.Y + rs.Width / 2);
                                g.ResetTransform();
                                g.TranslateTransform(rp.X, rp.Y);
                                g.RotateTransform(-90);
                                g.DrawString(str, font, sb, new PointF(0, 0));
                                g.ResetTransform();
                            }
                        }

                        // Bearing and Support walls show NL with one decimal, at the midpoint, on
                        // the opposite side from the length label.
                        if (w.Type == WallTypeEnum.Bearing || w.Type == WallTypeEnum.Support)
                        {
                            //軸力
                            str = w.NL.ToString("0.0");
                            // The measurement is redone for the new string, since the offsets
                            // depend on this label's own size.
                            rs = g.MeasureString(str, font);

                            // Note that the isRight test is inverted compared with the length
                            // label, which is what keeps the two labels on opposite sides.
                            if (l.IsHorizontal)
                            {
                                if (isRight) rp = new PointF(rl.MidPoint.X - rs.Width / 2f, rl.MidPoint.Y + scale * 50 + rs.Height / 4f);
                                else rp = new PointF(rl.MidPoint.X - rs.Width / 2f, rl.MidPoint.Y - scale * 50 - rs.Height);
                                g.DrawString(str, font, sb, rp);
                            }
                            else
                            {
                                if (isRight) rp = new PointF(rl.MidPoint.X + scale * 50 + rs.Height / 4f, rl.MidPoint.Y + rs.Width / 2);
                                else rp = new PointF(rl.MidPoint.X - scale * 50 - rs.Height, rl.MidPoint.Y + rs.Width / 2);
                                g.ResetTransform();
                                g.TranslateTransform(rp.X, rp.Y);
                                g.RotateTransform(-90);
                                g.DrawString(str, font, sb, new PointF(0, 0));
                                g.ResetTransform();
                            }
                        }

                        else if (w.Type == WallTypeEnum.FrameBearing)
                        {
                            // FrameBearing walls show two values instead of one: NLLeft near the
                            // left (or top) end and NLRight near the right (or bottom) end.
                            str = w.NLLeft.ToString("0.0");
                            rs = g.MeasureString(str, font);
                            if (l.IsHorizontal)
                            {
                                // The left value starts exactly at rl.Left.X, so it is
                                // left-aligned to the wall end.
                                if (isRight) rp = new PointF(rl.Left.X, rl.Left.Y + scale * 50 + rs.Height / 4f);
                                else rp = new PointF(rl.Left.X, rl.Left.Y - scale * 50 - rs.Height);
                                g.DrawString(str, font, sb, rp);
                            }
                            else
                            {
                                // Vertical walls anchor this value at rl.Top and centre it there
                                // by half the text width.
                                if (isRight) rp = new PointF(rl.Top.X + scale * 50 + rs.Height / 4f, rl.Top.Y + rs.Width / 2);
                                else rp = new PointF(rl.Top.X - scale * 50 - rs.Height, rl.Top.Y + rs.Width / 2);
                                g.ResetTransform();
                                g.TranslateTransform(rp.X, rp.Y);
                                g.RotateTransform(-90);
                                g.DrawString(str, font, sb, new PointF(0, 0));
                                g.ResetTransform();
                            }



                            // The right value is drawn next, anchored to the other end of the
                            // wall.
                            str = w.NLRight.ToString("0.0");
                            rs = g.MeasureString(str, font);
                            if (l.IsHorizontal)
                            {
                                // Subtracting the text width right-aligns the value to rl.Right.X,
                                // so it ends at the wall end.
                                if (isRight) rp = new PointF(rl.Right.X - rs.Width, rl.Right.Y + scale * 50 + rs.Height / 4f);
                                else rp = new PointF(rl.Right.X - rs.Width, rl.Right.Y - scale * 50 - rs.Height);
                                g.DrawString(str, font, sb, rp);
                            }
                            else
                            {
                                // The vertical case anchors at rl.Bottom, again centred by half
                                // the text width.
                                if (isRight) rp = new PointF(rl.Bottom.X + scale * 50 + rs.Height / 4f, rl.Bottom.Y + rs.Width / 2);
                                else rp = new PointF(rl.Bottom.X - scale * 50 - rs.Height, rl.Bottom.Y + rs.Width / 2);
                                g.ResetTransform();
                                g.TranslateTransform(rp.X, rp.Y);
                                g.RotateTransform(-90);
                                g.DrawString(str, font, sb, new PointF(0, 0));
                                g.ResetTransform();
                            }
                        }
                        else if (w.Type == WallTypeEnum.NativeBearing)
                        {
                            // NativeBearing walls show the strings NoticeLeft and NoticeRight
                            // instead of numbers, placed at the wall ends.
                            str = w.NoticeLeft;
                            rs = g.MeasureString(str, font);
                            if (l.IsHorizontal)
                            {
                                if (isRight) rp = new PointF(rl.Left.X, rl.Left.Y + scale * 50f + rs.Height / 4f);
                                else rp = new PointF(rl.Left.X, rl.Left.Y - scale * 50 - rs.Height);
                                g.DrawString(str, font, sb, rp);
                            }
                            else
                            {
                                // For vertical walls the rotated text starts at rl.Top.Y and runs
                                // upward from there.
                                if (isRight) rp = new PointF(rl.Bottom.X + scale * 50f + rs.Height / 4f, rl.Top.Y);
                                else rp = new PointF(rl.Bottom.X - scale * 50 - rs.Height, rl.Top.Y);
                                g.ResetTransform();
                                g.TranslateTransform(rp.X, rp.Y);
                                g.RotateTransform(-90);
                                g.DrawString(str, font, sb, new PointF(0, 0));
                                g.ResetTransform();
                            }

                            // The right-hand notice is drawn with the same placement rules at the
                            // other end.
                            str = w.NoticeRight;
                            rs = g.MeasureString(str, font);
                            if (l.IsHorizontal)
                            {
                                if (isRight) rp = new PointF(rl.Right.X - rs.Width, rl.Right.Y + scale * 50f + rs.Height / 4f);
                                else rp = new PointF(rl.Right.X - rs.Width, rl.Right.Y - scale * 50 - rs.Height);
                                g.DrawString(str, font, sb, rp);
                            }
                            else
                            {
                                // Starting the text a full text width past rl.Bottom.Y makes the
                                // upward-running text end at rl.Bottom.Y.
                                if (isRight) rp = new PointF(rl.Top.X + scale * 50f + rs.Height / 4f, rl.Bottom.Y + rs.Width);
                                else rp = new PointF(rl.Top.X - scale * 50 - rs.Height, rl.Bottom.Y + rs.Width);
                                g.ResetTransform();
                                g.TranslateTransform(rp.X, rp.Y);
                                g.RotateTransform(-90);
                                g.DrawString(str, font, sb, new PointF(0, 0));
                                g.ResetTransform();
                            }
                        }

                        //仕様
                        if (w.Type == WallTypeEnum.Bearing)
                        {
                            // Bearing walls also show NSLeft and NSRight in brackets, one row
                            // further from the wall than NL and on the same side as NL. When the
                            // combined text is wider than the wall's page length, it is drawn as
                            // one string centred on the midpoint. Otherwise the two values are
                            // drawn separately at the two ends.
                            str = "(" + w.NSLeft.ToString("0.0") + ")" + "(" + w.NSRight.ToString("0.0") + ")";
                            rs = g.MeasureString(str, font);

                            // Compares the text width with the wall's length on the page. For
                            // example, with scale 0.01 a wall of length 910 is 9.1 units long, so
                            // a combined label 12 units wide takes the centred branch.
                            if (rs.Width > scale * w.Length)
                            {
                                if (l.IsHorizontal)
                                {
                                    // An offset of one text height below, or 1.8 text heights
                                    // above, stacks this row beyond the NL row on that side.
                                    if (isRight) rp = new PointF(rl.MidPoint.X - rs.Width / 2, rl.Left.Y + scale * 50 + rs.Height);
                                    else rp = new PointF(rl.MidPoint.X - rs.Width / 2, rl.Left.Y - scale * 50 - 1.8f * rs.Height);
                                    g.DrawString(str, font, sb, rp);
                                }
                                else
                                {
                                    if (isRight) rp = new PointF(rl.Bottom.X + scale * 50 + rs.Height, rl.MidPoint.Y + rs.Width / 2);
                                    else rp = new PointF(rl.Bottom.X - scale * 50 - 1.8f * rs.Height, rl.MidPoint.Y + rs.Width / 2);
                                    g.ResetTransform();
                                    g.TranslateTransform(rp.X, rp.Y);
                                    g.RotateTransform(-90);
                                    g.DrawString(str, font, sb, new PointF(0, 0));
                                    g.ResetTransform();
                                }
                            }
                            else
                            {
                                // This is the split case: each bracketed value is drawn at its own
                                // end of the wall.
                                str = "(" + w.NSLeft.ToString("0.0") + ")";
                                rs = g.MeasureString(str, font);
                                if (l.IsHorizontal)
                                {
                                    if (isRight) rp = new PointF(rl.Left.X, rl.Left.Y + scale * 50 + rs.Height);
                                    else rp = new PointF(rl.Left.X, rl.Left.Y - scale * 50 - 1.8f * rs.Height);
                                    g.DrawString(str, font, sb, rp);
                                }
                                else
                                {
                                    // Vertical walls anchor this value at rl.Top.Y, with the
                                    // rotated text running upward from there.
                                    if (isRight) rp = new PointF(rl.Bottom.X + scale * 50 + rs.Height, rl.Top.Y);
                                    else rp = new PointF(rl.Bottom.X - scale * 50 - 1.8f * rs.Height, rl.Top.Y);
                                    g.ResetTransform();
                                    g.TranslateTransform(rp.X, rp.Y);
                                    g.RotateTransform(-90);
                                    g.DrawString(str, font, sb, new PointF(0, 0));
                                    g.ResetTransform();
                                }

                                // The right-hand bracketed value is drawn at the opposite end.
                                str = "(" + w.NSRight.ToString("0.0") + ")";
                                rs = g.MeasureString(str, font);
                                if (l.IsHorizontal)
                                {
                                    if (isRight) rp = new PointF(rl.Right.X - rs.Width, rl.Right.Y + scale * 50 + rs.Height);
                                    else rp = new PointF(rl.Right.X - rs.Width, rl.Right.Y - scale * 50 - 1.8f * rs.Height);
                                    g.DrawString(str, font, sb, rp);
                                }
                                else
                                {
                                    if (isRight) rp = new PointF(rl.Top.X + scale * 50 + rs.Height, rl.Bottom.Y + rs.Width);
                                    else rp = new PointF(rl.Top.X - scale * 50 - 1.8f * rs.Height, rl.Bottom.Y + rs.Width);
                                    g.ResetTransform();
                                    g.TranslateTransform(rp.X, rp.Y);
                                    g.RotateTransform(-90);
                                    g.DrawString(str, font, sb, new PointF(0, 0));
                                    g.ResetTransform();
                                }
                            }
                        }

                        else if (w.Type == WallTypeEnum.FrameBearing)
                        {
                            // FrameBearing walls take their bracketed values from the plus pair or
                            // the minus pair according to isPlus, so the positive and negative
                            // sheets show different numbers.
                            float pns = w.NSLeftPlus;
                            float pne = w.NSRightPlus;
                            // The minus values replace the plus values only on the
                            // negative-loading pass.
                            if (isPlus == false)
                            {
                                pns = w.NSLeftMinus;
                                pne = w.NSRightMinus;
                            }

                            // The left value is placed one row beyond NLLeft. On the upper side it
                            // uses 2 text heights, compared with 1.8 for Bearing walls.
                            str = "(" + pns.ToString("0.0") + ")";
                            rs = g.MeasureString(str, font);
                            if (l.IsHorizontal)
                            {
                                // Below the wall the offset is one text height; above it, the
                                // label is pushed up by two text heights.
                                if (isRight) rp = new PointF(rl.Left.X, rl.Left.Y + scale * 50 + rs.Height);
                                else rp = new PointF(rl.Left.X, rl.Left.Y - scale * 50 - 2 * rs.Height);
                                g.DrawString(str, font, sb, rp);
                            }
                            else
                            {
                                // For vertical walls the rotated value is centred at rl.Top by
                                // half the text width.
                                if (isRight) rp = new PointF(rl.Top.X + scale * 50 + rs.Height, rl.Top.Y + rs.Width / 2);
                                else rp = new PointF(rl.Top.X - scale * 50 - 2 * rs.Height, rl.Top.Y + rs.Width / 2);
                                g.ResetTransform();
                                g.TranslateTransform(rp.X, rp.Y);
                                g.RotateTransform(-90);
                                g.DrawString(str, font, sb, new PointF(0, 0));
                                g.ResetTransform();
                            }

                            // The right value is placed at the other end of the wall.
                            str = "(" + pne.ToString("0.0") + ")";
                            rs = g.MeasureString(str, font);
                            if (l.IsHorizontal)
                            {
                                if (isRight) rp = new PointF(rl.Right.X - rs.Width, rl.Right.Y + scale * 50 + rs.Height);
                                else rp = new PointF(rl.Right.X - rs.Width, rl.Right.Y - scale * 50 - 2 * rs.Height);
                                g.DrawString(str, font, sb, rp);
                            }
                            else
                            {
                                // This right value is anchored and centred at rl.Bottom.
                                if (isRight) rp = new PointF(rl.Bottom.X + scale * 50 + rs.Height, rl.Bottom.Y + rs.Width / 2);
                                else rp = new PointF(rl.Bottom.X - scale * 50 - 2 * rs.Height, rl.Bottom.Y + rs.Width / 2);
                                g.ResetTransform();
                                g.TranslateTransform(rp.X, rp.Y);
                                g.RotateTransform(-90);
                                g.DrawString(str, font, sb, new PointF(0, 0));
                                g.ResetTransform();
                            }
                        }
                    }
                }
            }
            catch (Exception ex) { throw new ApplicationException(ex.Message + "(" + this.Name + ".OutputPlan"); }
            finally
            {
                // The coordinate lists are dropped whether the drawing completed or failed.
                arySx = null;
                arySy = null;
            }
        }
    }
}
