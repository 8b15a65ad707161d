/*
 * Lists four paper sizes, from A1 (0) to A4 (3).
 */
namespace FootingDesigner
{
	public enum PaperEnum
	{
		A1,
		A2,
		A3,
		A4
	}
}
