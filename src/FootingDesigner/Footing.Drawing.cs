/*
 * Adds a footing's elevation, plan and section drawings to drawing surfaces. DrawElevation writes
 * outline and vent-hole lines straight into a DrawingPanel's line collection. It picks the plan
 * axis and sign from the view direction. DrawPlan builds a separate Drawing along +X from the
 * footing's start point and shifts each end by its joint kind. It then adds the outline, diagonal
 * lines, vent holes and an optional code label, rotates the result to the footing's angle and
 * merges it into m_Drawing. DrawSection hands off to one section drawer chosen by m_Shape, and all
 * three rethrow failures as ApplicationException.
 */
using SYRALIO;
using FootingDesigner.Properties;
using System;
using System.Drawing;
using System.Text;
using DPD = SYRALIO.DrawingPanel;

namespace FootingDesigner
{
	/// <summary>
	/// 基礎クラス
	/// </summary>
	public partial class Footing : IDisposable
	{
		#region メソッド

		#region 共用メソッド
		/// <summary>
		/// 立面図を描画する
		/// </summary>
		public void DrawElevation(DPD dp, DirectionEnum direction)
		{
			Graphics g = null;
			try
			{
				// The outline starts in black, but the vent-hole loops set color to gray and never
				// set it back. The outline must therefore be added before the vent holes, or it
				// would turn gray whenever any vent hole exists.
				Color color = Color.Black;
				System.Drawing.Drawing2D.DashStyle dashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
				// Every elevation line, outline and vent hole alike, goes to the LineFooting layer
				// as a solid line of width 1.
				string layer = LayerEnum.LineFooting.ToString();
				// South uses the plan X coordinates of the line object's ends, unchanged, as
				// horizontal positions in the view.
				if (direction == DirectionEnum.South)
				{
					// The outline spans from h2 below the origin to h1 above it. For example,
					// origin Y 0, h1 400 and h2 150 give edges at 400 and -150, a rectangle 550
					// tall.
					PointF p1 = new PointF(m_Origin.X + m_LObject.Left.X, m_Origin.Y + m_h1);
					PointF p2 = new PointF(m_Origin.X + m_LObject.Right.X, m_Origin.Y + m_h1);
					dp.Lines.Add(p1, p2, string.Empty, color, 1.0f, dashStyle, layer);
					p1 = new PointF(m_Origin.X + m_LObject.Left.X, m_Origin.Y - m_h2);
					p2 = new PointF(m_Origin.X + m_LObject.Right.X, m_Origin.Y - m_h2);
					dp.Lines.Add(p1, p2, string.Empty, color, 1.0f, dashStyle, layer);
					p1 = new PointF(m_Origin.X + m_LObject.Left.X, m_Origin.Y - m_h2);
					p2 = new PointF(m_Origin.X + m_LObject.Left.X, m_Origin.Y + m_h1);
					dp.Lines.Add(p1, p2, string.Empty, color, 1.0f, dashStyle, layer);
					p1 = new PointF(m_Origin.X + m_LObject.Right.X, m_Origin.Y - m_h2);
					p2 = new PointF(m_Origin.X + m_LObject.Right.X, m_Origin.Y + m_h1);
					dp.Lines.Add(p1, p2, string.Empty, color, 1.0f, dashStyle, layer);

					// Each vent hole becomes six lines: the four sides of the box between its Top
					// and Bottom, plus both diagonals crossing it.
					for (int i = 0; i < m_VentHoles.Count; i++)
					{
						VentHole vh = m_VentHoles[i];
						color = Color.Gray;
						p1 = new PointF(m_Origin.X + vh.Left.X, m_Origin.Y + vh.Top);
						p2 = new PointF(m_Origin.X + vh.Right.X, m_Origin.Y + vh.Top);
						dp.Lines.Add(p1, p2, string.Empty, color, 1.0f, dashStyle, layer);
						p1 = new PointF(m_Origin.X + vh.Left.X, m_Origin.Y + vh.Bottom);
						p2 = new PointF(m_Origin.X + vh.Right.X, m_Origin.Y + vh.Bottom);
						dp.Lines.Add(p1, p2, string.Empty, color, 1.0f, dashStyle, layer);
						p1 = new PointF(m_Origin.X + vh.Left.X, m_Origin.Y + vh.Bottom);
						p2 = new PointF(m_Origin.X + vh.Left.X, m_Origin.Y + vh.Top);
						dp.Lines.Add(p1, p2, string.Empty, color, 1.0f, dashStyle, layer);
						p1 = new PointF(m_Origin.X + vh.Right.X, m_Origin.Y + vh.Bottom);
						p2 = new PointF(m_Origin.X + vh.Right.X, m_Origin.Y + vh.Top);
						dp.Lines.Add(p1, p2, string.Empty, color, 1.0f, dashStyle, layer);
						// These two lines are the diagonals: bottom-left to top-right, then
						// top-left to bottom-right.
						p1 = new PointF(m_Origin.X + vh.Left.X, m_Origin.Y + vh.Bottom);
						p2 = new PointF(m_Origin.X + vh.Right.X, m_Origin.Y + vh.Top);
						dp.Lines.Add(p1, p2, string.Empty, color, 1.0f, dashStyle, layer);
						p1 = new PointF(m_Origin.X + vh.Left.X, m_Origin.Y + vh.Top);
						p2 = new PointF(m_Origin.X + vh.Right.X, m_Origin.Y + vh.Bottom);
						dp.Lines.Add(p1, p2, string.Empty, color, 1.0f, dashStyle, layer);
					}
				}
				else if (direction == DirectionEnum.North)
				{
					// North mirrors South: the plan X offsets are subtracted, so a positive Left.X
					// lands left of the origin instead of right.
					PointF p1 = new PointF(m_Origin.X - m_LObject.Left.X, m_Origin.Y + m_h1);
					PointF p2 = new PointF(m_Origin.X - m_LObject.Right.X, m_Origin.Y + m_h1);
					dp.Lines.Add(p1, p2, string.Empty, color, 1.0f, dashStyle, layer);
					p1 = new PointF(m_Origin.X - m_LObject.Left.X, m_Origin.Y - m_h2);
					p2 = new PointF(m_Origin.X - m_LObject.Right.X, m_Origin.Y - m_h2);
					dp.Lines.Add(p1, p2, string.Empty, color, 1.0f, dashStyle, layer);
					p1 = new PointF(m_Origin.X - m_LObject.Left.X, m_Origin.Y - m_h2);
					p2 = new PointF(m_Origin.X - m_LObject.Left.X, m_Origin.Y + m_h1);
					dp.Lines.Add(p1, p2, string.Empty, color, 1.0f, dashStyle, layer);
					p1 = new PointF(m_Origin.X - m_LObject.Right.X, m_Origin.Y - m_h2);
					p2 = new PointF(m_Origin.X - m_LObject.Right.X, m_Origin.Y + m_h1);
					dp.Lines.Add(p1, p2, string.Empty, color, 1.0f, dashStyle, layer);				
					
					for (int i = 0; i < m_VentHoles.Count; i++)
					{
						VentHole vh = m_VentHoles[i];
						color = Color.Gray;
						p1 = new PointF(m_Origin.X - vh.Left.X, m_Origin.Y + vh.Top);
						p2 = new PointF(m_Origin.X - vh.Right.X, m_Origin.Y + vh.Top);
						dp.Lines.Add(p1, p2, string.Empty, color, 1.0f, dashStyle, layer);
						p1 = new PointF(m_Origin.X - vh.Left.X, m_Origin.Y + vh.Bottom);
						p2 = new PointF(m_Origin.X - vh.Right.X, m_Origin.Y + vh.Bottom);
						dp.Lines.Add(p1, p2, string.Empty, color, 1.0f, dashStyle, layer);
						p1 = new PointF(m_Origin.X - vh.Left.X, m_Origin.Y + vh.Bottom);
						p2 = new PointF(m_Origin.X - vh.Left.X, m_Origin.Y + vh.Top);
						dp.Lines.Add(p1, p2, string.Empty, color, 1.0f, dashStyle, layer);
						p1 = new PointF(m_Origin.X - vh.Right.X, m_Origin.Y + vh.Bottom);
						p2 = new PointF(m_Origin.X - vh.Right.X, m_Origin.Y + vh.Top);
						dp.Lines.Add(p1, p2, string.Empty, color, 1.0f, dashStyle, layer);
						p1 = new PointF(m_Origin.X - vh.Left.X, m_Origin.Y + vh.Bottom);
						p2 = new PointF(m_Origin.X - vh.Right.X, m_Origin.Y + vh.Top);
						dp.Lines.Add(p1, p2, string.Empty, color, 1.0f, dashStyle, layer);
						p1 = new PointF(m_Origin.X - vh.Left.X, m_Origin.Y + vh.Top);
						p2 = new PointF(m_Origin.X - vh.Right.X, m_Origin.Y + vh.Bottom);
						dp.Lines.Add(p1, p2, string.Empty, color, 1.0f, dashStyle, layer);
					}
				}
				else if (direction == DirectionEnum.East)
				{
					// East uses the plan Y coordinates of the ends as horizontal positions, with
					// the same vertical layout as South.
					PointF p1 = new PointF(m_Origin.X + m_LObject.Left.Y, m_Origin.Y + m_h1);
					PointF p2 = new PointF(m_Origin.X + m_LObject.Right.Y, m_Origin.Y + m_h1);
					dp.Lines.Add(p1, p2, string.Empty, color, 1.0f, dashStyle, layer);
					p1 = new PointF(m_Origin.X + m_LObject.Left.Y, m_Origin.Y - m_h2);
					p2 = new PointF(m_Origin.X + m_LObject.Right.Y, m_Origin.Y - m_h2);
					dp.Lines.Add(p1, p2, string.Empty, color, 1.0f, dashStyle, layer);
					p1 = new PointF(m_Origin.X + m_LObject.Left.Y, m_Origin.Y - m_h2);
					p2 = new PointF(m_Origin.X + m_LObject.Left.Y, m_Origin.Y + m_h1);
					dp.Lines.Add(p1, p2, string.Empty, color, 1.0f, dashStyle, layer);
					p1 = new PointF(m_Origin.X + m_LObject.Right.Y, m_Origin.Y - m_h2);
					p2 = new PointF(m_Origin.X + m_LObject.Right.Y, m_Origin.Y + m_h1);
					dp.Lines.Add(p1, p2, string.Empty, color, 1.0f, dashStyle, layer);
					
					for (int i = 0; i < m_VentHoles.Count; i++)
					{
						VentHole vh = m_VentHoles[i];
						color = Color.Gray;
						p1 = new PointF(m_Origin.X + vh.Left.Y, m_Origin.Y + vh.Top);
						p2 = new PointF(m_Origin.X + vh.Right.Y, m_Origin.Y + vh.Top);
						dp.Lines.Add(p1, p2, string.Empty, color, 1.0f, dashStyle, layer);
						p1 = new PointF(m_Origin.X + vh.Left.Y, m_Origin.Y + vh.Bottom);
						p2 = new PointF(m_Origin.X + vh.Right.Y, m_Origin.Y + vh.Bottom);
						dp.Lines.Add(p1, p2, string.Empty, color, 1.0f, dashStyle, layer);
						p1 = new PointF(m_Origin.X + vh.Left.Y, m_Origin.Y + vh.Bottom);
						p2 = new PointF(m_Origin.X + vh.Left.Y, m_Origin.Y + vh.Top);
						dp.Lines.Add(p1, p2, string.Empty, color, 1.0f, dashStyle, layer);
						p1 = new PointF(m_Origin.X + vh.Right.Y, m_Origin.Y + vh.Bottom);
						p2 = new PointF(m_Origin.X + vh.Right.Y, m_Origin.Y + vh.Top);
						dp.Lines.Add(p1, p2, string.Empty, color, 1.0f, dashStyle, layer);
						p1 = new PointF(m_Origin.X + vh.Left.Y, m_Origin.Y + vh.Bottom);
						p2 = new PointF(m_Origin.X + vh.Right.Y, m_Origin.Y + vh.Top);
						dp.Lines.Add(p1, p2, string.Empty, color, 1.0f, dashStyle, layer);
						p1 = new PointF(m_Origin.X + vh.Left.Y, m_Origin.Y + vh.Top);
						p2 = new PointF(m_Origin.X + vh.Right.Y, m_Origin.Y + vh.Bottom);
						dp.Lines.Add(p1, p2, string.Empty, color, 1.0f, dashStyle, layer);
					}
				}
				else
				{
					// This branch takes every direction other than South, North and East, and uses
					// the plan Y coordinates mirrored.
					PointF p1 = new PointF(m_Origin.X - m_LObject.Left.Y, m_Origin.Y + m_h1);
					PointF p2 = new PointF(m_Origin.X - m_LObject.Right.Y, m_Origin.Y + m_h1);
					dp.Lines.Add(p1, p2, string.Empty, color, 1.0f, dashStyle, layer);
					p1 = new PointF(m_Origin.X - m_LObject.Left.Y, m_Origin.Y - m_h2);
					p2 = new PointF(m_Origin.X - m_LObject.Right.Y, m_Origin.Y - m_h2);
					dp.Lines.Add(p1, p2, string.Empty, color, 1.0f, dashStyle, layer);
					p1 = new PointF(m_Origin.X - m_LObject.Left.Y, m_Origin.Y - m_h2);
					p2 = new PointF(m_Origin.X - m_LObject.Left.Y, m_Origin.Y + m_h1);
					dp.Lines.Add(p1, p2, string.Empty, color, 1.0f, dashStyle, layer);
					p1 = new PointF(m_Origin.X - m_LObject.Right.Y, m_Origin.Y - m_h2);
					p2 = new PointF(m_Origin.X - m_LObject.Right.Y, m_Origin.Y + m_h1);
					dp.Lines.Add(p1, p2, string.Empty, color, 1.0f, dashStyle, layer);
					
					for (int i = 0; i < m_VentHoles.Count; i++)
					{
						VentHole vh = m_VentHoles[i];
						color = Color.Gray;
						p1 = new PointF(m_Origin.X - vh.Left.Y, m_Origin.Y + vh.Top);
						p2 = new PointF(m_Origin.X - vh.Right.Y, m_Origin.Y + vh.Top);
						dp.Lines.Add(p1, p2, string.Empty, color, 1.0f, dashStyle, layer);
						p1 = new PointF(m_Origin.X - vh.Left.Y, m_Origin.Y + vh.Bottom);
						p2 = new PointF(m_Origin.X - vh.Right.Y, m_Origin.Y + vh.Bottom);
						dp.Lines.Add(p1, p2, string.Empty, color, 1.0f, dashStyle, layer);
						p1 = new PointF(m_Origin.X - vh.Left.Y, m_Origin.Y + vh.Bottom);
						p2 = new PointF(m_Origin.X - vh.Left.Y, m_Origin.Y + vh.Top);
						dp.Lines.Add(p1, p2, string.Empty, color, 1.0f, dashStyle, layer);
						p1 = new PointF(m_Origin.X - vh.Right.Y, m_Origin.Y + vh.Bottom);
						p2 = new PointF(m_Origin.X - vh.Right.Y, m_Origin.Y + vh.Top);
						dp.Lines.Add(p1, p2, string.Empty, color, 1.0f, dashStyle, layer);
						p1 = new PointF(m_Origin.X - vh.Left.Y, m_Origin.Y + vh.Bottom);
						p2 = new PointF(m_Origin.X - vh.Right.Y, m_Origin.Y + vh.Top);
						dp.Lines.Add(p1, p2, string.Empty, color, 1.0f, dashStyle, layer);
						p1 = new PointF(m_Origin.X - vh.Left.Y, m_Origin.Y + vh.Top);
						p2 = new PointF(m_Origin.X - vh.Right.Y, m_Origin.Y + vh.Bottom);
						dp.Lines.Add(p1, p2, string.Empty, color, 1.0f, dashStyle, layer);
					}
				}
			}
			catch (System.Exception ex)
			{
				// The rethrown exception keeps only the inner message, with the class name and
				// method appended to show where it came from.
				throw new System.ApplicationException(ex.Message + "(" + m_ClassName + ".DrawElevation)");
			}
			finally
			{
				if (g != null)
					g.Dispose();
			}
		}

