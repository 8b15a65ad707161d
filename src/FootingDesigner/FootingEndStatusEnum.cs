/*
 * Lists four end statuses from Pin (0) to Free (3), so a zero-initialised field holds Pin.
 */
namespace FootingDesigner
{
	public enum FootingEndStatusEnum
	{
		Pin,
		Mid,
		Fixed,
		Free
	}
}
