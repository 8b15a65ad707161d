/*
 * Lists five overwrite choices numbered 0 to 4, so Yes is the zero value.
 */
namespace FootingDesigner
{
	public enum OverWriteEnum
	{
		Yes,
		No,
		AllYes,
		AllNo,
		Cancel
	}
}