		/// <summary>
		/// 伏図を描画する
		/// </summary>
		public void DrawPlan(bool drawInfo)
		{
			Drawing drawing = null;
			try
			{
				// The geometry is built as if the footing ran along +X from its start point, and
				// is rotated into place at the end.
				drawing = new Drawing();
				// With weldLen at zero, Joint, ThreeCross and CrissCross ends leave the start and
				// end points unchanged.
				float weldLen = 0f;
				//始点
				PointF ps = new PointF(m_Origin.X + m_Start.X, m_Origin.Y + m_Start.Y);
				//終点
				PointF pe = new PointF(m_Origin.X + m_Start.X + m_Length, m_Origin.Y + m_Start.Y);
				//左端
				if (m_LeftEnd == FootingEndEnum.Joint)
					ps = new PointF(ps.X + weldLen, ps.Y);
				else if (m_LeftEnd == FootingEndEnum.Corner)
				{
					// A Corner end extends back by half the crossing footing's width, or by half
					// this footing's own width when no crossing footing is set. Example: start X 0
					// and a cross width of 150 move ps.X to -75.
					if (m_LeftCrossFooting != null) ps = new PointF(ps.X - (m_LeftCrossFooting.b / 2), ps.Y);
					else ps = new PointF(ps.X - (m_b / 2), ps.Y);
				}
				else if (m_LeftEnd == FootingEndEnum.TCross)
				{
					if (m_LeftCrossFooting != null) ps = new PointF(ps.X - (m_LeftCrossFooting.b / 2), ps.Y);
					else ps = new PointF(ps.X - (m_b / 2), ps.Y);
				}
				else if (m_LeftEnd == FootingEndEnum.ThreeCross)
					ps = new PointF(ps.X + weldLen, ps.Y);
				else if (m_LeftEnd == FootingEndEnum.CrissCross)
					ps = new PointF(ps.X + weldLen, ps.Y);
				//右端
				if (m_RightEnd == FootingEndEnum.Joint)
					pe = new PointF(pe.X - weldLen, pe.Y);
				else if (m_RightEnd == FootingEndEnum.Corner)
				{
					// On the right, Corner and TCross extend forward by the same half-width rule.
					// With length 3000 and cross width 150 at both ends, the outline runs from -75
					// to 3075, 3150 long.
					if (m_RightCrossFooting != null) pe = new PointF(pe.X + (m_RightCrossFooting.b / 2), pe.Y);
					else pe = new PointF(pe.X + (m_b / 2), pe.Y);
				}
				else if (m_RightEnd == FootingEndEnum.TCross)
				{
					if (m_RightCrossFooting != null) pe = new PointF(pe.X + (m_RightCrossFooting.b / 2), pe.Y);
					else pe = new PointF(pe.X + (m_b / 2), pe.Y);
				}
				else if (m_RightEnd == FootingEndEnum.ThreeCross)
					pe = new PointF(pe.X - weldLen, pe.Y);
				else if (m_RightEnd == FootingEndEnum.CrissCross)
					pe = new PointF(pe.X - weldLen, pe.Y);

				//外枠
				PointF p = new PointF(ps.X, ps.Y + (m_b / 2));
				// The outline is m_b wide, centred on the start Y, with p at the edge ps.Y + b/2.
				// RD_Both adds both diagonals.
				SizeF size = new SizeF(pe.X - ps.X, m_b);
				drawing.AddRectangle(m_Layer, m_LineType, p, size, RectangleDiagonalEnum.RD_Both, string.Empty);

				// Diagonal lines across the footing are drawn only when h1 is below
				// StandardHeight.
				if (m_h1 < StandardHeight)
				{
					// Each diagonal covers a horizontal distance of m_b, and the lines repeat
					// every 100 along the footing.
					float eqHeight = 100;
					PointF p1 = new PointF(ps.X, ps.Y - (m_b / 2));
					// For Corner and CrissCross left ends, the first diagonal starts b/2 past the
					// nominal start point rather than at the extended ps.
					if (m_LeftEnd == FootingEndEnum.Corner || m_LeftEnd == FootingEndEnum.CrissCross)
						p1 = new PointF(m_Origin.X + m_Start.X + (m_b / 2), p1.Y);
					PointF p2 = new PointF(p1.X + m_b, ps.Y + (m_b / 2));
					// A line is drawn only if its far end stays short of pe. Example: ps.X 0, b
					// 150, pe.X 500 gives lines starting at 0, 100, 200 and 300. The next would
					// end at 550, so four are drawn, and none when b is not less than the length.
					while (p2.X < pe.X)
					{
						drawing.AddLine(m_Layer, m_LineType, p1, p2);
						p1 = new PointF(p1.X + eqHeight, p1.Y);
						p2 = new PointF(p2.X + eqHeight, p2.Y);
					}
				}

				//換気孔
				for (int i = 0; i < m_VentHoles.Count; i++)
				{
					// Each vent hole is a box m_b tall, centred on its X offset from the origin.
					p = new PointF(m_Origin.X + m_VentHoles[i].X - (m_VentHoles[i].Size.Width / 2), m_Origin.Y + m_Start.Y + (m_b / 2));
					// For a vertical footing, the hole's Y distance from the start becomes an X
					// distance from the start. This is needed because the plan is laid out
					// horizontally before rotation.
					if (m_LObject.IsVertical)
						p = new PointF(m_Origin.X + m_Start.X + m_VentHoles[i].Y - m_Start.Y - (m_VentHoles[i].Size.Width / 2), m_Origin.Y + m_Start.Y + (m_b / 2));
					size = new SizeF(m_VentHoles[i].Size.Width, m_b);
					// Vent holes use RD_Main rather than the outline's RD_Both, so they get a
					// single diagonal style of their own.
					drawing.AddRectangle(m_Layer, m_LineType, p, size, RectangleDiagonalEnum.RD_Main, LineTypeEnum.Unknown.ToString());
				}

				//符号
				if (drawInfo && m_Code != string.Empty)
				{
					// The code label is added only when drawInfo is set and the code is non-empty.
					string strCode = m_Code;
					float ratio = m_Drawing.Scale;
					float textHeight = m_Drawing.TextHeight;
					string textStyle = m_Drawing.TextStyle;
					// Label width is estimated from the Shift_JIS byte count, so a one-byte
					// character counts as half a text height and a two-byte character as a full
					// one. Example: "F1" is 2 bytes, and with text height 2.5 and scale 100 the
					// width is 250.
					float wid = 0.5f * textHeight * ratio * Encoding.GetEncoding("Shift_JIS").GetByteCount(strCode);
					LineObject l;
					l = new LineObject(ps, pe);
					p = l.MidPoint;
					float basisOffset = m_b;
					// The label is centred on the midpoint of the adjusted ends and offset in -Y
					// by m_b plus one scaled text height.
					PointF pn = new PointF(p.X - (wid / 2), p.Y - basisOffset - (textHeight * ratio));
					//描画
					drawing.AddText(m_Layer, strCode, textHeight, pn, textStyle, 0f);
				}

				// Rotation pivots on the unadjusted start point, the same point the geometry was
				// laid out from.
				PointF pm = new PointF(m_Origin.X + m_Start.X, m_Origin.Y + m_Start.Y);
				float angle = m_LObject.GetAngle(m_Start);
				// Lines and text are rotated together, and only when the angle is non-zero.
				if (angle != 0f)
				{
					drawing.RotateLines(pm, angle);
					drawing.RotateText(pm, angle);
				}

				// The finished drawing is merged into m_Drawing only after rotation, so it arrives
				// in its final position.
				m_Drawing.AddDrawing(drawing);
			}
			catch (System.Exception ex)
			{
				// Unlike DrawElevation, only the inner message is kept here, with no method name
				// appended.
				throw new System.ApplicationException(ex.Message);
			}
			finally
			{
				// The local drawing is disposed in finally, so it is released both after a
				// successful merge and after a failure.
				if (drawing != null)
					drawing.Dispose();
			}
		}

