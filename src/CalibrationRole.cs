/*
 * Lists int-backed calibration roles, numbered Manufacturer 0 through BootUp 3.
 */
namespace SelreFen.Application.Core
{
    public enum CalibrationRole : int
    {
        Manufacturer,
        User,
        Engineer,
        BootUp,
    }
}
