using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace SYRALIO
{
	/// <summary>
	/// The lines of a drawing panel. The searches take the layers to look in and keep the
	/// order of the collection.
	/// </summary>
	public class Lines : List<LineObject>
	{
		#region Methods

		public void Add(PointF start, PointF end, string name, Color color, float width, DashStyle style, string layer)
		{
			Add(new LineObject(start, end, name, color, width, style, layer));
		}

		public void AddLines(Lines lines)
		{
			AddRange(lines);
		}

		/// <summary>
		/// Removes the lines on the layers.
		/// </summary>
		public void Clear(string[] layers)
		{
			RemoveAll(l => Array.IndexOf(layers, l.Layer) != -1);
		}

		public void Move(LineObject line, float dx, float dy)
		{
			line.Start = new PointF(line.Sx + dx, line.Sy + dy);
			line.End = new PointF(line.Ex + dx, line.Ey + dy);
		}

		/// <summary>
		/// Adds a copy of the line moved by dx, dy.
		/// </summary>
		public void Copy(LineObject line, float dx, float dy)
		{
			LineObject copy = line.Clone();
			Move(copy, dx, dy);
			Add(copy);
		}

		#endregion

		#region Searches

		public LineObject SearchByLeft(string[] layers, PointF point)
		{
			return SearchFirst(layers, l => LineObject.IsSame(l.Left, point));
		}

		public LineObject SearchByRight(string[] layers, PointF point)
		{
			return SearchFirst(layers, l => LineObject.IsSame(l.Right, point));
		}

		public LineObject SearchByTop(string[] layers, PointF point)
		{
			return SearchFirst(layers, l => LineObject.IsSame(l.Top, point));
		}

		public LineObject SearchByBottom(string[] layers, PointF point)
		{
			return SearchFirst(layers, l => LineObject.IsSame(l.Bottom, point));
		}

		public Lines SearchByName(string[] layers, string name)
		{
			return Search(layers, l => l.Name == name);
		}

		/// <summary>
		/// The lines whose Info holds the key with that value.
		/// </summary>
		public Lines SearchByInfo(string[] layers, string key, string value)
		{
			return Search(layers, l => l.Info.ContainsKey(key) && Convert.ToString(l.Info[key]) == value);
		}

		/// <summary>
		/// The lines the point lies on; with includeEnds false a line's ends do not count.
		/// </summary>
		public Lines SearchByPoint(string[] layers, PointF point, bool includeEnds)
		{
			return Search(layers, l => l.Contains(point, includeEnds));
		}

		/// <summary>
		/// The other lines that cross the line, touching at an end included.
		/// </summary>
		public Lines SearchCrossLines(string[] layers, LineObject line)
		{
			return Search(layers, l => l != line && l.HasCrossPoint(line, true));
		}

		/// <summary>
		/// The other lines that cross the line at the point; with includeEnds false only those
		/// crossing inside both lines.
		/// </summary>
		public Lines SearchCrossLines(string[] layers, LineObject line, PointF point, bool includeEnds)
		{
			return Search(layers, l => l != line && l.HasCrossPoint(line, includeEnds) && LineObject.IsSame(l.GetCrossPoint(line), point));
		}

		/// <summary>
		/// The other lines that overlap the line.
		/// </summary>
		public Lines SearchDuplicatedLines(string[] layers, LineObject line)
		{
			return Search(layers, l => l != line && l.IsDuplicate(line));
		}

		/// <summary>
		/// The first other line along the line that reaches its left end (isLeft) or its right
		/// end and runs on beyond it, or null.
		/// </summary>
		public LineObject SearchNeighbor(string[] layers, LineObject line, bool isLeft)
		{
			float length = line.GetLength();
			if (isLeft) return SearchFirst(layers, l => l != line && line.IsCollinear(l) && line.GetPosition(l.Left) < -LineObject.Tolerance && line.GetPosition(l.Right) >= -LineObject.Tolerance);
			return SearchFirst(layers, l => l != line && line.IsCollinear(l) && line.GetPosition(l.Right) > length + LineObject.Tolerance && line.GetPosition(l.Left) <= length + LineObject.Tolerance);
		}

		/// <summary>
		/// The lines along the line that lie wholly left of (below) its left end.
		/// </summary>
		public Lines GetLeftLines(string[] layers, LineObject line)
		{
			return Search(layers, l => l != line && line.IsCollinear(l) && line.GetPosition(l.Right) <= LineObject.Tolerance);
		}

		/// <summary>
		/// The lines along the line that lie wholly right of (above) its right end.
		/// </summary>
		public Lines GetRightLines(string[] layers, LineObject line)
		{
			return Search(layers, l => l != line && line.IsCollinear(l) && line.GetPosition(l.Left) >= line.GetLength() - LineObject.Tolerance);
		}

		private Lines Search(string[] layers, Predicate<LineObject> match)
		{
			Lines ret = new Lines();
			foreach (LineObject l in this)
			{
				if (Array.IndexOf(layers, l.Layer) != -1 && match(l)) ret.Add(l);
			}
			return ret;
		}

		private LineObject SearchFirst(string[] layers, Predicate<LineObject> match)
		{
			Lines ret = Search(layers, match);
			return ret.Count > 0 ? ret[0] : null;
		}

		#endregion
	}
}
