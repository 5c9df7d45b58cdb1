/*
 * A fixed dialog with a title label, a System Log check box and an OK button that only closes it.
 */
namespace VxCAN_Utility_V1._0
{
	using System;
	using System.Windows.Forms;

	/// <summary>Shows the program's name and version and lets the user switch SystemLog.</summary>
	public class About:Form
	{
		/// <summary>
		/// Backed by the check box itself, so it works only after InitializeComponent has created
		/// that control.
		/// </summary>
		public bool SystemLog
		{
			set { Chk_SystemLog.Checked = value; }
			get { return Chk_SystemLog.Checked; }
		}

		public About()
		{
			InitializeComponent();
		}

		private void Btn_OK_Click(object sender, EventArgs e)
		{
			Close();
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.Chk_SystemLog = new System.Windows.Forms.CheckBox();
			this.Btn_OK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(12, 12);
			this.label1.Name = "label1";
			this.label1.Text = "VxCAN_Utility V1.1";
			// 
			// Chk_SystemLog
			// 
			this.Chk_SystemLog.AutoSize = true;
			this.Chk_SystemLog.Location = new System.Drawing.Point(16, 48);
			this.Chk_SystemLog.Name = "Chk_SystemLog";
			this.Chk_SystemLog.TabIndex = 0;
			this.Chk_SystemLog.Text = "System Log";
			// 
			// Btn_OK
			// 
			this.Btn_OK.Location = new System.Drawing.Point(157, 80);
			this.Btn_OK.Name = "Btn_OK";
			this.Btn_OK.Size = new System.Drawing.Size(75, 25);
			this.Btn_OK.TabIndex = 1;
			this.Btn_OK.Text = "OK";
			this.Btn_OK.Click += new System.EventHandler(this.Btn_OK_Click);
			// 
			// About
			// 
			this.ClientSize = new System.Drawing.Size(244, 117);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.Chk_SystemLog);
			this.Controls.Add(this.Btn_OK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "About";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "About";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.CheckBox Chk_SystemLog;
		private System.Windows.Forms.Button Btn_OK;
	}
}
