/*
 * Lists sixteen frame variants numbered 0 to 15, with None last rather than at zero.
 */
namespace FootingDesigner
{
	public enum FrameTypeEnum
	{
		Standard1,
		Standard2,
		StandardM,
		Left1,
		Left2,
		Left3,
		LeftM,
		Right1,
		Right2,
		Right3,
		RightM,
		Both2,
		Both3,
		Both4,
		BothM,
		None
	}
}
