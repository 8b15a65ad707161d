/*
 * Dimension side; Drawing.Explode sorts members into left, right, below, above.
 */
namespace SYRALIO
{
	public enum DimensionSideEnum
	{
		Above,
		Top,
		TOP,
		Upper,
		North,
		Below,
		Bottom,
		BOTTOM,
		Lower,
		Down,
		Left,
		LEFT,
		West,
		Right,
		RIGHT,
		East
	}
}
