namespace VxCAN_Utility_V1._0
{
	using System;
	using System.Data;
	using System.Windows.Forms;

	/// <summary>
	/// The child window in which one module's activated ports run: titled with the module name, one
	/// line per port of DTVxCANConfig (VxCANPort, CANPort, CANUI, CANBR).
	/// </summary>
	public class MdiChildren:Form
	{
		public string ModuleName { set; get; }
		public DataTable DTVxCANConfig { set; get; }

		public MdiChildren()
		{
			InitializeComponent();
		}

		private void MdiChildren_Load(object sender, EventArgs e)
		{
			this.Text = ModuleName;
			foreach (DataRow _row in DTVxCANConfig.Rows)
			{
				Lst_CANPort.Items.Add("CAN" + _row["CANPort"] + " (VxCANPort " + Convert.ToByte(_row["VxCANPort"]).ToString("D2") + ")  "
					+ _row["CANBR"] + " bps, Protocol " + _row["CANUI"]);
			}
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.Lst_CANPort = new System.Windows.Forms.ListBox();
			this.SuspendLayout();
			// 
			// Lst_CANPort
			// 
			this.Lst_CANPort.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Lst_CANPort.Name = "Lst_CANPort";
			this.Lst_CANPort.TabIndex = 0;
			// 
			// MdiChildren
			// 
			this.ClientSize = new System.Drawing.Size(400, 150);
			this.Controls.Add(this.Lst_CANPort);
			this.Name = "MdiChildren";
			this.Load += new System.EventHandler(this.MdiChildren_Load);
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.ListBox Lst_CANPort;
	}
}
