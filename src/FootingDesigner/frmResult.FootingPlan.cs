/*
 * Draws two printed result pages onto a Graphics surface: a per-story table of seismic and wind
 * forces, and a scaled footing plan. Both methods share form state. m_OutputItems[m_CurrentIndex]
 * supplies the heading line, m_Fd supplies the building data, and m_Break suppresses the table
 * heading once. The table only reads the flag, while the plan clears it when it finishes. Every
 * failure is rethrown as an ApplicationException whose message ends with the form name and the
 * method name.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SYRALIO;

namespace FootingDesigner
{
	public partial class frmResult : System.Windows.Forms.Form
	{
		/// <summary>
		/// Draws the force table. It has a two-row header, then one row per story.
		/// </summary>
		private void OutputQuakeForce( Graphics g )
		{
			try
			{
				// Ox and Oy are the table's top-left corner and OFFSET is the row height. Every
				// later y position comes from advancing Oy.
				float Ox = 20.0f, Oy = 15.0f, OFFSET = 7.0f;
				Pen bPen = new Pen(Color.Black, 0.2f);
				SolidBrush bBrush = new SolidBrush(Color.Black);
				System.Drawing.Font font = new Font("ＭＳ ゴシック", 9.0f);
				string text = String.Empty;
				// When m_Break is set, the heading line is skipped and the flag is reset, so the
				// next call draws the heading again.
				if( !m_Break ) {
					text = m_OutputItems[m_CurrentIndex].Trim();
					g.DrawString(text, font, bBrush, new PointF(Ox, Oy));
				}
				else m_Break = false;

				// Header borders span two rows (2*OFFSET). Column edges sit at x offsets 0, 15,
				// 35, 55, 75, 95 and 115. The lines at 35 and 75 start one row lower, so the force
				// titles stay merged in the top row and split into X/Y below.
				Oy += OFFSET - 2.0f;
				PointF ps = new PointF(Ox, Oy);
				PointF pe = new PointF(Ox, Oy +2.0f*OFFSET );
				g.DrawLine(bPen, ps, pe);
				ps = new PointF(Ox + 15.0f, Oy);
				pe = new PointF(Ox + 15.0f, Oy +2.0f*OFFSET );
				g.DrawLine(bPen, ps, pe);
				ps = new PointF(Ox + 35.0f, Oy + OFFSET);
				pe = new PointF(Ox + 35.0f, Oy +2.0f*OFFSET );
				g.DrawLine(bPen, ps, pe);
				ps = new PointF(Ox + 55.0f, Oy);
				pe = new PointF(Ox + 55.0f, Oy +2.0f*OFFSET );
				g.DrawLine(bPen, ps, pe);
				ps = new PointF(Ox + 75.0f, Oy+ OFFSET);
				pe = new PointF(Ox + 75.0f, Oy +2.0f*OFFSET );
				g.DrawLine(bPen, ps, pe);
				ps = new PointF(Ox + 95.0f, Oy);
				pe = new PointF(Ox + 95.0f, Oy +2.0f*OFFSET );
				g.DrawLine(bPen, ps, pe);
				ps = new PointF(Ox + 115.0f, Oy);
				pe = new PointF(Ox + 115.0f, Oy +2.0f*OFFSET );
				g.DrawLine(bPen, ps, pe);

				// Each label is drawn at Oy + OFFSET/3, about a third of the way into its row.
				text = "階";
				g.DrawString(text, font, bBrush, new PointF(Ox + 5.0f, Oy +OFFSET/3.0f));
				text = "地震力(kN)";
				g.DrawString(text, font, bBrush, new PointF(Ox + 28.0f, Oy +OFFSET/3.0f));
				text = "風圧力(kN)";
				g.DrawString(text, font, bBrush, new PointF(Ox + 68.0f, Oy +OFFSET/3.0f));
				text = "階高(mm)";
				g.DrawString(text, font, bBrush, new PointF(Ox + 99.0f, Oy +OFFSET/3.0f));

				ps = new PointF(Ox, Oy);
				pe = new PointF(Ox + 115.0f, Oy);
				g.DrawLine(bPen, ps, pe);

				// The second header row is divided only between x 15 and 95, under the two force
				// columns. The story and height cells keep spanning both header rows.
				Oy += OFFSET;
				ps = new PointF(Ox + 15.0f, Oy);
				pe = new PointF(Ox + 95.0f, Oy);
				g.DrawLine(bPen, ps, pe);
				text = "X";
				g.DrawString(text, font, bBrush, new PointF(Ox + 24.0f, Oy + OFFSET/3.0f));
				text = "Y";
				g.DrawString(text, font, bBrush, new PointF(Ox + 44.0f, Oy + OFFSET/3.0f));
				text = "X";
				g.DrawString(text, font, bBrush, new PointF(Ox + 64.0f, Oy + OFFSET/3.0f));
				text = "Y";
				g.DrawString(text, font, bBrush, new PointF(Ox + 84.0f, Oy + OFFSET/3.0f));

				Oy += OFFSET;
				ps = new PointF(Ox, Oy);
				pe = new PointF(Ox + 115.0f, Oy);
				g.DrawLine(bPen, ps, pe);


				// One row per story, plus one more for a penthouse. QuakeX, QuakeY, WindX, WindY
				// and FloorHeight are indexed up to N-1, so each must hold at least N entries.
				int N = m_Fd.NofStories;
				if( m_Fd.HasPentHouse ) N++;

				// The body's vertical borders are drawn once at full height N*OFFSET, before any
				// rows are filled.
				ps = new PointF(Ox, Oy);
				pe = new PointF(Ox, Oy + N*OFFSET);
				g.DrawLine(bPen, ps, pe);
				ps = new PointF(Ox + 15.0f, Oy);
				pe = new PointF(Ox + 15.0f, Oy + N*OFFSET);
				g.DrawLine(bPen, ps, pe);
				ps = new PointF(Ox + 35.0f, Oy);
				pe = new PointF(Ox + 35.0f, Oy + N*OFFSET);
				g.DrawLine(bPen, ps, pe);
				ps = new PointF(Ox + 55.0f, Oy);
				pe = new PointF(Ox + 55.0f, Oy + N*OFFSET);
				g.DrawLine(bPen, ps, pe);
				ps = new PointF(Ox + 75.0f, Oy);
				pe = new PointF(Ox + 75.0f, Oy + N*OFFSET);
				g.DrawLine(bPen, ps, pe);
				ps = new PointF(Ox + 95.0f, Oy);
				pe = new PointF(Ox + 95.0f, Oy + N*OFFSET);
				g.DrawLine(bPen, ps, pe);
				ps = new PointF(Ox + 115.0f, Oy);
				pe = new PointF(Ox + 115.0f, Oy +N*OFFSET );
				g.DrawLine(bPen, ps, pe);

				// The loop runs from the top story down, so the highest floor is the first row.
				// For example, with NofStories = 2 and a penthouse, N = 3 and the rows read PH, 2,
				// 1.
				for( int i=N-1; i>=0; i-- )
				{
					int story = i+1;
					float qx = m_Fd.QuakeX[i];
					float qy = m_Fd.QuakeY[i];
					float wx = m_Fd.WindX[i];
					float wy = m_Fd.WindY[i];
					float ht = m_Fd.FloorHeight[i];
					text = story.ToString();
					// Only the index past NofStories, which exists only with a penthouse, is
					// labelled PH instead of its number.
					if( m_Fd.HasPentHouse && story > m_Fd.NofStories ) text = "PH";
					g.DrawString(text, font, bBrush, new PointF(Ox + 7.0f, Oy +OFFSET/3.0f));
					// Values are right-aligned by subtracting the measured text width from a fixed
					// right edge. The quake X column ends at 35, so its text ends at 30. The
					// height column's text ends at 112, inside the border at 115.
					text = qx.ToString("0.0");
					SizeF size = g.MeasureString(text, font);
					g.DrawString(text, font, bBrush, new PointF(Ox + 30.0f-size.Width, Oy +OFFSET/3.0f));
					text = qy.ToString("0.0");
					size = g.MeasureString(text, font);
					g.DrawString(text, font, bBrush, new PointF(Ox + 50.0f-size.Width, Oy +OFFSET/3.0f));
					text = wx.ToString("0.0");
					size = g.MeasureString(text, font);
					g.DrawString(text, font, bBrush, new PointF(Ox + 70.0f-size.Width, Oy +OFFSET/3.0f));
					text = wy.ToString("0.0");
					size = g.MeasureString(text, font);
					g.DrawString(text, font, bBrush, new PointF(Ox + 90.0f-size.Width, Oy +OFFSET/3.0f));
					text = ht.ToString("0.0");
					size = g.MeasureString(text, font);
					g.DrawString(text, font, bBrush, new PointF(Ox + 112.0f-size.Width, Oy +OFFSET/3.0f));

					// Each row draws its own bottom border, one OFFSET below the row's top.
					ps = new PointF(Ox, Oy +OFFSET );
					pe = new PointF(Ox + 115.0f, Oy +OFFSET );
					g.DrawLine(bPen, ps, pe);

					Oy += OFFSET;
				}
			}
			catch( Exception e )
			{
				// Only the message of the caught exception is carried into the new one, with the
				// method name appended.
				throw new System.ApplicationException(e.Message + "(" + this.Name + ".OutputQuakeForce)");
			}
		}

		/// <summary>
		/// Draws the plan title, heading and note, then the untagged base lines, slabs, footings
		/// and vent holes. With the DrawFootingPlan option it also draws walls and columns, and
		/// with a span table it adds λ values. All model points pass through one origin p and one
		/// scale ratio.
		/// </summary>
		private void OutputFootingPlan( Graphics g, PlanOptionEnum option )
		{
			try
			{
				// fw subtracts Ox and Oy from the page width, so they act as left and right
				// margins. Ex and Ey act as top and bottom margins. That gives fw = 210-35-30 =
				// 145 and fh = 297-58-27 = 212.
				float PW = 210.0f, PH = 297.0f;
				float Ox = 35.0f, Oy = 30.0f;
				float Ex = 58.0f, Ey = 27.0f;

				float fw = PW - Ox - Oy;
				float fh = PH - Ex - Ey;

				// Taking the smaller ratio keeps the aspect ratio and fits the whole area. For a
				// 14500 by 10000 area, xratio is about 0.01 and yratio about 0.0212, so ratio is
				// 0.01.
				float xratio = fw / m_Fd.DrawingArea.Width;
				float yratio = fh / m_Fd.DrawingArea.Height;
				float ratio = xratio;
				if( yratio < xratio ) ratio = yratio;

				// p is the plan's bottom-left corner. Model y grows upward, so every point maps to
				// (p.X + ratio*x, p.Y - ratio*y). In the example, p.Y = 58 + 100 = 158.
				PointF p = new PointF(Ox, Ex + ratio * m_Fd.DrawingArea.Height);

				float Ox2 = 15.0f, Oy2 = 15.0f, OFFSET2 = 7.0f;

				SolidBrush bBrush = new SolidBrush(Color.Black);
				System.Drawing.Font font = new Font("ＭＳ ゴシック", 9.0f);
				string text = "2. 基礎の設計";
				g.DrawString(text, font, bBrush, new PointF(Ox2, Oy2));
				Oy2 += OFFSET2;
				text = m_OutputItems[m_CurrentIndex].Trim();
				g.DrawString(text, font, bBrush, new PointF(Ox2, Oy2 ));
				// The slab-block note is printed only for べた基礎 without a span table, and the λ
				// note only with a span table. Otherwise no note is printed.
				if(!m_Fd.UseSpanTable && Footing.FootingType == "べた基礎")
				{
					Oy2 += OFFSET2;
					text = "  [ ]内の番号はスラブブロック番号を示す。";
					g.DrawString(text, m_Font, bBrush, new PointF(Ox2, Oy2 ));
				}
				else if(m_Fd.UseSpanTable )
				{
					Oy2 += OFFSET2;
					text = "  数値は単位負担面積λ(m²/m)を示す。";
					g.DrawString(text, m_Font, bBrush, new PointF(Ox2, Oy2 ));
				}

				// From here plan labels use m_PlanFont, while grid names keep using m_Font.
				font = m_PlanFont;
				for( int i=0; i < m_Dp.BaseLines.Count; i++ ) {
					LineObject lo = m_Dp.BaseLines[i];
					// Only base lines with an empty Tag are drawn. A horizontal line runs from 10
					// left of the origin to 5 past the right edge. Its name is shifted left by the
					// width of "XXX" and centred vertically on the line.
					if( lo.Tag == String.Empty ) {
						if( lo.IsHorizontal ) {
							Pen llPen = new Pen(Color.LightGray, 0.1f);
							llPen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
							PointF sp = new PointF(p.X - 10, p.Y - ratio*lo.Sy);
							PointF ep = new PointF(p.X + ratio*m_Fd.DrawingArea.Width +5, p.Y - ratio*lo.Sy);
							g.DrawLine(llPen, sp, ep);
							if( lo.Name != String.Empty ) {
								text = lo.Name;
								SizeF sizef = g.MeasureString("XXX", m_Font);
								PointF pf = new PointF(sp.X - sizef.Width, sp.Y - sizef.Height/2);
								g.DrawString(text, m_Font, bBrush, pf);
							}
						}
						else {
							Pen llPen = new Pen(Color.LightGray, 0.1f);
							llPen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
							// A vertical line runs from 10 below the origin to 5 above the top,
							// and its name is centred just below its start.
							PointF sp = new PointF(p.X + ratio*lo.Sx, p.Y + 10);
							PointF ep = new PointF(p.X + ratio*lo.Sx, p.Y - ratio*m_Fd.DrawingArea.Height -5);
							g.DrawLine(llPen, sp, ep);
							if( lo.Name != String.Empty ) {
								text = lo.Name;
								SizeF sizef = g.MeasureString("XXX", m_Font);
								PointF pf = new PointF(sp.X - sizef.Width/2, sp.Y + sizef.Height/2);
								g.DrawString(text, m_Font, bBrush, pf);
							}
						}
					}
				}

				// The slab list may be null, in which case no slabs are drawn. Each slab gets an
				// orange outline and two diagonals between its corner points.
				if( m_SlabList != null ) {
					for( int i=0; i < m_SlabList.Count; i++ ) {
						Slab sm = m_SlabList[i];
						PointF[] pts = new PointF[sm.Points.Length];

						int j;
						for( j = 0; j < sm.Points.Length; j++ ) {
							pts[j] = new PointF(p.X + ratio*sm.Points[j].X, p.Y - ratio*sm.Points[j].Y);
						}

						Pen tPen = new Pen(Color.Orange, 0.5f);
						tPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
						g.DrawPolygon(tPen, pts);

						tPen = new Pen(Color.Orange, 0.1f);
						PointF s1 = new PointF(p.X + ratio*sm.LeftBottom.X, p.Y - ratio*sm.LeftBottom.Y);
						PointF e1 = new PointF(p.X + ratio*sm.RightTop.X, p.Y - ratio*sm.RightTop.Y);
						g.DrawLine(tPen, s1, e1);

						PointF s2 = new PointF(p.X + ratio*sm.LeftTop.X, p.Y - ratio*sm.LeftTop.Y);
						PointF e2 = new PointF(p.X + ratio*sm.RightBottom.X, p.Y - ratio*sm.RightBottom.Y);
						g.DrawLine(tPen, s2, e2);

						// Double slabs list both upper and lower bars in one label.
						if(!sm.IsDouble)
							text = "横筋：" + sm.HBar;
						else
							text = "横筋(上)：" + sm.HBar + " 横筋(下)：" + sm.HLowerBar;

						SizeF sizef1 = g.MeasureString(text, font);
						PointF pf1 = PointF.Empty;
						// A slab at least as wide as tall gets horizontal text ending at its
						// centre. A taller slab gets text rotated -90° so it reads upward.
						// ResetTransform runs before translating and again after, so later drawing
						// is untransformed, and any transform set before this point is discarded.
						if( sm.Size.Width >= sm.Size.Height ) {
							pf1 = new PointF(p.X + ratio*sm.Center.X - sizef1.Width/2, p.Y - ratio*sm.Center.Y - sizef1.Height);
							g.DrawString(text, font, bBrush, pf1);
						}
						else {
							// Shifting x left by the text height places the rotated text left of
							// centre. Adding half the text width to y centres it along the slab's
							// height.
							pf1 = new PointF(p.X + ratio*sm.Center.X - sizef1.Height, p.Y - ratio*sm.Center.Y + sizef1.Width/2);
							g.ResetTransform();
							g.TranslateTransform(pf1.X, pf1.Y);
							g.RotateTransform(-90.0f);
							g.DrawString(text, font, bBrush, new PointF(0.0f, 0.0f));
							g.ResetTransform();
						}

						if(!sm.IsDouble)
							text = "縦筋：" + sm.VBar;
						else
							text = "縦筋(上)：" + sm.VBar + " 縦筋(下)：" + sm.VLowerBar;

						SizeF sizef2 = g.MeasureString(text, font);
						if( sm.Size.Width >= sm.Size.Height ) {
							// The second label reuses the first label's x and starts at the
							// centre, just below the first line, which ended there.
							pf1 = new PointF(pf1.X, p.Y - ratio*sm.Center.Y);
							g.DrawString(text, font, bBrush, pf1);
						}
						else {
							// In the rotated case the second label starts at the centre x, right
							// beside the first.
							pf1 = new PointF(p.X + ratio*sm.Center.X, p.Y - ratio*sm.Center.Y + sizef2.Width/2);
							g.ResetTransform();
							g.TranslateTransform(pf1.X, pf1.Y);
							g.RotateTransform(-90.0f);
							g.DrawString(text, font, bBrush, new PointF(0.0f, 0.0f));
							g.ResetTransform();
						}

						// Blocks get dotted gray outlines and diagonals. Labels number them from 1
						// in list order, and ToString("[0]") keeps the brackets literal, so j = 0
						// gives "[1]". Each label sits one text height below the block's LeftTop
						// corner.
						for( j=0; j<sm.Blocks.Count; j++ )
						{
							SlabBlock b = sm.Blocks[j];
							PointF[] blockPoints = new PointF[b.Points.Length];
							for( int k = 0; k < b.Points.Length; k++ ) {
								blockPoints[k] = new PointF(p.X + ratio*b.Points[k].X, p.Y - ratio*b.Points[k].Y);
							}

							tPen = new Pen(Color.Gray, 0.2f);
							tPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
							g.DrawPolygon(tPen, blockPoints);

							s1 = new PointF(p.X + ratio*b.LeftBottom.X, p.Y - ratio*b.LeftBottom.Y);
							e1 = new PointF(p.X + ratio*b.RightTop.X, p.Y - ratio*b.RightTop.Y);
							g.DrawLine(tPen, s1, e1);

							s2 = new PointF(p.X + ratio*b.LeftTop.X, p.Y - ratio*b.LeftTop.Y);
							e2 = new PointF(p.X + ratio*b.RightBottom.X, p.Y - ratio*b.RightBottom.Y);
							g.DrawLine(tPen, s2, e2);

							text = (j+1).ToString("[0]");

							SizeF sizef3 = g.MeasureString(text, font);
							PointF pf3 = new PointF(p.X + ratio*b.LeftTop.X, p.Y - ratio*b.LeftTop.Y + sizef3.Height);
							g.DrawString(text, font, bBrush, pf3);
						}
					}
				}

				// Each footing is drawn as a band of scaled width b along Start–End. For example,
				// b = 150 at ratio 0.01 gives 1.5. The horizontal corners are computed first and
				// overwritten when the footing is not horizontal.
				for( int i =0; i < m_FootingList.Count; i++ )
				{
					Footing fi = m_FootingList[i];
					float width = ratio * fi.b;
					PointF[] pts = new PointF[4];
					pts[0] = new PointF(p.X  + ratio*fi.Start.X + width/2, p.Y - ratio*fi.Start.Y - width/2);
					pts[1] = new PointF(p.X  + ratio*fi.End.X - width/2, p.Y - ratio*fi.End.Y - width/2);
					pts[2] = new PointF(p.X  + ratio*fi.End.X - width/2, p.Y - ratio*fi.End.Y + width/2);
					pts[3] = new PointF(p.X  + ratio*fi.Start.X + width/2, p.Y - ratio*fi.Start.Y + width/2);
					if( !fi.IsHorizontal ) {
						pts[0] = new PointF(p.X  + ratio*fi.Start.X - width/2, p.Y - ratio*fi.Start.Y - width/2);
						pts[1] = new PointF(p.X  + ratio*fi.Start.X + width/2, p.Y - ratio*fi.Start.Y - width/2);
						pts[2] = new PointF(p.X  + ratio*fi.End.X + width/2, p.Y - ratio*fi.End.Y + width/2);
						pts[3] = new PointF(p.X  + ratio*fi.End.X - width/2, p.Y - ratio*fi.End.Y + width/2);
					}

					Pen fPen = new Pen(Color.Brown, 0.3f);
					fPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
					g.DrawPolygon(fPen, pts);

					// The code is placed 50 model units off the footing's midpoint. For horizontal
					// footings it goes below when IsBottomOuter and above otherwise. For vertical
					// footings it goes right when IsBottomOuter and left otherwise, rotated to
					// read upward.
					if( fi.Code != String.Empty ) {
						text = fi.Code;
						SizeF sizef = g.MeasureString(text, font);

						PointF s = new PointF(p.X + ratio*fi.Start.X, p.Y - ratio*fi.Start.Y);
						PointF e = new PointF(p.X + ratio*fi.End.X, p.Y - ratio*fi.End.Y);
						LineObject l = new LineObject(s, e);
						PointF pf = PointF.Empty;
						if(fi.IsHorizontal) {
							if(fi.IsBottomOuter)
								pf = new PointF(l.MidPoint.X - sizef.Width/2, l.MidPoint.Y + ratio*50 + sizef.Height/4);
							else
								pf = new PointF(l.MidPoint.X - sizef.Width/2, l.MidPoint.Y - ratio*50 - sizef.Height);

							g.DrawString(text, font, bBrush, pf);
						}
						else {
							if(fi.IsBottomOuter)
								pf = new PointF(l.MidPoint.X + ratio*50 + sizef.Height/4, l.MidPoint.Y + sizef.Width/2);
							else
								pf = new PointF(l.MidPoint.X - ratio*50 - sizef.Height, l.MidPoint.Y + sizef.Width/2);
							g.ResetTransform();
							g.TranslateTransform(pf.X, pf.Y);
							g.RotateTransform(-90.0f);
							g.DrawString(text, font, bBrush, new PointF(0.0f, 0.0f));
							g.ResetTransform();
						}
					}

					// Walls and columns appear only with DrawFootingPlan. Walls that are not
					// FrameBearing are solid thick lines. FrameBearing walls are dotted, with a
					// crossed 150-unit square at each end. Each column is an uncrossed 150-unit
					// square.
					if( option == PlanOptionEnum.DrawFootingPlan ) {
						int j;
						for( j = 0; j < fi.Walls.Count; j++ ) {
							Wall w = fi.Walls[j];
							if( w.Type != WallTypeEnum.FrameBearing ) {
								fPen = new Pen(Color.DarkGray, 1.0f);
								fPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
								PointF ws = new PointF(p.X + ratio*w.Start.X, p.Y - ratio*w.Start.Y);
								PointF we = new PointF(p.X + ratio*w.End.X, p.Y - ratio*w.End.Y);
								g.DrawLine(fPen, ws, we);
							}
							else {
								fPen = new Pen(Color.DarkGray, 1.0f);
								fPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
								PointF ws = new PointF(p.X + ratio*w.Start.X, p.Y - ratio*w.Start.Y);
								PointF we = new PointF(p.X + ratio*w.End.X, p.Y - ratio*w.End.Y);
								g.DrawLine(fPen, ws, we);

								fPen = new Pen(Color.DarkGray, 0.2f);
								fPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
								float fx = ratio * 150.0f, fy = ratio * 150.0f;
								PointF[] fPts = new PointF[4];
								fPts[0] = new PointF(ws.X-fx/2.0f, ws.Y-fy/2.0f);
								fPts[1] = new PointF(ws.X+fx/2.0f, ws.Y-fy/2.0f);
								fPts[2] = new PointF(ws.X+fx/2.0f, ws.Y+fy/2.0f);
								fPts[3] = new PointF(ws.X-fx/2.0f, ws.Y+fy/2.0f);
								g.DrawPolygon(fPen, fPts);
								g.DrawLine(fPen, fPts[0], fPts[2]);
								g.DrawLine(fPen, fPts[1], fPts[3]);

								fPts[0] = new PointF(we.X-fx/2.0f, we.Y-fy/2.0f);
								fPts[1] = new PointF(we.X+fx/2.0f, we.Y-fy/2.0f);
								fPts[2] = new PointF(we.X+fx/2.0f, we.Y+fy/2.0f);
								fPts[3] = new PointF(we.X-fx/2.0f, we.Y+fy/2.0f);
								g.DrawPolygon(fPen, fPts);
								g.DrawLine(fPen, fPts[0], fPts[2]);
								g.DrawLine(fPen, fPts[1], fPts[3]);
							}
						}

						for( j = 0; j < fi.Columns.Count; j++ ) {
							Column c = fi.Columns[j];
							fPen = new Pen(Color.DarkGray, 0.2f);
							fPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
							float fx = ratio * 150.0f, fy = ratio * 150.0f;
							PointF[] fPts = new PointF[4];
							fPts[0] = new PointF(p.X  + ratio*c.X-fx/2.0f, p.Y-ratio*c.Y-fy/2.0f);
							fPts[1] = new PointF(p.X  + ratio*c.X+fx/2.0f, p.Y-ratio*c.Y-fy/2.0f);
							fPts[2] = new PointF(p.X  + ratio*c.X+fx/2.0f, p.Y-ratio*c.Y+fy/2.0f);
							fPts[3] = new PointF(p.X  + ratio*c.X-fx/2.0f, p.Y-ratio*c.Y+fy/2.0f);
							g.DrawPolygon(fPen, fPts);
						}
					}

					// Each vent hole is a crossed rectangle. Its length along the footing is
					// v.Size.Width, and its depth across uses the current footing's band width.
					fPen = new Pen(Color.Brown, 0.3f);
					fPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
					for( int j = 0; j < fi.VentHoles.Count; j++ ) {
						VentHole v = fi.VentHoles[j];
						float xw = ratio * v.Size.Width;
						PointF[] fPts = new PointF[4];
						if( fi.IsHorizontal ) {
							fPts[0] = new PointF(p.X  + ratio*v.X-xw/2.0f, p.Y-ratio*v.Y-width/2.0f);
							fPts[1] = new PointF(p.X  + ratio*v.X+xw/2.0f, p.Y-ratio*v.Y-width/2.0f);
							fPts[2] = new PointF(p.X  + ratio*v.X+xw/2.0f, p.Y-ratio*v.Y+width/2.0f);
							fPts[3] = new PointF(p.X  + ratio*v.X-xw/2.0f, p.Y-ratio*v.Y+width/2.0f);
						}
						else {
							fPts[0] = new PointF(p.X  + ratio*v.X-width/2.0f, p.Y-ratio*v.Y - xw/2.0f);
							fPts[1] = new PointF(p.X  + ratio*v.X+width/2.0f, p.Y-ratio*v.Y - xw/2.0f);
							fPts[2] = new PointF(p.X  + ratio*v.X+width/2.0f, p.Y-ratio*v.Y + xw/2.0f);
							fPts[3] = new PointF(p.X  + ratio*v.X-width/2.0f, p.Y-ratio*v.Y + xw/2.0f);
						}
						g.DrawPolygon(fPen, fPts);
						g.DrawLine( fPen, fPts[0], fPts[2]);
						g.DrawLine( fPen, fPts[1], fPts[3]);
					}
				}

				// λ values are shown with two decimals, offset 100 model units right and up from
				// their point. The text height is also subtracted, so each value sits fully above
				// the offset point.
				if(m_Fd.UseSpanTable) {
					System.Collections.Generic.List<Lambda> lmbList = m_St.LambdaList;
					for(int i=0; i< lmbList.Count; i++) {
						Lambda lmb = lmbList[i];
						text = lmb.Value.ToString("0.00");
						SizeF sizeLmb = g.MeasureString(text, font);
						PointF pfLmb = new PointF(p.X + ratio*lmb.Point.X + ratio*100, p.Y - ratio*lmb.Point.Y - ratio*100 - sizeLmb.Height);
						g.DrawString(text, font, bBrush, pfLmb);
					}
				}

				// Clears m_Break once the plan has been drawn.
				m_Break = false;
			}
			catch( Exception e )
			{
				throw new System.ApplicationException(e.Message + "(" + this.Name + ".OutputFootingPlan)" );
			}
		}
	}
}
