/*
 * Entry point: it enables visual styles, then runs the main VxCAN_Utility window.
 */
namespace VxCAN_Utility_V1._0
{
	using System;
	using System.Windows.Forms;

	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.Run(new VxCAN_Utility());
		}
	}
}
