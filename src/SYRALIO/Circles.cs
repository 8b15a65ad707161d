using System.Collections.Generic;

namespace SYRALIO
{
	/// <summary>
	/// The circles of a drawing panel.
	/// </summary>
	public class Circles : List<CircleObject>
	{
	}
}
