/*
 * Int-backed pressure unit kinds: Normal is 0 and Transfer is 1.
 */
namespace SelreFen.Application.Core
{
	public enum PressureUnitType : int
	{
        Normal = 0,
        Transfer
	}
}
