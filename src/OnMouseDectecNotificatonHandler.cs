/*
 * Callback signature passing the sender and a bAttached flag for mouse detection.
 */
namespace SelreFen.Application.Core
{
    public delegate void OnMouseDectecNotificatonHandler(object sender, bool bAttached);
}
