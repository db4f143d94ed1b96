/*
 * A drop-down list that draws each item as a sample line in one of five dash styles, chosen only
 * by the item's index. SelectedDashStyle maps the selected index to and from a DashStyle in the
 * same order, so the items' own values are never read. At least five items must be added for every
 * style to be shown. One shared pen is restyled for each item and disposed with the control.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Jalnetia.DeviceInterface.UserFiles
{
	/// <summary>
	/// Summary description for LineStyleCombo.
	/// </summary>
	public class LineStyleCombo : ComboBox
	{
		private readonly Pen linePen;	
		public LineStyleCombo()
		{
			linePen = new Pen(Brushes.Black);
			linePen.Width = 2f;
			// OwnerDrawFixed makes the control call OnDrawItem for every item at a fixed height.
			DrawMode = DrawMode.OwnerDrawFixed;
			DropDownStyle = ComboBoxStyle.DropDownList;
			MaxDropDownItems = 5;	
		}

		public DashStyle SelectedDashStyle
		{
			get
			{
				// The selected item, in OnDrawItem's order; nothing selected reads as Solid.
				switch (SelectedIndex)
				{
					case 1:
						return DashStyle.Dash;
					case 2:
						return DashStyle.Dot;
					case 3:
						return DashStyle.DashDot;
					case 4:
						return DashStyle.DashDotDot;
					default:
						return DashStyle.Solid;
				}
			}
			set
			{
				switch (value)
				{
					case DashStyle.Solid:
						SelectedIndex = 0;
						break;
					case DashStyle.Dash:
						SelectedIndex = 1;
						break;
					case DashStyle.Dot:
						SelectedIndex = 2;
						break;
					case DashStyle.DashDot:
						SelectedIndex = 3;
						break;
					case DashStyle.DashDotDot:
						SelectedIndex = 4;
						break;
					default:
						// Any other style, such as Custom, selects the first item, which draws as
						// Solid.
						SelectedIndex = 0;
						break;
				}
			}
		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing) linePen.Dispose();
			base.Dispose(disposing);
		}

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			// An index of -1 (nothing to draw) or 5 and above falls to default and draws
			// DashDotDot.
			switch (e.Index)
			{
				case 0:
					linePen.DashStyle = DashStyle.Solid;
					break;
				case 1:
					linePen.DashStyle = DashStyle.Dash;
					break;
				case 2:
					linePen.DashStyle = DashStyle.Dot;
					break;
				case 3:
					linePen.DashStyle = DashStyle.DashDot;
					break;
				default:
					linePen.DashStyle = DashStyle.DashDotDot;
					break;
			}

			e.Graphics.FillRectangle(SystemBrushes.Highlight, e.Bounds);
			

			// The line sits 10 pixels below the item's top and is inset 5 pixels at each end. For
			// example, bounds at left 0 and width 100 give a line from x 5 to x 95.
			e.Graphics.DrawLine(linePen, e.Bounds.Left + 5, 
				e.Bounds.Top + 10, e.Bounds.Left + e.Bounds.Width - 5, 
				e.Bounds.Top + 10);

			// For an item without focus, the highlight just drawn is covered with white and the
			// line is drawn again, so only the focused item appears highlighted.
			if ((e.State & DrawItemState.Focus) == 0)
			{
				e.Graphics.FillRectangle(Brushes.White, e.Bounds);
				e.Graphics.DrawLine(linePen, e.Bounds.Left + 5, 
					e.Bounds.Top + 10, e.Bounds.Left + e.Bounds.Width - 5, 
					e.Bounds.Top + 10);
			}
		}

	}
}
