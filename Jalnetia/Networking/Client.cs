/*
 * A small test window that asks a TCP server for text and shows each reply. Loading the form
 * connects and wraps the stream in a BinaryReader and a BinaryWriter. Open starts the 500 ms
 * timer; each tick sends the string Action and shows a reply if one has come. Close stops the
 * timer and closes the stream.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Permissions;
using System.Windows.Forms;
using Jalnetia.DeviceInterface;

namespace Jalnetia.Networking
{
	[SocketPermission(SecurityAction.Demand, Unrestricted = true)]
	public class Client : Form
	{
        public TcpClient Istemci;
        NetworkStream AgAkimi;
		BinaryReader AkimOkuyucu; 
		BinaryWriter AkimYazici;
        private Button button1;
        private Button button2;
		private System.Windows.Forms.Timer timer1;
	    private RichTextBox richTextBox1;
	    private IContainer components = null;

		public Client()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
        private void Client_Load(object sender, EventArgs e)
        {
            try
            {
                Istemci = new TcpClient();
                // timer1_Tick reads only once a reply has begun to come; the timeout bounds the
                // wait for the rest of it, which may come in pieces.
                Istemci.ReceiveTimeout = 1000;
                // A send waits at most 10 ms. A timeout raises an exception, which timer1_Tick
                // catches and logs.
                Istemci.SendTimeout = 10;
                Istemci.Connect("logger-host.example", 1234);
            }
            catch (Exception err)
            {
                Console.WriteLine("Baglanamadi:" + err);
                MessageBox.Show("Baglanamadi: " + err.Message);
                return;
            }
            // Reached only after a successful connect. If connecting failed, the stream fields
            // stay null and every tick ends in a logged NullReferenceException.
            AgAkimi = Istemci.GetStream();
            AkimOkuyucu = new BinaryReader(AgAkimi);
            AkimYazici = new BinaryWriter(AgAkimi);
        }
        private void button1_Click(object sender, EventArgs e)
        {
             timer1.Enabled = true; 
        }

        private void button2_Click(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            try
            {
                // Closes the streams but not Istemci, which Dispose closes. Pressing Open after
                // this makes each tick throw, and timer1_Tick logs it.
                AkimYazici.Close();
                AkimOkuyucu.Close();
                AgAkimi.Close();
            }
            catch
            {
                MessageBox.Show("Düzgün kapatilamiyor");
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                // BinaryWriter writes the string with a length prefix, the form that
                // BinaryReader.ReadString on the other side expects.
                AkimYazici.Write("Action");
                AkimYazici.Flush();
                // A reply that has not come yet is read on a later tick, so the stream is never
                // left in the middle of one.
                if (!AgAkimi.DataAvailable) return;
                string kelime = AkimOkuyucu.ReadString();
                richTextBox1.Text = kelime;
            }
            catch (Exception err)
            {
                Console.WriteLine("Client:" + err);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
				// Istemci is still null if the form is disposed before Load has run.
				if(Istemci != null)
					Istemci.Close();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(12, 12);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(280, 50);
            this.button1.TabIndex = 0;
            this.button1.Text = "Open";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(12, 190);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(280, 50);
            this.button2.TabIndex = 1;
            this.button2.Text = "Close";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // richTextBox1
            // 
            this.richTextBox1.Location = new System.Drawing.Point(12, 78);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(280, 96);
            this.richTextBox1.TabIndex = 4;
            this.richTextBox1.Text = "";
            // 
            // Client
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(303, 251);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Client";
            this.Text = "Client";
            this.Load += new System.EventHandler(this.Client_Load);
            this.ResumeLayout(false);

		}

		#endregion
	}
}
