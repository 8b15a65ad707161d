/*
 * Keeps the dimensions of a panel together with default end marks, font and colour. The Add
 * overload copies the defaults current at that moment onto each new DimensionObject. Changing a
 * default later therefore leaves dimensions already added unchanged, though they all share the
 * same font object.
 */
using System.Collections.Generic;
using System.Drawing;

namespace SYRALIO
{
	/// <summary>
	/// The dimensions of a drawing panel, with the ends, font and colour that the dimensions
	/// added next take.
	/// </summary>
	public class Dimensions : List<DimensionObject>
	{
		#region Fields

		private LineEndShapeEnum m_StartShape = LineEndShapeEnum.Arrow;
		private LineEndShapeEnum m_EndShape = LineEndShapeEnum.Arrow;
		private SizeF m_StartSize = new SizeF(15F, 15F);
		private SizeF m_EndSize = new SizeF(15F, 15F);
		private Font m_Font = SystemFonts.DefaultFont;
		private Color m_Color = Color.Black;

		#endregion

		#region Properties

		public LineEndShapeEnum StartShape { get { return m_StartShape; } set { m_StartShape = value; } }
		public LineEndShapeEnum EndShape { get { return m_EndShape; } set { m_EndShape = value; } }
		public SizeF StartSize { get { return m_StartSize; } set { m_StartSize = value; } }
		public SizeF EndSize { get { return m_EndSize; } set { m_EndSize = value; } }
		public Font Font { get { return m_Font; } set { m_Font = value; } }
		public Color Color { get { return m_Color; } set { m_Color = value; } }

		#endregion

		/// <summary>
		/// offsetY precedes offsetX here, as in DimensionObject's constructor.
		/// </summary>
		public void Add(PointF start, PointF end, string text, DimLayoutEnum layout, DimTextLocationEnum textLocation, float offsetY, float offsetX, string layer)
		{
			DimensionObject d = new DimensionObject(start, end, text, layout, textLocation, offsetY, offsetX, layer);
			d.StartShape = m_StartShape;
			d.EndShape = m_EndShape;
			d.StartSize = m_StartSize;
			d.EndSize = m_EndSize;
			d.Font = m_Font;
			d.Color = m_Color;
			// Resolves to List<DimensionObject>.Add, since d is a DimensionObject, not to this
			// overload.
			Add(d);
		}
	}
}
