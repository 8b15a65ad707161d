/*
 * Gives beam kinds explicit values, and none of them is zero, so default(KBeamEnum) matches no
 * named member.
 */
namespace SYRALIO
{
	public enum KBeamEnum
	{
		Hari = 1,
		Kobari = 2,
		Dummy = 16,
		Dodai = 32,
		Katamochi = 4096,
		/// <summary>
		/// 4352 is 4096 + 256, and 4608 is 4096 + 512.
		/// </summary>
		Katamochi1 = 4352,
		Katamochi2 = 4608
	}
}
