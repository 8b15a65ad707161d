namespace SYRALIO
{
	/// <summary>
	/// The base lines (grid lines) of a drawing panel.
	/// </summary>
	public class BaseLines : Lines
	{
		/// <summary>
		/// The base lines that cross the line, touching at an end included.
		/// </summary>
		public Lines GetCrossed(LineObject line)
		{
			Lines ret = new Lines();
			foreach (LineObject l in this)
			{
				if (l.HasCrossPoint(line, true)) ret.Add(l);
			}
			return ret;
		}

		/// <summary>
		/// The first base line that overlaps the line, or null.
		/// </summary>
		public LineObject GetOverlapped(LineObject line)
		{
			return Find(l => l.IsDuplicate(line));
		}
	}
}
