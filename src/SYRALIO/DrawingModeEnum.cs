/*
 * Declares a drawing-mode enumeration whose only member is Normal.
 */
namespace SYRALIO
{
	public enum DrawingModeEnum
	{
		Normal
	}
}
