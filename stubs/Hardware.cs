// Stand-in for the CAN converters attached to this machine: reads the plain text hardware file
// that the driver stand-ins of this folder (VxCAN_DotNET, VCI_SDK, PISOCAN) answer from.
namespace VxCAN_DotNET
{
	using System;
	using System.Collections.Generic;
	using System.IO;

	internal static class Hardware
	{
		/// <summary>
		/// One VxCAN port a line, fields apart by white space: type, address, group ID, module name,
		/// firmware version, then a PCI board's model number and identifier or a COM module's mode and
		/// CAN baud index. Blank lines and lines starting with # are skipped. Null when the file is missing.
		/// </summary>
		internal static List<string[]> Read()
		{
			string _path = Environment.GetEnvironmentVariable("VXCAN_HARDWARE");
			if (string.IsNullOrEmpty(_path)) _path = Path.Combine(Environment.CurrentDirectory, "VxCAN_Hardware.txt");
			if (!File.Exists(_path)) return null;

			var _ports = new List<string[]>();
			foreach (string _line in File.ReadAllLines(_path))
			{
				string[] _fields = _line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
				if (_fields.Length >= 5 && !_fields[0].StartsWith("#")) _ports.Add(_fields);
			}
			return _ports;
		}

		internal static uint Type(string[] _port)
		{
			return uint.Parse(_port[0]);
		}

		/// <summary>An Ethernet module's IPv4 address packs into one number, first byte highest.</summary>
		internal static uint Address(string[] _port)
		{
			if (Type(_port) != 1000) return uint.Parse(_port[1]);
			uint _address = 0;
			foreach (string _b in _port[1].Split('.')) _address = (_address << 8) | byte.Parse(_b);
			return _address;
		}
	}
}
