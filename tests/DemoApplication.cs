using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;

using Ralsanex.Protocol.Design.Sui;
using Xunit;

// The program keeps one main window (SuiBase.Instance): its tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Ralsanex.Protocol.SonetSdh.Sui8100.Tests
{
	/// <summary>
	/// Runs the program from its own Main in demo mode, on a thread of its own, and hands the
	/// tests its main window on that window's thread.
	/// </summary>
	internal static class DemoApplication
	{
		public const string DemoArgument = "/APPLICATION8100";

		/// <summary>
		/// Starts the program, runs check on its window's thread once the window is shown, then
		/// closes the window; the program's Main must end, and its exceptions are the test's.
		/// </summary>
		public static void Run(Action<Application8100> check)
		{
			Exception failure = null;
			SuiBase.s_instance = null;
			Thread program = new Thread(delegate()
			{
				try
				{
					AppDomain.CurrentDomain.ExecuteAssembly(Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
						"Ralsanex.Protocol.SonetSdh.Sui8100.exe"), new string[] { DemoArgument });
				}
				catch (Exception ex)
				{
					failure = ex;
				}
			});
			program.SetApartmentState(ApartmentState.STA);
			program.Start();
			Application8100 application = null;
			for (int wait = 0; wait < 600 && program.IsAlive; wait++)
			{
				application = SuiBase.s_instance as Application8100;
				if (application != null && application.IsHandleCreated && application.Visible)
					break;
				Thread.Sleep(100);
			}
			try
			{
				Assert.Null(failure);
				Assert.True(program.IsAlive, "the program ended before its window was shown");
				application.Invoke((MethodInvoker)delegate { check(application); });
			}
			finally
			{
				if (program.IsAlive)
					application.BeginInvoke((MethodInvoker)delegate { application.Close(); });
				Assert.True(program.Join(60000), "the program did not end when its window closed");
			}
			Assert.Null(failure);
		}

		/// <summary>Lets the window handle what was posted to it (BeginInvoke, timers).</summary>
		public static void Pump()
		{
			for (int i = 0; i < 20; i++)
			{
				Application.DoEvents();
				Thread.Sleep(5);
			}
		}

		public static List<T> Find<T>(Control root) where T : Control
		{
			List<T> found = new List<T>();
			foreach (Control child in root.Controls)
			{
				if (child is T)
				{
					found.Add((T)child);
				}
				found.AddRange(Find<T>(child));
			}
			return found;
		}
	}
}
