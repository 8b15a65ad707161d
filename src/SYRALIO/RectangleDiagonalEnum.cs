namespace SYRALIO
{
	public enum RectangleDiagonalEnum
	{
		None,
		NONE,
		Slash,
		LeftBottomRightTop,
		BackSlash,
		LeftTop2RightBottom,
		Both,
		ALL,
		RD_Both,
		RD_Main
	}
}
