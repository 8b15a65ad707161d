using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace SYRALIO
{
	/// <summary>
	/// The polygons of a drawing panel, with the layer and pens new polygons take.
	/// </summary>
	public class Polygons : List<PolygonObject>
	{
		#region Fields

		private string m_Layer = string.Empty;
		private Color m_Color = Color.Black;
		private float m_Width = 1F;
		private DashStyle m_Style = DashStyle.Solid;
		private bool m_ShowCrossLine = false;
		private Color m_CrossColor = Color.Black;
		private float m_CrossWidth = 1F;
		private DashStyle m_CrossStyle = DashStyle.Solid;

		#endregion

		#region Properties

		public string Layer { get { return m_Layer; } set { m_Layer = value; } }
		public Color Color { get { return m_Color; } set { m_Color = value; } }
		public float Width { get { return m_Width; } set { m_Width = value; } }
		public DashStyle Style { get { return m_Style; } set { m_Style = value; } }
		public bool ShowCrossLine { get { return m_ShowCrossLine; } set { m_ShowCrossLine = value; } }
		public Color CrossColor { get { return m_CrossColor; } set { m_CrossColor = value; } }
		public float CrossWidth { get { return m_CrossWidth; } set { m_CrossWidth = value; } }
		public DashStyle CrossStyle { get { return m_CrossStyle; } set { m_CrossStyle = value; } }

		#endregion

		/// <summary>
		/// Removes the polygons on the layers.
		/// </summary>
		public void Clear(string[] layers)
		{
			RemoveAll(p => Array.IndexOf(layers, p.Layer) != -1);
		}

		public Polygons SearchByLayer(string layer)
		{
			Polygons ret = new Polygons();
			ret.AddRange(FindAll(p => p.Layer == layer));
			return ret;
		}
	}
}
