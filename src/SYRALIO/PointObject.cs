/*
 * Mutable record of one drawn point: position, turn, name and where it shows, mark shape and size,
 * pen, fill, layer, tag and an Info table. The constructors chain, each running the shorter one
 * first and then setting its own fields, so anything not passed keeps its field default. Clone
 * copies every field and then gives the copy a separate Info table.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace SYRALIO
{
	/// <summary>
	/// A point of the drawing (column, anchor bolt, vent hole ...) shown as a mark of Shape and
	/// Size, in world millimetres.
	/// </summary>
	public class PointObject
	{
		#region Fields

		private PointF m_Point;
		private float m_Angle = 0F;
		private string m_Name = string.Empty;
		private string m_Layer = string.Empty;
		private string m_Tag = string.Empty;
		private PointLocationEnum m_Location = PointLocationEnum.Center;
		private PointShapeEnum m_Shape = PointShapeEnum.Circle;
		/// <summary>
		/// Zero width and height unless a constructor that takes a size is used.
		/// </summary>
		private SizeF m_Size = SizeF.Empty;
		private Color m_Color = Color.Black;
		private float m_Width = 1F;
		private DashStyle m_Style = DashStyle.Solid;
		private bool m_IsFill = false;
		/// <summary>
		/// Each instance starts with its own table; the Info setter can make two objects share one.
		/// </summary>
		private HashtableEx m_Info = new HashtableEx();

		#endregion

		#region Constructors

		/// <summary>
		/// Only the position is set; the rest keep the defaults above, a black solid circle of
		/// width 1 on the empty layer.
		/// </summary>
		public PointObject(PointF point)
		{
			m_Point = point;
		}

		public PointObject(PointF point, string name) : this(point)
		{
			m_Name = name;
		}

		public PointObject(PointF point, string name, PointShapeEnum shape, SizeF size) : this(point, name)
		{
			m_Shape = shape;
			m_Size = size;
		}

		public PointObject(PointF point, string name, PointShapeEnum shape, SizeF size, Color color, float width, DashStyle style, string layer) : this(point, name, shape, size)
		{
			m_Color = color;
			m_Width = width;
			m_Style = style;
			m_Layer = layer;
		}

		/// <summary>
		/// Angle, Location and IsFill are set only by this constructor or their setters.
		/// </summary>
		public PointObject(PointF point, float angle, string name, PointLocationEnum location, PointShapeEnum shape, SizeF size, Color color, float width, DashStyle style, bool isFill, string layer) : this(point, name, shape, size, color, width, style, layer)
		{
			m_Angle = angle;
			m_Location = location;
			m_IsFill = isFill;
		}

		#endregion

		#region Properties

		public PointF Point { get { return m_Point; } set { m_Point = value; } }
		/// <summary>
		/// X and Y are read-only; move the point by assigning Point, since PointF is a struct.
		/// </summary>
		public float X { get { return m_Point.X; } }
		public float Y { get { return m_Point.Y; } }
		/// <summary>
		/// The turn of the mark, in degrees.
		/// </summary>
		public float Angle { get { return m_Angle; } set { m_Angle = value; } }
		public string Name { get { return m_Name; } set { m_Name = value; } }
		public string Layer { get { return m_Layer; } set { m_Layer = value; } }
		public string Tag { get { return m_Tag; } set { m_Tag = value; } }
		/// <summary>
		/// Where the name shows, seen from the point.
		/// </summary>
		public PointLocationEnum Location { get { return m_Location; } set { m_Location = value; } }
		public PointShapeEnum Shape { get { return m_Shape; } set { m_Shape = value; } }
		public SizeF Size { get { return m_Size; } set { m_Size = value; } }
		public Color Color { get { return m_Color; } set { m_Color = value; } }
		public float Width { get { return m_Width; } set { m_Width = value; } }
		public DashStyle Style { get { return m_Style; } set { m_Style = value; } }
		public bool IsFill { get { return m_IsFill; } set { m_IsFill = value; } }
		public HashtableEx Info { get { return m_Info; } set { m_Info = value; } }

		#endregion

		/// <summary>
		/// A copy with its own Info table.
		/// </summary>
		public PointObject Clone()
		{
			PointObject ret = (PointObject)MemberwiseClone();
			// MemberwiseClone shares the Info reference; without this line both objects would edit
			// one table.
			ret.m_Info = m_Info.Clone();
			return ret;
		}
	}
}
