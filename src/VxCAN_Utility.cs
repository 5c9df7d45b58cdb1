/*
 * Finds CAN interface modules through the VxCAN library and rebuilds the module tree from what it
 * reports. DoSearchModule starts a search, polls its progress into pBar_SearchModule and calls
 * ListModule when the bar reaches 100. ListModule reads up to 50 ports from the library and makes
 * one node per module with one child node per port. It then probes each port by its type code: a
 * serial query, a trial CAN open, a TCP check or a board info read. It also fills
 * DT_En_Module_Conf, DTUARTCAN, _VxCAN_VerStr and ModuleGroup, which the selection, confirm and
 * open handlers in the other part of the form read. The two tables must be emptied before a
 * listing, because ListModule only adds rows to them.
 */
namespace VxCAN_Utility_V1._0
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Net;
	using System.Net.Sockets;
	using System.Text;
	using System.Net.NetworkInformation;
	using System.Threading;
	using PISOCAN_Net;
	using VCI_CAN_DotNET;
	
	public partial class VxCAN_Utility:Form
	{
		#region MDI
		/// <summary>
		/// Runs on the caller's thread and sleeps 10 ms per poll, so when it is called from the
		/// Re-search click handler the UI thread stays busy until the loop ends.
		/// </summary>
		private void DoSearchModule()
		{
			UInt32 _ret = 0;
			byte _percentage = 0;

			pBar_SearchModule.Visible = true;
			pBar_SearchModule.Value = 0;			

			// A return of 0 means the search started. Any other value skips polling, hides the
			// bar and never calls ListModule.
			_ret = VxCAN_DotNET.VxCAN_DotNET.VxCAN_SearchCANModule();
			if (_ret == 0)
			{
				// tmpvalue starts at 0, so polls that keep returning 0 count as stalls. Cnt is not
				// reset when progress moves, so the 5000 stalls add up over the whole search.
				int Cnt = 0, tmpvalue = 0;
				// The loop ends normally once the library reports the bar's Maximum, which the
				// designer leaves at the default of 100.
				while (pBar_SearchModule.Value < pBar_SearchModule.Maximum)
				{
					_ret = VxCAN_DotNET.VxCAN_DotNET.VxCAN_IsSearchCANModuleOK(ref _percentage);
					pBar_SearchModule.Value = Convert.ToInt32(_percentage);
					#region check timeout
					if (pBar_SearchModule.Value == tmpvalue)
					{
						Cnt++;
						if (Cnt == 5000)
						{

							// A stalled search is treated as finished, so the check below still
							// lists whatever the library has found.
							pBar_SearchModule.Value = 100;
							break;
						}
					}
					else
					{
						tmpvalue = pBar_SearchModule.Value;
					}
					#endregion
					Thread.Sleep(10);
				}
			}

			// Reaching 100 covers both a completed search and the forced value from the stall
			// limit.
			if (pBar_SearchModule.Value == 100)
			{
				ListModule();
			}
			else pBar_SearchModule.Visible = false;
		}

        /// <summary>
        /// Calls VxCAN_TotalCANPort to fill parallel arrays indexed by port number. It then makes
        /// two passes: the first creates the top-level nodes and reads names from serial modules;
        /// the second adds port nodes and table rows and probes each port. A nonzero return leaves
        /// the tree and the tables as they are.
        /// </summary>
        private void ListModule()
        {
            byte _total_module = 0;
            byte[] _index = new byte[50];
            UInt32 _ret = 0;
            UInt32[] _VxCANPort_type = new uint[50];
            UInt32[] _VxCANPort_address = new uint[50];
            UInt32[] _VxCANPort_GroupID = new uint[50];
            string[] _VxCANPort_moduleName = new string[50]; //50 Modules

            // Gives each name and version slot a 50-character buffer before the library call
            // writes into it. _VxCAN_VerStr is the form field that AfterSelect indexes by port
            // number.
            for (int i = 0; i < 50; i++)
            {
                _VxCANPort_moduleName[i] = new string('\0', 50);
                _VxCAN_VerStr[i] = new string('\0', 50);
            }

            _ret = VxCAN_DotNET.VxCAN_DotNET.VxCAN_TotalCANPort(ref _total_module, _VxCANPort_type, _VxCANPort_address, _VxCANPort_GroupID, _VxCANPort_moduleName, _VxCAN_VerStr, _index);

            if (_ret == 0)
            {
                String _str = string.Empty;


                if (tView_ModuleList.Nodes.Count > 0)
                {
                    tView_ModuleList.Nodes.Clear();
                }

                for (int i = 0; i < _total_module; i++)
                {
                    // Only the serial types 1001, 1002 and 1005 are queried here, because their
                    // names may be replaced by what the module itself reports.
                    switch (_VxCANPort_type[i])
                    {
                        //COM modules
                        case 1001:
                        case 1002:
                        case 1005:
                            string _SV = string.Empty;
                            // For these types the address is a COM port number and the group ID is
                            // used as the serial baud rate. AskCOMPort returns an empty string
                            // when the open fails or no carriage return arrives within 500 polls
                            // of 2 ms.
                            _SV = AskCOMPort("COM" + _VxCANPort_address[i].ToString(), (int)_VxCANPort_GroupID[i], "#PM\r");
                            // An empty reply, or one containing '?', skips renaming: the name from
                            // the library is kept and only the "#A" status is recorded.
                            if (_SV != string.Empty && !_SV.Contains("?"))
                            {

                                string _tchk = _SV;

                                _SV = AskCOMPort("COM" + _VxCANPort_address[i].ToString(), (int)_VxCANPort_GroupID[i], "#A\r");
                                if (_SV != string.Empty)
                                {
                                    if (_SV.Length > 2)
                                    {
                                        if (_SV.Substring(0, 2) == "!R")
                                        {
                                            _VxCANPort_moduleName[i] = _tchk.Substring(2);
                                            // DTUARTCAN rows hold the port index, a status and the
                                            // COM name. Status 0 from an "!S" reply is what
                                            // AfterSelect treats as init mode when it opens the
                                            // setting form.
                                            DTUARTCAN.Rows.Add(i, 1, "COM" + _VxCANPort_address[i].ToString());
                                        }
                                        else if (_SV.Substring(0, 2) == "!S")
                                        {
                                            _VxCANPort_moduleName[i] = _tchk.Substring(2, _tchk.Length - 4);
                                            DTUARTCAN.Rows.Add(i, 0, "COM" + _VxCANPort_address[i].ToString());
                                        }
                                    }
                                }
                            }
                            else
                            {
                                _SV = AskCOMPort("COM" + _VxCANPort_address[i].ToString(), (int)_VxCANPort_GroupID[i], "#A\r");
                                if (_SV != string.Empty)
                                {
                                    if (_SV.Length > 2)
                                    {
                                        if (_SV.Substring(0, 2) == "!R")
                                        {
                                            DTUARTCAN.Rows.Add(i, 1, "COM" + _VxCANPort_address[i].ToString());
                                        }
                                        else if (_SV.Substring(0, 2) == "!S")
                                        {
                                            DTUARTCAN.Rows.Add(i, 0, "COM" + _VxCANPort_address[i].ToString());
                                        }
                                    }
                                }
                            }
                            break;

                        default:
                            break;
                    }                    
                    // Only ports next to each other in the list are merged into one node. A name
                    // that appears again after a different name gets a second node.
                    if (_str != _VxCANPort_moduleName[i])
                    {
                        _str = _VxCANPort_moduleName[i];
                        tView_ModuleList.Nodes.Add(_VxCANPort_moduleName[i]);
                    }
                    Thread.Sleep(3);
                }

                // Counts the top-level nodes and is stored in the Module column of each row.
                // CreateUI loops from 0 to ModuleGroup - 1 to group rows per child window.
                ModuleGroup = 0;
                foreach (TreeNode _TN in tView_ModuleList.Nodes)
                {
                    Thread.Sleep(3);
                    // Set once per module node and never reset for each port, so after one port
                    // fails every later port of that module is also grayed.
                    bool _Flag_Exist = true;
                    // Numbers the ports inside a module from 1 to build labels such as CAN1 and
                    // CAN2.
                    int _CO_CNT = 1;

                    //display tView Name
                    for (int i = 0; i < _total_module; i++)
                    {
                        // Accepts the name with or without the suffix so that ports are still
                        // attached after the node has been renamed for init mode.
                        if (_TN.Text == _VxCANPort_moduleName[i] || _TN.Text == _VxCANPort_moduleName[i] + " -Init")
                        {
                            #region show tView Port
                            string _Str_CANPort = string.Empty;
                            // With i = 3 and _CO_CNT = 2 the text is "CAN2 (VxCANPort 03)".
                            // AfterSelect reads "2" from the part before '(', and
                            // Form1_FormClosing reads the text between the parentheses.
                            _Str_CANPort = "CAN" + _CO_CNT.ToString() + " (VxCANPort " + i.ToString("D2") + ")";

                            //Display Init Info
                            for (int j = 0; j < DTUARTCAN.Rows.Count; j++)
                            {
                                if (i.ToString() == DTUARTCAN.Rows[j][0].ToString() && DTUARTCAN.Rows[j][1].ToString() == "0")
                                {
                                    // The suffix is 6 characters long, and AfterSelect strips
                                    // exactly 6 characters to recover the name. The match above
                                    // takes the name with or without it, so later ports of that
                                    // module are listed too, and each sets the same text.
                                    _TN.Text = _VxCANPort_moduleName[i] + " -Init";
                                }
                            }
                            TreeNode _TN_SubNode = _TN.Nodes.Add(_Str_CANPort);
                            #endregion

                            #region add to DataTable Record
                            // The node name holds the plain index. AfterSelect uses it as a row
                            // index into DT_En_Module_Conf, and Btn_Confirm compares it with each
                            // row position. Row position equals the index only when each port
                            // matches one node and nodes appear in index order, as happens when
                            // same-name ports are contiguous.
                            _TN_SubNode.Name = i.ToString();
                            // Each port starts disabled and inactive, at 125000 baud (the "125K"
                            // entry) with protocol index 0, and its Last columns hold the same
                            // values so Cancel has something to restore.
                            DT_En_Module_Conf.Rows.Add(ModuleGroup, _VxCANPort_moduleName[i], Convert.ToByte(i), Convert.ToByte(_CO_CNT), 125000, 0, false, false, 125000, 0, false);
                            #endregion

                            #region Check detail
                            switch (_VxCANPort_type[i])
                            {
                                //VCI modules
                                case 1003:
                                case 1004:
                                    // The trial open uses port 2 for this one name and port 1 for
                                    // every other VCI module. A nonzero result marks the module
                                    // missing; on success the port is closed again.
                                    if (_VxCANPort_moduleName[i] == "I-7565-H2")
                                    {
                                        byte _CANport1 = 2;
                                        UInt32 _CANBaudrate1 = 0;
                                        _ret = (uint)VCI_SDK.VCI_CloseCAN((byte)_VxCANPort_address[i]);
                                        _ret = (uint)VCI_SDK.VCI_OpenCAN_NoStruct((byte)_VxCANPort_address[i], _CANport1, _CANBaudrate1, _CANBaudrate1);
                                        if (_ret != 0)
                                        {
                                            _Flag_Exist = false;
                                        }
                                        else
                                        {
                                            _ret = (uint)VCI_SDK.VCI_CloseCAN((byte)_VxCANPort_address[i]);
                                        }
                                    }
                                    else
                                    {
                                        byte _CANport = 1;
                                        UInt32 _CANBaudrate = 0;
                                        _ret = (uint)VCI_SDK.VCI_CloseCAN((byte)_VxCANPort_address[i]);
                                        _ret = (uint)VCI_SDK.VCI_OpenCAN_NoStruct((byte)_VxCANPort_address[i], _CANport, _CANBaudrate, _CANBaudrate);
                                        Thread.Sleep(10);
                                        if (_ret != 0)
                                        {
                                            _Flag_Exist = false;
                                        }
                                        else
                                        {
                                            _ret = (uint)VCI_SDK.VCI_CloseCAN((byte)_VxCANPort_address[i]);
                                        }
                                    }

                                    break;

                                //COM modules
                                case 1001:
                                case 1002:
                                case 1005:
                                    string _CO_Str = string.Empty;
                                    _CO_Str = AskCOMPort("COM" + _VxCANPort_address[i].ToString(), (int)_VxCANPort_GroupID[i], "#PM\r");
                                    // A reply naming neither 7565 nor 7530 marks the module
                                    // missing. An empty or '?' reply falls back to "#A", and the
                                    // module is missing only if that also gets no answer.
                                    if (_CO_Str != string.Empty && !_CO_Str.Contains("?"))
                                    {
                                        if (_CO_Str.Contains("7565") || _CO_Str.Contains("7530"))
                                        {
                                            _CO_Str = AskCOMPort("COM" + _VxCANPort_address[i].ToString(), (int)_VxCANPort_GroupID[i], "S\r");
                                            if (_CO_Str != string.Empty)
                                            {
                                                if (_CO_Str.Length > 2)
                                                {
                                                    // The second reply character is read as a hex digit
                                                    // and used as the baud-table index. Only indexes 0–8
                                                    // exist, so "A" and any other character are skipped.
                                                    string _s2 = _CO_Str.Substring(1, 1);
                                                    if (Uri.IsHexDigit(_s2[0]) && Convert.ToUInt16(_s2, 16) < CB_CANBR.Items.Count)
                                                    {
                                                        // Setting SelectedIndex fires
                                                        // CB_CANBR_SelectedIndexChanged, which changes no row
                                                        // here: a search clears Tx_VxCANPort with the tables.
                                                        // The next line then stores the module's rate for row
                                                        // i, as the confirmed one too.
                                                        CB_CANBR.SelectedIndex = Convert.ToUInt16(_s2, 16);
                                                        DT_En_Module_Conf.Rows[i]["CANBR"] = DT_En_Module_Conf.Rows[i]["LastCANBR"] = CB_CANBR.SelectedValue;
                                                    }
                                                }
                                            }
                                        }
                                        else _Flag_Exist = false;
                                    }
                                    else
                                    {
                                        _CO_Str = AskCOMPort("COM" + _VxCANPort_address[i].ToString(), (int)_VxCANPort_GroupID[i], "#A\r");
                                        if (_CO_Str == string.Empty)
                                        {
                                            _Flag_Exist = false;
                                        }
                                    }
                                    break;

                                //Ethernet module
                                case 1000:
                                    {
                                        // For type 1000 the address is a packed IPv4 value, which
                                        // the library splits into four bytes to build the dotted
                                        // string.
                                        var _ipbyte = new Byte[4];
                                        for (int j = 0; j < _ipbyte.Length; j++){ _ipbyte[j] = 0; }
                                        _ret = VxCAN_DotNET.VxCAN_DotNET.VxCAN_dwIPToBYTEArray(_VxCANPort_address[i], _ipbyte);
                                        string _ip = _ipbyte[0] + "." + _ipbyte[1] + "." + _ipbyte[2] + "." + _ipbyte[3];
                                        
                                        //Ping module
                                        Ping _p = new Ping();
                                        PingReply _rp = _p.Send(_ip);

                                        // A failed ping marks the module missing without trying
                                        // TCP.
                                        if (_rp.Status == IPStatus.Success)
                                        {
                                            Socket _sk_t = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                                            // A module that refuses the connection, or sends no reply
                                            // within the receive timeout, is marked as missing.
                                            _sk_t.ReceiveTimeout = 5000;
                                            try
                                            {
                                                IPAddress[] _ipaddresses = Dns.GetHostAddresses(_ip);
                                                _sk_t.Connect(_ipaddresses, 10000);

                                                //Check Module
                                                var _sendBytes = Encoding.UTF8.GetBytes("99#PM");
                                                // The module's answer to "99#PM" must equal the
                                                // listed name exactly. Only 7 bytes are compared, so
                                                // a name of any other length never matches.
                                                _sk_t.Send(_sendBytes);
                                                Byte[] _recvBytes = new byte[7];
                                                // A short read leaves the remaining bytes zero, so
                                                // those positions become NUL characters and the
                                                // comparison fails.
                                                _sk_t.Receive(_recvBytes);
                                                char[] _c_tmp = new char[7];
                                                
                                                for (int j = 0; j < 7; j++)
                                                {
                                                    _c_tmp[j] = Encoding.UTF8.GetChars(_recvBytes)[j];
                                                }
                                                
                                                string _cmd_result = string.Empty;
                                                for (int j = 0; j < 7; j++)
                                                {
                                                    _cmd_result = _cmd_result + _c_tmp[j].ToString();
                                                }
                                                if (_cmd_result != _VxCANPort_moduleName[i])
                                                {
                                                    _Flag_Exist = false;
                                                }
                                            }
                                            catch (SocketException)
                                            {
                                                _Flag_Exist = false;
                                            }
                                            finally
                                            {
                                                _sk_t.Close();
                                            }
                                        }
                                        else
                                        {
                                            _Flag_Exist = false;

                                        }
                                    }
                                    break;

                                //PISO / PC-CAN boards
                                case 2000:
                                case 2001:
                                case 2002:
                                case 2003:
                                case 2004:
                                case 2005:
                                case 2006:
                                case 2007:
                                case 2008:
                                case 2009:
                                case 2010:
                                    {
                                        // Activates the board by number and reads its model and
                                        // identifier, then maps known pairs to a model name. An
                                        // unlisted pair leaves _strversion empty and so counts as
                                        // missing.
                                        _ret = PISOCAN.CAN_ActiveBoard((byte)_VxCANPort_address[i]);
                                        if (_ret == 0)
                                        {
                                            uint _BoardType = 0;
                                            uint _ModelNum = 0;
                                            uint _Firmware = 0;
                                            uint _HWVersion = 0;
                                            uint _Identifier = 0;
                                            uint _PortInfo = 0;
                                            string _strversion = string.Empty;
                                            _ret = PISOCAN.CAN_GetBoardInf((byte)_VxCANPort_address[i], out _BoardType, out _ModelNum, out _Firmware, out _Identifier, out _HWVersion, out _PortInfo);
                                            if (_ret == 0)
                                            {
                                                switch (_ModelNum)
                                                {
                                                    case 0x9030:
                                                        if (_Identifier == 0xC110) _strversion = "PISO-CAN100U";
                                                        if (_Identifier == 0xC210) _strversion = "PISO-CAN200U";
                                                        if (_Identifier == 0xC250) _strversion = "PCM-CAN200";
                                                        if (_Identifier == 0xC410) _strversion = "PISO-CAN400U";
                                                        if (_Identifier == 0xC450) _strversion = "PCM-CAN400";
                                                        if (_Identifier == 0xC810) _strversion = "PISO-CAN800U";                                                        
                                                        if (_Identifier == 0xC150) _strversion = "PCM-CAN100";
                                                        break;

                                                    case 0x9050:
                                                        if (_Identifier == 0xC200) _strversion = "PISO-CAN200";
                                                        if (_Identifier == 0xC280) _strversion = "PEX-CAN200i";
                                                        if (_Identifier == 0xC400) _strversion = "PISO-CAN400";
                                                        if (_Identifier == 0xC480) _strversion = "PEX-CAN400i";

                                                        break;

                                                    default:
                                                        break;
                                                }
                                                if (_strversion != _VxCANPort_moduleName[i])
                                                {
                                                    _Flag_Exist = false;
                                                }
                                            }
                                            else
                                            {
                                                _Flag_Exist = false;
                                            }
                                            // The board is closed after any info read, whether or
                                            // not that read succeeded.
                                            _ret = PISOCAN.CAN_CloseBoard((byte)_VxCANPort_address[i]);
                                        }
                                        else
                                        {
                                            _Flag_Exist = false;
                                        }
                                    }
                                    break;

                                default:
                                    break;
                            }
                            #endregion

                            // Graying the node also makes BeforeSelect cancel its selection.
                            if (_Flag_Exist == false)
                            {
                                _TN.ForeColor = Color.Gray;
                                _TN_SubNode.ForeColor = Color.Gray;
                            }

                            // For node texts containing any of these substrings the counter never
                            // advances, so every port of such a module is labeled CAN1. "100" also
                            // matches names such as PISO-CAN100U.
                            if (!_TN.Text.Contains("7530") && !_TN.Text.Contains("7540") && !_TN.Text.Contains("H1") && !_TN.Text.Contains("100"))
                            {
                                _CO_CNT++;
                            }
                            _TN_SubNode = null;
                        }
                    }
                    if (_Flag_Exist == false)
                    {
                        // Appended after all ports have been matched, so the suffix does not
                        // affect matching in this pass. Because the node text no longer equals the
                        // stored module name, CreateUI's name comparison will not match this node.
                        _TN.Text = _TN.Text + " (Non Exist)";
                    }
                    ModuleGroup++;
                }
            }
            // Runs whether or not the library call succeeded, so the bar shown by either search is
            // hidden here.
            pBar_SearchModule.Visible = false;
            this.Focus();
        }	
		
		#endregion		
	}
}