		/// <summary>
		/// 断面図を描画する
		/// </summary>
		public void DrawSection(bool drawDimension)
		{
			try
			{
				// This check stands apart from the chain below, but it tests different shape
				// values, so at most one section is drawn. Shapes not listed here draw nothing.
				if (m_Shape == FootingShapeEnum.NunoTi || m_Shape == FootingShapeEnum.NunoTi_W)
					DrawNunoTi(drawDimension);
				if (m_Shape == FootingShapeEnum.BetaL || m_Shape == FootingShapeEnum.BetaL_W)
					DrawBetaL(drawDimension);
				else if (m_Shape == FootingShapeEnum.BetaI || m_Shape == FootingShapeEnum.BetaI_W)
					DrawBetaI(drawDimension);
				else if (m_Shape == FootingShapeEnum.BetaId)
					DrawBetaId(drawDimension);
				else if (m_Shape == FootingShapeEnum.BetaLn)
					DrawBetaLn(drawDimension);
				else if (m_Shape == FootingShapeEnum.BetaIn)
					DrawBetaIn(drawDimension);
				else if (m_Shape == FootingShapeEnum.BetaLi)
					DrawBetaLi(drawDimension);
				else if (m_Shape == FootingShapeEnum.BetaIi)
					DrawBetaIi(drawDimension);
			}
			catch (System.Exception ex)
			{
				// Failures from whichever section drawer ran are rethrown with just their message.
				throw new System.ApplicationException(ex.Message);
			}
		}

		#endregion

		#endregion
	}
}
