/*
 * A radio button that, when it has button appearance and is checked, draws a border in
 * CheckedColor and PenSize width over the normal painting. The setters invalidate so the change
 * shows at once.
 */
namespace Core
{
	using System.Diagnostics;
	using System.Drawing;
	using System.Windows.Forms;
	using System.ComponentModel;

	[DebuggerStepThrough()]
	[DefaultProperty("Check")]
	[DefaultEvent("CheckedChanged")]
	[ToolboxBitmap(typeof(RadioButton))]
	public class RadioButton : System.Windows.Forms.RadioButton
	{
		#region Properties

		[DefaultValue(typeof(Color), "Transparent")]
		public Color CheckedColor
		{
			get { return checkedColor; }
			set
			{
				checkedColor = value;
				Invalidate();
			}
		}

		[DefaultValue(3)]
		public int PenSize
		{
			get { return penSize; }
			set
			{
				penSize = value;
				Invalidate();
			}
		}

		#endregion

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (Appearance == System.Windows.Forms.Appearance.Button && Checked)
			{
				// A pen strokes centered on its line, so offsetting by half the width keeps the
				// stroke inside. With pen size 3 and a 100x30 client area, the rectangle is at
				// (1,1) with size 97x27.
				e.Graphics.DrawRectangle(new Pen(checkedColor, penSize), penSize / 2, penSize / 2, ClientSize.Width - penSize, ClientSize.Height - penSize);
			}
		}

		#region Members

		private Color checkedColor = Color.Transparent;
		private int penSize = 3;

		#endregion
	}
}
