/*
 * Lists seven end kinds with Default last at 6, so a zero-initialised field reads as Joint.
 */
namespace FootingDesigner
{
	public enum FootingEndEnum
	{
		Joint,
		Corner,
		TCross,
		ThreeCross,
		CrissCross,
		Nothing,
		Default
	}
}
