namespace SelreFen.Application.Core
{
    /// <summary>
    /// Date and time passed to the date time changed handlers.
    /// </summary>
    public class DateTimeEx
    {
    }
}
