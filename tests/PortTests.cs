/*
 * xUnit tests of the per-port flow. Confirm marks a port, Cancel restores its confirmed settings,
 * and Open runs the active ports in MDI child windows. The Windows menu and closing the main
 * window act on those children. RunPort is the shared path that confirms one port and waits for
 * its window.
 */
namespace VxCAN_Utility_V1._0.Tests
{
	using System.Data;
	using System.Drawing;
	using System.Linq;
	using System.Windows.Forms;
	using Xunit;

	public class PortTests
	{
		/// <summary>Selects the port, ticks Active Port, confirms and runs the ports; returns the new child window.</summary>
		private static Form RunPort(VxCAN_Utility _main, int _VxCANPort)
		{
			Ui.Get<TreeView>(_main, "tView_ModuleList").SelectedNode = Ui.Port(_main, _VxCANPort);
			Ui.Get<CheckBox>(_main, "Chk_EnablePort").Checked = true;
			Ui.Get<Button>(_main, "Btn_Confirm").PerformClick();
			// The child count is taken before Open, so the wait ends on the new window and not on
			// one left from an earlier run.
			int _count = _main.MdiChildren.Length;
			Ui.Get<Button>(_main, "Btn_Open").PerformClick();
			Ui.Until(() => _main.MdiChildren.Length > _count);
			Form _child = _main.MdiChildren.Last();
			// The child must lie wholly inside the MDI client area, not merely exist.
			Assert.True(_main.Controls.OfType<MdiClient>().Single().ClientRectangle.Contains(_child.Bounds), "run window out of sight");
			return _child;
		}

		[Fact]
		public void ConfirmKeepsTheChosenSettingsAndCancelPutsThemBack()
		{
			using (VxCAN_Utility _main = Ui.Start())
			{
				TreeView _tree = Ui.Get<TreeView>(_main, "tView_ModuleList");
				ComboBox _rate = Ui.Get<ComboBox>(_main, "CB_CANBR");
				ComboBox _protocol = Ui.Get<ComboBox>(_main, "CB_CANProtocol");
				_tree.SelectedNode = Ui.Port(_main, 2);
				_rate.SelectedIndex = 5;
				_protocol.SelectedIndex = 1;
				Ui.Get<CheckBox>(_main, "Chk_EnablePort").Checked = true;
				Ui.Get<Button>(_main, "Btn_Confirm").PerformClick();
				// PeachPuff marks a confirmed port; port 3 has not been confirmed.
				Assert.Equal(Color.PeachPuff, Ui.Port(_main, 2).BackColor);
				Assert.NotEqual(Color.PeachPuff, Ui.Port(_main, 3).BackColor);
				_tree.SelectedNode = Ui.Port(_main, 3);
				_rate.SelectedIndex = 6;
				Ui.Get<CheckBox>(_main, "Chk_EnablePort").Checked = true;
				// Moving away without Confirm must keep port 3's unconfirmed choices, so it still
				// shows "500K" when selected again.
				_tree.SelectedNode = Ui.Port(_main, 2);
				Assert.True(Ui.Get<CheckBox>(_main, "Chk_EnablePort").Checked);
				_tree.SelectedNode = Ui.Port(_main, 3);
				Assert.Equal("500K", _rate.Text);

				_tree.SelectedNode = Ui.Port(_main, 2);
				Ui.Get<CheckBox>(_main, "Chk_EnablePort").Checked = false;
				_rate.SelectedIndex = 6;
				_protocol.SelectedIndex = 2;
				// Cancel must restore port 2's last confirmed settings: rate index 5 shows as
				// "250K" and protocol index 1 returns.
				Ui.Get<Button>(_main, "Btn_Cancel").PerformClick();
				_tree.SelectedNode = Ui.Port(_main, 2);
				Assert.Equal("250K", _rate.Text);
				Assert.Equal(1, _protocol.SelectedIndex);
			}
		}

		[Fact]
		public void OpenRunsTheActivePortsInOneWindowAndClosingItFreesThem()
		{
			using (VxCAN_Utility _main = Ui.Start())
			{
				Ui.Get<TreeView>(_main, "tView_ModuleList").SelectedNode = Ui.Port(_main, 0);
				// Port 0 is ticked but not confirmed, then RunPort confirms port 1; the one run
				// window covers both ports of module 0.
				Ui.Get<CheckBox>(_main, "Chk_EnablePort").Checked = true;
				Form _child = RunPort(_main, 1);
				Assert.Equal("I-7565-H2", _child.Text);
				Assert.All(Ui.Get<DataTable>(_main, "DT_En_Module_Conf").Select("Module = 0"), _row => Assert.True((bool)_row["Active"]));
				// While the module runs, both of its port nodes turn grey, but a port of another
				// module does not.
				Assert.Equal(new[] { Color.Gray, Color.Gray }, Ui.Port(_main, 0).Parent.Nodes.Cast<TreeNode>().Select(_TN => _TN.ForeColor));
				Assert.NotEqual(Color.Gray, Ui.Port(_main, 2).ForeColor);

				_child.Close();
				// Closing the child frees the ports, so the node returns to black and a second
				// Open again yields one window.
				Assert.Equal(Color.Black, Ui.Port(_main, 0).ForeColor);
				Ui.Get<Button>(_main, "Btn_Open").PerformClick();
				Ui.Until(() => _main.MdiChildren.Length == 1);
			}
		}

		[Fact]
		public void TheWindowsMenuTilesMinimisesAndRestoresTheChildWindows()
		{
			using (VxCAN_Utility _main = Ui.Start())
			{
				RunPort(_main, 0);
				RunPort(_main, 2);
				Ui.Get<ToolStripMenuItem>(_main, "titleToolStripMenuItem").PerformClick();
				Assert.NotEqual(_main.MdiChildren[0].Top, _main.MdiChildren[1].Top);
				Ui.Get<ToolStripMenuItem>(_main, "minToolStripMenuItem").PerformClick();
				Assert.All(_main.MdiChildren, _f => Assert.Equal(FormWindowState.Minimized, _f.WindowState));
				Ui.Get<ToolStripMenuItem>(_main, "norToolStripMenuItem").PerformClick();
				Assert.All(_main.MdiChildren, _f => Assert.Equal(FormWindowState.Normal, _f.WindowState));
			}
		}

		[Fact]
		public void ClosingTheMainWindowClosesItsChildWindows()
		{
			VxCAN_Utility _main = Ui.Start();
			Form _child = RunPort(_main, 0);
			// There is no using block here, because the close itself is under test and the child
			// must end up disposed.
			_main.Close();
			Assert.True(_child.IsDisposed);
		}
	}
}
