/*
 * Callback signature passing the sender, a disk name and a bAttached flag.
 */
using System;

namespace SelreFen.Application.Core
{
    public delegate void OnUSBDetectNotificatonHandler(object sender,String diskName, bool bAttached);
}
