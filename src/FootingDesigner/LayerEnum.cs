/*
 * Names thirty-eight layers in declaration order, numbered 0 to 37, so Grid is the zero value and
 * Default is the last.
 */
namespace FootingDesigner
{
	public enum LayerEnum
	{
		Grid,
		BaseLine,
		SubLine,
		Outline,
		Location2,
		LineFooting,
		PointFooting,
		SlabArea,
		SlabBlock,
		VentHole,
		AnchorBolt1,
		Opening,
		LoadArea,
		Stress,
		StressLong,
		StressHorizontal,
		StructureBlock,
		UpperMainBar,
		LowerMainBar,
		MidBar,
		TransmitBar,
		BaseBar,
		Stirrup,
		CapTie,
		Column,
		Column1,
		Post,
		Wall,
		Wall1,
		Lintel1,
		Floor1,
		NL,
		NS,
		Dimension,
		Text,
		Text0,
		Text1,
		/// <summary>
		/// Default takes 37, so adding a layer above it changes its number.
		/// </summary>
		Default
	}
}
