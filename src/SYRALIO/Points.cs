using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace SYRALIO
{
	/// <summary>
	/// The points of a drawing panel. The searches take the layers to look in.
	/// </summary>
	public class Points : List<PointObject>
	{
		#region Methods

		public void Add(PointF point, string name, PointShapeEnum shape, SizeF size, Color color, float width, DashStyle style, string layer)
		{
			Add(new PointObject(point, name, shape, size, color, width, style, layer));
		}

		public void AddPoints(Points points)
		{
			AddRange(points);
		}

		/// <summary>
		/// Removes the points on the layers.
		/// </summary>
		public void Clear(string[] layers)
		{
			RemoveAll(p => Array.IndexOf(layers, p.Layer) != -1);
		}

		/// <summary>
		/// Whether a point of the collection stands where the point does.
		/// </summary>
		public bool ContainsPoint(PointObject point)
		{
			return Search(point.Point) != null;
		}

		public List<PointF> ToPointFList()
		{
			return ConvertAll(p => p.Point);
		}

		#endregion

		#region Searches

		/// <summary>
		/// The first point standing at the place, or null.
		/// </summary>
		public PointObject Search(PointF point)
		{
			return Find(p => LineObject.IsSame(p.Point, point));
		}

		public PointObject SearchByName(string[] layers, string name)
		{
			Points ret = Search(layers, p => p.Name == name);
			return ret.Count > 0 ? ret[0] : null;
		}

		/// <summary>
		/// The points whose Info holds the key with that value.
		/// </summary>
		public Points SearchByInfo(string[] layers, string key, string value)
		{
			return Search(layers, p => p.Info.ContainsKey(key) && Convert.ToString(p.Info[key]) == value);
		}

		/// <summary>
		/// The points on the line, ends included, from its left end to its right.
		/// </summary>
		public Points SearchOnLine(string[] layers, LineObject line)
		{
			return SearchOnLine(layers, line, true);
		}

		/// <summary>
		/// The points on the line from its left end to its right; with includeEnds false those at
		/// its ends do not count.
		/// </summary>
		public Points SearchOnLine(string[] layers, LineObject line, bool includeEnds)
		{
			Points ret = Search(layers, p => line.Contains(p.Point, includeEnds));
			ret.Sort((p, q) => line.GetPosition(p.Point).CompareTo(line.GetPosition(q.Point)));
			return ret;
		}

		/// <summary>
		/// The points on the straight line through the line at or beyond its left end.
		/// </summary>
		public Points GetLeftOnLinePoints(string[] layers, LineObject line)
		{
			return Search(layers, p => line.GetOffset(p.Point) <= LineObject.Tolerance && line.GetPosition(p.Point) <= LineObject.Tolerance);
		}

		/// <summary>
		/// The points on the straight line through the line at or beyond its right end.
		/// </summary>
		public Points GetRightOnLinePoints(string[] layers, LineObject line)
		{
			return Search(layers, p => line.GetOffset(p.Point) <= LineObject.Tolerance && line.GetPosition(p.Point) >= line.GetLength() - LineObject.Tolerance);
		}

		private Points Search(string[] layers, Predicate<PointObject> match)
		{
			Points ret = new Points();
			foreach (PointObject p in this)
			{
				if (Array.IndexOf(layers, p.Layer) != -1 && match(p)) ret.Add(p);
			}
			return ret;
		}

		#endregion
	}
}
