namespace VxCAN_Utility_V1._0
{
	using System;
	using System.Threading;
	using System.IO.Ports;
	using System.Data;
	using System.Drawing;
	using System.Reflection;
	using System.Net.Sockets;
	using System.Net.NetworkInformation;
	using System.Windows.Forms;
	using PISOCAN_Net;
	using VCI_CAN_DotNET;
	
	partial class VxCAN_Utility:Form
	{
		#region Demo

		private int childFormNumber = 0;
		private int ModuleGroup = 0;
		private bool SystemLog = false;
		private bool toggle = false;

		private DataTable DT_En_Module_Conf = new DataTable();
		private DataTable DTUARTCAN = new DataTable();
		
		private string[] _VxCAN_VerStr = new string[50];		
		private bool Cascaded = true;
		#endregion

		public VxCAN_Utility()
		{
			InitializeComponent();
			ButtonInit();
		}

		private void ButtonInit()
		{
			ToolTip tip = new ToolTip();
			tip.AutoPopDelay = 3000;
			tip.InitialDelay = 500;
			tip.ReshowDelay = 500;
			tip.ShowAlways = true;

			tip.SetToolTip(Btn_ReSearch, "Research Module");
			tip.SetToolTip(Btn_AdvSearch, "Advanced Search Module");
			tip.SetToolTip(Btn_Stop, "Stop Search Module");
			tip.SetToolTip(Btn_Open, "Run the CAN port");
			tip.SetToolTip(Btn_About, "Information");
		}

		#region event handler - VxCAN_Utility

		private void VxCAN_Utility_Load(object sender, EventArgs e)
		{
			string _path;
			string[] Prt;
			_path = System.Environment.CurrentDirectory + @"\ProtocolList.txt";
			if (System.IO.File.Exists(_path))
			{
				Prt = System.IO.File.ReadAllLines(_path);
				for (int i = 0; i < Prt.Length; i++)
				{
					CB_CANProtocol.Items.Add(Prt[i]);
				}
				if (Prt.Length > 0)
				{
					CB_CANProtocol.SelectedIndex = 0;
				}
			}

			//Baud Rate table
			DataTable _BRList = new DataTable();
			_BRList.Columns.Add("BRName", typeof(string));
			_BRList.Columns.Add("BRValue", typeof(UInt32));
			_BRList.Rows.Add("10K", 10000);
			_BRList.Rows.Add("20K", 20000);
			_BRList.Rows.Add("50K", 50000);
			_BRList.Rows.Add("100K", 100000);
			_BRList.Rows.Add("125K", 125000);
			_BRList.Rows.Add("250K", 250000);
			_BRList.Rows.Add("500K", 500000);
			_BRList.Rows.Add("800K", 800000);
			_BRList.Rows.Add("1000K", 1000000);
			CB_CANBR.DataSource = _BRList;
			CB_CANBR.DisplayMember = "BRName";
			CB_CANBR.ValueMember = "BRValue";
			_BRList = null;

			DT_En_Module_Conf.Columns.Add("Module", typeof(uint));
			DT_En_Module_Conf.Columns.Add("ModuleName", typeof(string));
			DT_En_Module_Conf.Columns.Add("VxCANPort", typeof(byte));
			DT_En_Module_Conf.Columns.Add("CANPort", typeof(byte));
			DT_En_Module_Conf.Columns.Add("CANBR", typeof(uint));
			DT_En_Module_Conf.Columns.Add("CANUI", typeof(uint));
			DT_En_Module_Conf.Columns.Add("Enable", typeof(bool));
			DT_En_Module_Conf.Columns.Add("Active", typeof(bool));
			DT_En_Module_Conf.Columns.Add("LastCANBR", typeof(uint));
			DT_En_Module_Conf.Columns.Add("LastCANUI", typeof(uint));
			DT_En_Module_Conf.Columns.Add("LastEnable", typeof(bool));
						
			DTUARTCAN.Columns.Add("VxCANPort");
			DTUARTCAN.Columns.Add("Status");
			DTUARTCAN.Columns.Add("Address");
		}

		private void VxCAN_Utility_Shown(object sender, EventArgs e)
		{
			Thread.Sleep(100);
			ListModule();

			tView_ModuleList.ExpandAll();
		}

		private void tm1_Tick(object sender, EventArgs e)
		{
			((System.Windows.Forms.Timer)sender).Enabled = false;
			ListModule();
		}

		private void VxCAN_Utility_FormClosing(object sender, FormClosingEventArgs e)
		{
			foreach (Form childForm in MdiChildren)
			{
				childForm.Close();
			}
		}

		private void VxCAN_Utility_SizeChanged(object sender, EventArgs e)
		{
			tView_ModuleList.Height = this.ClientSize.Height - panel2.Height - toolStrip1.Height;
		}

		private void tSBtn_SWConfig_Click(object sender, EventArgs e)
		{
			panel3.Visible = false;
			if (!toggle)
			{
				panel1.Visible = false;
				panel3.Visible = false;
				tView_ModuleList.SelectedNode = null;
				toggle = true;
				tSBtn_SWConfig.Text = "Open Configuration Windows";
			}
			else
			{
				panel1.Visible = true;				
				toggle = false;
				tSBtn_SWConfig.Text = "Close Configuration Windows";
			} 
		}

		private void cascadeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			foreach (Form childForm in MdiChildren)
				childForm.FormBorderStyle = FormBorderStyle.FixedSingle;

			LayoutMdi(MdiLayout.Cascade);
			Cascaded = true;
		}

		private void titleToolStripMenuItem_Click(object sender, EventArgs e)
		{
			foreach (Form childForm in MdiChildren)
				childForm.FormBorderStyle = FormBorderStyle.Sizable;
			LayoutMdi(MdiLayout.TileHorizontal);
			Cascaded = false;
		}

		private void minToolStripMenuItem_Click(object sender, EventArgs e)
		{

			foreach (Form childForm in MdiChildren)
				if (Cascaded == true)
				{
					childForm.FormBorderStyle = FormBorderStyle.FixedSingle;
				}
				else
				{
					childForm.FormBorderStyle = FormBorderStyle.Sizable;
				}

			foreach (Form childForm in MdiChildren)
				childForm.WindowState = FormWindowState.Minimized;
		}

