/*
 * A panel that draws a border on each side with its own width, color and dash style, on top of
 * normal panel painting. Each property setter stores its value and calls Invalidate, so the next
 * paint shows the change. OnPaint passes all twelve settings to ControlPaint.DrawBorder around the
 * client rectangle. OnResize invalidates so the border follows the new size.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Jalnetia.DeviceInterface.UserFiles
{
	/// <summary>
	/// Summary description for ExtendedPanel.
	/// </summary>
	public class ExtendedPanel : System.Windows.Forms.Panel
	{
		/// <summary>
		/// Each side starts as a one-pixel solid black line, so a new panel shows a thin black
		/// frame until its properties are changed.
		/// </summary>
		private int leftWidth = 1;
		private int rightWidth = 1;
		private int topWidth = 1;
		private int bottomWidth = 1;
		private Color leftColor = Color.Black;
		private Color rightColor = Color.Black;
		private Color topColor = Color.Black;
		private Color bottomColor = Color.Black;
		private ButtonBorderStyle leftStyle = ButtonBorderStyle.Solid;
		private ButtonBorderStyle rightStyle = ButtonBorderStyle.Solid;
		private ButtonBorderStyle topStyle = ButtonBorderStyle.Solid;
		private ButtonBorderStyle bottomStyle = ButtonBorderStyle.Solid;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public ExtendedPanel()
		{
			InitializeComponent();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			// Base painting runs first, so the border is drawn over anything that Paint handlers
			// draw.
			base.OnPaint(e);

			// DrawBorder takes the sides in left, top, right, bottom order, not the left, right,
			// top, bottom order of the fields. Swapping a group would put those settings on the
			// wrong side.
			ControlPaint.DrawBorder(e.Graphics, ClientRectangle, 
				leftColor, leftWidth, leftStyle,
				topColor, topWidth, topStyle,
				rightColor, rightWidth, rightStyle,
				bottomColor, bottomWidth, bottomStyle);
		}

		protected override void OnResize(EventArgs eventargs)
		{
			// Without this, a resize can repaint only the newly exposed area and leave the old
			// border lines drawn inside the panel.
			Invalidate();
			base.OnResize(eventargs);
		}

		#region Custom Properties

		#region Left Border Properties

		[Category("ZLeftBorder")]
		public int LeftWidth
		{
			get { return leftWidth; }
			set 
			{ 
				leftWidth = value; 
				// Invalidate only queues a repaint. The same store-then-invalidate pattern is used
				// by every border setter below, and no value is checked before it is stored.
				Invalidate();
			}
		}

		[Category("ZLeftBorder")]
		public Color LeftColor
		{
			get { return leftColor; }
			set 
			{ 
				leftColor = value; 
				Invalidate();
			}
		}

		[Category("ZLeftBorder")]
		public ButtonBorderStyle LeftStyle
		{
			get { return leftStyle; }
			set 
			{
				leftStyle = value;
				Invalidate();
			}
		}

		#endregion

		#region Right Border Properties

		[Category("ZRightBorder")]
		public int RightWidth
		{
			get { return rightWidth; }
			set
			{
				rightWidth = value; 
				Invalidate();
			}
		}
		
		[Category("ZRightBorder")]
		public Color RightColor
		{
			get { return rightColor; }
		
			set
			{
				rightColor = value; 
				Invalidate();
			}
		}

		[Category("ZRightBorder")]
		public ButtonBorderStyle RightStyle
		{
			get { return rightStyle; }
			set 
			{
				rightStyle = value;
				Invalidate();
			}
		}

		#endregion

		#region Top Border Properties

		[Category("ZTopBorder")]
		public int TopWidth
		{
			get { return topWidth; }
			set
			{ 
				topWidth = value;
				Invalidate();
			}
		}

		[Category("ZTopBorder")]
		public Color TopColor
		{
			get { return topColor; }
			set 
			{
				topColor = value; 
				Invalidate();
			}
		}

		[Category("ZTopBorder")]
		public ButtonBorderStyle TopStyle
		{
			get { return topStyle; }
			set 
			{
				topStyle = value;
				Invalidate();
			}
		}

		#endregion

		#region Bottom Border Properties

		[Category("ZBottomBorder")]
		public int BottomWidth
		{
			get { return bottomWidth; }
			set 
			{
				bottomWidth = value;
				Invalidate();
			}
		}

		[Category("ZBottomBorder")]
		public Color BottomColor
		{
			get { return bottomColor; }
			set 
			{ 
				bottomColor = value;
				Invalidate();
			}
		}

		[Category("ZBottomBorder")]
		public ButtonBorderStyle BottomStyle
		{
			get { return bottomStyle; }
			set 
			{
				bottomStyle = value;
				Invalidate();
			}
		}

		#endregion

		#endregion

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components is created in InitializeComponent, so it is normally non-null. It is
			// released only on an explicit Dispose, not from a finalizer.
			if (disposing && components != null) 
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}

		#endregion
	}
}
