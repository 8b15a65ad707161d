/*
 * Lists three single-span end conditions numbered 0 to 2, so EndPin is the zero value.
 */
namespace FootingDesigner
{
	public enum SingleSpanStressEnum
	{
		EndPin,
		EndMid,
		EndFixed
	}
}
