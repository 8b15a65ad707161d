/*
 * Drawing.Explode treats only Middle, Center and Left specially.
 */
namespace SYRALIO
{
	public enum DimensionTextLocationEnum
	{
		Middle,
		Center,
		NORMAL,
		Above,
		Outside,
		OUTSIDE,
		NearBySide,
		Left
	}
}
