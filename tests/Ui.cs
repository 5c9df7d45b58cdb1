namespace VxCAN_Utility_V1._0.Tests
{
	using System;
	using System.Diagnostics;
	using System.Linq;
	using System.Reflection;
	using System.Threading;
	using System.Windows.Forms;

	/// <summary>Drives the real main window on the test's thread, as Program.Main would show it.</summary>
	internal static class Ui
	{
		/// <summary>Shows a new main window once the driver holds a full search of the hardware file.</summary>
		internal static VxCAN_Utility Start()
		{
			byte _percentage = 0;
			VxCAN_DotNET.VxCAN_DotNET.VxCAN_SearchCANModule();
			while (_percentage < 100) VxCAN_DotNET.VxCAN_DotNET.VxCAN_IsSearchCANModuleOK(ref _percentage);

			var _main = new VxCAN_Utility();
			_main.Show();
			Until(() => Get<TreeView>(_main, "tView_ModuleList").Nodes.Count > 0);
			return _main;
		}

		internal static T Get<T>(object _form, string _name)
		{
			return (T)_form.GetType().GetField(_name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_form);
		}

		/// <summary>The port node of a VxCAN port: its Name is the port number.</summary>
		internal static TreeNode Port(VxCAN_Utility _main, int _VxCANPort)
		{
			return Get<TreeView>(_main, "tView_ModuleList").Nodes.Find(_VxCANPort.ToString(), true)[0];
		}

		internal static string[] Texts(VxCAN_Utility _main)
		{
			return Get<TreeView>(_main, "tView_ModuleList").Nodes.Cast<TreeNode>().Select(_TN => _TN.Text).ToArray();
		}

		/// <summary>Pumps the window's messages until the condition holds, 20 s at most.</summary>
		internal static void Until(Func<bool> _condition)
		{
			var _sw = Stopwatch.StartNew();
			while (!_condition())
			{
				if (_sw.ElapsedMilliseconds > 20000) throw new TimeoutException();
				Application.DoEvents();
				Thread.Sleep(5);
			}
		}

		/// <summary>Runs the action on the first open form that matches, from the message loop it is shown in.</summary>
		internal static void WhenOpen<T>(Action<T> _action, Func<T, bool> _match = null) where T : Form
		{
			var _timer = new System.Windows.Forms.Timer { Interval = 50 };
			_timer.Tick += (s, e) =>
			{
				T _form = Application.OpenForms.OfType<T>().FirstOrDefault(_f => _f.Visible && (_match == null || _match(_f)));
				if (_form == null) return;
				_timer.Dispose();
				_action(_form);
			};
			_timer.Start();
		}
	}
}
