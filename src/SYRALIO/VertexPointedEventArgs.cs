using System;
using System.Drawing;

namespace SYRALIO
{
	public class VertexPointedEventArgs : EventArgs
	{
		private PointF m_Point;

		public VertexPointedEventArgs(PointF point)
		{
			m_Point = point;
		}

		public PointF Point
		{
			get { return m_Point; }
		}
	}
}
