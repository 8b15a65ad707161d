using System;
using System.Collections.Generic;
using System.Drawing;

namespace SYRALIO
{
	/// <summary>
	/// The texts of a drawing panel, with the font that texts added without one take.
	/// </summary>
	public class Strings : List<StringObject>
	{
		private Font m_Font = SystemFonts.DefaultFont;

		public Font Font
		{
			get { return m_Font; }
			set { m_Font = value; }
		}

		#region Methods

		/// <summary>
		/// Adds a black text in the collection's font, on no layer.
		/// </summary>
		public void Add(string text, PointF point, float angle)
		{
			Add(new StringObject(text, point, angle, m_Font, Color.Black, string.Empty));
		}

		public void Add(string text, PointF point, float angle, Font font, Color color, string layer)
		{
			Add(new StringObject(text, point, angle, font, color, layer));
		}

		/// <summary>
		/// Adds a black text not placed yet (at the origin, on no layer).
		/// </summary>
		public void Add(string text, float angle, Font font)
		{
			Add(new StringObject(text, PointF.Empty, angle, font, Color.Black, string.Empty));
		}

		public void Remove(int index)
		{
			RemoveAt(index);
		}

		public Strings SearchByTag(string tag)
		{
			Strings ret = new Strings();
			ret.AddRange(FindAll(s => s.Tag == tag));
			return ret;
		}

		/// <summary>
		/// The texts on the layers with the tag.
		/// </summary>
		public Strings SearchByTag(string[] layers, string tag)
		{
			Strings ret = new Strings();
			ret.AddRange(FindAll(s => s.Tag == tag && Array.IndexOf(layers, s.Layer) != -1));
			return ret;
		}

		#endregion
	}
}
