using System.Drawing;

namespace SYRALIO
{
	/// <summary>
	/// A text of the drawing, placed by its left-top corner (world millimetres) and turned by
	/// Angle degrees about it.
	/// </summary>
	public class StringObject
	{
		#region Fields

		private string m_Text;
		private PointF m_Point;
		private float m_Angle;
		private Font m_Font;
		private Color m_Color;
		private string m_Layer;
		private string m_Tag = string.Empty;

		#endregion

		public StringObject(string text, PointF point, float angle, Font font, Color color, string layer)
		{
			m_Text = text;
			m_Point = point;
			m_Angle = angle;
			m_Font = font;
			m_Color = color;
			m_Layer = layer;
		}

		#region Properties

		public string Text { get { return m_Text; } set { m_Text = value; } }
		public PointF Point { get { return m_Point; } set { m_Point = value; } }
		public float Angle { get { return m_Angle; } set { m_Angle = value; } }
		public Font Font { get { return m_Font; } set { m_Font = value; } }
		public Color Color { get { return m_Color; } set { m_Color = value; } }
		public string Layer { get { return m_Layer; } set { m_Layer = value; } }
		/// <summary>
		/// The name of the object the text belongs to.
		/// </summary>
		public string Tag { get { return m_Tag; } set { m_Tag = value; } }

		#endregion

		public StringObject Clone()
		{
			return (StringObject)MemberwiseClone();
		}
	}
}
