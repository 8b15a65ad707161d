/*
 * Lists thirteen wall kinds numbered 0 to 12, from OuterBearing at zero to Other last.
 */
namespace FootingDesigner
{
	public enum WallTypeEnum
	{
		OuterBearing,
		InnerBearing,
		OuterSupport,
		InnerSupport,
		InnerPartition,
		WingBearing,
		WingSupport,
		Bearing,
		Support,
		Partition,
		FrameBearing,
		NativeBearing,
		Other
	}
}
