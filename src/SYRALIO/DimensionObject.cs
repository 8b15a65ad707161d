/*
 * Holds one dimension's points, text, layout, offsets and layer, plus the end marks, font and
 * colour used to draw it. The constructor sets only the first group. The rest start as 15 by 15
 * arrows at both ends, the system default font and black. Dimensions.Add overwrites them with its
 * own current settings.
 */
using System.Drawing;

namespace SYRALIO
{
	/// <summary>
	/// A dimension of the drawing: the distance from Start to End (world millimetres) shown
	/// with Text, laid out as Layout says, its line set off OffsetY from the points when it runs
	/// horizontally and OffsetX when it runs vertically.
	/// </summary>
	public class DimensionObject
	{
		#region Fields

		private PointF m_Start;
		private PointF m_End;
		private string m_Text;
		private DimLayoutEnum m_Layout;
		private DimTextLocationEnum m_TextLocation;
		private float m_OffsetY;
		private float m_OffsetX;
		private string m_Layer;
		/// <summary>
		/// Both ends start as arrows whose size is 15 by 15.
		/// </summary>
		private LineEndShapeEnum m_StartShape = LineEndShapeEnum.Arrow;
		private LineEndShapeEnum m_EndShape = LineEndShapeEnum.Arrow;
		private SizeF m_StartSize = new SizeF(15F, 15F);
		private SizeF m_EndSize = new SizeF(15F, 15F);
		private Font m_Font = SystemFonts.DefaultFont;
		private Color m_Color = Color.Black;

		#endregion

		/// <summary>
		/// Note the argument order: offsetY comes before offsetX, and each is stored under its own
		/// name with no check.
		/// </summary>
		public DimensionObject(PointF start, PointF end, string text, DimLayoutEnum layout, DimTextLocationEnum textLocation, float offsetY, float offsetX, string layer)
		{
			m_Start = start;
			m_End = end;
			m_Text = text;
			m_Layout = layout;
			m_TextLocation = textLocation;
			m_OffsetY = offsetY;
			m_OffsetX = offsetX;
			m_Layer = layer;
		}

		#region Properties

		public PointF Start { get { return m_Start; } set { m_Start = value; } }
		public PointF End { get { return m_End; } set { m_End = value; } }
		public string Text { get { return m_Text; } set { m_Text = value; } }
		public DimLayoutEnum Layout { get { return m_Layout; } set { m_Layout = value; } }
		public DimTextLocationEnum TextLocation { get { return m_TextLocation; } set { m_TextLocation = value; } }
		public float OffsetY { get { return m_OffsetY; } set { m_OffsetY = value; } }
		public float OffsetX { get { return m_OffsetX; } set { m_OffsetX = value; } }
		public string Layer { get { return m_Layer; } set { m_Layer = value; } }
		public LineEndShapeEnum StartShape { get { return m_StartShape; } set { m_StartShape = value; } }
		public LineEndShapeEnum EndShape { get { return m_EndShape; } set { m_EndShape = value; } }
		public SizeF StartSize { get { return m_StartSize; } set { m_StartSize = value; } }
		public SizeF EndSize { get { return m_EndSize; } set { m_EndSize = value; } }
		/// <summary>
		/// The font passed in is kept by reference, not copied.
		/// </summary>
		public Font Font { get { return m_Font; } set { m_Font = value; } }
		public Color Color { get { return m_Color; } set { m_Color = value; } }

		#endregion
	}
}
