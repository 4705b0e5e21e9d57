using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace CtiSamples.Tests
{
	/// <summary>
	/// The CTI server stand-in, started once in this process on its default port, and a wait that
	/// keeps the forms' messages flowing.
	/// </summary>
	public static class Cti
	{
		public const int Port = 10002;
		private static Thread s_Server;

		public static void StartServer()
		{
			if (s_Server != null)
				return;
			string lines = "202=Reception";
			for (int i = 203; i < 260; i++)
				lines += "," + i;
			s_Server = new Thread(() => CtiServer.TExchange.Main(new string[] { Port.ToString(), "user", "password", lines }));
			s_Server.IsBackground = true;
			s_Server.Start();
			Thread.Sleep(500);
		}

		public static void Pump(Func<bool> p_Done)
		{
			Stopwatch watch = Stopwatch.StartNew();
			while (!p_Done() && watch.ElapsedMilliseconds < 5000)
			{
				Application.DoEvents();
				Thread.Sleep(20);
			}
		}
	}
}
