/*
 * Holds one circle's geometry, name, pen and layer as plain get/set properties. Unlike ArcObject,
 * every field comes from the constructor, with no defaults and no checks, so a null layer or name
 * is stored as passed.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace SYRALIO
{
	/// <summary>
	/// A circle of the drawing, in world millimetres.
	/// </summary>
	public class CircleObject
	{
		#region Fields

		private PointF m_Center;
		private float m_Radius;
		private string m_Name;
		private Color m_Color;
		private float m_Width;
		private DashStyle m_Style;
		private string m_Layer;

		#endregion

		public CircleObject(PointF center, float radius, string name, Color color, float width, DashStyle style, string layer)
		{
			m_Center = center;
			m_Radius = radius;
			m_Name = name;
			m_Color = color;
			m_Width = width;
			m_Style = style;
			m_Layer = layer;
		}

		#region Properties

		public PointF Center { get { return m_Center; } set { m_Center = value; } }
		public float Radius { get { return m_Radius; } set { m_Radius = value; } }
		public string Name { get { return m_Name; } set { m_Name = value; } }
		public Color Color { get { return m_Color; } set { m_Color = value; } }
		public float Width { get { return m_Width; } set { m_Width = value; } }
		public DashStyle Style { get { return m_Style; } set { m_Style = value; } }
		public string Layer { get { return m_Layer; } set { m_Layer = value; } }

		#endregion
	}
}
