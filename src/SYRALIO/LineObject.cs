using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace SYRALIO
{
	/// <summary>
	/// A line of the drawing (base line, wall, footing, bar ...) in world millimetres, Y up.
	/// Left is the end with the smaller X (the lower end of a vertical line), Top the end with
	/// the larger Y (the left end of a horizontal line). Points closer than Tolerance count as
	/// one, and a point that far from a line lies on it.
	/// </summary>
	public class LineObject
	{
		internal const float Tolerance = 0.1F;

		#region Fields

		private PointF m_Start;
		private PointF m_End;
		private string m_Name = string.Empty;
		private string m_Layer = string.Empty;
		private string m_Tag = string.Empty;
		private Color m_Color = Color.Black;
		private float m_Width = 1F;
		private DashStyle m_Style = DashStyle.Solid;
		private bool m_ShowName = true;
		private bool m_Locked = false;
		private LineLocationEnum m_Location = LineLocationEnum.Center;
		private float m_Thickness = 0F;
		private bool m_IsFill = false;
		private Color m_FillColor = Color.Black;
		private float m_ExtLeftTopLength = 0F;
		private float m_ExtRightBottomLength = 0F;
		private LineEndShapeEnum m_StartShape = LineEndShapeEnum.None;
		private LineEndShapeEnum m_EndShape = LineEndShapeEnum.None;
		private SizeF m_StartSize = SizeF.Empty;
		private SizeF m_EndSize = SizeF.Empty;
		private Color m_StartColor = Color.Black;
		private Color m_EndColor = Color.Black;
		private bool m_StartFill = false;
		private bool m_EndFill = false;
		private float m_StartWidth = 1F;
		private float m_EndWidth = 1F;
		private HashtableEx m_Info = new HashtableEx();

		#endregion

		#region Constructors

		public LineObject(PointF start, PointF end)
		{
			m_Start = start;
			m_End = end;
		}

		public LineObject(PointF start, PointF end, string name) : this(start, end)
		{
			m_Name = name;
		}

		public LineObject(PointF start, PointF end, string name, Color color, float width, DashStyle style) : this(start, end, name)
		{
			m_Color = color;
			m_Width = width;
			m_Style = style;
		}

		public LineObject(PointF start, PointF end, string name, Color color, float width, DashStyle style, string layer) : this(start, end, name, color, width, style)
		{
			m_Layer = layer;
		}

		#endregion

		#region Geometry properties

		public PointF Start { get { return m_Start; } set { m_Start = value; } }
		public PointF End { get { return m_End; } set { m_End = value; } }
		public float Sx { get { return m_Start.X; } }
		public float Sy { get { return m_Start.Y; } }
		public float Ex { get { return m_End.X; } }
		public float Ey { get { return m_End.Y; } }

		private bool IsStartLeft { get { return m_Start.X < m_End.X || (m_Start.X == m_End.X && m_Start.Y <= m_End.Y); } }
		private bool IsStartTop { get { return m_Start.Y > m_End.Y || (m_Start.Y == m_End.Y && m_Start.X <= m_End.X); } }

		/// <summary>
		/// Setting an end moves the end that is that end now.
		/// </summary>
		public PointF Left
		{
			get { return IsStartLeft ? m_Start : m_End; }
			set { if (IsStartLeft) m_Start = value; else m_End = value; }
		}

		public PointF Right
		{
			get { return IsStartLeft ? m_End : m_Start; }
			set { if (IsStartLeft) m_End = value; else m_Start = value; }
		}

		public PointF Top
		{
			get { return IsStartTop ? m_Start : m_End; }
			set { if (IsStartTop) m_Start = value; else m_End = value; }
		}

		public PointF Bottom
		{
			get { return IsStartTop ? m_End : m_Start; }
			set { if (IsStartTop) m_End = value; else m_Start = value; }
		}

		public PointF MidPoint { get { return new PointF((m_Start.X + m_End.X) / 2F, (m_Start.Y + m_End.Y) / 2F); } }
		public bool IsHorizontal { get { return m_Start.Y == m_End.Y; } }
		public bool IsVertical { get { return m_Start.X == m_End.X; } }
		public bool IsInclined { get { return !IsHorizontal && !IsVertical; } }

		#endregion

		#region Attributes

		public string Name { get { return m_Name; } set { m_Name = value; } }
		public string Layer { get { return m_Layer; } set { m_Layer = value; } }
		public string Tag { get { return m_Tag; } set { m_Tag = value; } }
		public Color Color { get { return m_Color; } set { m_Color = value; } }
		public float Width { get { return m_Width; } set { m_Width = value; } }
		public DashStyle Style { get { return m_Style; } set { m_Style = value; } }
		public bool ShowName { get { return m_ShowName; } set { m_ShowName = value; } }
		public bool Locked { get { return m_Locked; } set { m_Locked = value; } }
		/// <summary>
		/// Which side of the line its thickness lies on.
		/// </summary>
		public LineLocationEnum Location { get { return m_Location; } set { m_Location = value; } }
		public float Thickness { get { return m_Thickness; } set { m_Thickness = value; } }
		public bool IsFill { get { return m_IsFill; } set { m_IsFill = value; } }
		public Color FillColor { get { return m_FillColor; } set { m_FillColor = value; } }
		/// <summary>
		/// How far the drawn line runs past its left (top) end; negative shortens it.
		/// </summary>
		public float ExtLeftTopLength { get { return m_ExtLeftTopLength; } set { m_ExtLeftTopLength = value; } }
		public float ExtRightBottomLength { get { return m_ExtRightBottomLength; } set { m_ExtRightBottomLength = value; } }
		public LineEndShapeEnum StartShape { get { return m_StartShape; } set { m_StartShape = value; } }
		public LineEndShapeEnum EndShape { get { return m_EndShape; } set { m_EndShape = value; } }
		public SizeF StartSize { get { return m_StartSize; } set { m_StartSize = value; } }
		public SizeF EndSize { get { return m_EndSize; } set { m_EndSize = value; } }
		public Color StartColor { get { return m_StartColor; } set { m_StartColor = value; } }
		public Color EndColor { get { return m_EndColor; } set { m_EndColor = value; } }
		public bool StartFill { get { return m_StartFill; } set { m_StartFill = value; } }
		public bool EndFill { get { return m_EndFill; } set { m_EndFill = value; } }
		public float StartWidth { get { return m_StartWidth; } set { m_StartWidth = value; } }
		public float EndWidth { get { return m_EndWidth; } set { m_EndWidth = value; } }
		public HashtableEx Info { get { return m_Info; } set { m_Info = value; } }

		#endregion

		#region Methods

		/// <summary>
		/// A copy with its own Info table.
		/// </summary>
		public LineObject Clone()
		{
			LineObject ret = (LineObject)MemberwiseClone();
			ret.m_Info = m_Info.Clone();
			return ret;
		}

		public float GetLength()
		{
			return GetDistance(m_Start, m_End);
		}

		/// <summary>
		/// The direction from the given end to the other, in degrees counter-clockwise from +X.
		/// </summary>
		public float GetAngle(PointF point)
		{
			PointF from = IsSame(point, m_End) ? m_End : m_Start;
			PointF to = IsSame(point, m_End) ? m_Start : m_End;
			return (float)(Math.Atan2(to.Y - from.Y, to.X - from.X) * 180.0 / Math.PI);
		}

		/// <summary>
		/// Whether the point lies on the line; with includeEnds false its two ends do not count.
		/// </summary>
		public bool Contains(PointF point, bool includeEnds)
		{
			float t = GetPosition(point);
			if (GetOffset(point) > Tolerance || t < -Tolerance || t > GetLength() + Tolerance) return false;
			return includeEnds || (!IsSame(point, m_Start) && !IsSame(point, m_End));
		}

		/// <summary>
		/// The X where the line is at height y: NaN for a horizontal line, and NaN outside the
		/// line's height range unless isExtended (then the straight line through it counts).
		/// </summary>
		public float GetX(float y)
		{
			return GetX(y, false);
		}

		public float GetX(float y, bool isExtended)
		{
			if (IsHorizontal) return float.NaN;
			float t = (y - m_Start.Y) / (m_End.Y - m_Start.Y);
			if (!isExtended && (t < 0F || t > 1F)) return float.NaN;
			return m_Start.X + t * (m_End.X - m_Start.X);
		}

		/// <summary>
		/// Whether the two lines cross (not lying along each other); with includeEnds false the
		/// crossing must lie inside both lines, not at an end of either.
		/// </summary>
		public bool HasCrossPoint(LineObject line)
		{
			return HasCrossPoint(line, true);
		}

		public bool HasCrossPoint(LineObject line, bool includeEnds)
		{
			double[] tu = GetCrossParameters(line);
			if (tu == null) return false;
			double e1 = Tolerance / GetLength();
			double e2 = Tolerance / line.GetLength();
			if (includeEnds) return tu[0] >= -e1 && tu[0] <= 1 + e1 && tu[1] >= -e2 && tu[1] <= 1 + e2;
			return tu[0] > e1 && tu[0] < 1 - e1 && tu[1] > e2 && tu[1] < 1 - e2;
		}

		/// <summary>
		/// Where the straight lines through the two cross; PointF.Empty when they are parallel.
		/// </summary>
		public PointF GetCrossPoint(LineObject line)
		{
			double[] tu = GetCrossParameters(line);
			if (tu == null) return PointF.Empty;
			return new PointF((float)(m_Start.X + tu[0] * (m_End.X - m_Start.X)), (float)(m_Start.Y + tu[0] * (m_End.Y - m_Start.Y)));
		}

		/// <summary>
		/// Whether the line lies along this one and the two share a length (touching ends is not enough).
		/// </summary>
		public bool IsDuplicate(LineObject line)
		{
			return IsCollinear(line) && GetOverlap(line) > Tolerance;
		}

		/// <summary>
		/// Whether the line carries this one on: along it and sharing an end, without overlapping.
		/// </summary>
		public bool IsContinue(LineObject line)
		{
			if (line == this || !IsCollinear(line) || IsDuplicate(line)) return false;
			return IsSame(m_Start, line.Start) || IsSame(m_Start, line.End) || IsSame(m_End, line.Start) || IsSame(m_End, line.End);
		}

		/// <summary>
		/// The part of this line that the line overlaps, or null.
		/// </summary>
		public LineObject GetDuplicated(LineObject line)
		{
			if (!IsDuplicate(line)) return null;
			PointF a = line.Left;
			PointF b = line.Right;
			return GetPart(GetPosition(a) > 0F ? a : Left, GetPosition(b) < GetLength() ? b : Right);
		}

		/// <summary>
		/// What is left of this line without the part the line overlaps: none, one or two copies
		/// of this line with shortened ends (this line whole when they do not overlap).
		/// </summary>
		public Lines GetSubtracted(LineObject line)
		{
			Lines ret = new Lines();
			if (!IsDuplicate(line))
			{
				ret.Add(Clone());
				return ret;
			}
			if (GetPosition(line.Left) > Tolerance) ret.Add(GetPart(Left, line.Left));
			if (GetPosition(line.Right) < GetLength() - Tolerance) ret.Add(GetPart(line.Right, Right));
			return ret;
		}

		public Lines GetSubtracted(Lines lines)
		{
			Lines ret = new Lines();
			ret.Add(Clone());
			foreach (LineObject line in lines)
			{
				Lines next = new Lines();
				foreach (LineObject part in ret) next.AddRange(part.GetSubtracted(line));
				ret = next;
			}
			return ret;
		}

		/// <summary>
		/// Copies of this line cut at those of the points that lie inside it, from left to right.
		/// </summary>
		public Lines GetDivided(PointF[] points)
		{
			List<PointF> cuts = new List<PointF>();
			foreach (PointF p in points)
			{
				if (Contains(p, false) && !cuts.Exists(c => IsSame(c, p))) cuts.Add(p);
			}
			cuts.Sort((p, q) => GetPosition(p).CompareTo(GetPosition(q)));
			cuts.Insert(0, Left);
			cuts.Add(Right);
			Lines ret = new Lines();
			for (int i = 0; i < cuts.Count - 1; i++) ret.Add(GetPart(cuts[i], cuts[i + 1]));
			return ret;
		}

		public Lines GetDivided(Points points)
		{
			return GetDivided(points.ToPointFList().ToArray());
		}

		#endregion

		#region Helpers

		internal static float GetDistance(PointF p1, PointF p2)
		{
			return (float)Math.Sqrt((double)(p2.X - p1.X) * (p2.X - p1.X) + (double)(p2.Y - p1.Y) * (p2.Y - p1.Y));
		}

		internal static bool IsSame(PointF p1, PointF p2)
		{
			return GetDistance(p1, p2) <= Tolerance;
		}

		/// <summary>
		/// The distance from Left to the foot of the point, along the line towards Right.
		/// </summary>
		internal float GetPosition(PointF point)
		{
			PointF l = Left;
			PointF r = Right;
			float length = GetLength();
			if (length == 0F) return 0F;
			return (float)(((double)(point.X - l.X) * (r.X - l.X) + (double)(point.Y - l.Y) * (r.Y - l.Y)) / length);
		}

		/// <summary>
		/// The distance of the point from the straight line through this one.
		/// </summary>
		internal float GetOffset(PointF point)
		{
			float length = GetLength();
			if (length == 0F) return GetDistance(m_Start, point);
			return (float)Math.Abs(((double)(m_End.X - m_Start.X) * (point.Y - m_Start.Y) - (double)(m_End.Y - m_Start.Y) * (point.X - m_Start.X)) / length);
		}

		internal bool IsCollinear(LineObject line)
		{
			return GetLength() > 0F && GetOffset(line.Start) <= Tolerance && GetOffset(line.End) <= Tolerance;
		}

		private float GetOverlap(LineObject line)
		{
			float a = GetPosition(line.Start);
			float b = GetPosition(line.End);
			return Math.Min(GetLength(), Math.Max(a, b)) - Math.Max(0F, Math.Min(a, b));
		}

		/// <summary>
		/// The parameters (0 to 1 over each line) of the crossing of the two straight lines, or
		/// null when they are parallel.
		/// </summary>
		private double[] GetCrossParameters(LineObject line)
		{
			double dx1 = m_End.X - m_Start.X, dy1 = m_End.Y - m_Start.Y;
			double dx2 = line.Ex - line.Sx, dy2 = line.Ey - line.Sy;
			double den = dx1 * dy2 - dy1 * dx2;
			if (Math.Abs(den) <= 1E-9 * Math.Sqrt((dx1 * dx1 + dy1 * dy1) * (dx2 * dx2 + dy2 * dy2))) return null;
			double wx = line.Sx - m_Start.X, wy = line.Sy - m_Start.Y;
			return new double[] { (wx * dy2 - wy * dx2) / den, (wx * dy1 - wy * dx1) / den };
		}

		/// <summary>
		/// A copy of this line from left to right, kept in this line's
		/// own direction.
		/// </summary>
		private LineObject GetPart(PointF left, PointF right)
		{
			LineObject ret = Clone();
			ret.m_Start = IsStartLeft ? left : right;
			ret.m_End = IsStartLeft ? right : left;
			return ret;
		}

		#endregion
	}
}
