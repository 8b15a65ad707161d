/*
 * Lists three weight choices: Full (0), Half (1) and Third (2).
 */
namespace SYRALIO
{
	public enum KLintelWeightEnum
	{
		Full,
		Half,
		Third
	}
}
