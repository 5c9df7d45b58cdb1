// Stand-in for the VCI CAN driver library (VCI_CAN_DotNET): a device port opens when the hardware
// file (Hardware.cs) lists a VCI module of that address and device type and it is not open yet.
namespace VCI_CAN_DotNET
{
	using System.Collections.Generic;
	using VxCAN_DotNET;

	public static class VCI_SDK
	{
		private const int _Error_NoDevice = 1;
		private const int _Error_PortOpen = 2;
		private const int _Error_PortClosed = 3;

		private static readonly HashSet<byte> _open = new HashSet<byte>();

		/// <summary>devType is 2 for an I-7565-H2 and 1 for the other VCI modules.</summary>
		public static int VCI_OpenCAN_NoStruct(byte devPort, byte devType, uint can1Baud, uint can2Baud)
		{
			List<string[]> _ports = Hardware.Read();
			bool _listed = _ports != null && _ports.Exists(_p =>
				(Hardware.Type(_p) == 1003 || Hardware.Type(_p) == 1004) && Hardware.Address(_p) == devPort
				&& (_p[3] == "I-7565-H2" ? 2 : 1) == devType);
			if (!_listed) return _Error_NoDevice;
			return _open.Add(devPort) ? 0 : _Error_PortOpen;
		}

		public static int VCI_CloseCAN(byte devPort)
		{
			return _open.Remove(devPort) ? 0 : _Error_PortClosed;
		}
	}
}
