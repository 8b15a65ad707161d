using System.Collections.Generic;

namespace SYRALIO
{
	/// <summary>
	/// The rectangles of a drawing panel.
	/// </summary>
	public class Rectangles : List<RectangleObject>
	{
	}
}
