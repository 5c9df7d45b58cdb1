/*
 * Fills one check list with COM1 to COM16 and another with eleven baud rates. Load clears the
 * owner's flag before the user can act, which is why any close other than Search leaves it false.
 * Both handlers cast Owner to VxCAN_Utility, so the dialog must be shown with that window as its
 * owner.
 */
namespace VxCAN_Utility_V1._0
{
	using System;
	using System.Linq;
	using System.Windows.Forms;

	/// <summary>
	/// Lets the user tick the COM ports and baud rates to search, hands them to the owner's AdvCOM and
	/// AdvBR and sets its AdvSearch. Closed any other way, the owner's AdvSearch stays false.
	/// </summary>
	public class AdvSearch:Form
	{
		private static readonly uint[] _BaudRates = { 1200, 2400, 4800, 9600, 19200, 38400, 57600, 115200, 230400, 460800, 921600 };

		public AdvSearch()
		{
			InitializeComponent();
			for (int i = 1; i <= 16; i++)
			{
				CLB_COM.Items.Add("COM" + i.ToString());
			}
			foreach (uint _br in _BaudRates)
			{
				CLB_BR.Items.Add(_br);
			}
		}

		private void AdvSearch_Load(object sender, EventArgs e)
		{
			((VxCAN_Utility)Owner).AdvSearch = false;
		}

		private void Btn_Search_Click(object sender, EventArgs e)
		{
			// Both lists need at least one tick; otherwise a message appears and the dialog stays
			// open.
			if (CLB_COM.CheckedItems.Count == 0 || CLB_BR.CheckedItems.Count == 0)
			{
				MessageBox.Show("Please choose at least one COM port and one baud rate!");
				return;
			}
			VxCAN_Utility _main = (VxCAN_Utility)Owner;
			// Each item is "COM" plus a number, so Substring(3) leaves only the digits: "COM6"
			// gives 6.
			_main.AdvCOM = CLB_COM.CheckedItems.Cast<string>().Select(_str => Convert.ToByte(_str.Substring(3))).ToArray();
			// The rates were added as uint, so Cast<uint> unboxes them directly.
			_main.AdvBR = CLB_BR.CheckedItems.Cast<uint>().ToArray();
			_main.AdvSearch = true;
			Close();
		}

		private void Btn_Cancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.CLB_COM = new System.Windows.Forms.CheckedListBox();
			this.CLB_BR = new System.Windows.Forms.CheckedListBox();
			this.Btn_Search = new System.Windows.Forms.Button();
			this.Btn_Cancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 9);
			this.label1.Name = "label1";
			this.label1.Text = "COM Port:";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(138, 9);
			this.label2.Name = "label2";
			this.label2.Text = "Baud Rate:";
			// 
			// CLB_COM
			// 
			this.CLB_COM.CheckOnClick = true;
			this.CLB_COM.Location = new System.Drawing.Point(12, 28);
			this.CLB_COM.Name = "CLB_COM";
			this.CLB_COM.Size = new System.Drawing.Size(120, 196);
			this.CLB_COM.TabIndex = 0;
			// 
			// CLB_BR
			// 
			this.CLB_BR.CheckOnClick = true;
			this.CLB_BR.Location = new System.Drawing.Point(138, 28);
			this.CLB_BR.Name = "CLB_BR";
			this.CLB_BR.Size = new System.Drawing.Size(120, 196);
			this.CLB_BR.TabIndex = 1;
			// 
			// Btn_Search
			// 
			this.Btn_Search.Location = new System.Drawing.Point(102, 234);
			this.Btn_Search.Name = "Btn_Search";
			this.Btn_Search.Size = new System.Drawing.Size(75, 25);
			this.Btn_Search.TabIndex = 2;
			this.Btn_Search.Text = "Search";
			this.Btn_Search.Click += new System.EventHandler(this.Btn_Search_Click);
			// 
			// Btn_Cancel
			// 
			this.Btn_Cancel.Location = new System.Drawing.Point(183, 234);
			this.Btn_Cancel.Name = "Btn_Cancel";
			this.Btn_Cancel.Size = new System.Drawing.Size(75, 25);
			this.Btn_Cancel.TabIndex = 3;
			this.Btn_Cancel.Text = "Cancel";
			this.Btn_Cancel.Click += new System.EventHandler(this.Btn_Cancel_Click);
			// 
			// AdvSearch
			// 
			this.ClientSize = new System.Drawing.Size(270, 270);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.CLB_COM);
			this.Controls.Add(this.CLB_BR);
			this.Controls.Add(this.Btn_Search);
			this.Controls.Add(this.Btn_Cancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AdvSearch";
			this.Text = "Advanced Search Module";
			this.Load += new System.EventHandler(this.AdvSearch_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.CheckedListBox CLB_COM;
		private System.Windows.Forms.CheckedListBox CLB_BR;
		private System.Windows.Forms.Button Btn_Search;
		private System.Windows.Forms.Button Btn_Cancel;
	}
}
