/*
 * Adds an arc built from its geometry and name, then given its pen and layer, through List's own
 * Add.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace SYRALIO
{
	/// <summary>
	/// The arcs of a drawing panel.
	/// </summary>
	public class Arcs : List<ArcObject>
	{
		public void Add(PointF center, float radius, float startAngle, float endAngle, string name, Color color, float width, DashStyle style, string layer)
		{
			ArcObject arc = new ArcObject(center, radius, startAngle, endAngle, name);
			arc.Color = color;
			arc.Width = width;
			arc.Style = style;
			arc.Layer = layer;
			Add(arc);
		}
	}
}
