/*
 * Event data that carries a single float result, set once at construction and read-only
 * afterwards.
 */
using System;

namespace SYRALIO
{
	public class FinishMeasuringEventArgs : EventArgs
	{
		private float m_Result;

		public FinishMeasuringEventArgs(float result)
		{
			m_Result = result;
		}

		public float Result
		{
			get { return m_Result; }
		}
	}
}
