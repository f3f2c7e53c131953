namespace Core
{
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Diagnostics;

	[DebuggerStepThrough()]
	public class RichTextBox : System.Windows.Forms.RichTextBox
	{
		const int WM_SETFOCUS = 0x0007;
		const int WM_KILLFOCUS = 0x0008;
		const int WM_MOUSEWHEEL = 0x020A;
		/// <summary>
		/// The window does nothing with this message, so rewriting to it discards the original.
		/// </summary>
		const int WM_NULL = 0;

		#region Properties

		/// <summary>
		/// When AllowSelection is false, the control does not take the keyboard focus
		/// </summary>
		[Category("Behavior")]
		[DefaultValue(false)]
		public bool AllowSelection { get; set; }

		/// <summary>
		/// When AllowZoom is false, holding control and spinning the mouse wheel will do nothing
		/// </summary>
		[DefaultValue(false)]
		public bool AllowZoom { get; set; }
		#endregion

		#region Member functions
		protected override void WndProc(ref Message m)
		{
			switch (m.Msg)
			{
				case WM_SETFOCUS:
					// The base control handles this as a focus loss, so no caret or selection
					// appears.
					if (!AllowSelection) m.Msg = WM_KILLFOCUS;
					break;

				// Only Ctrl alone is blocked. The plain wheel, and the wheel with Ctrl+Shift,
				// still pass through.
				case WM_MOUSEWHEEL:
					// erase the message if not AllowZoom and the mouse is being wheeled with the control key depressed
					if (!AllowZoom && ModifierKeys == Keys.Control) m.Msg = WM_NULL;
					break;
			}
			base.WndProc(ref m);
		}
		#endregion
	}
}
