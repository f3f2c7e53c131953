/*
 * A user control that steps through a fixed list of twelve colors with a minus and a plus button
 * and shows the current color in a framed picture box. The only selection state is the index into
 * the color array. The buttons move the index by one within the array's bounds, repaint, and raise
 * ValueChanged. The SelectedColor and SelectedColorRGB setters look up a matching entry and
 * repaint without raising the event. If a setter finds no match, the index stays where it was.
 */
namespace Core
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	[DefaultEvent("ValueChanged")]
	public class ColorSpinner : UserControl
	{
		#region Constructor

		public ColorSpinner()
		{
			InitializeComponent();
		}

		#endregion

		#region Properties

		/// <summary>
		/// The order sets the spin sequence: minus stops at White (index 0) and plus stops at Black
		/// (index 11).
		/// </summary>
		private Color[] colors = { Color.White, Color.DarkRed, Color.Red, Color.Orange, Color.Yellow, Color.LightGreen, Color.Green, Color.Cyan, Color.Blue, Color.DarkBlue, Color.Purple, Color.Black };
		public Color SelectedColor
		{
			get { return colors[index]; }
			set
			{
				allowRaiseEvent = false;
				// The search uses Color equality, which also compares name state, so a color built
				// with FromArgb does not match a named color even when its ARGB value is the same.
				for (int i = 0; i < colors.Length; i++)
				{
					if (colors[i] == value)
					{
						index = i;
						pictureBox.Invalidate();
						break;
					}
				}
				allowRaiseEvent = true;
			}
		}

		public int SelectedColorRGB
		{
			get { return colors[index].ToArgb(); }
			set
			{
				allowRaiseEvent = false;
				for (int i = 0; i < colors.Length; i++)
				{
					// Matching on ToArgb lets any color with the same ARGB value select the entry,
					// whether or not it was created by name.
					if (colors[i].ToArgb() == value)
					{
						index = i;
						pictureBox.Invalidate();
						break;
					}
				}
				allowRaiseEvent = true;
			}
		}

		/// <summary>
		/// The index stays within 0 to colors.Length - 1, because the buttons check bounds and the
		/// setters only assign positions that were found. It starts at 0, so the default color is
		/// White.
		/// </summary>
		private int index;

		#endregion

		private bool allowRaiseEvent = true;

		#region Events

		public delegate void EventHandler(object sender, EventArgs e);
		public event EventHandler ValueChanged;
		protected virtual void OnValueChanged(EventArgs e)
		{
			ValueChanged?.Invoke(this, e);
		}

		private void DecButton_Click(object sender, EventArgs e)
		{
			// At index 0 the click does nothing and raises no event.
			if (index > 0)
			{
				index--;
				pictureBox.Invalidate();
				if (allowRaiseEvent)
				{
					OnValueChanged(new EventArgs());
				}
			}
		}

		private void IncButton_Click(object sender, EventArgs e)
		{
			if (index < (colors.Length - 1))
			{
				index++;
				pictureBox.Invalidate();
				if (allowRaiseEvent)
				{
					OnValueChanged(new EventArgs());
				}
			}
		}

		private void PictureBox_Paint(object sender, PaintEventArgs e)
		{
			using (Pen pen = new Pen(Color.Black))
			{
				pen.Width = 1;
				// The width and height are reduced by one so the right and bottom border lines
				// fall inside the box. With the 60x29 size, the border spans pixels 0 to 59 and 0
				// to 28.
				Rectangle rect = new Rectangle(0, 0, pictureBox.Width - 1, pictureBox.Height - 1);
				e.Graphics.DrawRectangle(pen, rect);
				// The fill is inset so a one-pixel gap remains inside the border. With a width of
				// 60, the fill covers x 2 to 57.
				rect = new Rectangle(2, 2, pictureBox.Width - 4, pictureBox.Height - 4);
				e.Graphics.FillRectangle(new SolidBrush(colors[index]), rect);
			}
		}

		#endregion

		#region Dispose

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();

			base.Dispose(disposing);
		}

		#endregion

		#region Component Designer generated code
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.PictureBox pictureBox;
		private System.Windows.Forms.Button decButton;
		private System.Windows.Forms.Button incButton;

		private void InitializeComponent()
		{
			this.pictureBox = new System.Windows.Forms.PictureBox();
			this.decButton = new System.Windows.Forms.Button();
			this.incButton = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// pictureBox
			// 
			this.pictureBox.BackColor = System.Drawing.SystemColors.Window;
			this.pictureBox.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pictureBox.Location = new System.Drawing.Point(54, 4);
			this.pictureBox.Name = "pictureBox";
			this.pictureBox.Size = new System.Drawing.Size(60, 29);
			this.pictureBox.TabIndex = 4;
			this.pictureBox.TabStop = false;
			this.pictureBox.Text = "0";
			this.pictureBox.Paint += new System.Windows.Forms.PaintEventHandler(this.PictureBox_Paint);
			// 
			// decButton
			// 
			this.decButton.BackColor = System.Drawing.SystemColors.Control;
			this.decButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.decButton.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.decButton.Location = new System.Drawing.Point(4, 4);
			this.decButton.Name = "decButton";
			this.decButton.Size = new System.Drawing.Size(29, 29);
			this.decButton.TabIndex = 3;
			this.decButton.TabStop = false;
			this.decButton.Text = "-";
			this.decButton.UseVisualStyleBackColor = false;
			this.decButton.Click += new System.EventHandler(this.DecButton_Click);
			// 
			// incButton
			// 
			this.incButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.incButton.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.incButton.Location = new System.Drawing.Point(134, 4);
			this.incButton.Name = "incButton";
			this.incButton.Size = new System.Drawing.Size(29, 29);
			this.incButton.TabIndex = 5;
			this.incButton.TabStop = false;
			this.incButton.Text = "+";
			this.incButton.UseVisualStyleBackColor = true;
			this.incButton.Click += new System.EventHandler(this.IncButton_Click);
			// 
			// ColorSpinner
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.pictureBox);
			this.Controls.Add(this.decButton);
			this.Controls.Add(this.incButton);
			this.Name = "ColorSpinner";
			this.Size = new System.Drawing.Size(168, 37);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
