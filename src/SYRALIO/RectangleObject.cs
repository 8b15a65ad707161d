using System.Drawing;
using System.Drawing.Drawing2D;

namespace SYRALIO
{
	/// <summary>
	/// An axis-aligned rectangle of the drawing, given by its left-top corner (world
	/// millimetres, Y up) and its size, so it spans down from that corner.
	/// </summary>
	public class RectangleObject
	{
		#region Fields

		private PointF m_LeftTop;
		private SizeF m_Size;
		private string m_Layer = string.Empty;
		private Color m_Color = Color.Black;
		private float m_Width = 1F;
		private DashStyle m_Style = DashStyle.Solid;
		private bool m_ShowCrossLine = false;
		private Color m_CrossColor = Color.Black;
		private float m_CrossWidth = 1F;
		private DashStyle m_CrossStyle = DashStyle.Solid;

		#endregion

		public RectangleObject(PointF leftTop, SizeF size)
		{
			m_LeftTop = leftTop;
			m_Size = size;
		}

		#region Properties

		public PointF LeftTop { get { return m_LeftTop; } set { m_LeftTop = value; } }
		public SizeF Size { get { return m_Size; } set { m_Size = value; } }
		public PointF LeftBottom { get { return new PointF(m_LeftTop.X, m_LeftTop.Y - m_Size.Height); } }
		public string Layer { get { return m_Layer; } set { m_Layer = value; } }
		public Color Color { get { return m_Color; } set { m_Color = value; } }
		public float Width { get { return m_Width; } set { m_Width = value; } }
		public DashStyle Style { get { return m_Style; } set { m_Style = value; } }
		public bool ShowCrossLine { get { return m_ShowCrossLine; } set { m_ShowCrossLine = value; } }
		public Color CrossColor { get { return m_CrossColor; } set { m_CrossColor = value; } }
		public float CrossWidth { get { return m_CrossWidth; } set { m_CrossWidth = value; } }
		public DashStyle CrossStyle { get { return m_CrossStyle; } set { m_CrossStyle = value; } }

		/// <summary>
		/// The sides bottom, right, top, left, as the polygon of the rectangle has them.
		/// </summary>
		public LineObject[] Side { get { return ToPolygon().Side; } }
		public LineObject BottomSide { get { return Side[0]; } }
		public LineObject RightSide { get { return Side[1]; } }
		public LineObject TopSide { get { return Side[2]; } }
		public LineObject LeftSide { get { return Side[3]; } }

		/// <summary>
		/// The part of the rectangle that the bottom side carries when it is split by the 45°
		/// lines from its corners: a trapezoid along the longer sides, a triangle along the
		/// shorter ones.
		/// </summary>
		public PolygonObject BottomTrapezoid { get { return GetPart(0F, 0F, m_Size.Width, 0F, 1F, 1F); } }
		public PolygonObject TopTrapezoid { get { return GetPart(0F, m_Size.Height, m_Size.Width, m_Size.Height, 1F, -1F); } }
		public PolygonObject LeftTrapezoid { get { return GetPart(0F, 0F, 0F, m_Size.Height, 1F, 1F); } }
		public PolygonObject RightTrapezoid { get { return GetPart(m_Size.Width, 0F, m_Size.Width, m_Size.Height, -1F, 1F); } }

		#endregion

		/// <summary>
		/// The rectangle as a polygon in its colours and layer.
		/// </summary>
		public PolygonObject ToPolygon()
		{
			PointF lb = LeftBottom;
			PointF[] points = { lb, new PointF(lb.X + m_Size.Width, lb.Y), new PointF(lb.X + m_Size.Width, m_LeftTop.Y), m_LeftTop };
			PolygonObject ret = new PolygonObject(points, string.Empty, m_Color, m_Width, m_Style, m_Layer);
			ret.ShowCrossLine = m_ShowCrossLine;
			ret.CrossColor = m_CrossColor;
			ret.CrossWidth = m_CrossWidth;
			ret.CrossStyle = m_CrossStyle;
			return ret;
		}

		/// <summary>
		/// The side from (x1, y1) to (x2, y2) (offsets from the left-bottom corner) with the two
		/// points where the 45° lines from its ends meet the centre line, each moved inwards by
		/// half the shorter size in the directions sx, sy.
		/// </summary>
		private PolygonObject GetPart(float x1, float y1, float x2, float y2, float sx, float sy)
		{
			PointF lb = LeftBottom;
			float m = System.Math.Min(m_Size.Width, m_Size.Height) / 2F;
			bool isHorizontal = y1 == y2;
			PointF[] points =
			{
				new PointF(lb.X + x1, lb.Y + y1),
				new PointF(lb.X + x2, lb.Y + y2),
				new PointF(lb.X + x2 + (isHorizontal ? -m : sx * m), lb.Y + y2 + (isHorizontal ? sy * m : -m)),
				new PointF(lb.X + x1 + (isHorizontal ? m : sx * m), lb.Y + y1 + (isHorizontal ? sy * m : m))
			};
			return new PolygonObject(points);
		}
	}
}
