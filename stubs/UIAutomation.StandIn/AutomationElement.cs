// Stand-in for UI Automation (UIAutomationClient.dll, System.Windows.Automation), which Mono does
// not have: the one member the product calls, AutomationElement.FromHandle.
using System;

namespace System.Windows.Automation
{
    /// <summary>
    /// The automation element of a window.
    /// </summary>
    public sealed class AutomationElement
    {
        private readonly IntPtr handle;

        private AutomationElement(IntPtr handle)
        {
            this.handle = handle;
        }

        /// <summary>
        /// The element of the window with the given handle.
        /// </summary>
        public static AutomationElement FromHandle(IntPtr hwnd)
        {
            if (hwnd == IntPtr.Zero)
            {
                throw new ArgumentException("A window handle is needed.", nameof(hwnd));
            }
            return new AutomationElement(hwnd);
        }
    }
}
