/*
 * Event data carrying one integer index, fixed at construction and read-only.
 */
using System;

namespace SYRALIO
{
	public class ObjectCopiedEventArgs : EventArgs
	{
		private int m_Index;

		public ObjectCopiedEventArgs(int index)
		{
			m_Index = index;
		}

		public int Index
		{
			get { return m_Index; }
		}
	}
}
