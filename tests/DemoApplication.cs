using System;
using System.Collections.Generic;
using System.Drawing;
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
				// The window shows before its folders have laid out their pages (posted updates).
				bool ready = false;
				for (int wait = 0; wait < 100 && !ready; wait++)
				{
					application.Invoke((MethodInvoker)delegate
					{
						Pump();
						ready = Find<PageBase8100>(application.GetTopFolder(0)).Exists(delegate(PageBase8100 page) { return page.Visible; });
					});
				}
				application.Invoke((MethodInvoker)Pump);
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

		/// <summary>The control of the given (designer) name below root.</summary>
		public static T Named<T>(Control root, string name) where T : Control
		{
			foreach (T control in Find<T>(root))
			{
				if (control.Name == name)
					return control;
			}
			throw new InvalidOperationException("no control " + name);
		}

		/// <summary>Brings the tab of a page to the front, as a click on the tab does.</summary>
		public static void Show(Application8100 application, Control page)
		{
			Named<TabControl>(application.GetTopFolder(0), "m_pageFolderTab").SelectedTab = (TabPage)page.Parent;
			Pump();
		}

		/// <summary>Starts the test with the Test folder's Start button and waits until the run is reported.</summary>
		public static void StartTest(Application8100 application)
		{
			Button start = Named<Button>(application.GetTopFolder(0), "m_bttnStart");
			start.PerformClick();
			// The folder stays locked on its first tab until the instrument reports the run.
			Pump();
			for (int wait = 0; wait < 40 && (!start.Enabled || application.GetTopFolder(0).TopFolderIsLocked); wait++)
				Pump();
		}

		/// <summary>The one page of that type in the Test folder.</summary>
		public static T Page<T>(Application8100 application) where T : Control
		{
			return Assert.Single(Find<T>(application.GetTopFolder(0)));
		}

		#region Test Setup page
		public static PageTestSetup SetupPage(Application8100 application)
		{
			return Page<PageTestSetup>(application);
		}

		public static TestSonetSDHDocument Document(PageTestSetup page)
		{
			return (TestSonetSDHDocument)Assert.Single(Find<TestSonetSDHTogglerGridTree>(page)).TestDocument;
		}

		/// <summary>
		/// Next (into the edited node), the child type's button, then the grid cell of the place:
		/// the new node becomes the edited one.
		/// </summary>
		public static void Add(PageTestSetup page, Instrument8100.Interop.ETestTreeNodeType type, int place)
		{
			Press(page, "Next");
			AddMember(page, type, place);
		}

		/// <summary>The child type's button, then the grid cell of the place (1-based).</summary>
		public static void AddMember(PageTestSetup page, Instrument8100.Interop.ETestTreeNodeType type, int place)
		{
			Press(page, Document(page).GetNodeName(type));
			Click<TestSonetSDHGridControlComposite>(page, place - 1);
		}

		/// <summary>The free places (1-based) the current layer offers for a child type.</summary>
		public static System.Collections.ArrayList Offered(TestSonetSDHDocument document, Instrument8100.Interop.ETestTreeNodeType type)
		{
			return (System.Collections.ArrayList)document.CurrentLayerTestElement.ListOfAvailableTestElement[document.GetNodeName(type)];
		}

		/// <summary>
		/// Presses Finish (or Setup) and lets the folder build its pages, until the instrument's
		/// state turns the caption (at most 4 s).
		/// </summary>
		public static void Finish(PageTestSetup page)
		{
			string caption = page.m_bttnSetup.Text;
			page.m_bttnSetup.PerformClick();
			for (int wait = 0; wait < 40 && (wait < 5 || page.m_bttnSetup.Text == caption); wait++)
				Pump();
		}

		/// <summary>Clicks the page's button showing text (or, for a child type button, holding it as Tag).</summary>
		public static void Press(Control page, string text)
		{
			foreach (Button button in Find<Button>(page))
			{
				if (button.Visible && (button.Text == text || text.Equals(button.Tag)))
				{
					Assert.True(button.Enabled, text + " is disabled");
					button.PerformClick();
					Pump();
					return;
				}
			}
			throw new InvalidOperationException("no button " + text);
		}

		/// <summary>Clicks the cell of the given location (0-based) of a grid, as the mouse does.</summary>
		public static void Click<T>(PageTestSetup page, int location) where T : TestGridControl
		{
			T grid = Assert.Single(Find<T>(page));
			for (int y = 1; y < grid.ClientSize.Height; y += 3)
			{
				for (int x = 1; x < grid.ClientSize.Width; x += 3)
				{
					Ralsanex.Protocol.Services.Presentation.UI.GridCell cell = grid.GetCellFromScreen(new PointF(x, y));
					if (cell != null && cell.Location == location)
					{
						grid.m_GridControl_Click(grid, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
						Pump();
						return;
					}
				}
			}
			throw new InvalidOperationException("no cell " + location);
		}
		#endregion
	}
}
