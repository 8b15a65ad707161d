/*
 * Lists three area shapes and a trailing Default, numbered 0 to 3.
 */
namespace FootingDesigner
{
	public enum LoadAreaShapeEnum
	{
		Rectangle,
		Trapezoid,
		Triangle,
		Default
	}
}
