using System.Drawing;

namespace SYRALIO
{
	/// <summary>
	/// A layer of the drawing panel: its name, colour and whether its objects show.
	/// </summary>
	public class Layer
	{
		private string m_Name = string.Empty;
		private Color m_LineColor = Color.Black;
		private bool m_Visible = true;

		public string Name
		{
			get { return m_Name; }
			set { m_Name = value; }
		}

		public Color LineColor
		{
			get { return m_LineColor; }
			set { m_LineColor = value; }
		}

		public bool Visible
		{
			get { return m_Visible; }
			set { m_Visible = value; }
		}
	}
}
