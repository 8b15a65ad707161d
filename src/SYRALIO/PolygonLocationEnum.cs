namespace SYRALIO
{
	/// <summary>
	/// Where a point or line is on a polygon. Callers compare GetDuplicatedLocation's result by
	/// name with "LeftSide", "TopSide", "RightSide" and "BottomSide".
	/// </summary>
	public enum PolygonLocationEnum
	{
		Outside,
		Left,
		Right,
		Top,
		Bottom,
		LeftSide,
		TopSide,
		RightSide,
		BottomSide,
		LeftTopCorner,
		TopCorner,
		RightTopCorner,
		RightCorner,
		RightBottomCorner,
		BottomCorner,
		LeftBottomCorner,
		LeftCorner,
		NoLine,
		PG_LEFT,
		PG_BOTTOM_LEFT,
		Floor,
		Ceil
	}
}
