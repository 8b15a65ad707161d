namespace SYRALIO
{
	public enum SnapModeEnum
	{
		Normal,
		None
	}
}
