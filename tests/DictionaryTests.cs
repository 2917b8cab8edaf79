/*
 * Walks every top folder, every tab of each tab control and every visible label, button, group
 * box, combo item and tree node, and fails if any shown text still starts with a dictionary key
 * prefix. check gathers the offending texts into one list. The final assertion therefore reports
 * all of them together rather than stopping at the first.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using Xunit;

namespace Ralsanex.Protocol.SonetSdh.Sui8100.Tests
{
	public class DictionaryTests
	{
		/// <summary>Beginnings of the dictionary keys: a text starting so is a key without its text.</summary>
		private static readonly string[] s_keyPrefixes = new string[] { "Protocol.", "SonetSdh.", "Application8100." };

		[Fact]
		public void EveryFolderShowsDictionaryTextsNotKeys()
		{
			DemoApplication.Run(delegate(Application8100 application)
			{
				// Entries are stored as "where: text", so the failure message tells which kind of
				// control showed the key.
				List<string> keysShown = new List<string>();
				check("window title", application.Text, keysShown);
				for (int folder = 0; folder < 4; folder++)
				{
					application.GetButtonTopFolder(folder).PerformClick();
					DemoApplication.Pump();
					Control topFolder = application.GetTopFolder((uint)folder);
					Assert.True(topFolder.Visible);
					check("folder button", application.GetButtonTopFolder(folder).Text, keysShown);
					foreach (TabControl pages in DemoApplication.Find<TabControl>(topFolder))
					{
						for (int tab = 0; tab < pages.TabPages.Count; tab++)
						{
							// Only the selected tab page's controls are visible, so each tab is
							// selected before collect reads the folder, and collect skips hidden
							// controls.
							pages.SelectedIndex = tab;
							DemoApplication.Pump();
							check("tab", pages.TabPages[tab].Text, keysShown);
							collect(topFolder, keysShown);
						}
					}
					// Also covers folders that have no tab control, and controls that sit outside
					// the tab controls.
					collect(topFolder, keysShown);
				}
				Assert.Empty(keysShown);
			});
		}

		/// <summary>Texts of the visible labels, buttons, group boxes, combo items and tree nodes.</summary>
		private static void collect(Control root, List<string> keysShown)
		{
			foreach (Control control in root.Controls)
			{
				// A hidden control's children are skipped along with it, because the recursive
				// call below is never reached for it.
				if (!control.Visible)
					continue;
				if (control is Label || control is ButtonBase || control is GroupBox)
					check(control.GetType().Name, control.Text, keysShown);
				ComboBox combo = control as ComboBox;
				if (combo != null)
				{
					foreach (object item in combo.Items)
						check("combo item", combo.GetItemText(item), keysShown);
				}
				TreeView tree = control as TreeView;
				if (tree != null)
					checkNodes(tree.Nodes, keysShown);
				collect(control, keysShown);
			}
		}

		private static void checkNodes(TreeNodeCollection nodes, List<string> keysShown)
		{
			foreach (TreeNode node in nodes)
			{
				check("tree node", node.Text, keysShown);
				checkNodes(node.Nodes, keysShown);
			}
		}

		private static void check(string where, string text, List<string> keysShown)
		{
			foreach (string prefix in s_keyPrefixes)
			{
				// The Contains check keeps one entry per distinct place and text, so a key shown
				// on several tabs is listed only once.
				if (text != null && text.StartsWith(prefix) && !keysShown.Contains(where + ": " + text))
					keysShown.Add(where + ": " + text);
			}
		}
	}
}
