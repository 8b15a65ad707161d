/*
 * Lists three footing kinds numbered 0 to 2, so Nuno is the zero value.
 */
namespace FootingDesigner
{
	public enum FootingTypeEnum
	{
		Nuno,
		Beta,
		Dokuritu
	}
}
