/*
 * Gives floor-load codes explicit values: Nothing is -1 and Horizontal is the zero value.
 */
namespace SYRALIO
{
	public enum KFloorLoadEnum
	{
		Nothing = -1,
		Horizontal = 0,
		Vertical = 1,
		Ceiling = 256,
		Roof = 512,
		/// <summary>
		/// This works out to 768.
		/// </summary>
		RoofCeiling = Ceiling + Roof,
		Floor = 128,
		Other1 = 64,
		Other2 = 80,
		Other3 = 96,
		Other4 = 112,
		/// <summary>
		/// Other5 to Other8 are Other1 to Other4 plus 16384, that is 16448, 16464, 16480 and 16496.
		/// </summary>
		Other5 = 16384 + 64,
		Other6 = 16384 + 80,
		Other7 = 16384 + 96,
		Other8 = 16384 + 112
	}
}
