/*
 * Lists seven direction values, with Default first so that an unset field reads as Default.
 */
namespace FootingDesigner
{
	public enum DirectionEnum
	{
		Default,
		Horizontal,
		Vertical,
		North,
		South,
		East,
		West
	}
}
