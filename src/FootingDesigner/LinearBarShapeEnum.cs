/*
 * Lists thirteen single-letter shapes from H to Y plus Default, numbered 0 to 13.
 */
namespace FootingDesigner
{
	public enum LinearBarShapeEnum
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
