/*
 * Draws one page of the footing-beam check report: a scaled elevation of the footing, with its
 * walls, columns, vent holes and moment diagrams, followed by the text of the beam check. Each
 * call draws at most one footing and then returns, and paging state is shared across calls through
 * m_ProcIndex, m_ProcSubIndex, m_Break and m_Bottom. A sub-index of zero means the footing is
 * starting fresh, so the legend and the elevation are drawn and the text begins at its first line.
 * A non-zero sub-index resumes a footing's text on a new page without the drawing. Check lines
 * containing " NG" are printed in red, and a deduplicated warning is added to m_Sb.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Resources;
using System.Windows.Forms;
using System.Collections.Generic;
using SYRALIO;

namespace FootingDesigner
{
	public partial class frmResult : System.Windows.Forms.Form
	{
		/// <summary>
		/// Renders the current page into g and leaves the paging fields set for the next call. When
		/// m_Break comes back true, more output remains and the caller should call again on a new
		/// page. When it comes back false, the last footing has been fully printed.
		/// </summary>
		private void OutputCheckFooting(Graphics g)
		{
			// Working lists are created fresh on every call and are cleared again in the finally
			// block, so no list contents carry over between pages.
			List<LineObject> xLines = new List<LineObject>();
			List<Footing> xFootings = null;
			List<Wall> xWalls = null;
			List<Column> xColumns = null;
			List<float> xSteps = null;
			
			try
			{
				// Page width and height, followed by the left, right, top and bottom margins and a
				// gap. All of these are in the Graphics' drawing units.
				float pw = 210f;
				float ph = 297f;
				float pl = 30f;
				float pr = 20f;
				float pt = 30f;
				float pb = 18.5f;
				float pp = 20f;
				// The drawing area is the page width minus the side margins, and half the page
				// height (minus the gap) minus the top and bottom margins. With these values it is
				// 210-30-20 = 160 wide and (297-20)/2-30-18.5 = 90 high.
				float pcw = pw - pl - pr;
				float pch = (ph - pp) / 2f - pt - pb;
				// Total elevation height, from the base up to the top of the first floor, that the
				// drawing must fit vertically.
				float dh = m_Fd.FloorLevel + m_Fd.FloorHeight[0];
				float widthScale = pcw / m_Fd.DrawingArea.Width;
				// The horizontal scale fits whichever plan dimension is larger into the content
				// width. This lets the same scale serve both horizontal footings (which use the
				// width) and vertical footings (which use the height). For example, with an area
				// of 16000 by 8000, the scale is 160/16000 = 0.01.
				if( pcw / m_Fd.DrawingArea.Height < widthScale ) widthScale = pcw / m_Fd.DrawingArea.Height;
				float heightScale = pch / dh;
				float scale = widthScale;
				// The smaller of the horizontal and vertical fits is used as the single scale. For
				// example, with dh = 3400 the vertical fit is 90/3400 ≈ 0.026, so 0.01 is kept.
				if( heightScale < widthScale ) scale = heightScale;
				// px/py is the text cursor and pl2 is the line advance. py is moved down by pl2
				// before each text line is drawn.
				float px = 20f;
				float py = 15f;
				float pl2 = 4f;
				SolidBrush xBrushBlack = new SolidBrush(Color.Black);
				SolidBrush xBrushRed = new SolidBrush(Color.Red);
				Font xFont = new Font("ＭＳ ゴシック", 9f);
				// Numeric labels on the drawing use the form's stress font, while the headings and
				// the check text use the Gothic fonts created here.
				Font xFont2 = this.m_StressFont;
				string s = string.Empty;
				// The section heading is drawn only on the first page of this output. Any page
				// that continues a break skips it.
				if( ! m_Break )
				{
					s = "【基礎梁の詳細検定】";
					g.DrawString(s, xFont, xBrushBlack, new PointF(px,py));
				} // if
				// The legend for the abbreviations is printed on each page that starts a new
				// footing, because those pages also carry the elevation drawing.
				if( m_ProcSubIndex == 0 )
				{
					py += pl2;
					s = "  ※壁・柱に表記された括弧無しの数値は長期軸力を、括弧内の数値は短期軸力を示す（kN）。";
					g.DrawString(s, new Font("ＭＳ ゴシック", 8f), xBrushBlack, new PointF(px,py));
					py += pl2;
					s = "  (凡例) w…設計荷重, ML…長期曲げﾓｰﾒﾝﾄ, QL…長期せん断力, MH…水平荷重時の壁中央の曲げﾓｰﾒﾝﾄ, QH…水平荷重時のせん断力\r\n";
					g.DrawString(s, new Font("ＭＳ ゴシック", 8f), xBrushBlack, new PointF(px,py));
					py += pl2;
					s = "         MF…水平荷重時のﾌｪｲｽ位置の曲げﾓｰﾒﾝﾄ, MS…短期曲げﾓｰﾒﾝﾄ, QS…短期せん断力, j…応力中心間距離\r\n";
					g.DrawString(s, new Font("ＭＳ ゴシック", 8f), xBrushBlack, new PointF(px,py));
					py += pl2;
					s = "         atL…長期応力で決まる必要鉄筋量, atS…短期応力で決まる必要鉄筋量, pw…あばら筋比, p…ｽﾀｰﾗｯﾌﾟﾋﾟｯﾁ\r\n";
					g.DrawString(s, new Font("ＭＳ ゴシック", 8f), xBrushBlack, new PointF(px,py));
				} // if
				Pen xPen = null;
				PointF p1 = PointF.Empty;
				PointF p2 = PointF.Empty;
				PointF pt2 = PointF.Empty;
				SizeF size;
				// Model origin on the page: model x maps to bp.X + scale*x, and a model height h
				// maps to bp.Y - scale*h. Heights therefore go up the page, and bp.Y leaves room
				// above it for the full height dh.
				PointF bp = new PointF(pl, pt + pp + scale * dh);
				// The largest absolute mid-span long-term moment and the largest side horizontal
				// moment are taken across every footing's openings. All footings are therefore
				// drawn with a common diagram scale, not a per-page one.
				float maxGrobalMLmid = 0f;
				float maxGrobalMHside = 0f;
				foreach( Footing f in this.m_FootingList )
				{
					foreach( Opening op in f.Openings )
					{
						if( Math.Abs(op.MLmid) > maxGrobalMLmid ) maxGrobalMLmid = Math.Abs(op.MLmid);
						if( Math.Abs(op.MHleft) > maxGrobalMHside ) maxGrobalMHside = Math.Abs(op.MHleft);
						if( Math.Abs(op.MHright) > maxGrobalMHside ) maxGrobalMHside = Math.Abs(op.MHright);
					} // foreach
				} // foreach
				// Diagram scales: the largest mid moment is drawn 0.2 of the floor height tall,
				// and the largest side moment 0.6 of it. For example, with a floor height of 2900
				// and a maximum of 10, one unit of moment becomes 58 model units.
				float gridScaleML = 0.2f * this.m_Fd.FloorHeight[0] / maxGrobalMLmid;
				float gridScaleMH = 0.6f * this.m_Fd.FloorHeight[0] / maxGrobalMHside;
				// When no opening has a moment, the division above is by zero. These checks force
				// the scale to 0, so every diagram lies flat on its baseline.
				if( maxGrobalMLmid == 0f ) gridScaleML = 0f;
				if( maxGrobalMHside == 0f ) gridScaleMH = 0f;
				
				xWalls = new List<Wall>();
				xColumns = new List<Column>();
				xSteps = new List<float>();
				// The loop starts at the saved footing index. Every path through the body either
				// returns or reaches the last footing, so a single call handles only one footing.
				for( int i=this.m_ProcIndex; i<this.m_FootingList.Count; i++ )
				{
					xWalls.Clear();
					xColumns.Clear();
					xSteps.Clear();
					Footing f = m_FootingList[i];
					// A practically unbounded line along the footing's axis. It is used to collect
					// every footing, wall and column lying on the same grid line, so the elevation
					// shows the whole line and not just footing f.
					LineObject baseLine = new LineObject(new PointF(-99999f, f.LObject.Sy), new PointF(99999f, f.LObject.Ey));
					if( f.IsVertical ) baseLine = new LineObject(new PointF(f.LObject.Sx, -99999f), new PointF(f.LObject.Ex, 99999f));
					// The drawing part is done only when the footing starts fresh. A continued
					// page jumps straight to the remaining check text.
					if( this.m_ProcSubIndex == 0 ) // Footing, Wall, Column
					{
						// All footings overlapping the base line, sorted by FootingSortComparer.
						// The first footing's start and the last footing's end become the outer
						// stations of the dimension chain.
						xFootings = this.m_FootingList.FindAll(delegate(Footing obj) {return obj.LObject.IsDuplicate(baseLine);} );
						FootingSortComparer fc = new FootingSortComparer();
						xFootings.Sort(fc);
						if( xFootings.Count > 0 )
						{
							// A horizontal footing measures positions along x, and a vertical one
							// along y. This same choice is repeated for every element drawn below.
							if( f.IsHorizontal )
							{
								if( ! xSteps.Contains(xFootings[0].Sx) ) xSteps.Add(xFootings[0].Sx);
								if( ! xSteps.Contains(xFootings[xFootings.Count-1].Ex) ) xSteps.Add(xFootings[xFootings.Count-1].Ex);
							}
							else
							{
								if( ! xSteps.Contains(xFootings[0].Sy) ) xSteps.Add(xFootings[0].Sy);
								if( ! xSteps.Contains(xFootings[xFootings.Count-1].Ey) ) xSteps.Add(xFootings[xFootings.Count-1].Ey);
							}
						} // if
						// Walls on the Wall1 layer that overlap the base line are collected. A
						// FrameBearing wall also yields two synthetic Column1 points at its ends,
						// carrying the wall's end loads under the NL and NS keys.
						for( int j=0; j<m_Dp.Lines.Count; j++ )
						{
							if( m_Dp.Lines[j].Layer == LayerEnum.Wall1.ToString() )
							{
								LineObject lo = m_Dp.Lines[j];
								Wall w = new Wall(m_Fd, m_Dp, lo);
								if( lo.IsDuplicate(baseLine))
								{
									xWalls.Add(w);
									if( w.Type == WallTypeEnum.FrameBearing )
									{
										PointObject poL = new PointObject(w.Start);
										poL.Layer = LayerEnum.Column1.ToString();
										poL.Info.Set("NL", w.NLLeft);
										poL.Info.Set("NS", w.NSLeft);
										Column cL = new Column(m_Fd, m_Dp, poL);
										xColumns.Add(cL);
										PointObject poR = new PointObject(w.End);
										poR.Layer = LayerEnum.Column1.ToString();
										poR.Info.Set("NL", w.NLRight);
										poR.Info.Set("NS", w.NSRight);
										Column cR = new Column(m_Fd, m_Dp, poR);
										xColumns.Add(cR);
									}
								} // if
							} // if
						} // for j
						WallSortComparer wc = new WallSortComparer();
						xWalls.Sort(wc);
						// Actual Column1 points lying on the base line are added to the columns
						// created for FrameBearing walls. After that, all columns are sorted
						// together by ColumnSortComparer.
						for( int j=0; j<m_Dp.Points.Count; j++ )
						{
							if( m_Dp.Points[j].Layer == LayerEnum.Column1.ToString() )
							{
								PointObject po = m_Dp.Points[j];
								if( baseLine.Contains(po.Point,true) )
								{
									Column c = new Column(m_Fd, m_Dp, po);
									xColumns.Add(c);
								}
							}
						} // for j
						ColumnSortComparer cc = new ColumnSortComparer();
						xColumns.Sort(cc);
						xBrushBlack = new SolidBrush(Color.Black);
						xLines = GetBaseLines(f);
						// Grid lines: only lines with an empty tag are drawn, as light dash-dot
						// verticals running 5 units past the ground line and past the top height.
						// A horizontal grid line crosses the elevation at its y, which is why Sy
						// is used for it.
						for( int j=0; j<xLines.Count; j++ )
						{
							LineObject xLine = xLines[j];
							if( xLine.Tag == string.Empty )
							{
								xPen = new Pen(Color.LightGray, 0.1f);
								xPen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
								p1 = new PointF(bp.X + scale * xLine.Sx, bp.Y + 5f);
								p2 = new PointF(bp.X + scale * xLine.Sx, bp.Y - scale * dh - 5f);
								if( xLine.IsHorizontal)
								{
									p1 = new PointF(bp.X + scale * xLine.Sy, bp.Y + 5f);
									p2 = new PointF(bp.X + scale * xLine.Sy, bp.Y - scale * dh - 5f);
								} // if
								g.DrawLine(xPen, p1, p2);
								// The grid name is centred under the line's lower end.
								if( xLine.Name != string.Empty )
								{
									s = xLine.Name;
									size = g.MeasureString(s, xFont);
									pt2 = new PointF(p1.X - size.Width / 2, p1.Y + 5f);
									g.DrawString(s, xFont, xBrushBlack, pt2);
								} // if
							} // if
						} // for j
						// Ground line at the model base, extended 5 units past both ends of the
						// plan extent along the footing's axis.
						p1 = new PointF(bp.X - 5f, bp.Y);
						p2 = new PointF(bp.X + scale * m_Fd.DrawingArea.Width + 5f, bp.Y);
						if( f.IsVertical ) p2 = new PointF(bp.X + scale * m_Fd.DrawingArea.Height + 5f, bp.Y);
						// Reuses the last grid pen, so the ground line is drawn light grey
						// dash-dot. If GetBaseLines returned no untagged line, a pen of the same
						// style is created here.
						if( xPen == null )
						{
							xPen = new Pen(Color.LightGray, 0.1f);
							xPen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
						}
						g.DrawLine(xPen, p1, p2);
						
						
						// Footing outlines are drawn as rectangles in solid black. Each spans from
						// h1 above the base to h2 below it, between the footing's start and end.
						xPen = new Pen(Color.Black, 0.2f);
						xPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
						for( int j=0; j<xFootings.Count; j++ )
						{
							Footing xFooting = xFootings[j];
							p1 = new PointF(bp.X + scale * xFooting.Sx, bp.Y - scale * xFooting.h1);
							p2 = new PointF(bp.X + scale * xFooting.Ex, bp.Y - scale * xFooting.h1);
							if( xFooting.IsVertical)
							{
								p1 = new PointF(bp.X + scale * xFooting.Sy, bp.Y - scale * xFooting.h1);
								p2 = new PointF(bp.X + scale * xFooting.Ey, bp.Y - scale * xFooting.h1);
							} // if 転置
							g.DrawLine(xPen, p1, p2);
							p1 = new PointF(bp.X + scale * xFooting.Sx, bp.Y + scale * xFooting.h2);
							p2 = new PointF(bp.X + scale * xFooting.Ex, bp.Y + scale * xFooting.h2);
							if( xFooting.IsVertical )
							{
								p1 = new PointF(bp.X + scale * xFooting.Sy, bp.Y + scale * xFooting.h2);
								p2 = new PointF(bp.X + scale * xFooting.Ey, bp.Y + scale * xFooting.h2);
							} // if 転置
							g.DrawLine(xPen, p1, p2);
							p1 = new PointF(bp.X + scale * xFooting.Sx, bp.Y + scale * xFooting.h2);
							p2 = new PointF(bp.X + scale * xFooting.Sx, bp.Y - scale * xFooting.h1);
							if( xFooting.IsVertical )
							{
								p1 = new PointF(bp.X + scale * xFooting.Sy, bp.Y + scale * xFooting.h2);
								p2 = new PointF(bp.X + scale * xFooting.Sy, bp.Y - scale * xFooting.h1);
							} // if 転置
							g.DrawLine(xPen, p1, p2);
							p1 = new PointF(bp.X + scale * xFooting.Ex, bp.Y + scale * xFooting.h2);
							p2 = new PointF(bp.X + scale * xFooting.Ex, bp.Y - scale * xFooting.h1);
							if( xFooting.IsVertical )
							{
								p1 = new PointF(bp.X + scale * xFooting.Ey, bp.Y + scale * xFooting.h2);
								p2 = new PointF(bp.X + scale * xFooting.Ey, bp.Y - scale * xFooting.h1);
							} // if 転置
							g.DrawLine(xPen, p1, p2);

							// ベントホールを出力する
							xPen = new Pen(Color.Gray, 0.2f);
							for( int k=0; k<f.VentHoles.Count; k++ )
							{
								VentHole xVent = f.VentHoles[k];
								p1 = new PointF(bp.X + scale * xVent.Left.X, bp.Y - scale * xVent.Top);
								p2 = new PointF(bp.X + scale * xVent.Right.X, bp.Y - scale * xVent.Top);
								if( f.IsVertical )
								{
									p1 = new PointF(bp.X + scale * xVent.Left.Y, bp.Y - scale * xVent.Top);
									p2 = new PointF(bp.X + scale * xVent.Right.Y, bp.Y - scale * xVent.Top);
								} // if
								g.DrawLine(xPen, p1, p2);
								p1 = new PointF(bp.X + scale * xVent.Left.X, bp.Y - scale * xVent.Bottom);
								p2 = new PointF(bp.X + scale * xVent.Right.X, bp.Y - scale * xVent.Bottom);
								if( f.IsVertical )
								{
									p1 = new PointF(bp.X + scale * xVent.Left.Y, bp.Y - scale * xVent.Bottom);
									p2 = new PointF(bp.X + scale * xVent.Right.Y, bp.Y - scale * xVent.Bottom);
								} // if
								g.DrawLine(xPen, p1, p2);
								p1 = new PointF(bp.X + scale * xVent.Left.X, bp.Y - scale * xVent.Bottom);
								p2 = new PointF(bp.X + scale * xVent.Left.X, bp.Y - scale * xVent.Top);
								if( f.IsVertical )
								{
									p1 = new PointF(bp.X + scale * xVent.Left.Y, bp.Y - scale * xVent.Bottom);
									p2 = new PointF(bp.X + scale * xVent.Left.Y, bp.Y - scale * xVent.Top);
								} // if
								g.DrawLine(xPen, p1, p2);
								p1 = new PointF(bp.X + scale * xVent.Right.X, bp.Y - scale * xVent.Bottom);
								p2 = new PointF(bp.X + scale * xVent.Right.X, bp.Y - scale * xVent.Top);
								if( f.IsVertical )
								{
									p1 = new PointF(bp.X + scale * xVent.Right.Y, bp.Y - scale * xVent.Bottom);
									p2 = new PointF(bp.X + scale * xVent.Right.Y, bp.Y - scale * xVent.Top);
								} // if
								g.DrawLine(xPen, p1, p2);
								p1 = new PointF(bp.X + scale * xVent.Left.X, bp.Y - scale * xVent.Bottom);
								p2 = new PointF(bp.X + scale * xVent.Right.X, bp.Y - scale * xVent.Top);
								if( f.IsVertical )
								{
									p1 = new PointF(bp.X + scale * xVent.Left.Y, bp.Y - scale * xVent.Bottom);
									p2 = new PointF(bp.X + scale * xVent.Right.Y, bp.Y - scale * xVent.Top);
								} // if
								g.DrawLine(xPen, p1, p2);
								p1 = new PointF(bp.X + scale * xVent.Left.X, bp.Y - scale * xVent.Top);
								p2 = new PointF(bp.X + scale * xVent.Right.X, bp.Y - scale * xVent.Bottom);
								if( f.IsVertical )
								{
									p1 = new PointF(bp.X + scale * xVent.Left.Y, bp.Y - scale * xVent.Top);
									p2 = new PointF(bp.X + scale * xVent.Right.Y, bp.Y - scale * xVent.Bottom);
								} // if
								g.DrawLine(xPen, p1, p2);
							} // for k
						} // for j
						// Walls are drawn in green: solid for Bearing and dotted for other types.
						// Each wall also adds its two end stations to the dimension chain, and
						// Contains keeps a station that is already listed from being added twice.
						xPen = new Pen(Color.Green, 0.2f);
						for( int j=0; j<xWalls.Count; j++ )
						{
							Wall xWall = xWalls[j];
							if( xWall.Type == WallTypeEnum.Bearing ) xPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
							else xPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
							float step = xWall.Sx;
							if( f.IsVertical ) step = xWall.Sy;
							if( ! xSteps.Contains(step) ) xSteps.Add(step);
							if( ! xSteps.Contains(step+xWall.Length) ) xSteps.Add(step+xWall.Length);
							p1 = new PointF(bp.X + scale * xWall.Sx, bp.Y - scale * xWall.Bottom);
							p2 = new PointF(bp.X + scale * xWall.Ex, bp.Y - scale * xWall.Bottom);
							if( f.IsVertical )
							{
								p1 = new PointF(bp.X + scale * xWall.Sy, bp.Y - scale * xWall.Bottom);
								p2 = new PointF(bp.X + scale * xWall.Ey, bp.Y - scale * xWall.Bottom);
							} // if 転置
							g.DrawLine(xPen, p1, p2);
							p1 = new PointF(bp.X + scale * xWall.Sx, bp.Y - scale * xWall.Top);
							p2 = new PointF(bp.X + scale * xWall.Ex, bp.Y - scale * xWall.Top);
							if( f.IsVertical )
							{
								p1 = new PointF(bp.X + scale * xWall.Sy, bp.Y - scale * xWall.Top);
								p2 = new PointF(bp.X + scale * xWall.Ey, bp.Y - scale * xWall.Top);
							} // if 転置
							g.DrawLine(xPen, p1, p2);
							p1 = new PointF(bp.X + scale * xWall.Sx, bp.Y - scale * xWall.Bottom);
							p2 = new PointF(bp.X + scale * xWall.Sx, bp.Y - scale * xWall.Top);
							if( f.IsVertical )
							{
								p1 = new PointF(bp.X + scale * xWall.Sy, bp.Y - scale * xWall.Bottom);
								p2 = new PointF(bp.X + scale * xWall.Sy, bp.Y - scale * xWall.Top);
							} // if 転置
							g.DrawLine(xPen, p1, p2);
							p1 = new PointF(bp.X + scale * xWall.Ex, bp.Y - scale * xWall.Bottom);
							p2 = new PointF(bp.X + scale * xWall.Ex, bp.Y - scale * xWall.Top);
							if( f.IsVertical )
							{
								p1 = new PointF(bp.X + scale * xWall.Ey, bp.Y - scale * xWall.Bottom);
								p2 = new PointF(bp.X + scale * xWall.Ey, bp.Y - scale * xWall.Top);
							} // if 転置
							g.DrawLine(xPen, p1, p2);
							// The long-term axial force is centred at the top of Bearing and
							// Support walls.
							if( xWall.Type == WallTypeEnum.Bearing || xWall.Type == WallTypeEnum.Support ) // 支持壁面
							{
								s = xWall.NL.ToString("0.0");
								size = g.MeasureString(s, xFont2);
								pt2 = new PointF(bp.X + scale * xWall.MidPoint.X - size.Width / 2, bp.Y - scale * (xWall.Bottom + xWall.Height));
								if( f.IsVertical ) pt2 = new PointF(bp.X + scale * xWall.MidPoint.Y - size.Width / 2, bp.Y - scale * (xWall.Bottom + xWall.Height));
								g.DrawString(s, xFont2, xBrushBlack, pt2);
							} // if
							// Bearing walls also show their short-term end forces in parentheses.
							// The left one is placed one text height below the top, from the wall
							// start. The right one is placed two heights below and right-aligned
							// to the wall end, so the two labels do not overlap.
							if( xWall.Type == WallTypeEnum.Bearing ) // 耐力壁
							{
								s = "(" + xWall.NSLeft.ToString("0.0") + ")";
								size = g.MeasureString(s, xFont2);
								pt2 = new PointF(bp.X + scale * xWall.Sx, bp.Y - scale * (xWall.Bottom + xWall.Height) + size.Height);
								if( f.IsVertical ) pt2 = new PointF(bp.X + scale * xWall.Sy, bp.Y - scale * (xWall.Bottom + xWall.Height) + size.Height);
								g.DrawString(s, xFont2, xBrushBlack, pt2);
								s = "(" + xWall.NSRight.ToString("0.0") + ")";
								size = g.MeasureString(s, xFont2);
								pt2 = new PointF(bp.X + scale * xWall.Ex - size.Width, bp.Y - scale * (xWall.Bottom + xWall.Height) + 2*size.Height);
								if( f.IsVertical) pt2 = new PointF(bp.X + scale * xWall.Ey - size.Width, bp.Y - scale * (xWall.Bottom + xWall.Height) + 2*size.Height);
								g.DrawString(s, xFont2, xBrushBlack, pt2);
							} // if
						} // for j
						// Columns are drawn in aqua as rectangles mc units wide, centred on the
						// column's position along the axis, between Bottom and Top.
						xPen = new Pen(Color.Aqua, 0.2f);
						xPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
						float mc = 90f;
						for( int j=0; j<xColumns.Count; j++ )
						{
							Column xColumn = xColumns[j];
							p1 = new PointF(bp.X + scale * (xColumn.X - mc/2), bp.Y - scale * (xColumn.Bottom));
							p2 = new PointF(bp.X + scale * (xColumn.X - mc/2), bp.Y - scale * (xColumn.Top));
							if( f.IsVertical )
							{
								p1 = new PointF(bp.X + scale * (xColumn.Y - mc/2), bp.Y - scale * (xColumn.Bottom));
								p2 = new PointF(bp.X + scale * (xColumn.Y - mc/2), bp.Y - scale * (xColumn.Top));
							} // if 転置
							g.DrawLine(xPen, p1, p2);
							p1 = new PointF(bp.X + scale * (xColumn.X + mc/2), bp.Y - scale * (xColumn.Bottom));
							p2 = new PointF(bp.X + scale * (xColumn.X + mc/2), bp.Y - scale * (xColumn.Top));
							if( f.IsVertical )
							{
								p1 = new PointF(bp.X + scale * (xColumn.Y + mc/2), bp.Y - scale * (xColumn.Bottom));
								p2 = new PointF(bp.X + scale * (xColumn.Y + mc/2), bp.Y - scale * (xColumn.Top));
							} // if 転置
							g.DrawLine(xPen, p1, p2);
							p1 = new PointF(bp.X + scale * (xColumn.X - mc/2), bp.Y - scale * (xColumn.Bottom));
							p2 = new PointF(bp.X + scale * (xColumn.X + mc/2), bp.Y - scale * (xColumn.Bottom));
							if( f.IsVertical )
							{
								p1 = new PointF(bp.X + scale * (xColumn.Y - mc/2), bp.Y - scale * (xColumn.Bottom));
								p2 = new PointF(bp.X + scale * (xColumn.Y + mc/2), bp.Y - scale * (xColumn.Bottom));
							} // if 転置
							g.DrawLine(xPen, p1, p2);
							p1 = new PointF(bp.X + scale * (xColumn.X - mc/2), bp.Y - scale * (xColumn.Top));
							p2 = new PointF(bp.X + scale * (xColumn.X + mc/2), bp.Y - scale * (xColumn.Top));
							if( f.IsVertical )
							{
								p1 = new PointF(bp.X + scale * (xColumn.Y - mc/2), bp.Y - scale * (xColumn.Top));
								p2 = new PointF(bp.X + scale * (xColumn.Y + mc/2), bp.Y - scale * (xColumn.Top));
							} // if 転置
							g.DrawLine(xPen, p1, p2);
							// A column label shows NL alone when both NSPlus and NSMinus are zero,
							// and nothing if NL is also zero. Otherwise it shows
							// NL(NSPlus/NSMinus).
							if( xColumn.NSPlus == 0 && xColumn.NSMinus == 0 ) // 積雪荷重なし
							{
								if( xColumn.NL != 0 )
								{
									s = xColumn.NL.ToString("0.0");
									size = g.MeasureString(s, xFont2);
									// The label is rotated -90° so it reads upward, and is placed
									// to the left of the column face. Its reference point sits one
									// text width below the column top, so the rotated text ends
									// level with the top.
									pt2 = new PointF(bp.X + scale * (xColumn.X - mc/2) - size.Height, bp.Y - scale * (xColumn.Top) + size.Width);
									if( f.IsVertical ) pt2 = new PointF(bp.X + scale * (xColumn.Y - mc/2) - size.Height, bp.Y - scale * (xColumn.Top) + size.Width);
									// The rotation is applied about the label's origin and then
									// cleared. ResetTransform leaves the world transform at
									// identity for the drawing that follows.
									g.ResetTransform();
									g.TranslateTransform((float)pt2.X, (float)pt2.Y);
									g.RotateTransform(-90f);
									g.DrawString(s, xFont2, xBrushBlack, new PointF(0, 0));
									g.ResetTransform();
								} // if なし
							}
							else
							{
								s = xColumn.NL.ToString("0.0") + "(" + xColumn.NSPlus.ToString("0.0") + "/" + xColumn.NSMinus.ToString("0.0") + ")";
								size = g.MeasureString(s, xFont2);
								pt2 = new PointF(bp.X + scale * (xColumn.X - mc/2) - size.Height, bp.Y - scale * (xColumn.Top) + size.Width);
								if( f.IsVertical ) pt2 = new PointF(bp.X + scale * (xColumn.Y - mc/2) - size.Height, bp.Y - scale * (xColumn.Top) + size.Width);
								g.ResetTransform();
								g.TranslateTransform((float)pt2.X, (float)pt2.Y);
								g.RotateTransform(-90f);
								g.DrawString(s, xFont2, xBrushBlack, new PointF(0, 0));
								g.ResetTransform();
							} // if あり
						} // for j
						xPen = new Pen(Color.Green, 0.2f);
						xPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
						// The dimension chain is drawn 10 page units above the top height, with
						// ticks reaching down to 5 above it. Each segment between consecutive
						// sorted stations is labelled with its length, using default number
						// formatting.
						xSteps.Sort();
						float step3 = 10f;
						float highLevel = this.m_Fd.FloorLevel + this.m_Fd.FloorHeight[0];
						for( int j=0; j<xSteps.Count-1; j++ )
						{
							p1 = new PointF(bp.X + scale * xSteps[j], bp.Y - scale * highLevel - step3);
							p2 = new PointF(bp.X + scale * xSteps[j+1], bp.Y - scale * highLevel - step3);
							g.DrawLine(xPen, p1, p2);
							s = (xSteps[j+1] - xSteps[j]).ToString();
							size = g.MeasureString(s, xFont2);
							pt2 = new PointF(bp.X + scale * (xSteps[j+1] + xSteps[j])/2f - size.Width / 2, bp.Y - scale * highLevel - step3 - size.Height);
							g.DrawString(s, xFont2, xBrushBlack, pt2);
							p1 = new PointF(bp.X + scale * xSteps[j], bp.Y - scale * highLevel - 5f);
							p2 = new PointF(bp.X + scale * xSteps[j], bp.Y - scale * highLevel - step3);
							g.DrawLine(xPen, p1, p2);
							p1 = new PointF(bp.X + scale * xSteps[j+1], bp.Y - scale * highLevel - 5f);
							p2 = new PointF(bp.X + scale * xSteps[j+1], bp.Y - scale * highLevel - step3);
							g.DrawLine(xPen, p1, p2);
						} // for
						// Baseline for the moment diagrams, placed midway between the standard
						// depth below the base and the standard height above it. For example, with
						// a height of 400 and a depth of 120, it lies at (400+120)/2-120 = 140.
						float fHeight = ( Footing.StandardHeight + Footing.StandardDepth ) / 2f - Footing.StandardDepth;
						for( int j=0; j<xFootings.Count; j++ )
						{
							Footing xFooting = xFootings[j];
							for( int k=0; k<xFooting.Openings.Count; k++ )
							{
								Opening xOpening = xFooting.Openings[k];
								// The brush is switched to blue here, so the moment labels that
								// follow are blue until the brush is changed again.
								xBrushBlack = new SolidBrush(Color.Blue);
								xPen = new Pen(Color.Blue, 0.2f);
								// Long-term moment diagram for each opening: a baseline across the
								// opening, ordinates at the left end, right end and midpoint
								// scaled by gridScaleML, and their values. Positive moments rise
								// above the baseline.
								p1 = new PointF(bp.X + scale * xOpening.Sx, bp.Y - scale * fHeight);
								p2 = new PointF(bp.X + scale * xOpening.Ex, bp.Y - scale * fHeight);
								if( xFooting.IsVertical)
								{
									p1 = new PointF(bp.X + scale * xOpening.Sy, bp.Y - scale * fHeight);
									p2 = new PointF(bp.X + scale * xOpening.Ey, bp.Y - scale * fHeight);
								} // if 転置
								g.DrawLine(xPen, p1, p2);
								p1 = new PointF(bp.X + scale * xOpening.Sx, bp.Y - scale * fHeight);
								p2 = new PointF(bp.X + scale * xOpening.Sx, bp.Y - scale * (fHeight + gridScaleML * xOpening.MLleft));
								if( xFooting.IsVertical )
								{
									p1 = new PointF(bp.X + scale * xOpening.Sy, bp.Y - scale * fHeight);
									p2 = new PointF(bp.X + scale * xOpening.Sy, bp.Y - scale * (fHeight + gridScaleML * xOpening.MLleft));
								} // if 転置
								g.DrawLine(xPen, p1, p2);
								s = xOpening.MLleft.ToString("0.0");
								size = g.MeasureString(s, xFont2);
								pt2 = new PointF(bp.X + scale * xOpening.Sx - size.Width, bp.Y - scale * (fHeight + gridScaleML * xOpening.MLleft));
								if( xFooting.IsVertical ) pt2 = new PointF(bp.X + scale * xOpening.Sy - size.Width, bp.Y - scale * (fHeight + gridScaleML * xOpening.MLleft));
								g.DrawString(s, xFont2, xBrushBlack, pt2);
								p1 = new PointF(bp.X + scale * xOpening.Ex, bp.Y - scale * fHeight);
								p2 = new PointF(bp.X + scale * xOpening.Ex, bp.Y - scale * (fHeight + gridScaleML * xOpening.MLright));
								if( xFooting.IsVertical )
								{
									p1 = new PointF(bp.X + scale * xOpening.Ey, bp.Y - scale * fHeight);
									p2 = new PointF(bp.X + scale * xOpening.Ey, bp.Y - scale * (fHeight + gridScaleML * xOpening.MLright));
								} // if 転置
								g.DrawLine(xPen, p1, p2);
								s = xOpening.MLright.ToString("0.0");
								size = g.MeasureString(s, xFont2);
								pt2 = new PointF(bp.X + scale * xOpening.Ex, bp.Y - scale * (fHeight + gridScaleML * xOpening.MLright));
								if( xFooting.IsVertical) pt2 = new PointF(bp.X + scale * xOpening.Ey, bp.Y - scale * (fHeight + gridScaleML * xOpening.MLright));
								g.DrawString(s, xFont2, xBrushBlack, pt2);
								p1 = new PointF(bp.X + scale * xOpening.MidPoint.X, bp.Y - scale * fHeight);
								p2 = new PointF(bp.X + scale * xOpening.MidPoint.X, bp.Y - scale * (fHeight + gridScaleML * xOpening.MLmid));
								if( xFooting.IsVertical )
								{
									p1 = new PointF(bp.X + scale * xOpening.MidPoint.Y, bp.Y - scale * fHeight);
									p2 = new PointF(bp.X + scale * xOpening.MidPoint.Y, bp.Y - scale * (fHeight + gridScaleML * xOpening.MLmid));
								} // if 転置
								g.DrawLine(xPen, p1, p2);
								s =  xOpening.MLmid.ToString("0.0");
								size = g.MeasureString(s, xFont2);
								pt2 = new PointF(bp.X + scale * xOpening.MidPoint.X - size.Width/2, bp.Y - scale * (fHeight + gridScaleML * xOpening.MLmid) - size.Height);
								if( xFooting.IsVertical ) pt2 = new PointF(bp.X + scale * xOpening.MidPoint.Y - size.Width/2, bp.Y - scale * (fHeight + gridScaleML * xOpening.MLmid) - size.Height);
								g.DrawString(s, xFont2, xBrushBlack, pt2);
								
								// The sampling interval for the moment curve is 45.5 when
								// GridPitch is a multiple of 455, and 50 otherwise. The opening is
								// divided into a whole number of equal steps of that size.
								float mdm = 45.5f;
								if( m_Fd.GridPitch % 455f != 0 ) mdm = 50;
								int steps = (int)( xOpening.Length / mdm );
								float stepLen = xOpening.Length / steps;
								// l advances by stepLen at the end of the body, and the iterator
								// then truncates it to one decimal place. A step whose end would
								// pass Length ends the loop. For example, with a length of 910 and
								// 20 steps of 45.5, the samples run 0, 45.5, 91.0 … 864.5, and the
								// last segment ends at 910.
								for( float l=0; l<xOpening.Length; l=(int)(10*l)/10f)
								{
									float ml = l + stepLen;
									if( ml > xOpening.Length )
									{
										break;
									}
									float mll = xOpening.GetML(l);
									float mlr = xOpening.GetML(ml);
									p1 = new PointF(bp.X + scale * (xOpening.Sx + l), bp.Y - scale * (fHeight + gridScaleML * mll));
									p2 = new PointF(bp.X + scale * (xOpening.Sx + ml), bp.Y - scale * (fHeight + gridScaleML * mlr));
									if( xFooting.IsVertical )
									{
										p1 = new PointF(bp.X + scale * (xOpening.Sy + l), bp.Y - scale * (fHeight + gridScaleML * mll));
										p2 = new PointF(bp.X + scale * (xOpening.Sy + ml), bp.Y - scale * (fHeight + gridScaleML * mlr));
									} // if 転置
									g.DrawLine(xPen, p1, p2);
									l += stepLen;
								} // for l
							} // for k
							
							// Horizontal-load moments are drawn in brown, using the side-moment
							// scale gridScaleMH. Only the MhPlus ranges that overlap the base line
							// are drawn, and a range is skipped when both of its end values are
							// zero.
							xBrushBlack = new SolidBrush(Color.Brown);
							xPen = new Pen(Color.Brown, 0.2f);
							for( int k=0; k<f.MhPlus.Count; k++ )
							{
								BeamStress xMhp = f.MhPlus[k];
								LineObject yl = xMhp.Range.GetDuplicated(baseLine);
								if( yl != null )
								{
									if( xMhp.StartValue != 0f || xMhp.EndValue != 0f )
									{
										p1 = new PointF(bp.X + scale * xMhp.Start.X, bp.Y - scale * fHeight);
										p2 = new PointF(bp.X + scale * xMhp.End.X, bp.Y - scale * fHeight);
										if( f.IsVertical )
										{
											p1 = new PointF(bp.X + scale * xMhp.Start.Y, bp.Y - scale * fHeight);
											p2 = new PointF(bp.X + scale * xMhp.End.Y, bp.Y - scale * fHeight);
										} // if 転置
										g.DrawLine(xPen, p1, p2);
										
										// Placement of the start value: for non-frame structures
										// it sits left of the tip. For frame structures it sits
										// above the tip when the value is non-negative and at the
										// tip otherwise. The end value is labelled only for
										// non-frame structures.
										if( xMhp.StartValue != 0f )
										{
											p1 = new PointF(bp.X + scale * xMhp.Start.X, bp.Y - scale * fHeight);
											p2 = new PointF(bp.X + scale * xMhp.Start.X, bp.Y - scale * fHeight - scale * gridScaleMH * xMhp.StartValue);
											if( f.IsVertical )
											{
												p1 = new PointF(bp.X + scale * xMhp.Start.Y, bp.Y - scale * fHeight);
												p2 = new PointF(bp.X + scale * xMhp.Start.Y, bp.Y - scale * fHeight - scale * gridScaleMH * xMhp.StartValue);
											} // if 転置
											g.DrawLine(xPen, p1, p2);
											s = xMhp.StartValue.ToString("0.0");
											size = g.MeasureString(s, xFont2);
											if( ! m_Fd.IsFrameStructure ) pt2 = new PointF(p2.X - size.Width, p2.Y);
											else
											{
												if( xMhp.StartValue >= 0 ) pt2 = new PointF(p2.X - size.Width , p2.Y - size.Height);
												else pt2 = new PointF(p2.X - size.Width , p2.Y);
											} // if
											g.DrawString(s, xFont2, xBrushBlack, pt2);
										} // if
										if( xMhp.EndValue != 0f )
										{
											p1 = new PointF(bp.X + scale * xMhp.End.X, bp.Y - scale * fHeight);
											p2 = new PointF(bp.X + scale * xMhp.End.X, bp.Y - scale * fHeight - scale * gridScaleMH * xMhp.EndValue);
											if( f.IsVertical )
											{
												p1 = new PointF(bp.X + scale * xMhp.End.Y, bp.Y - scale * fHeight);
												p2 = new PointF(bp.X + scale * xMhp.End.Y, bp.Y - scale * fHeight - scale * gridScaleMH * xMhp.EndValue);
											} // if 転置
											g.DrawLine(xPen, p1, p2);
											if( !m_Fd.IsFrameStructure )
											{
												s = xMhp.EndValue.ToString("0.0");
												size = g.MeasureString(s, xFont2);
												pt2 = new PointF(p2.X, p2.Y - size.Height);
												g.DrawString(s, xFont2, xBrushBlack, pt2);
											} // if
										} // if
										// The two ordinate tips are joined with a straight line,
										// giving a linear diagram across the range.
										p1 = new PointF(bp.X + scale * xMhp.Start.X, bp.Y - scale * fHeight - scale * gridScaleMH * xMhp.StartValue);
										p2 = new PointF(bp.X + scale * xMhp.End.X, bp.Y - scale * fHeight - scale * gridScaleMH * xMhp.EndValue);
										if( f.IsVertical )
										{
											p1 = new PointF(bp.X + scale * xMhp.Start.Y, bp.Y - scale * fHeight - scale * gridScaleMH * xMhp.StartValue);
											p2 = new PointF(bp.X + scale * xMhp.End.Y, bp.Y - scale * fHeight - scale * gridScaleMH * xMhp.EndValue);
										} // if 転置
										g.DrawLine(xPen, p1, p2);
									} // if
								} // if
							} // for k
							// For non-frame structures, the face moments at each opening's ends
							// are added as brown ordinates. The right label is placed up and to
							// the left of its tip.
							if( !m_Fd.IsFrameStructure)
							{
								for( int k=0; k<f.Openings.Count; k++ )
								{
									Opening xOpening = f.Openings[k];
									if( xOpening.MFleft != 0f )
									{
										p1 = new PointF(bp.X + scale * xOpening.Start.X, bp.Y - scale * fHeight);
										p2 = new PointF(bp.X + scale * xOpening.Start.X, bp.Y - scale * fHeight - scale * gridScaleMH * xOpening.MFleft);
										if( f.IsVertical )
										{
											p1 = new PointF(bp.X + scale * xOpening.Start.Y, bp.Y - scale * fHeight);
											p2 = new PointF(bp.X + scale * xOpening.Start.Y, bp.Y - scale * fHeight - scale * gridScaleMH * xOpening.MFleft);
										} // if 転置
										g.DrawLine(xPen, p1, p2);
										s = xOpening.MFleft.ToString("0.0");
										size = g.MeasureString(s, xFont2);
										pt2 = new PointF(p2.X, p2.Y);
										g.DrawString(s, xFont2, xBrushBlack, pt2);
									} // if
									if( xOpening.MFright != 0f )
									{
										p1 = new PointF(bp.X + scale * xOpening.End.X, bp.Y - scale * fHeight);
										p2 = new PointF(bp.X + scale * xOpening.End.X, bp.Y - scale * fHeight - scale * gridScaleMH * xOpening.MFright);
										if( f.IsVertical )
										{
											p1 = new PointF(bp.X + scale * xOpening.End.Y, bp.Y - scale * fHeight);
											p2 = new PointF(bp.X + scale * xOpening.End.Y, bp.Y - scale * fHeight - scale * gridScaleMH * xOpening.MFright);
										} // if 転置
										g.DrawLine(xPen, p1, p2);
										s = xOpening.MFright.ToString("0.0");
										size = g.MeasureString(s, xFont2);
										pt2 = new PointF(p2.X - size.Width, p2.Y - size.Height);
										g.DrawString(s, xFont2, xBrushBlack, pt2);
									} // if
								} // for k
							} // if
						} // for j
					} // if 0
					
					// 基礎梁の検討
					xFont = new Font("ＭＳ ゴシック", 7f);
					// The check text is drawn in black at 7 pt. It starts below the ground line
					// when the elevation was drawn on this page, and at the top of the page on a
					// continued page.
					xBrushBlack = new SolidBrush(Color.Black);
					if( this.m_ProcSubIndex == 0 ) py = bp.Y + 5f * pl2;
					else py = 15f;
					// The check result is split on carriage returns and any newline characters are
					// stripped. The loop resumes at the first line that has not yet been printed.
					string[] lines = m_Fd.CheckFooting(f).Split(new char[] {'\r'});
					for( int j=this.m_ProcSubIndex; j<lines.Length; j++ )
					{
						py += pl2;
						s = lines[j].Replace("\n","");
						// Lines containing " NG" are drawn in red. The warning naming the
						// footing's location is appended to m_Sb only if that exact text is not
						// already present, so a footing is reported once.
						if( s.IndexOf(" NG") != -1 )
						{
							g.DrawString(s, xFont, xBrushRed, new PointF(px,py));
							string str = "・基礎梁の検討でNGが出ています。(" + f.LocationAndRange + ")\r\n";
							if( m_Sb.ToString().IndexOf(str) == -1 ) m_Sb.Append(str);
						}
						else
						{
							g.DrawString(s, xFont, xBrushBlack, new PointF(px,py));
						} // if
						// The page breaks only when more lines remain and the next line would pass
						// m_Bottom. The next call resumes this footing at line j+1, without the
						// drawing.
						if( j < lines.Length-1 && py + pl2 > this.m_Bottom )
						{
							m_ProcIndex = i;
							m_ProcSubIndex = j + 1;
							this.m_Break = true;
							return;
						} // if 改ページ判定
					} // for j
					// Even after its text is finished, each footing except the last ends the page.
					// The next call then starts the following footing fresh.
					if( i < this.m_FootingList.Count-1 )
					{
						m_ProcIndex ++;
						m_ProcSubIndex = 0;
						this.m_Break = true;
						return;
					} // if 改ページ判定
				} // for i
				// Reached only after the last footing's text is complete, and signals the caller
				// that no further page is needed.
				this.m_Break = false;
			}
			catch( Exception ex )
			{
				// Any failure is rethrown with the form and method name appended to the message.
				// The original exception object is not attached.
				throw new ApplicationException(ex.Message + "(" + this.Name + ".OutputCheckFooting)");
			}
			finally
			{
				xLines = null;
				xFootings = null;
				xWalls = null;
				xColumns = null;
				xSteps = null;
			}
		}
	}
}
