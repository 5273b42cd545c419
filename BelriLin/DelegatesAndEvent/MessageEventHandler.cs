/*
 * Declares the callback signature that delivers a CallbackMessageEventArgs message.
 */
namespace BelriLin.DelegatesAndEvent
{
    public delegate void MessageEventHandler(CallbackMessageEventArgs e);
}
