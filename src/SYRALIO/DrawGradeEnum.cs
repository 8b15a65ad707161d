/*
 * Offers two drawing grades: Standard (0), which is the default, and LowDefinition (1).
 */
namespace SYRALIO
{
	public enum DrawGradeEnum {
		Standard,
		LowDefinition
	}
}
