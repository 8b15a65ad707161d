namespace SYRALIO
{
	/// <summary>
	/// Callers spell some DXF line types in more than one way; every spelling is kept.
	/// </summary>
	public enum LineTypeEnum
	{
		Continuous,
		CONTINUOUS,
		Solid,
		SOLID,
		Dashed,
		HIDDEN,
		dash2,
		CENTER,
		ByLayer,
		Unknown
	}
}
