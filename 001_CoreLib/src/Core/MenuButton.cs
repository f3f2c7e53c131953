namespace Core
{
	using System;
	using System.Diagnostics;
	using System.Drawing;
	using System.Windows.Forms;
	using System.ComponentModel;

	/// <summary>
	/// A button that opens its context menu below itself when clicked, and shows a small arrow on
	/// its right edge to say so.
	/// </summary>
	[DebuggerStepThrough()]
	[ToolboxBitmap(typeof(Button))]
	public class MenuButton : Button
	{
		#region Properties

		[DefaultValue(null)]
		public ContextMenuStrip Menu { get; set; }

		#endregion

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (Menu != null && e.Button == MouseButtons.Left)
			{
				Menu.Show(this, new Point(0, Height));
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (Menu != null)
			{
				int x = ClientRectangle.Width - 14;
				int y = ClientRectangle.Height / 2 - 1;
				Brush brush = Enabled ? SystemBrushes.ControlText : SystemBrushes.ControlDark;
				e.Graphics.FillPolygon(brush, new[] { new Point(x, y), new Point(x + 7, y), new Point(x + 3, y + 4) });
			}
		}
	}
}