		private void norToolStripMenuItem_Click(object sender, EventArgs e)
		{

			foreach (Form childForm in MdiChildren)
				if (Cascaded == true)
				{
					childForm.FormBorderStyle = FormBorderStyle.FixedSingle;
				}
				else
				{
					childForm.FormBorderStyle = FormBorderStyle.Sizable;
				}

			foreach (Form childForm in MdiChildren)
				childForm.WindowState = FormWindowState.Normal;
		}

		#endregion

		#region event handler - tView_ModuleList

		private void tView_ModuleList_BeforeSelect(object sender, TreeViewCancelEventArgs e)
		{
			if (Color.Gray == e.Node.ForeColor)
			{
				panel3.Visible = false;
				e.Cancel = true;
				tView_ModuleList.SelectedNode = null;
			}
		}

		private void tView_ModuleList_AfterSelect(object sender, TreeViewEventArgs e)
		{
			#region if CANModuleSetting Is Selected
			if (tView_ModuleList.SelectedNode.Level == 0)
			{
				if (e.Action == TreeViewAction.ByMouse)
				{
					if (tView_ModuleList.SelectedNode.Text.Contains("-Init"))//COM module init
					{
						if (DTUARTCAN.Rows.Count > 0)
						{
							for (int i = 0; i < DTUARTCAN.Rows.Count; i++)
							{
								if (DTUARTCAN.Rows[i]["Status"].ToString() == "0")
								{
									if (tView_ModuleList.SelectedNode.Nodes[0].Name == DTUARTCAN.Rows[i]["VxCANPort"].ToString())
									{
										CANModuleSetting.Form1 fm1 = new CANModuleSetting.Form1();
										fm1.MdiParent = this;
										fm1.ModuleName = tView_ModuleList.SelectedNode.Text.Substring(0, tView_ModuleList.SelectedNode.Text.Length - 6);
										fm1.COMPortName = DTUARTCAN.Rows[i]["Address"].ToString();
										fm1.VxCANPort = DTUARTCAN.Rows[i]["VxCANPort"].ToString();
										tView_ModuleList.Enabled = false;
										fm1.FormClosed += _CANSettingForm_FormClosed;
										fm1.Shown += new EventHandler(_CANSettingForm_Shown);
										fm1.Show();
										panel3.Visible = false;
										break;
									}
								}
								else
								{
									if (tView_ModuleList.SelectedNode.Name == DTUARTCAN.Rows[i]["VxCANPort"].ToString())
									{
										MessageBox.Show("Please set " + Tx_ModuleName.Text.Trim() + " with Init Mode and research again!");
									}
								}
							}
						}
					}
				}
			}
			#endregion

			#region  if CANPort is selected
			if (e.Node.Level == 1)
			{
				if (tView_ModuleList.SelectedNode.Parent.Text.Contains("-Init"))
				{
					return;
				}
				panel3.Visible = true;
				Tx_VxCANPort.Text = tView_ModuleList.SelectedNode.Name;
				string[] _Tag = e.Node.Text.Split('(');
				Tx_CANPort.Text = _Tag[0].Substring(3).Trim();
				Tx_ModuleName.Text = e.Node.Parent.Text;
				Tx_FirmwareVersion.Text = _VxCAN_VerStr[Convert.ToInt16(Tx_VxCANPort.Text, 10)];
				int _chInt = Convert.ToInt16(Tx_VxCANPort.Text);
				bool _enable = (bool)DT_En_Module_Conf.Rows[_chInt]["Enable"];
				Tx_VxCANPort.Text = string.Empty;
				CB_CANBR.SelectedValue = DT_En_Module_Conf.Rows[_chInt]["CANBR"];
				CB_CANProtocol.SelectedIndex = Convert.ToInt16(DT_En_Module_Conf.Rows[_chInt]["CANUI"]);
				Tx_VxCANPort.Text = tView_ModuleList.SelectedNode.Name;
				Chk_EnablePort.Checked = _enable;

			}
			#endregion
		}

		private void _CANSettingForm_Shown(object sender, EventArgs e)
		{
			tView_ModuleList.SelectedNode = null;
		}	

