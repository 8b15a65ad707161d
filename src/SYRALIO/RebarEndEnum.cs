/*
 * Lists seven rebar end kinds numbered 0 to 6, so S is the zero value.
 */
namespace SYRALIO
{
	public enum RebarEndEnum
	{
		S,
		Lup,
		Ldown,
		Lleft,
		Lright,
		Fup,
		Fdn
	}
}
