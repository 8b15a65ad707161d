/*
 * Four object kinds; None comes first, so it is the enum's default value.
 */
namespace SYRALIO
{
	public enum ObjectEnum
	{
		None,
		PointObject,
		LineObject,
		PolygonObject
	}
}
