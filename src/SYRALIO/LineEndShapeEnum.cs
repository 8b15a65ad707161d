/*
 * Names the shapes that can be drawn at a line's ends.
 */
namespace SYRALIO
{
	public enum LineEndShapeEnum
	{
		None,
		Arrow,
		ARROW,
		矢印付,
		ArrowLine,
		ArrowToClose,
		OpenArrow,
		ArrowOpen,
		FilledTriangle,
		Slash,
		Oblique,
		Circle,
		LargeSquare,
		BearingJoint
	}
}
