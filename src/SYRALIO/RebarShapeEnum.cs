/*
 * Repeats the letters of LinearBarShapeEnum plus Default, in the same order and with the same
 * values, so casts by number line up.
 */
namespace SYRALIO
{
	public enum RebarShapeEnum
	{
		H,
		I,
		J,
		K,
		L,
		R,
		S,
		T,
		U,
		V,
		W,
		X,
		Y,
		Default
	}
}
