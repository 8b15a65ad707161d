/*
 * Lists thirteen outer-condition values numbered 0 to 12, with Default last.
 */
namespace FootingDesigner
{
	public enum SlabOuterEnum
	{
		AllFixed,
		Short1Pin,
		Long1Pin,
		LongShortPin,
		Short2Pin,
		Long2Pin,
		AllPin,
		Short1Fixed,
		Long1Fixed,
		XCanti,
		YCanti,
		BothCanti,
		Default
	}
}
