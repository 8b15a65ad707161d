namespace SYRALIO
{
	public enum SelectModeEnum
	{
		Automatic,
		Single
	}
}
