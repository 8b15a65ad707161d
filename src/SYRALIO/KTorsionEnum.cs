/*
 * Numbers the torsion options 0 to 2, while Nothing, declared last, is set explicitly to -1.
 */
namespace SYRALIO
{
	public enum KTorsionEnum
	{
		Extra,
		CorrectAlways,
		Correct,
		Nothing = -1
	}
}
