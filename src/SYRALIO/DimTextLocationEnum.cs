/*
 * Text positions held by DimensionObject.TextLocation.
 */
namespace SYRALIO
{
	public enum DimTextLocationEnum
	{
		Middle,
		LineCenter,
		VerticalCenter,
		Above,
		Upper,
		Top,
		TOP,
		外側,
		Inside,
		VerticalBelow,
		BOTTOM,
		Right
	}
}
