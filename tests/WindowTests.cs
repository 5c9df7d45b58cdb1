/*
 * xUnit tests of the main window's controls: the configuration toggle, SystemLog coming back from
 * About, and a simulated click on an init module node that opens its setting window and disables
 * the tree until that window closes.
 */
namespace VxCAN_Utility_V1._0.Tests
{
	using System;
	using System.Linq;
	using System.Reflection;
	using System.Windows.Forms;
	using Xunit;

	public class WindowTests
	{
		[Fact]
		public void TheConfigurationPanelTogglesOffAndOn()
		{
			using (VxCAN_Utility _main = Ui.Start())
			{
				ToolStripButton _toggle = Ui.Get<ToolStripButton>(_main, "tSBtn_SWConfig");
				_toggle.PerformClick();
				Assert.False(Ui.Get<Panel>(_main, "panel1").Visible);
				Assert.Equal("Open Configuration Windows", _toggle.Text);
				_toggle.PerformClick();
				Assert.True(Ui.Get<Panel>(_main, "panel1").Visible);
				Assert.Equal("Close Configuration Windows", _toggle.Text);
			}
		}

		[Fact]
		public void AboutHandsBackAChangedSystemLog()
		{
			using (VxCAN_Utility _main = Ui.Start())
			{
				string _title = null;
				Ui.WhenOpen<About>(_ab =>
				{
					// The label text is read while the dialog is open and must equal the main
					// window's title.
					_title = Ui.Get<Label>(_ab, "label1").Text;
					Ui.Get<CheckBox>(_ab, "Chk_SystemLog").Checked = true;
					Ui.Get<Button>(_ab, "Btn_OK").PerformClick();
				});
				Ui.Get<Button>(_main, "Btn_About").PerformClick();
				Assert.Equal(_main.Text, _title);
				// SystemLog is read as a private field of the main window, so OK must have copied
				// the dialog's value back.
				Assert.True(Ui.Get<bool>(_main, "SystemLog"));
				Assert.True(Ui.Get<Button>(_main, "Btn_About").Enabled);
			}
		}

		[Fact]
		public void AMouseClickOnAnInitModuleOpensItsSettingWindowAndLocksTheTree()
		{
			using (VxCAN_Utility _main = Ui.Start())
			{
				TreeView _tree = Ui.Get<TreeView>(_main, "tView_ModuleList");
				TreeNode _init = Ui.Port(_main, 6).Parent;
				// lParam packs the client point with y in the high 16 bits and x in the low 16, 2
				// pixels inside the node's bounds.
				var _point = (IntPtr)(((_init.Bounds.Y + 2) << 16) | (_init.Bounds.X + 2));
				MethodInfo _wndProc = typeof(TreeView).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
				foreach (int _msg in new[] { 0x0201, 0x0202 })	// WM_LBUTTONDOWN, WM_LBUTTONUP
				{
					// Calling WndProc directly makes the tree handle these as real mouse messages;
					// wParam 1 marks the left button as held.
					_wndProc.Invoke(_tree, new object[] { Message.Create(_tree.Handle, _msg, (IntPtr)1, _point) });
				}
				Ui.Until(() => _main.MdiChildren.Length == 1);

				var _setting = (CANModuleSetting.Form1)_main.MdiChildren.Single();
				Assert.Equal("I-7565", _setting.ModuleName);
				Assert.Equal("COM6", _setting.COMPortName);
				Assert.Equal("6", _setting.VxCANPort);
				Assert.False(_tree.Enabled);
				_setting.Close();
				Assert.True(_tree.Enabled);
			}
		}
	}
}
