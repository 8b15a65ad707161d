namespace SYRALIO
{
	/// <summary>
	/// Where a point's name is shown, seen from the point.
	/// </summary>
	public enum PointLocationEnum
	{
		Center,
		LeftTop,
		Top,
		RightTop,
		Left,
		Right,
		LeftBottom,
		Bottom,
		RightBottom
	}
}
