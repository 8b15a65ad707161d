namespace SYRALIO
{
	/// <summary>
	/// DXF colour numbers (AutoCAD colour index); ByLayer is 256.
	/// </summary>
	public enum ColorEnum
	{
		ByBlock = 0,
		Red = 1,
		Yellow = 2,
		Green = 3,
		Cyan = 4,
		Blue = 5,
		Magenta = 6,
		White = 7,
		Gray = 8,
		LightGray = 9,
		ByLayer = 256
	}
}
