using System;

namespace BelriLin.DelegatesAndEvent
{
    /// <summary>
    /// A message for the main window: Operation names the step, obj and Msg carry its data.
    /// </summary>
    public class CallbackMessageEventArgs : EventArgs
    {
        public string Operation;
        public object obj;
        public string Msg;

        public CallbackMessageEventArgs(string operation)
        {
            Operation = operation;
        }
    }
}
