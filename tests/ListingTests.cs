/*
 * xUnit tests that start the real main window and check the module tree, the protocol and rate
 * combos, the port panel, Re-Search and Advanced Search. Controls are reached by private field
 * name through reflection, and port nodes by their VxCANPort number.
 */
namespace VxCAN_Utility_V1._0.Tests
{
	using System;
	using System.Drawing;
	using System.IO;
	using System.Linq;
	using System.Windows.Forms;
	using Xunit;

	public class ListingTests
	{
		[Fact]
		public void StartUpListsTheProtocolsRatesAndEveryModuleOfTheDriver()
		{
			using (VxCAN_Utility _main = Ui.Start())
			{
				// The protocol combo must hold exactly the lines of ProtocolList.txt, in order,
				// read from the working directory.
				Assert.Equal(File.ReadAllLines("ProtocolList.txt"), Ui.Get<ComboBox>(_main, "CB_CANProtocol").Items.Cast<string>());
				Assert.Equal(9, Ui.Get<ComboBox>(_main, "CB_CANBR").Items.Count);
				Assert.Equal(new[] { "I-7565-H2", "PISO-CAN200U", "PISO-CAN400U (Non Exist)", "I-7540D", "I-7565 -Init", "I-7530" }, Ui.Texts(_main));
				Assert.Equal("CAN2 (VxCANPort 01)", Ui.Port(_main, 1).Text);
				Assert.Equal("CAN1 (VxCANPort 04)", Ui.Port(_main, 4).Text);
				Assert.Equal(Color.Gray, Ui.Port(_main, 4).ForeColor);
				Assert.Equal(Color.Gray, Ui.Port(_main, 4).Parent.ForeColor);
				Assert.NotEqual(Color.Gray, Ui.Port(_main, 5).ForeColor);

				// Setting SelectedNode in code raises the tree's selection events, so the panel
				// and text boxes update as they would for a user click.
				Ui.Get<TreeView>(_main, "tView_ModuleList").SelectedNode = Ui.Port(_main, 5);
				Assert.True(Ui.Get<Panel>(_main, "panel3").Visible);
				Assert.Equal("I-7540D", Ui.Get<TextBox>(_main, "Tx_ModuleName").Text);
				Assert.Equal("1.10", Ui.Get<TextBox>(_main, "Tx_FirmwareVersion").Text);
				Ui.Get<TreeView>(_main, "tView_ModuleList").SelectedNode = Ui.Port(_main, 7);
				Assert.Equal("250K", Ui.Get<ComboBox>(_main, "CB_CANBR").Text);

				// Shrinking the window by 100 pixels must still leave the tree ending exactly
				// where panel2 begins.
				_main.Height -= 100;
				Assert.Equal(Ui.Get<Panel>(_main, "panel2").Top, Ui.Get<TreeView>(_main, "tView_ModuleList").Bottom);
			}
		}

		[Fact]
		public void ResearchListsTheNewSetAfterTheHardwareFileChanges()
		{
			// The old value is kept so that finally can restore it, because Hardware.Read checks
			// VXCAN_HARDWARE before the default file.
			string _hardware = Environment.GetEnvironmentVariable("VXCAN_HARDWARE");
			string _path = Path.GetTempFileName();
			// Two identical COM lines, a PCI board line with hex model number and identifier, and
			// an Ethernet line.
			File.WriteAllText(_path, "1002 6 115200 I-7565 1.02 setup 6\n1002 6 115200 I-7565 1.02 setup 6\n2003 1 0 PISO-CAN400U 2.03 0x9030 0xC410\n1000 127.0.0.2 0 I-7540D 1.10\n");
			using (VxCAN_Utility _main = Ui.Start())
			{
				try
				{
					Ui.Get<TreeView>(_main, "tView_ModuleList").SelectedNode = Ui.Port(_main, 7);
					Environment.SetEnvironmentVariable("VXCAN_HARDWARE", _path);
					Ui.Get<Button>(_main, "Btn_ReSearch").PerformClick();
					Assert.Equal(new[] { "I-7565 -Init", "PISO-CAN400U", "I-7540D (Non Exist)" }, Ui.Texts(_main));
					Assert.Equal("I-7565 -Init", Ui.Port(_main, 1).Parent.Text);
					Ui.Get<TreeView>(_main, "tView_ModuleList").SelectedNode = Ui.Port(_main, 2);
					Assert.Equal("PISO-CAN400U", Ui.Get<TextBox>(_main, "Tx_ModuleName").Text);
				}
				finally
				{
					Environment.SetEnvironmentVariable("VXCAN_HARDWARE", _hardware);
					File.Delete(_path);
				}
			}
		}

		[Fact]
		public void StopHidesThePortPanel()
		{
			using (VxCAN_Utility _main = Ui.Start())
			{
				Ui.Get<TreeView>(_main, "tView_ModuleList").SelectedNode = Ui.Port(_main, 0);
				Ui.Get<Button>(_main, "Btn_Stop").PerformClick();
				Assert.False(Ui.Get<Panel>(_main, "panel3").Visible);
			}
		}

		[Fact]
		public void AdvancedSearchRefusesNothingTickedThenListsOnlyTheCOMModulesOnTheTickedPortAndRate()
		{
			using (VxCAN_Utility _main = Ui.Start())
			{
				Form _message = null;
				bool _stillOpen = false;
				Ui.Get<TreeView>(_main, "tView_ModuleList").SelectedNode = Ui.Port(_main, 7);
				Ui.WhenOpen<AdvSearch>(_adv =>
				{
					// Catches the message box raised by the empty Search, meaning any visible form
					// other than the dialog or the main window, and closes it.
					Ui.WhenOpen<Form>(_f => { _message = _f; _f.Close(); }, _f => !(_f is AdvSearch) && !(_f is VxCAN_Utility));
					Ui.Get<Button>(_adv, "Btn_Search").PerformClick();
					_stillOpen = _adv.Visible;

					// Index 5 is COM6, since the list starts at COM1.
					Ui.Get<CheckedListBox>(_adv, "CLB_COM").SetItemChecked(5, true);
					CheckedListBox _br = Ui.Get<CheckedListBox>(_adv, "CLB_BR");
					// IndexOf needs the boxed uint 115200u, because an int literal would not equal
					// the uint item.
					_br.SetItemChecked(_br.Items.IndexOf(115200u), true);
					Ui.Get<Button>(_adv, "Btn_Search").PerformClick();
				});
				Ui.Get<Button>(_main, "Btn_AdvSearch").PerformClick();
				Assert.NotNull(_message);
				Assert.True(_stillOpen);

				bool _stepShown = false;
				// Pumps messages until the bar hides. A value seen strictly between 0 and 100
				// shows that the window redrew while the search ran.
				Ui.Until(() =>
				{
					ProgressBar _bar = Ui.Get<ProgressBar>(_main, "pBar_SearchModule");
					_stepShown |= _bar.Value > 0 && _bar.Value < 100;
					return !_bar.Visible;
				});
				Assert.True(_stepShown, "the window took no input while the search ran");
				// Compared with start-up, only I-7530 is gone, because the driver filters only
				// COM-type modules by the ticked port and rate.
				Assert.Equal(new[] { "I-7565-H2", "PISO-CAN200U", "PISO-CAN400U (Non Exist)", "I-7540D", "I-7565 -Init" }, Ui.Texts(_main));
			}
		}
	}
}
