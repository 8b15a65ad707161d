namespace FootingDesigner
{
	/// <summary>
	/// Lists twenty-two shape values numbered 0 to 21, with Hoop at 20 and Default at 21.
	/// </summary>
	public enum FootingShapeEnum
	{
		NunoTi,
		NunoTiH,
		NunoL,
		NunoTn,
		BetaL,
		BetaI,
		BetaId,
		BetaExt,
		BetaLn,
		BetaIn,
		BetaLi,
		BetaIi,
		/// <summary>
		/// The _W entries start at 12, so inserting a plain shape above renumbers them.
		/// </summary>
		NunoTi_W,
		NunoTiH_W,
		NunoL_W,
		BetaL_W,
		BetaI_W,
		BetaCanti_W,
		BetaLi_W,
		BetaIi_W,
		Hoop,
		Default
	}
}
