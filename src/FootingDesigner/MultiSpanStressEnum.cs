/*
 * Lists three multi-span stress modes numbered 0 to 2, so Continuous is the zero value.
 */
namespace FootingDesigner
{
	public enum MultiSpanStressEnum
	{
		Continuous,
		DisContinuous,
		SingleMix
	}
}
