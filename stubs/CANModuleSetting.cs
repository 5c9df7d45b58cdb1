// Stand-in for the converters' maker's module-setting tool (CANModuleSetting.Form1): a plain window
// that shows the module, COM port and VxCAN port it was handed; it sets nothing on the module.
namespace CANModuleSetting
{
	using System.Windows.Forms;

	public class Form1 : Form
	{
		private Label Lbl_Module = new Label();

		public string ModuleName { set; get; }
		public string COMPortName { set; get; }
		public string VxCANPort { set; get; }

		public Form1()
		{
			this.Lbl_Module.Dock = DockStyle.Fill;
			this.Controls.Add(this.Lbl_Module);
			this.ClientSize = new System.Drawing.Size(300, 100);
			this.Text = "CANModuleSetting";
		}

		protected override void OnLoad(System.EventArgs e)
		{
			this.Lbl_Module.Text = ModuleName + " on " + COMPortName + " (VxCANPort " + VxCANPort + ")";
			base.OnLoad(e);
		}
	}
}
