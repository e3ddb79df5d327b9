/*
 * Declares date-time change callbacks; the setting variant also passes the previous DateTime.
 */
using System;

namespace SelreFen.Application.Core
{
    public delegate void OnDateTimeChangedHandler(object sender, DateTimeEx dt);

    public delegate void OnDateTimeSettingChangedHandler(object sender, DateTimeEx newDt, DateTime oldDt);


}
