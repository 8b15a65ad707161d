/*
 * Names thirteen layers in upper case, numbered from BORDER (0) to OTHER (12).
 */
namespace FootingDesigner
{
	public enum DxfLayerEnum {
		BORDER,
		BASELINE,
		OUTLINE,
		FOOTING,
		SLAB,
		BODY,
		BOLT,
		BAR,
		LINEARBAR,
		SOIL,
		DIMENSION,
		TEXT,
		OTHER
	}
}
