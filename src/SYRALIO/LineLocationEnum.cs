namespace SYRALIO
{
	/// <summary>
	/// On which side of the line its thickness lies.
	/// </summary>
	public enum LineLocationEnum
	{
		Center,
		LeftTop,
		RightBottom
	}
}