		private void _CANSettingForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			((CANModuleSetting.Form1)sender).Dispose();
			GC.Collect();
			tView_ModuleList.Enabled = true;
		}

		private bool CalculateCheckSum1(string _str)
		{
			bool _ret = false;

			ushort _check = 0x00;
			char[] _c;

			_c = _str.ToCharArray();

			for (int i = 0; i < (_c.Length - 2); i++)
			{
				_check += (ushort)_c[i];
			}

			string _t1, _t2;
			_t1 = _c[_c.Length - 2].ToString();
			_t2 = _c[_c.Length - 1].ToString();

			_t1 += _t2;


			string CheckSum = Convert.ToString((_check & 0xFF), 16).ToUpper().PadLeft(2, '0');

			if (CheckSum == _t1)
			{
				_ret = true;
			}

			return _ret;
		}
		#endregion

		#region event handler - panel3
		private void Btn_Confirm_Click(object sender, EventArgs e)
		{
			panel3.Visible = false;
			tView_ModuleList.SelectedNode = null;
			for (int x = 0; x < DT_En_Module_Conf.Rows.Count; x++)
			{
				DT_En_Module_Conf.Rows[x]["LastCANBR"] = DT_En_Module_Conf.Rows[x]["CANBR"];
				DT_En_Module_Conf.Rows[x]["LastCANUI"] = DT_En_Module_Conf.Rows[x]["CANUI"];
				DT_En_Module_Conf.Rows[x]["LastEnable"] = DT_En_Module_Conf.Rows[x]["Enable"];
			}

			for (int i = 0; i < DT_En_Module_Conf.Rows.Count; i++)
			{
				if ((bool)DT_En_Module_Conf.Rows[i]["Enable"])
				{
					foreach (TreeNode _TN in tView_ModuleList.Nodes)
					{
						foreach (TreeNode _TN1 in _TN.Nodes)
						{
							if (_TN1.Name == i.ToString())
							{
								_TN1.BackColor = Color.PeachPuff;
							}
						}
					}
				}
				else
				{
					foreach (TreeNode _TN in tView_ModuleList.Nodes)
					{
						foreach (TreeNode _TN1 in _TN.Nodes)
						{
							if (_TN1.Name == i.ToString())
							{
								_TN1.BackColor = _TN.BackColor;
							}
						}
					}
				}
			}
		}
		
		private void Chk_EnablePort_CheckedChanged(object sender, EventArgs e)
		{
			int _chInt = Convert.ToInt16(Tx_VxCANPort.Text);

			if (Chk_EnablePort.Checked == true)
			{
				DT_En_Module_Conf.Rows[_chInt]["Enable"] = true;
				DT_En_Module_Conf.Rows[_chInt]["CANBR"] = CB_CANBR.SelectedValue;
				DT_En_Module_Conf.Rows[_chInt]["CANUI"] = CB_CANProtocol.SelectedIndex;
			}
			else
			{
				DT_En_Module_Conf.Rows[_chInt]["Enable"] = false;
				DT_En_Module_Conf.Rows[_chInt]["CANBR"] = DT_En_Module_Conf.Rows[_chInt]["LastCANBR"];
				DT_En_Module_Conf.Rows[_chInt]["CANUI"] = DT_En_Module_Conf.Rows[_chInt]["LastCANUI"];

				CB_CANBR.SelectedValue = DT_En_Module_Conf.Rows[_chInt]["CANBR"];
				CB_CANProtocol.SelectedIndex = Convert.ToInt16(DT_En_Module_Conf.Rows[_chInt]["CANUI"]);
			}

			if ((bool)DT_En_Module_Conf.Rows[_chInt]["Enable"] == true)
			{
				CB_CANBR.Enabled = false;
				CB_CANProtocol.Enabled = false;
			}
			else
			{
				CB_CANBR.Enabled = true;
				CB_CANProtocol.Enabled = true;
			}

		}

		private void CB_CANBR_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (Tx_VxCANPort.Text !=string.Empty)
			{
				int _chInt = Convert.ToInt16(Tx_VxCANPort.Text);
				DT_En_Module_Conf.Rows[_chInt]["Enable"] = false;
				Chk_EnablePort.Checked = (bool)DT_En_Module_Conf.Rows[_chInt]["Enable"];
				DT_En_Module_Conf.Rows[_chInt]["CANBR"] = CB_CANBR.SelectedValue;
			}
		}

		private void CB_CANProtocol_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (Tx_VxCANPort.Text != string.Empty)
			{
				int _chInt = Convert.ToInt16(Tx_VxCANPort.Text);
				DT_En_Module_Conf.Rows[_chInt]["Enable"] = false;
				Chk_EnablePort.Checked = (bool)DT_En_Module_Conf.Rows[_chInt]["Enable"];
				DT_En_Module_Conf.Rows[_chInt]["CANUI"] = CB_CANProtocol.SelectedIndex;
			}
		}
		
		private void Btn_Cancel_Click(object sender, EventArgs e)
		{
			panel3.Visible = false;
			tView_ModuleList.SelectedNode = null;
			int _chInt = Convert.ToInt16(Tx_VxCANPort.Text);
			if ((Chk_EnablePort.Checked == true) && ((bool)DT_En_Module_Conf.Rows[_chInt]["LastEnable"] == true)) { }
			else
			{
				DT_En_Module_Conf.Rows[_chInt]["Enable"] = DT_En_Module_Conf.Rows[_chInt]["LastEnable"];
				Chk_EnablePort.Checked = (bool)DT_En_Module_Conf.Rows[_chInt]["Enable"];

				DT_En_Module_Conf.Rows[_chInt]["CANBR"] = DT_En_Module_Conf.Rows[_chInt]["LastCANBR"];
				DT_En_Module_Conf.Rows[_chInt]["CANUI"] = DT_En_Module_Conf.Rows[_chInt]["LastCANUI"];
			}
		}
		#endregion

		#region event handler - toolStrip
		public byte[] AdvCOM { set; get; }
		public uint[] AdvBR { set; get; }

		public bool AdvSearch { set; get; }

		private void DoAdvSearchModule()
		{
			uint _ret0 = 0;

			byte _percentage = 0;

			_ret0 = VxCAN_DotNET.VxCAN_DotNET.VxCAN_SearchCANModuleEx(Convert.ToByte(AdvCOM.Length), AdvCOM, Convert.ToByte(AdvBR.Length), AdvBR);
			if (_ret0 == 0)
			{
				int Cnt = 0, tmpvalue = 0;
				while (pBar_SearchModule.Value < pBar_SearchModule.Maximum)
				{
					_ret0 = VxCAN_DotNET.VxCAN_DotNET.VxCAN_IsSearchCANModuleOK(ref _percentage);
					Invoke(new EventHandler((sender, e) => pBar_SearchModule.Value = Convert.ToInt32(_percentage)));
					if (pBar_SearchModule.Value == tmpvalue)
					{
						Cnt++;
						if (Cnt == 5000)
						{
							Invoke(new EventHandler((sender, e) => pBar_SearchModule.Value = 100));
							break;
						}
					}
					else
					{
						tmpvalue = pBar_SearchModule.Value;
					}
					Thread.Sleep(10);
				}
			}

			if (pBar_SearchModule.Value == 100)
			{
				EventHandler _DPM_NewModule = (sender, e) =>
				{
					ListModule();
				};
				Invoke(_DPM_NewModule);
			}
			else Invoke(new EventHandler((sender, e) => pBar_SearchModule.Visible = false));
		}

		private void Btn_Stop_Click(object sender, EventArgs e)
		{
			panel3.Visible = false;
			VxCAN_DotNET.VxCAN_DotNET.VxCAN_StopSearch();
		}

		private void Btn_AdvSearch_Click(object sender, EventArgs e)
		{
			panel3.Visible = false;
			AdvSearch app = new AdvSearch();
			app.FormClosed += new FormClosedEventHandler(_AdvSearch_FormClosed);
			app.StartPosition = FormStartPosition.CenterScreen;
			app.ShowDialog(this);
		}

		private void _AdvSearch_FormClosed(object sender, FormClosedEventArgs e)
		{
			if (this.AdvSearch)
			{
				#region    //Research after advanced search
				tView_ModuleList.Nodes.Clear();
				DT_En_Module_Conf.Rows.Clear();
				DTUARTCAN.Rows.Clear();
				Tx_VxCANPort.Text = string.Empty;
				pBar_SearchModule.Visible = true;
				pBar_SearchModule.Value = 0;
				Thread.Sleep(100);
				Activate();
				var t = new Thread(DoAdvSearchModule) { Priority = ThreadPriority.BelowNormal, IsBackground = true };
				t.Start();
				#endregion
			}
		}

		private void Btn_ReSearch_Click(object sender, EventArgs e)
		{
			#region	//Research
			tView_ModuleList.Nodes.Clear();
			DT_En_Module_Conf.Rows.Clear();
			DTUARTCAN.Rows.Clear();
			Tx_VxCANPort.Text = string.Empty;
			panel3.Visible = false;

	        DoSearchModule();
			#endregion
		}

		private void Btn_About_Click(object sender, EventArgs e)
		{
			panel3.Visible = false;
			About _Ab = new About();
			_Ab.SystemLog = SystemLog;
			_Ab.FormClosing += _Ab_FormClosing;
			Btn_About.Enabled = false;
			_Ab.ShowDialog();
		}

		private void _Ab_FormClosing(object sender, FormClosingEventArgs e)
		{
			this.SystemLog = ((About)sender).SystemLog;
			Btn_About.Enabled = true;
		}
		#endregion

		#region timer & button event of Module Search
		private void Btn_Open_Click(object sender, EventArgs e)
		{
			var t1 = new Thread(CreateUI) { Priority = ThreadPriority.Highest, IsBackground = true };
			t1.Start();
		}

		private void CreateUI()
		{
			Invoke(new EventHandler((sender, e) =>
			{
				tView_ModuleList.SelectedNode = null;
				tSBtn_SWConfig.Text = "Open Configuration Windows";
				panel3.Visible = false;
				tView_ModuleList.SelectedNode = null;

				#region Create UI
				DataView _DPM_Create_DataView = new DataView(DT_En_Module_Conf);
				for (int i = 0; i < ModuleGroup; i++)
				{
					_DPM_Create_DataView.RowFilter = "Module = '" + i.ToString() + "' AND Enable = 'true' AND Active = 'false' AND LastEnable = 'true' ";

					if (_DPM_Create_DataView.Count > 0)
					{
						DataTable _VxCANConfig = new DataTable();
						_VxCANConfig.Columns.Add("VxCANPort", typeof(byte));
						_VxCANConfig.Columns.Add("CANPort", typeof(byte));
						_VxCANConfig.Columns.Add("CANUI", typeof(uint));
						_VxCANConfig.Columns.Add("CANBR", typeof(uint));

						for (int j = 0; j < _DPM_Create_DataView.Count; j++)
						{
							_VxCANConfig.Rows.Add(_DPM_Create_DataView[j]["VxCANPort"], _DPM_Create_DataView[j]["CANPort"], _DPM_Create_DataView[j]["CANUI"], _DPM_Create_DataView[j]["CANBR"]);
						}
						MdiChildren _MdiChildren = new MdiChildren();

						_MdiChildren.MdiParent = this;
						_MdiChildren.ModuleName = _DPM_Create_DataView[0]["ModuleName"].ToString();
						_MdiChildren.DTVxCANConfig = _VxCANConfig;
						_MdiChildren.Name = _DPM_Create_DataView[0]["ModuleName"].ToString();
						_MdiChildren.FormClosed += _MdiChildren_FormClosed;
						_MdiChildren.Location = new Point(10, 10);
						_MdiChildren.Show();

						for (int j = _DPM_Create_DataView.Count - 1; j >= 0; j--)
						{
							_DPM_Create_DataView[j]["Active"] = true;
						}
					}
					Thread.Sleep(10);
				}

				_DPM_Create_DataView.RowFilter = "Active = 'true'";
				if (_DPM_Create_DataView.Count > 0)
				{
					for (int i = 0; i < _DPM_Create_DataView.Count; i++)
					{
						foreach (TreeNode _TN in tView_ModuleList.Nodes)
						{
							if (_TN.Text == _DPM_Create_DataView[i]["ModuleName"].ToString())
							{
								if (_TN.ForeColor != Color.Gray)
								{
									_TN.ForeColor = Color.Gray;
								}

								foreach (TreeNode _TN1 in _TN.Nodes)
								{
									_TN1.ForeColor = Color.Gray;
								}
							}
						}
					}
				}
				#endregion
			}));
		}

		private void _MdiChildren_FormClosed(object sender, FormClosedEventArgs e)
		{
			DataView _F_R_View = new DataView(DT_En_Module_Conf);
			_F_R_View.RowFilter = "ModuleName = '" + ((MdiChildren)sender).Name + "'";
			if (_F_R_View.Count > 0)
			{
				for (int i = 0; i < _F_R_View.Count; i++)
				{
					_F_R_View[i]["Active"] = false;
					foreach (TreeNode _TN in tView_ModuleList.Nodes)
					{
						if (_TN.Text == _F_R_View[i]["ModuleName"].ToString())
						{
							if (_TN.ForeColor == Color.Gray)
							{
								_TN.ForeColor = Color.Black;
							}

							foreach (TreeNode _TN1 in _TN.Nodes)
							{
								_TN1.ForeColor = Color.Black;
							}
						}
					}
				}
			}

			Thread.Sleep(100);
			_F_R_View.Dispose();
			((MdiChildren)sender).Dispose();
		}

		#endregion

		#region Load DLL
		private void LoadDLL(string _V_Prgdll_name, string VxCANPort, string ModuleName, string CANBaudRate, string CANPort)
		{
			Assembly _asm_dll = Assembly.LoadFrom(System.Environment.CurrentDirectory + @"\" + _V_Prgdll_name.Trim() + ".dll");
			string _type_name = _V_Prgdll_name.Trim() + ".Form1";
			Type _type_form = _asm_dll.GetType(_type_name);

			MethodInfo _Set_FormName = _type_form.GetMethod("set_SetFormName");
			MethodInfo _Set_VxCANPort = _type_form.GetMethod("set_strVxCANPort");
			MethodInfo _Set_CANBaudRate = _type_form.GetMethod("set_strCANBaudRate");

			object _ChildForm = _asm_dll.CreateInstance(_type_form.FullName, true);
			_Set_FormName.Invoke(_ChildForm, new object[] { ModuleName + " Port_" + CANPort });
			_Set_VxCANPort.Invoke(_ChildForm, new object[] { VxCANPort });
			_Set_CANBaudRate.Invoke(_ChildForm, new object[] { CANBaudRate });

			Form _DPM_ChildForm_CTRL = (Form)_ChildForm;

			_DPM_ChildForm_CTRL.FormClosing += Form1_FormClosing;
			_DPM_ChildForm_CTRL.Show();
		}


		private void LoadDLL2(string _VxCANPort1, string ModuleName, string COMPortName)
		{
			Assembly _IOT_Module_Dll = Assembly.LoadFrom(System.Environment.CurrentDirectory + @"\CANModuleSetting.dll");

			Type Setting_Kits = _IOT_Module_Dll.GetType("CANModuleSetting.Form1");

			System.Reflection.PropertyInfo _Selected_Module = Setting_Kits.GetProperty("ModuleName");
			System.Reflection.PropertyInfo _Selected_Port = Setting_Kits.GetProperty("COMPortName");
			System.Reflection.PropertyInfo _Selected_VxCANPort = Setting_Kits.GetProperty("VxCANPort");

			object _IOT_Setting_Ctrl = _IOT_Module_Dll.CreateInstance(Setting_Kits.FullName, true);
			_Selected_Module.SetValue(_IOT_Setting_Ctrl, ModuleName, null);
			_Selected_Port.SetValue(_IOT_Setting_Ctrl, COMPortName, null);
			_Selected_VxCANPort.SetValue(_IOT_Setting_Ctrl, _VxCANPort1, null);


			Form _DPM_ChildForm_CTRL = (Form)_IOT_Setting_Ctrl;

			_DPM_ChildForm_CTRL.FormClosing += Form1_FormClosing;
			_DPM_ChildForm_CTRL.Show();
		}

		private void Form1_FormClosing(object sender, FormClosingEventArgs e)
		{
			string[] _VxCANPort_Info = ((Form)sender).Text.Split(' ');
			string[] _VxCAN_CANPort = _VxCANPort_Info[1].Split('_');

			foreach (TreeNode _TN in tView_ModuleList.Nodes)
			{
				if (_TN.Text == _VxCANPort_Info[0])
				{
					foreach (TreeNode _TN1 in _TN.Nodes)
					{
						string _ComPort_id = string.Empty;
						_ComPort_id = _TN1.Text.Split('(', ')').GetValue(1).ToString();
						if (_ComPort_id == _VxCAN_CANPort[1])
						{
							_TN1.ForeColor = Color.Black;
						}
					}
				}
			}

			_VxCANPort_Info = null;
			_VxCAN_CANPort = null;

		}

        #endregion        

		private string AskCOMPort(string _COMPort, int _BaudRate, string _cmd)
		{
			SerialPort _SP = new SerialPort(_COMPort);
			if (!_SP.IsOpen)
			{
				_SP.BaudRate = _BaudRate;
				_SP.Parity = Parity.None;
				_SP.DataBits = 8;
				_SP.StopBits = StopBits.One;

				try
				{
					_SP.Open();
					_SP.DiscardInBuffer();
					_SP.DiscardOutBuffer();
					_SP.Write(_cmd);

					string _Ret_str = string.Empty;
					int _TO_Cnt = 0;

					while (_TO_Cnt < 500)
					{
						if (_SP.BytesToRead > 0)
						{
							Int32 sBuf = _SP.ReadChar();
							if (sBuf == 13)
							{
								_SP.Close();
								if (CalculateCheckSum1(_Ret_str) == true)
								{
									return _Ret_str;
								}
								else
								{
									return _Ret_str;
								}
							}
							else
							{
								_Ret_str += Convert.ToString((char)sBuf);
							}
						}
						_TO_Cnt++;
						System.Threading.Thread.Sleep(2);
					}
					_SP.Close();
				}
				catch (Exception ex)
				{
					_SP.Close();
					MessageBox.Show(ex.Message);
				}
			}
			return string.Empty;
		}


		private void Btn_ConfigurationModule_Click(object sender, EventArgs e)
		{

		}

		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VxCAN_Utility));
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.tSBtn_SWConfig = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButton1 = new System.Windows.Forms.ToolStripSplitButton();
			this.cascadeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.titleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.minToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.norToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.Btn_About = new System.Windows.Forms.Button();
			this.Btn_Open = new System.Windows.Forms.Button();
			this.Btn_Stop = new System.Windows.Forms.Button();
			this.Btn_AdvSearch = new System.Windows.Forms.Button();
			this.Btn_ReSearch = new System.Windows.Forms.Button();
			this.pBar_SearchModule = new System.Windows.Forms.ProgressBar();
			this.tView_ModuleList = new System.Windows.Forms.TreeView();
			this.panel3 = new System.Windows.Forms.Panel();
			this.Btn_ConfigurationModule = new System.Windows.Forms.Button();
			this.Btn_Cancel = new System.Windows.Forms.Button();
			this.Btn_Confirm = new System.Windows.Forms.Button();
			this.Chk_EnablePort = new System.Windows.Forms.CheckBox();
			this.Tx_FirmwareVersion = new System.Windows.Forms.TextBox();
			this.Tx_ModuleName = new System.Windows.Forms.TextBox();
			this.Tx_CANPort = new System.Windows.Forms.TextBox();
			this.Tx_VxCANPort = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.CB_CANProtocol = new System.Windows.Forms.ComboBox();
			this.CB_CANBR = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.toolStrip1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStrip1
			// 
			this.toolStrip1.AutoSize = false;
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tSBtn_SWConfig,
			this.toolStripSeparator1,
			this.toolStripButton1});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(1094, 25);
			this.toolStrip1.TabIndex = 4;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// tSBtn_SWConfig
			// 
			this.tSBtn_SWConfig.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tSBtn_SWConfig.Image = ((System.Drawing.Image)(resources.GetObject("tSBtn_SWConfig.Image")));
			this.tSBtn_SWConfig.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tSBtn_SWConfig.Name = "tSBtn_SWConfig";
			this.tSBtn_SWConfig.Size = new System.Drawing.Size(151, 22);
			this.tSBtn_SWConfig.Text = "Close Configuration Windows";
			this.tSBtn_SWConfig.Click += new System.EventHandler(this.tSBtn_SWConfig_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripButton1
			// 
			this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.cascadeToolStripMenuItem,
			this.titleToolStripMenuItem,
			this.minToolStripMenuItem,
			this.norToolStripMenuItem});
			this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
			this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton1.Name = "toolStripButton1";
			this.toolStripButton1.Size = new System.Drawing.Size(65, 22);
			this.toolStripButton1.Text = "Windows";
			// 
			// cascadeToolStripMenuItem
			// 
			this.cascadeToolStripMenuItem.Name = "cascadeToolStripMenuItem";
			this.cascadeToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
			this.cascadeToolStripMenuItem.Text = "Cascade";
			this.cascadeToolStripMenuItem.Click += new System.EventHandler(this.cascadeToolStripMenuItem_Click);
			// 
			// titleToolStripMenuItem
			// 
			this.titleToolStripMenuItem.Name = "titleToolStripMenuItem";
			this.titleToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
			this.titleToolStripMenuItem.Text = "Title";
			this.titleToolStripMenuItem.Click += new System.EventHandler(this.titleToolStripMenuItem_Click);
			// 
			// minToolStripMenuItem
			// 
			this.minToolStripMenuItem.Name = "minToolStripMenuItem";
			this.minToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
			this.minToolStripMenuItem.Text = "Minimum ";
			this.minToolStripMenuItem.Click += new System.EventHandler(this.minToolStripMenuItem_Click);
			// 
			// norToolStripMenuItem
			// 
			this.norToolStripMenuItem.Name = "norToolStripMenuItem";
			this.norToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
			this.norToolStripMenuItem.Text = "Normal";
			this.norToolStripMenuItem.Click += new System.EventHandler(this.norToolStripMenuItem_Click);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.panel2);
			this.panel1.Controls.Add(this.pBar_SearchModule);
			this.panel1.Controls.Add(this.tView_ModuleList);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel1.Location = new System.Drawing.Point(0, 25);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(228, 623);
			this.panel1.TabIndex = 5;
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.Silver;
			this.panel2.Controls.Add(this.Btn_About);
			this.panel2.Controls.Add(this.Btn_Open);
			this.panel2.Controls.Add(this.Btn_Stop);
			this.panel2.Controls.Add(this.Btn_AdvSearch);
			this.panel2.Controls.Add(this.Btn_ReSearch);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel2.Location = new System.Drawing.Point(0, 578);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(228, 45);
			this.panel2.TabIndex = 3;
			// 
			// Btn_About
			// 
			this.Btn_About.BackColor = System.Drawing.Color.Transparent;
			this.Btn_About.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
			this.Btn_About.FlatAppearance.BorderSize = 0;
			this.Btn_About.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LightGray;
			this.Btn_About.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
			this.Btn_About.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Btn_About.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.Btn_About.Image = ((System.Drawing.Image)(resources.GetObject("Btn_About.Image")));
			this.Btn_About.Location = new System.Drawing.Point(142, 5);
			this.Btn_About.Name = "Btn_About";
			this.Btn_About.Size = new System.Drawing.Size(30, 35);
			this.Btn_About.TabIndex = 14;
			this.Btn_About.UseVisualStyleBackColor = false;
			this.Btn_About.Click += new System.EventHandler(this.Btn_About_Click);
			// 
			// Btn_Open
			// 
			this.Btn_Open.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
			this.Btn_Open.FlatAppearance.BorderSize = 0;
			this.Btn_Open.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LightGray;
			this.Btn_Open.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
			this.Btn_Open.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Btn_Open.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.Btn_Open.Image = ((System.Drawing.Image)(resources.GetObject("Btn_Open.Image")));
			this.Btn_Open.Location = new System.Drawing.Point(188, 5);
			this.Btn_Open.Name = "Btn_Open";
			this.Btn_Open.Size = new System.Drawing.Size(34, 35);
			this.Btn_Open.TabIndex = 13;
			this.Btn_Open.UseVisualStyleBackColor = true;
			this.Btn_Open.Click += new System.EventHandler(this.Btn_Open_Click);
			// 
			// Btn_Stop
			// 
			this.Btn_Stop.FlatAppearance.BorderSize = 0;
			this.Btn_Stop.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LightGray;
			this.Btn_Stop.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
			this.Btn_Stop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Btn_Stop.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.Btn_Stop.Image = ((System.Drawing.Image)(resources.GetObject("Btn_Stop.Image")));
			this.Btn_Stop.Location = new System.Drawing.Point(96, 5);
			this.Btn_Stop.Name = "Btn_Stop";
			this.Btn_Stop.Size = new System.Drawing.Size(30, 35);
			this.Btn_Stop.TabIndex = 12;
			this.Btn_Stop.UseVisualStyleBackColor = true;
			this.Btn_Stop.Click += new System.EventHandler(this.Btn_Stop_Click);
			// 
			// Btn_AdvSearch
			// 
			this.Btn_AdvSearch.FlatAppearance.BorderSize = 0;
			this.Btn_AdvSearch.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LightGray;
			this.Btn_AdvSearch.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
			this.Btn_AdvSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Btn_AdvSearch.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.Btn_AdvSearch.Image = ((System.Drawing.Image)(resources.GetObject("Btn_AdvSearch.Image")));
			this.Btn_AdvSearch.Location = new System.Drawing.Point(50, 5);
			this.Btn_AdvSearch.Name = "Btn_AdvSearch";
			this.Btn_AdvSearch.Size = new System.Drawing.Size(30, 35);
			this.Btn_AdvSearch.TabIndex = 11;
			this.Btn_AdvSearch.UseVisualStyleBackColor = true;
			this.Btn_AdvSearch.Click += new System.EventHandler(this.Btn_AdvSearch_Click);
			// 
			// Btn_ReSearch
			// 
			this.Btn_ReSearch.FlatAppearance.BorderSize = 0;
			this.Btn_ReSearch.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LightGray;
			this.Btn_ReSearch.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
			this.Btn_ReSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Btn_ReSearch.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.Btn_ReSearch.Image = ((System.Drawing.Image)(resources.GetObject("Btn_ReSearch.Image")));
			this.Btn_ReSearch.Location = new System.Drawing.Point(4, 5);
			this.Btn_ReSearch.Name = "Btn_ReSearch";
			this.Btn_ReSearch.Size = new System.Drawing.Size(30, 35);
			this.Btn_ReSearch.TabIndex = 10;
			this.Btn_ReSearch.Text = " ";
			this.Btn_ReSearch.UseVisualStyleBackColor = true;
			this.Btn_ReSearch.Click += new System.EventHandler(this.Btn_ReSearch_Click);
			// 
			// pBar_SearchModule
			// 
			this.pBar_SearchModule.Location = new System.Drawing.Point(21, 210);
			this.pBar_SearchModule.Name = "pBar_SearchModule";
			this.pBar_SearchModule.Size = new System.Drawing.Size(185, 23);
			this.pBar_SearchModule.TabIndex = 2;
			this.pBar_SearchModule.Visible = false;
			// 
			// tView_ModuleList
			// 
			this.tView_ModuleList.BackColor = System.Drawing.SystemColors.Info;
			this.tView_ModuleList.Dock = System.Windows.Forms.DockStyle.Top;
			this.tView_ModuleList.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.tView_ModuleList.Location = new System.Drawing.Point(0, 0);
			this.tView_ModuleList.Name = "tView_ModuleList";
			this.tView_ModuleList.Size = new System.Drawing.Size(228, 577);
			this.tView_ModuleList.TabIndex = 1;
			this.tView_ModuleList.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tView_ModuleList_AfterSelect);
			this.tView_ModuleList.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.tView_ModuleList_BeforeSelect);
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.panel3.Controls.Add(this.Btn_ConfigurationModule);
			this.panel3.Controls.Add(this.Btn_Cancel);
			this.panel3.Controls.Add(this.Btn_Confirm);
			this.panel3.Controls.Add(this.Chk_EnablePort);
			this.panel3.Controls.Add(this.Tx_FirmwareVersion);
			this.panel3.Controls.Add(this.Tx_ModuleName);
			this.panel3.Controls.Add(this.Tx_CANPort);
			this.panel3.Controls.Add(this.Tx_VxCANPort);
			this.panel3.Controls.Add(this.label3);
			this.panel3.Controls.Add(this.label2);
			this.panel3.Controls.Add(this.label8);
			this.panel3.Controls.Add(this.label1);
			this.panel3.Controls.Add(this.CB_CANProtocol);
			this.panel3.Controls.Add(this.CB_CANBR);
			this.panel3.Controls.Add(this.label6);
			this.panel3.Controls.Add(this.label5);
			this.panel3.Location = new System.Drawing.Point(229, 25);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(285, 314);
			this.panel3.TabIndex = 7;
			this.panel3.Visible = false;
			// 
			// Btn_ConfigurationModule
			// 
			this.Btn_ConfigurationModule.FlatAppearance.BorderSize = 0;
			this.Btn_ConfigurationModule.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Btn_ConfigurationModule.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.Btn_ConfigurationModule.Image = ((System.Drawing.Image)(resources.GetObject("Btn_ConfigurationModule.Image")));
			this.Btn_ConfigurationModule.Location = new System.Drawing.Point(47, 316);
			this.Btn_ConfigurationModule.Name = "Btn_ConfigurationModule";
			this.Btn_ConfigurationModule.Size = new System.Drawing.Size(187, 34);
			this.Btn_ConfigurationModule.TabIndex = 19;
			this.Btn_ConfigurationModule.UseVisualStyleBackColor = true;
			this.Btn_ConfigurationModule.Visible = false;
			this.Btn_ConfigurationModule.Click += new System.EventHandler(this.Btn_ConfigurationModule_Click);
			// 
			// Btn_Cancel
			// 
			this.Btn_Cancel.FlatAppearance.BorderSize = 0;
			this.Btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Btn_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("Btn_Cancel.Image")));
			this.Btn_Cancel.Location = new System.Drawing.Point(201, 275);
			this.Btn_Cancel.Name = "Btn_Cancel";
			this.Btn_Cancel.Size = new System.Drawing.Size(81, 35);
			this.Btn_Cancel.TabIndex = 18;
			this.Btn_Cancel.UseVisualStyleBackColor = true;
			this.Btn_Cancel.Click += new System.EventHandler(this.Btn_Cancel_Click);
			// 
			// Btn_Confirm
			// 
			this.Btn_Confirm.FlatAppearance.BorderSize = 0;
			this.Btn_Confirm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Btn_Confirm.Image = ((System.Drawing.Image)(resources.GetObject("Btn_Confirm.Image")));
			this.Btn_Confirm.Location = new System.Drawing.Point(114, 275);
			this.Btn_Confirm.Name = "Btn_Confirm";
			this.Btn_Confirm.Size = new System.Drawing.Size(81, 35);
			this.Btn_Confirm.TabIndex = 18;
			this.Btn_Confirm.UseVisualStyleBackColor = true;
			this.Btn_Confirm.Click += new System.EventHandler(this.Btn_Confirm_Click);
			// 
			// Chk_EnablePort
			// 
			this.Chk_EnablePort.AutoSize = true;
			this.Chk_EnablePort.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Chk_EnablePort.Location = new System.Drawing.Point(16, 280);
			this.Chk_EnablePort.Name = "Chk_EnablePort";
			this.Chk_EnablePort.Size = new System.Drawing.Size(98, 23);
			this.Chk_EnablePort.TabIndex = 17;
			this.Chk_EnablePort.Text = "Active Port";
			this.Chk_EnablePort.UseVisualStyleBackColor = true;
			this.Chk_EnablePort.CheckedChanged += new System.EventHandler(this.Chk_EnablePort_CheckedChanged);
			// 
			// Tx_FirmwareVersion
			// 
			this.Tx_FirmwareVersion.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.Tx_FirmwareVersion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Tx_FirmwareVersion.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Tx_FirmwareVersion.Location = new System.Drawing.Point(134, 142);
			this.Tx_FirmwareVersion.Name = "Tx_FirmwareVersion";
			this.Tx_FirmwareVersion.ReadOnly = true;
			this.Tx_FirmwareVersion.Size = new System.Drawing.Size(131, 27);
			this.Tx_FirmwareVersion.TabIndex = 12;
			// 
			// Tx_ModuleName
			// 
			this.Tx_ModuleName.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.Tx_ModuleName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Tx_ModuleName.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Tx_ModuleName.Location = new System.Drawing.Point(134, 99);
			this.Tx_ModuleName.Name = "Tx_ModuleName";
			this.Tx_ModuleName.ReadOnly = true;
			this.Tx_ModuleName.Size = new System.Drawing.Size(100, 27);
			this.Tx_ModuleName.TabIndex = 13;
			// 
			// Tx_CANPort
			// 
			this.Tx_CANPort.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.Tx_CANPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Tx_CANPort.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Tx_CANPort.Location = new System.Drawing.Point(134, 56);
			this.Tx_CANPort.Name = "Tx_CANPort";
			this.Tx_CANPort.ReadOnly = true;
			this.Tx_CANPort.Size = new System.Drawing.Size(100, 27);
			this.Tx_CANPort.TabIndex = 14;
			// 
			// Tx_VxCANPort
			// 
			this.Tx_VxCANPort.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.Tx_VxCANPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Tx_VxCANPort.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Tx_VxCANPort.Location = new System.Drawing.Point(134, 13);
			this.Tx_VxCANPort.Name = "Tx_VxCANPort";
			this.Tx_VxCANPort.ReadOnly = true;
			this.Tx_VxCANPort.Size = new System.Drawing.Size(100, 27);
			this.Tx_VxCANPort.TabIndex = 15;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label3.Location = new System.Drawing.Point(12, 145);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(121, 19);
			this.label3.TabIndex = 9;
			this.label3.Text = "FirmwareVersion:";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2.Location = new System.Drawing.Point(12, 102);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(100, 19);
			this.label2.TabIndex = 8;
			this.label2.Text = "ModuleName:";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label8.Location = new System.Drawing.Point(12, 59);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(67, 19);
			this.label8.TabIndex = 10;
			this.label8.Text = "CANPort:";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(12, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(83, 19);
			this.label1.TabIndex = 11;
			this.label1.Text = "VxCANPort:";
			// 
			// CB_CANProtocol
			// 
			this.CB_CANProtocol.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.CB_CANProtocol.FormattingEnabled = true;
			this.CB_CANProtocol.Location = new System.Drawing.Point(134, 228);
			this.CB_CANProtocol.Name = "CB_CANProtocol";
			this.CB_CANProtocol.Size = new System.Drawing.Size(121, 27);
			this.CB_CANProtocol.TabIndex = 6;
			this.CB_CANProtocol.SelectedIndexChanged += new System.EventHandler(this.CB_CANProtocol_SelectedIndexChanged);
			// 
			// CB_CANBR
			// 
			this.CB_CANBR.DisplayMember = "4";
			this.CB_CANBR.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.CB_CANBR.FormattingEnabled = true;
			this.CB_CANBR.Location = new System.Drawing.Point(134, 185);
			this.CB_CANBR.Name = "CB_CANBR";
			this.CB_CANBR.Size = new System.Drawing.Size(121, 27);
			this.CB_CANBR.TabIndex = 7;
			this.CB_CANBR.SelectedIndexChanged += new System.EventHandler(this.CB_CANBR_SelectedIndexChanged);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label6.Location = new System.Drawing.Point(12, 231);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(98, 19);
			this.label6.TabIndex = 4;
			this.label6.Text = "CAN Protocol:";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label5.Location = new System.Drawing.Point(12, 188);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(112, 19);
			this.label5.TabIndex = 5;
			this.label5.Text = "CAN Baud Rate:";
			// 
			// VxCAN_Utility
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1094, 648);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.toolStrip1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.IsMdiContainer = true;
			this.Name = "VxCAN_Utility";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "VxCAN_Utility V1.1";
			this.Load += new System.EventHandler(this.VxCAN_Utility_Load);
			this.SizeChanged += new System.EventHandler(this.VxCAN_Utility_SizeChanged);
			this.Shown += new System.EventHandler(this.VxCAN_Utility_Shown);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.VxCAN_Utility_FormClosing);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton tSBtn_SWConfig;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.TreeView tView_ModuleList;
		private System.Windows.Forms.ProgressBar pBar_SearchModule;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Button Btn_About;
		private System.Windows.Forms.Button Btn_Open;
		private System.Windows.Forms.Button Btn_Stop;
		private System.Windows.Forms.Button Btn_AdvSearch;
		private System.Windows.Forms.Button Btn_ReSearch;
		private System.Windows.Forms.ToolStripSplitButton toolStripButton1;
		private System.Windows.Forms.ToolStripMenuItem cascadeToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem titleToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem minToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem norToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.ComboBox CB_CANProtocol;
		private System.Windows.Forms.ComboBox CB_CANBR;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox Tx_FirmwareVersion;
		private System.Windows.Forms.TextBox Tx_ModuleName;
		private System.Windows.Forms.TextBox Tx_CANPort;
		private System.Windows.Forms.TextBox Tx_VxCANPort;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.CheckBox Chk_EnablePort;
		private System.Windows.Forms.Button Btn_Confirm;
		private System.Windows.Forms.Button Btn_Cancel;
		private System.Windows.Forms.Button Btn_ConfigurationModule;

	}
}
