/*
 * Declares a two-value range choice: Whole is 0 and Opening is 1.
 */
namespace FootingDesigner
{
	public enum CalcRangeEnum
	{
		Whole,
		Opening
	}
}
