/*
 * Offers two load choices, Peak (0) and Average (1), so Peak is the default value.
 */
namespace FootingDesigner
{
	public enum FootingLoadEnum
	{
		Peak,
		Average
	}
}
