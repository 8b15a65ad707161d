/*
 * Holds Rectangle (0), four corner-lost variants (1 to 4) and Unavailable (5).
 */
namespace FootingDesigner
{
	public enum SlabShapeEnum
	{
		Rectangle,
		LeftTopLost,
		LeftBottomLost,
		RightTopLost,
		RightBottomLost,
		Unavailable
	}
}
