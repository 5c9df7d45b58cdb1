// Stand-in for the PISO / PC-CAN board driver library (PISOCAN_Net): a board activates when the
// hardware file (Hardware.cs) lists it, and reports the model number and identifier listed for it.
namespace PISOCAN_Net
{
	using System;
	using System.Collections.Generic;
	using VxCAN_DotNET;

	public static class PISOCAN
	{
		private const uint _Error_NoBoard = 1;
		private const uint _Error_NotActive = 2;

		private static readonly Dictionary<byte, string[]> _active = new Dictionary<byte, string[]>();

		public static uint CAN_ActiveBoard(byte board)
		{
			List<string[]> _ports = Hardware.Read();
			string[] _board = _ports == null ? null : _ports.Find(_p =>
				Hardware.Type(_p) >= 2000 && Hardware.Type(_p) <= 2010 && Hardware.Address(_p) == board && _p.Length >= 7);
			if (_board == null) return _Error_NoBoard;
			_active[board] = _board;
			return 0;
		}

		public static uint CAN_GetBoardInf(byte board, out uint boardType, out uint modelNum, out uint firmware, out uint identifier, out uint hwVersion, out uint portInfo)
		{
			string[] _board;
			bool _isActive = _active.TryGetValue(board, out _board);
			boardType = _isActive ? Hardware.Type(_board) : 0;
			modelNum = _isActive ? Convert.ToUInt32(_board[5], 16) : 0;
			identifier = _isActive ? Convert.ToUInt32(_board[6], 16) : 0;
			firmware = hwVersion = portInfo = 0;
			return _isActive ? 0 : _Error_NotActive;
		}

		public static uint CAN_CloseBoard(byte board)
		{
			return _active.Remove(board) ? 0 : _Error_NotActive;
		}
	}
}
