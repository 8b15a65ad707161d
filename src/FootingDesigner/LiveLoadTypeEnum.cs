/*
 * Lists three live-load kinds: Floor (0), Structure (1) and Quake (2).
 */
namespace FootingDesigner
{
	public enum LiveLoadTypeEnum
	{
		Floor,
		Structure,
		Quake
	}
}
