using System;

namespace SYRALIO
{
	public class ObjectSelectedEventArgs : EventArgs
	{
		private int m_Index;
		private bool m_Cancel = false;

		public ObjectSelectedEventArgs(int index)
		{
			m_Index = index;
		}

		public int Index
		{
			get { return m_Index; }
		}

		/// <summary>
		/// A handler sets it to call off what the selection was for (a move, copy or edit).
		/// </summary>
		public bool Cancel
		{
			get { return m_Cancel; }
			set { m_Cancel = value; }
		}
	}
}
