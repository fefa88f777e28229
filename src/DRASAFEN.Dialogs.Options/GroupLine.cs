/*
 * Replaces the GroupBox frame with a caption followed by one horizontal divider line. OnPaint
 * measures the caption, then draws it in the fore colour, or greyed when disabled. It then runs
 * the divider at half the font height from the caption's edge to the opposite side, mirrored for
 * right-to-left layout. Non-flat styles add a lighter second line just below for an etched look.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace DRASAFEN.Dialogs.Options {
	/// <summary>
	/// Derived class based off of the GroupBox class that implements its own
	/// simple line only rendering.
	/// </summary>
	public class GroupLine : GroupBox  {
		private System.ComponentModel.IContainer components = null;

		public GroupLine() {}

		protected override void OnPaint(PaintEventArgs pe) {
			// Calculate the dimensions of the text
			StringFormat format = new StringFormat();
			format.Trimming = StringTrimming.Character;
			format.Alignment = StringAlignment.Near;
			if (RightToLeft == RightToLeft.Yes)
				format.FormatFlags |= StringFormatFlags.DirectionRightToLeft;
			// The caption is measured within the client size with the same format used to draw it,
			// so the divider starts where the drawn text ends.
			SizeF size = pe.Graphics.MeasureString(this.Text, this.Font, this.ClientRectangle.Size, format);

			// Draw the text
			Brush brush = null;
			if (this.Enabled) {
				brush = new SolidBrush(this.ForeColor);
				pe.Graphics.DrawString(this.Text, this.Font, brush, this.ClientRectangle, format);
				brush.Dispose();
			}
			else
				ControlPaint.DrawStringDisabled(pe.Graphics, this.Text, this.Font, this.BackColor, this.ClientRectangle, format);

			// Create the pens to draw the border
		   Pen lightPen = new Pen(ControlPaint.LightLight(this.BackColor), SystemInformation.BorderSize.Height);
			Pen darkPen = new Pen(ControlPaint.Dark(this.BackColor), SystemInformation.BorderSize.Height);

			// Draw the dividing line (DISREGARDS border style)
			Point startDash = new Point(this.ClientRectangle.Left, this.ClientRectangle.Top + (int)(this.Font.Height / 2.0f));
			Point endDash = new Point(this.ClientRectangle.Right, this.ClientRectangle.Top + (int)(this.Font.Height / 2.0f));
			// In left-to-right layout the line begins after the caption. For example, a caption 60
			// pixels wide in a client area 200 pixels wide gives a line from x=60 to x=200.
			if (this.RightToLeft != RightToLeft.Yes)
				startDash.X += (int)size.Width;
			else
				endDash.X -= (int)size.Width;
			if (this.FlatStyle == FlatStyle.Flat) {
				pe.Graphics.DrawLine(darkPen, startDash, endDash);
			}
			else {
				pe.Graphics.DrawLine(darkPen, startDash, endDash);
				// Shifts down by half the border height, rounded up. With a 1-pixel border the
				// light line sits 1 pixel below the dark one.
				startDash.Offset(0, (int)Math.Ceiling(SystemInformation.BorderSize.Height / 2.0f));
				endDash.Offset(0, (int)Math.Ceiling(SystemInformation.BorderSize.Height / 2.0f));
				pe.Graphics.DrawLine(lightPen, startDash, endDash);
			}

			lightPen.Dispose();
			darkPen.Dispose();
			format.Dispose();
		}

		protected override void Dispose(bool disposing) {
			if(disposing && components != null)
				components.Dispose();

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
	}
}
