// Stand-in for the VxCAN virtual-port driver library (VxCAN_DotNET): it searches the hardware file
// (Hardware.cs) instead of the machine's buses and keeps the last search's result as its port list.
namespace VxCAN_DotNET
{
	using System;
	using System.Collections.Generic;

	public static class VxCAN_DotNET
	{
		private const UInt32 _Error = 1;

		private static List<string[]> _list;		// the driver's port list: the last search's result
		private static List<string[]> _search;		// what the running search has found, null when none runs
		private static int _searched;

		public static UInt32 VxCAN_SearchCANModule()
		{
			return VxCAN_SearchCANModuleEx(0, null, 0, null);
		}

		/// <summary>With com null, COM modules are searched on every port at every baud rate.</summary>
		public static UInt32 VxCAN_SearchCANModuleEx(byte comCount, byte[] com, byte brCount, uint[] br)
		{
			List<string[]> _ports = Hardware.Read();
			if (_ports == null) return _Error;
			_search = _ports.FindAll(_p =>
			{
				uint _type = Hardware.Type(_p);
				if (com == null || (_type != 1001 && _type != 1002 && _type != 1005)) return true;
				return Array.IndexOf(com, (byte)Hardware.Address(_p), 0, comCount) >= 0
					&& Array.IndexOf(br, uint.Parse(_p[2]), 0, brCount) >= 0;
			});
			_searched = 0;
			return 0;
		}

		/// <summary>Each poll searches one more port; at 100 the result becomes the driver's list.</summary>
		public static UInt32 VxCAN_IsSearchCANModuleOK(ref byte percentage)
		{
			if (_search == null) return _Error;
			if (_searched < _search.Count) _searched++;
			percentage = (byte)(_search.Count == 0 ? 100 : _searched * 100 / _search.Count);
			if (percentage == 100)
			{
				_list = _search;
				_search = null;
			}
			return 0;
		}

		public static UInt32 VxCAN_StopSearch()
		{
			if (_search == null) return _Error;
			_search = null;
			return 0;
		}

		public static UInt32 VxCAN_TotalCANPort(ref byte total, uint[] type, uint[] address, uint[] groupID, string[] moduleName, string[] version, byte[] index)
		{
			List<string[]> _ports = _list ?? Hardware.Read();
			if (_ports == null) return _Error;
			for (int i = 0; i < _ports.Count; i++)
			{
				type[i] = Hardware.Type(_ports[i]);
				address[i] = Hardware.Address(_ports[i]);
				groupID[i] = uint.Parse(_ports[i][2]);
				moduleName[i] = _ports[i][3];
				version[i] = _ports[i][4];
				index[i] = (byte)i;
			}
			total = (byte)_ports.Count;
			return 0;
		}

		public static UInt32 VxCAN_dwIPToBYTEArray(uint address, byte[] ip)
		{
			for (int i = 0; i < 4; i++) ip[i] = (byte)(address >> (24 - 8 * i));
			return 0;
		}
	}
}
