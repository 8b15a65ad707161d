/*
 * Lists five lintel kinds numbered 0 to 4, so Spandrel is the zero value.
 */
namespace FootingDesigner
{
	public enum LintelTypeEnum
	{
		Spandrel,
		NoSpandrel,
		Inner,
		WingSpand,
		WingNoSpand
	}
}
