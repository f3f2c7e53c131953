/*
 * Carries the outcome of a mail send: the caller's state string, whether it was cancelled, and any
 * error.
 */
using System;

namespace CoreLib.Mail
{
    public class SendCompletedEventArgs : EventArgs
    {
        public string UserState { get; set; }
        public bool Cancelled { get; set; }
        public Exception Error { get; set; }
    }
}
