/*
 * Event data with a single read-only integer index set by the constructor.
 */
using System;

namespace SYRALIO
{
	public class ObjectDrawnEventArgs : EventArgs
	{
		private int m_Index;

		public ObjectDrawnEventArgs(int index)
		{
			m_Index = index;
		}

		public int Index
		{
			get { return m_Index; }
		}
	}
}
