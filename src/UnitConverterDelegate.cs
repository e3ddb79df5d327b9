/*
 * Converter callback returns a bool and writes the converted value through resultValue.
 */
namespace SelreFen.Application.Core
{
    public delegate bool UnitConverterEventHandler(double value, out double resultValue);
}
