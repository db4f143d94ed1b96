using System.Windows.Forms;

namespace Jalnetia.DeviceInterface.UserFiles
{
	/// <summary>
	/// Summary description for NumericLabel.
	/// </summary>
	public class NumericLabel : Label
	{
		/// <summary>
		/// Value is a short, so it holds only -32768 to 32767.
		/// </summary>
		private short value;
		private int decimalPoint;
		private short increment = 1;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public NumericLabel()
		{
			InitializeComponent();
		}

		public short Value
		{
			get { return value; }
			set 
			{ 
				// Text shows the plain integer, so Value 150 displays "150". Assigning Text
				// directly later does not update Value, so the two can differ.
				this.value = value;
				Text = value.ToString();
			}
		}

		public int DecimalPoint
		{
			get { return decimalPoint; }
			set { decimalPoint = value; }
		}

		public short Increment
		{
			get { return increment; }
			set { increment = value; }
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

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) 
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
