/*
 * Target CAD choices; Drawing starts with Win.
 */
namespace SYRALIO
{
	public enum CadEnum
	{
		Win,
		Jww,
		AutoCad,
		DynaCad
	}
}
