/*
 * A combo box that can hide its scroll bar and can switch to a tablet mode. In tablet mode the
 * items are owner-drawn and taller, and the drop-down height fits the item count but is capped at
 * the height of the top-level parent. Changing either property recreates the handle so that
 * CreateParams and DrawMode take effect.
 */
namespace Core
{
	using System;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Drawing;
	using System.Drawing.Text;
	using System.Windows.Forms;

	[DebuggerStepThrough()]
	public class ComboBox : System.Windows.Forms.ComboBox
	{
		private bool showScrollBar = true;
		private bool tabletMode;
		private int itemHeight = 8;

		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams Params = base.CreateParams;
				// Clearing this style bit hides the scroll bar. The bit is read only when a handle
				// is created.
				if (!showScrollBar)
					Params.Style &= ~0x00200000;
				return Params;
			}
		}

		protected override void OnMeasureItem(MeasureItemEventArgs e)
		{
			base.OnMeasureItem(e);
			if (tabletMode)
			{
				// For example, a Font.Height of 15 gives items 27 pixels high. The value is cached
				// for OnDropDown and stays 8 until an item is measured.
				e.ItemHeight = Font.Height + 12;
				itemHeight = e.ItemHeight;
			}
		}

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			base.OnDrawItem(e);
			if (e.Index < 0) return;

			Brush brush = ((e.State & DrawItemState.Selected) == DrawItemState.Selected) ? new SolidBrush(SystemColors.Highlight) : new SolidBrush(e.BackColor);
			using (brush)
			{
				Brush fontBrush = new SolidBrush(e.ForeColor);
				using (fontBrush)
				{
					e.Graphics.TextRenderingHint = TextRenderingHint.AntiAlias;
					e.Graphics.FillRectangle(brush, e.Bounds);
					// The text is centered vertically using the height of a measured "H". With
					// bounds 27 high and text 15 high, it is offset by 6.
					Rectangle rect = new Rectangle(e.Bounds.X, e.Bounds.Y + ((e.Bounds.Height - e.Graphics.MeasureString("H", e.Font).ToSize().Height) / 2), e.Bounds.Width, e.Bounds.Height);
					e.Graphics.DrawString(GetItemText(Items[e.Index]), Font, fontBrush, rect);
				}
			}
		}

		protected override void OnDropDown(EventArgs e)
		{
			base.OnDropDown(e);
			if (TabletMode)
			{
				// Walk up to the topmost parent, whose height caps the drop-down.
				Control p = this;
				while (p.Parent != null)
				{
					p = p.Parent;
				}
				int maxHeight = p.Height;
				// For example, 10 items at 27 pixels give 297, which is cut to 250 if the top
				// parent is 250 pixels high.
				int calcHeight = (Items.Count + 1) * itemHeight;
				DropDownHeight = (calcHeight > maxHeight) ? maxHeight : calcHeight;
			}
		}

		#region Properties

		[Category("Behavior")]
		public bool TabletMode
		{
			get { return tabletMode; }
			set
			{
				// Returning early avoids recreating the handle when nothing changed.
				if (value == tabletMode)
					return;

				tabletMode = value;
				DrawMode = tabletMode ? DrawMode.OwnerDrawVariable : DrawMode.Normal;
				if (IsHandleCreated)
					RecreateHandle();
			}
		}

		[Category("Behavior")]
		public bool ShowScrollBar
		{
			get
			{
				return showScrollBar;
			}
			set
			{
				showScrollBar = value;
				if (IsHandleCreated)
					RecreateHandle();
			}
		}

		#endregion
	}
}
