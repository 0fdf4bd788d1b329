/*
 * Checks the Help menu: the About entry shows a dialog with the program's name and version that
 * its OK button closes, and the Quickstart guide entry passes the help file to an external viewer.
 * The viewer test puts a shell script in place of the viewer and reads back what that script
 * recorded. It changes the process's current folder and an environment variable, and restores both
 * in a finally block.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Network_Design_Tool;
using Xunit;

namespace Network_Design_Tool.Tests
{
	public class HelpTests
	{
		[Fact]
		public void AboutShowsTheNameAndVersionAndOkClosesIt()
		{
			using (Ui ui = new Ui())
			{
				Form shown = null;
				string[] texts = null;
				ui.Fill = delegate(Form form)
				{
					shown = form;
					texts = form.Controls.Cast<Control>().Select(control => control.Text).ToArray();
					// Pressing OK from inside the delegate is what closes the About dialog, which
					// is checked afterwards through Visible.
					Ui.Get<Button>(form, "btnOK").PerformClick();
				};

				ui.Click("aboutMenu_Click");

				Assert.IsType<About>(shown);
				Assert.Contains("daltevikNET", texts);
				Assert.Contains("Version 1.1.1", texts);
				Assert.False(shown.Visible);
			}
		}

		// Help.ShowHelp starts the viewer named by MONO_HELP_VIEWER with the file name "Help.chm",
		// in the folder the program was started from
		[Fact]
		public void QuickstartGuideHandsTheViewerTheHelpFileBesideTheProgram()
		{
			string folder = AppDomain.CurrentDomain.BaseDirectory;	// the program's output copied beside the tests
			string viewer = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".sh");
			string seen = viewer + ".seen";
			// The script copies the first four bytes of its first argument into a .part file and
			// renames it, so the file named by seen only appears once it is complete.
			File.WriteAllText(viewer, "#!/bin/sh\nhead -c 4 \"$1\" > \"" + seen + ".part\" && mv \"" + seen + ".part\" \"" + seen + "\"\n");
			// The script has to be executable for the viewer to be started, which needs a
			// Unix-like system with chmod.
			Process.Start("chmod", "+x " + viewer).WaitForExit();
			string oldFolder = Environment.CurrentDirectory;
			Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", viewer);
			// The help file name is relative, so the program's folder has to be the current one.
			Environment.CurrentDirectory = folder;
			try
			{
				using (Ui ui = new Ui())
				{
					ui.Click("quickstartGuideToolStripMenuItem_Click");
					// Waits at most 100 × 50 ms = 5 s for the script, which runs on its own.
					for (int i = 0; i < 100 && !File.Exists(seen); i++)
						Thread.Sleep(50);
				}
				// Four bytes from the start of the help file that sits beside the program.
				Assert.Equal("ITSF", File.ReadAllText(seen));
			}
			finally
			{
				Environment.CurrentDirectory = oldFolder;
				Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", null);
				File.Delete(viewer);
				File.Delete(seen);
			}
		}
	}
}
