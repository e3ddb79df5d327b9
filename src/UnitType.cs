/*
 * Byte-backed unit categories whose codes are set explicitly rather than by member order.
 */
namespace SelreFen.Application.Core
{
    public enum UnitType : byte
    {
        Undefined = 0,
        Pressure = 1,
        Temperature = 2,
        /// <summary>
        /// Codes jump from 2 to 11, then to 20 and 100.
        /// </summary>
        Current = 11,
        Voltage = 12,
        Resistance = 13,
        Frequency = 14,
        Flow = 15,
        Volume = 16,
        General = 20,
        Mass = 21,
        Density = 22,
        Area = 23,
        Time = 24,
        Velocity = 25,
        Textual = 100,
    }
}
