/*
 * Holds one slab block outline together with its design area load ΣL. The outline's points and
 * corners are read straight from the wrapped polygon. Nothing can change the block after
 * construction.
 */
using System.Drawing;
using SYRALIO;

namespace FootingDesigner
{
	/// <summary>
	/// スラブブロック（スラブ範囲を基礎梁で区切った１区画と、その設計用面荷重ΣL）
	/// </summary>
	public class SlabBlock
	{
		#region メンバ変数
		private PolygonObject m_Object = null;		// ブロックの外形
		/// <summary>
		/// Calculate sets this to the slab's ground pressure wl minus its self-weight ws.
		/// </summary>
		private float m_SigmaL = 0f;				// ΣL 設計用面荷重(kN/m2)
		#endregion

		#region コンストラクタ
		public SlabBlock(PolygonObject block, float sigmaL)
		{
			m_Object = block;
			m_SigmaL = sigmaL;
		}
		#endregion

		#region プロパティ
		public PolygonObject Object
		{
			get { return m_Object; }
		}
		public PointF[] Points
		{
			get { return m_Object.Points; }
		}
		public PointF LeftBottom
		{
			get { return m_Object.LeftBottom; }
		}
		public PointF LeftTop
		{
			get { return m_Object.LeftTop; }
		}
		public PointF RightBottom
		{
			get { return m_Object.RightBottom; }
		}
		public PointF RightTop
		{
			get { return m_Object.RightTop; }
		}
		public float SigmaL
		{
			get { return m_SigmaL; }
		}
		#endregion
	}
}
