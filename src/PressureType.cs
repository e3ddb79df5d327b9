/*
 * Int-backed pressure types: Unkown is -1 and G is 0, so A, D and S follow as 1, 2 and 3.
 */
namespace SelreFen.Application.Core
{
    public enum PressureType : int
    {
        [EnumDescription("PressureType_Unkown")]
        Unkown = -1,
        [EnumDescription("PressureType_Gauge")]
        G = 0,
        [EnumDescription("PressureType_Absolute")]
        A,
        [EnumDescription("PressureType_Differential")]
        D,
        S
    }

  
}
