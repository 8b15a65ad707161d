/*
 * Event data holding one integer index, given once and only read afterward.
 */
using System;

namespace SYRALIO
{
	public class ObjectMovedEventArgs : EventArgs
	{
		private int m_Index;

		public ObjectMovedEventArgs(int index)
		{
			m_Index = index;
		}

		public int Index
		{
			get { return m_Index; }
		}
	}
}
