/*
 * Holds one arc's geometry, name and pen settings as plain get/set properties with no checks, so a
 * negative radius or any angles are stored as given. Layer, colour, width and dash style are not
 * constructor arguments. They start as an empty layer and a solid black pen of width 1.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace SYRALIO
{
	/// <summary>
	/// An arc of the drawing, running counter-clockwise from StartAngle to EndAngle (degrees
	/// from +X) about its centre, in world millimetres.
	/// </summary>
	public class ArcObject
	{
		#region Fields

		private PointF m_Center;
		private float m_Radius;
		private float m_StartAngle;
		private float m_EndAngle;
		private string m_Name;
		private string m_Layer = string.Empty;
		private Color m_Color = Color.Black;
		private float m_Width = 1F;
		private DashStyle m_Style = DashStyle.Solid;

		#endregion

		public ArcObject(PointF center, float radius, float startAngle, float endAngle, string name)
		{
			m_Center = center;
			m_Radius = radius;
			m_StartAngle = startAngle;
			m_EndAngle = endAngle;
			m_Name = name;
		}

		#region Properties

		public PointF Center { get { return m_Center; } set { m_Center = value; } }
		/// <summary>
		/// Read-only shortcuts to the centre's coordinates; move the arc through Center instead.
		/// </summary>
		public float Cx { get { return m_Center.X; } }
		public float Cy { get { return m_Center.Y; } }
		public float Radius { get { return m_Radius; } set { m_Radius = value; } }
		public float StartAngle { get { return m_StartAngle; } set { m_StartAngle = value; } }
		public float EndAngle { get { return m_EndAngle; } set { m_EndAngle = value; } }
		public string Name { get { return m_Name; } set { m_Name = value; } }
		public string Layer { get { return m_Layer; } set { m_Layer = value; } }
		public Color Color { get { return m_Color; } set { m_Color = value; } }
		public float Width { get { return m_Width; } set { m_Width = value; } }
		public DashStyle Style { get { return m_Style; } set { m_Style = value; } }

		#endregion
	}
}
