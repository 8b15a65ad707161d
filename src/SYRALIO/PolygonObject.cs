using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace SYRALIO
{
	/// <summary>
	/// A polygon of the drawing (outline, slab area, slab block, floor ...) in world millimetres,
	/// Y up. Its points are kept counter-clockwise from the lowest (then leftmost) one, so a
	/// rectangle's sides run bottom, right, top, left.
	/// </summary>
	public class PolygonObject
	{
		#region Fields

		private static readonly PolygonLocationEnum[] m_SideLocations = { PolygonLocationEnum.Left, PolygonLocationEnum.Top, PolygonLocationEnum.Right, PolygonLocationEnum.Bottom };
		private static readonly PolygonLocationEnum[] m_DuplicatedLocations = { PolygonLocationEnum.LeftSide, PolygonLocationEnum.TopSide, PolygonLocationEnum.RightSide, PolygonLocationEnum.BottomSide };

		private PointF[] m_Points;
		private string m_Name = string.Empty;
		private string m_Layer = string.Empty;
		private string m_Tag = string.Empty;
		private Color m_Color = Color.Black;
		private float m_Width = 1F;
		private DashStyle m_Style = DashStyle.Solid;
		private bool m_ShowCrossLine = false;
		private Color m_CrossColor = Color.Black;
		private float m_CrossWidth = 1F;
		private DashStyle m_CrossStyle = DashStyle.Solid;
		private HashtableEx m_Info = new HashtableEx();

		#endregion

		#region Constructors

		public PolygonObject(PointF[] points)
		{
			Points = points;
		}

		public PolygonObject(PointF[] points, string name, Color color, float width, DashStyle style, string layer) : this(points)
		{
			m_Name = name;
			m_Color = color;
			m_Width = width;
			m_Style = style;
			m_Layer = layer;
		}

		#endregion

		#region Attributes

		public string Name { get { return m_Name; } set { m_Name = value; } }
		public string Layer { get { return m_Layer; } set { m_Layer = value; } }
		public string Tag { get { return m_Tag; } set { m_Tag = value; } }
		public Color Color { get { return m_Color; } set { m_Color = value; } }
		public float Width { get { return m_Width; } set { m_Width = value; } }
		public DashStyle Style { get { return m_Style; } set { m_Style = value; } }
		/// <summary>
		/// Whether the diagonals show, drawn with the Cross* pen.
		/// </summary>
		public bool ShowCrossLine { get { return m_ShowCrossLine; } set { m_ShowCrossLine = value; } }
		public Color CrossColor { get { return m_CrossColor; } set { m_CrossColor = value; } }
		public float CrossWidth { get { return m_CrossWidth; } set { m_CrossWidth = value; } }
		public DashStyle CrossStyle { get { return m_CrossStyle; } set { m_CrossStyle = value; } }
		public HashtableEx Info { get { return m_Info; } set { m_Info = value; } }

		#endregion

		#region Geometry properties

		/// <summary>
		/// Setting puts the points in the polygon's order (a repeated closing point is dropped).
		/// </summary>
		public PointF[] Points
		{
			get { return m_Points; }
			set { m_Points = GetNormalized(value); }
		}

		/// <summary>
		/// The sides, each from a point to the next, in the polygon's colour, pen and layer.
		/// </summary>
		public LineObject[] Side
		{
			get
			{
				int n = m_Points.Length;
				LineObject[] ret = new LineObject[n < 2 ? 0 : n];
				for (int i = 0; i < ret.Length; i++) ret[i] = new LineObject(m_Points[i], m_Points[(i + 1) % n], string.Empty, m_Color, m_Width, m_Style, m_Layer);
				return ret;
			}
		}

		public float Xmin { get { return GetExtreme(p => p.X, -1); } }
		public float Xmax { get { return GetExtreme(p => p.X, 1); } }
		public float Ymin { get { return GetExtreme(p => p.Y, -1); } }
		public float Ymax { get { return GetExtreme(p => p.Y, 1); } }
		public PointF LeftBottom { get { return new PointF(Xmin, Ymin); } }
		public PointF LeftTop { get { return new PointF(Xmin, Ymax); } }
		public PointF RightBottom { get { return new PointF(Xmax, Ymin); } }
		public PointF RightTop { get { return new PointF(Xmax, Ymax); } }

		/// <summary>
		/// The size of the bounding box.
		/// </summary>
		public SizeF MaxSize { get { return new SizeF(Xmax - Xmin, Ymax - Ymin); } }

		/// <summary>
		/// The shorter side of the bounding box.
		/// </summary>
		public float ShortLength { get { return Math.Min(Xmax - Xmin, Ymax - Ymin); } }

		/// <summary>
		/// The vertical side at Xmin, or null.
		/// </summary>
		public LineObject Left { get { return Array.Find(Side, s => s.IsVertical && s.Sx == Xmin); } }
		public LineObject Right { get { return Array.Find(Side, s => s.IsVertical && s.Sx == Xmax); } }
		public LineObject Top { get { return Array.Find(Side, s => s.IsHorizontal && s.Sy == Ymax); } }
		public LineObject Bottom { get { return Array.Find(Side, s => s.IsHorizontal && s.Sy == Ymin); } }

		/// <summary>
		/// Four sides, each horizontal or vertical.
		/// </summary>
		public bool IsRectangle { get { return m_Points.Length == 4 && Array.TrueForAll(Side, s => s.IsHorizontal || s.IsVertical); } }

		/// <summary>
		/// The centroid of the area.
		/// </summary>
		public PointF GravityCenter
		{
			get
			{
				double a = GetSignedArea();
				if (a == 0) return m_Points.Length > 0 ? m_Points[0] : PointF.Empty;
				double cx = 0, cy = 0;
				for (int i = 0; i < m_Points.Length; i++)
				{
					PointF p = m_Points[i];
					PointF q = m_Points[(i + 1) % m_Points.Length];
					double c = (double)p.X * q.Y - (double)q.X * p.Y;
					cx += (p.X + q.X) * c;
					cy += (p.Y + q.Y) * c;
				}
				return new PointF((float)(cx / (6 * a)), (float)(cy / (6 * a)));
			}
		}

		public float Gx { get { return GravityCenter.X; } }
		public float Gy { get { return GravityCenter.Y; } }

		#endregion

		#region Methods

		/// <summary>
		/// A copy with its own points and Info table.
		/// </summary>
		public PolygonObject Clone()
		{
			PolygonObject ret = (PolygonObject)MemberwiseClone();
			ret.m_Points = (PointF[])m_Points.Clone();
			ret.m_Info = m_Info.Clone();
			return ret;
		}

		public float GetArea()
		{
			return (float)Math.Abs(GetSignedArea());
		}

		/// <summary>
		/// The points counter-clockwise from the lowest (then leftmost) one.
		/// </summary>
		public PointF[] GetOrderedPoints()
		{
			return (PointF[])m_Points.Clone();
		}

		/// <summary>
		/// The bounding box as a rectangle in the polygon's colours and layer.
		/// </summary>
		public RectangleObject ToRectangle()
		{
			RectangleObject ret = new RectangleObject(LeftTop, MaxSize);
			ret.Layer = m_Layer;
			ret.Color = m_Color;
			ret.Width = m_Width;
			ret.Style = m_Style;
			ret.ShowCrossLine = m_ShowCrossLine;
			ret.CrossColor = m_CrossColor;
			ret.CrossWidth = m_CrossWidth;
			ret.CrossStyle = m_CrossStyle;
			return ret;
		}

		/// <summary>
		/// Where the point is: Outside; at a vertex, the corner it is on the bounding box
		/// (LeftBottomCorner ... , LeftCorner ... ); on a side, the side the polygon faces out of
		/// (Left, Top, Right, Bottom); inside, Floor.
		/// </summary>
		public PolygonLocationEnum GetLocation(PointF point)
		{
			if (IsOnLine(point))
			{
				foreach (PointF v in m_Points)
				{
					if (!LineObject.IsSame(v, point)) continue;
					bool l = v.X == Xmin, r = v.X == Xmax, b = v.Y == Ymin, t = v.Y == Ymax;
					if (l && b) return PolygonLocationEnum.LeftBottomCorner;
					if (r && b) return PolygonLocationEnum.RightBottomCorner;
					if (r && t) return PolygonLocationEnum.RightTopCorner;
					if (l && t) return PolygonLocationEnum.LeftTopCorner;
					if (l) return PolygonLocationEnum.LeftCorner;
					if (r) return PolygonLocationEnum.RightCorner;
					if (t) return PolygonLocationEnum.TopCorner;
					if (b) return PolygonLocationEnum.BottomCorner;
				}
				foreach (LineObject s in Side)
				{
					if (s.Contains(point, true)) return m_SideLocations[GetFacing(s)];
				}
			}
			return IsInside(point) ? PolygonLocationEnum.Floor : PolygonLocationEnum.Outside;
		}

		/// <summary>
		/// The side the line overlaps, by the way the polygon faces out of it (LeftSide, TopSide,
		/// RightSide, BottomSide), or NoLine.
		/// </summary>
		public PolygonLocationEnum GetDuplicatedLocation(LineObject line)
		{
			foreach (LineObject s in Side)
			{
				if (s.IsDuplicate(line)) return m_DuplicatedLocations[GetFacing(s)];
			}
			return PolygonLocationEnum.NoLine;
		}

		/// <summary>
		/// Whether the polygon lies inside this one, touching its sides allowed.
		/// </summary>
		public bool IsInsideOrOnline(PolygonObject polygon)
		{
			foreach (PointF p in polygon.m_Points)
			{
				if (!IsInside(p) && !IsOnLine(p)) return false;
			}
			foreach (LineObject s in polygon.Side)
			{
				if (!IsInside(s.MidPoint) && !IsOnLine(s.MidPoint)) return false;
				if (Array.Exists(Side, t => t.HasCrossPoint(s, false))) return false;
			}
			return true;
		}

		/// <summary>
		/// Whether the two share some area (sharing a side or a vertex only does not count).
		/// </summary>
		public bool IntersectsWith(PolygonObject polygon)
		{
			foreach (LineObject s in polygon.Side)
			{
				if (Array.Exists(Side, t => t.HasCrossPoint(s, false))) return true;
			}
			return HasInside(polygon) || polygon.HasInside(this);
		}

		#endregion

		#region Helpers

		private static PointF[] GetNormalized(PointF[] points)
		{
			List<PointF> list = new List<PointF>();
			foreach (PointF p in points)
			{
				if (list.Count == 0 || !LineObject.IsSame(list[list.Count - 1], p)) list.Add(p);
			}
			if (list.Count > 1 && LineObject.IsSame(list[0], list[list.Count - 1])) list.RemoveAt(list.Count - 1);
			if (list.Count < 3) return list.ToArray();
			if (GetSignedArea(list.ToArray()) < 0) list.Reverse();
			int k = 0;
			for (int i = 1; i < list.Count; i++)
			{
				if (list[i].Y < list[k].Y || (list[i].Y == list[k].Y && list[i].X < list[k].X)) k = i;
			}
			PointF[] ret = new PointF[list.Count];
			for (int i = 0; i < ret.Length; i++) ret[i] = list[(k + i) % list.Count];
			return ret;
		}

		private static double GetSignedArea(PointF[] points)
		{
			double a = 0;
			for (int i = 0; i < points.Length; i++)
			{
				PointF p = points[i];
				PointF q = points[(i + 1) % points.Length];
				a += (double)p.X * q.Y - (double)q.X * p.Y;
			}
			return a / 2;
		}

		private double GetSignedArea()
		{
			return GetSignedArea(m_Points);
		}

		private float GetExtreme(Func<PointF, float> value, int sign)
		{
			float ret = m_Points.Length > 0 ? value(m_Points[0]) : 0F;
			foreach (PointF p in m_Points) ret = sign * value(p) > sign * ret ? value(p) : ret;
			return ret;
		}

		/// <summary>
		/// Which way the polygon faces out of the side: 0 left, 1 top, 2 right, 3 bottom.
		/// </summary>
		private static int GetFacing(LineObject side)
		{
			float nx = side.Ey - side.Sy;
			float ny = side.Sx - side.Ex;
			if (Math.Abs(nx) >= Math.Abs(ny)) return nx < 0 ? 0 : 2;
			return ny > 0 ? 1 : 3;
		}

		internal bool IsOnLine(PointF point)
		{
			return Array.Exists(Side, s => s.Contains(point, true));
		}

		/// <summary>
		/// Whether the point is inside, not on a side.
		/// </summary>
		internal bool IsInside(PointF point)
		{
			if (IsOnLine(point)) return false;
			bool inside = false;
			for (int i = 0, j = m_Points.Length - 1; i < m_Points.Length; j = i++)
			{
				PointF a = m_Points[i];
				PointF b = m_Points[j];
				if ((a.Y > point.Y) != (b.Y > point.Y) && point.X < (b.X - a.X) * (point.Y - a.Y) / (b.Y - a.Y) + a.X) inside = !inside;
			}
			return inside;
		}

		/// <summary>
		/// Whether a vertex, a side's middle or the centroid of the polygon is inside this one.
		/// </summary>
		private bool HasInside(PolygonObject polygon)
		{
			if (Array.Exists(polygon.m_Points, p => IsInside(p)) || IsInside(polygon.GravityCenter)) return true;
			return Array.Exists(polygon.Side, s => IsInside(s.MidPoint));
		}

		#endregion
	}
}
