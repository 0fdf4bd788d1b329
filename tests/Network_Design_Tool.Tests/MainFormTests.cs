/*
 * Drives the main form through its event handlers on the example network midlands.xml: opening and
 * refusing files, building designs, showing analysis views, mirroring the drawing, editing and
 * deleting tree entries, saving XML and images, and exiting. Files that need to differ from the
 * example are written as temporary copies with text replaced, and are deleted after the test.
 * Parallel runs are turned off for the whole assembly because these tests and HelpTests change
 * process-wide state such as the current folder, an environment variable and the open forms.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Network_Design_Tool;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Network_Design_Tool.Tests
{
	public class MainFormTests
	{
		/// <summary>
		/// Expected in the test output folder, beside the test assembly.
		/// </summary>
		private static readonly string Example = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "midlands.xml");

		private static Ui OpenExample()
		{
			Ui ui = new Ui();
			ui.Open(Example);
			// Opening asks "Clear network and start again: Are you sure?", so clearing the
			// messages lets each test see only the messages its own steps cause.
			ui.Messages.Clear();
			return ui;
		}

		// the Update button on the Design tab, with the utilisation bar at the value given
		private static void Design(Ui ui, int utilisation)
		{
			// Tab 1 is Design, in the order Info, Design, Analysis; the utilisation bar counts
			// hundredths, so 15 reads as 0.15.
			ui.Get<TabControl>("tabInfo").SelectedIndex = 1;
			ui.Get<TrackBar>("utilSlackParamBar").Value = utilisation;
			ui.Click("buttonDesignMENTOR_Click");
		}

		private static string[] Results(Ui ui)
		{
			return ui.Get<ListBox>("listResults").Items.Cast<object>().Select(item => item.ToString()).ToArray();
		}

		// edits the label of a tree node as a user does: double-click, type, Enter
		private static void EditLabel(Ui ui, TreeNode node, string label)
		{
			// The selection is written straight into the form's mySelectedNode field, and the
			// double-click handler then opens the label editor.
			Ui.Set(ui.Main, "mySelectedNode", node);
			ui.Click("treeNetwork_DoubleClick");
			Ui.Get<TextBox>(ui.Tree, "edit_text_box").Text = label;
			// Passing false commits the typed text instead of cancelling it, and DoEvents lets the
			// form's handling of the finished edit run before the caller asserts.
			node.EndEdit(false);
			Application.DoEvents();
		}

		[Fact]
		public void StartShowsTheMainWindowAndAClickHidesTheHelpPicture()
		{
			using (Ui ui = new Ui())
			{
				Assert.Equal("daltevikNET v1.1.1", ui.Main.Text);
				Assert.Equal(new[] { "&File", "&Edit", "&Tools", "&Help" },
					ui.Get<MenuStrip>("menuStrip1").Items.Cast<ToolStripItem>().Select(item => item.Text).ToArray());
				Assert.Equal(new[] { "Info", "Design", "Analysis" },
					ui.Get<TabControl>("tabInfo").TabPages.Cast<TabPage>().Select(page => page.Text).ToArray());
				Assert.Equal("Ready.", ui.Get<StatusBar>("statusBar1").Text);
				PictureBox help = ui.Get<PictureBox>("pictureBoxHelp1");
				Assert.True(help.Visible);
				Assert.NotNull(help.Image);

				// A left click at (10, 10) on the help picture is what hides it.
				Ui.Call(ui.Main, "pictureBoxHelp1_Click", help, new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));

				Assert.False(help.Visible);
			}
		}

		[Fact]
		public void OpenShowsTheExampleAsTreeTitleNodesAndLineTypes()
		{
			using (Ui ui = new Ui())
			{
				ui.Open(Example);

				Assert.Equal(new[] { "Clear network and start again: Are you sure?" }, ui.Messages);
				TreeNode root = ui.Tree.Nodes[0];
				Assert.Equal("Network", root.Text);
				// The first branch under the root holds the title, and the second holds one entry
				// per node.
				Assert.Equal("Midlands backbone", root.Nodes[0].Nodes[0].Text);
				Assert.Equal(7, root.Nodes[1].Nodes.Count);
				Assert.Equal("Midlands backbone", ui.Get<Label>("networkTitle").Text);
				Assert.Equal(7, ui.Network.NumberOfNodes);
				Assert.Equal("Stafford", ui.Network.GetNode(4).Name);
				Assert.Equal(250, ui.Network.GetNode(0).Population);
				Assert.Equal(128000, ui.Network.GetLineType(1).Linespeed);
				Assert.Equal(new object[] { "E1", "T1" }, ui.Get<ComboBox>("comboLineType").Items.Cast<object>().ToArray());
				// Gray pixels in the display mean that node circles were drawn.
				Assert.NotEmpty(NodeRows(ui.Get<PictureBox>("mainDisplay").Image));
				Assert.True(ui.Get<ToolStripMenuItem>("designToolStripMenuItem").Enabled);
				Assert.True(ui.Get<Button>("buttonAddNode").Enabled);
				Assert.True(ui.Get<Button>("buttonAddLinetype").Enabled);
			}
		}

		[Fact]
		public void OpenFitsAWideButTallNetworkInTheDisplay()
		{
			string fileName = Path.GetTempFileName();
			// Moves the example's node at horizontal position 75 to 100, which widens the network.
			File.WriteAllText(fileName, File.ReadAllText(Example).Replace("<HorizontalPosition>75<", "<HorizontalPosition>100<"));
			using (Ui ui = new Ui())
			{
				ui.Open(fileName);

				int[] rows = NodeRows(ui.Get<PictureBox>("mainDisplay").Image);
				// A circle starts at each row that does not directly follow the previous gray row;
				// for example, rows 10, 11, 12, 40, 41 count as 2 circles, so 7 means each node's
				// circle is drawn separately.
				int circles = rows.Where((row, i) => i == 0 || rows[i - 1] != row - 1).Count();
				Assert.Equal(7, circles);
			}
			File.Delete(fileName);
		}

		[Theory]
		[InlineData("<HorizontalPosition>10<", "<HorizontalPosition>ten<", "There was a problem loading the file")]
		[InlineData("<LineTypes>.*</LineTypes>", "<LineTypes></LineTypes>", "There appears to be no LineTypes defined")]
		public void OpenRefusesAFileWithTextForANumberOrNoLineTypes(string pattern, string replacement, string message)
		{
			string fileName = Path.GetTempFileName();
			// Singleline lets ".*" run across line breaks, so the whole LineTypes block is
			// emptied.
			File.WriteAllText(fileName, Regex.Replace(File.ReadAllText(Example), pattern, replacement, RegexOptions.Singleline));
			using (Ui ui = new Ui())
			{
				ui.Open(fileName);

				// The first message is the open confirmation and the second is the refusal; after
				// a refusal the tree stays empty and Design stays disabled.
				Assert.Equal(2, ui.Messages.Count);
				Assert.StartsWith(message, ui.Messages[1]);
				Assert.Empty(ui.Tree.Nodes);
				Assert.False(ui.Get<ToolStripMenuItem>("designToolStripMenuItem").Enabled);
			}
			File.Delete(fileName);
		}

		[Fact]
		public void DesignLinksEachNodeToItsPredecessorAddsMeshLinksAndDrawsTheLegend()
		{
			using (Ui ui = OpenExample())
			{
				Design(ui, 15);

				Network network = ui.Network;
				// Predecessor of each node 0 to 6 after the design.
				Assert.Equal(new[] { 2, 1, 6, 1, 0, 1, 1 }, Enumerable.Range(0, 7).Select(network.GetPred).ToArray());
				// traffic weighted by population, each routed pair moved onto the pairs on either side of its intermediate node
				string[] links = Enumerable.Range(0, network.NumberOfLinks).Select(i => network.GetLink(i).N1 + "-" + network.GetLink(i).N2).Distinct().OrderBy(link => link).ToArray();
				Assert.Equal(new[] { "0-3", "0-6", "2-5", "3-4", "3-5", "3-6", "4-5" }, links);
				Assert.NotNull(ui.Get<PictureBox>("legendDisplay").Image);
				Assert.Empty(ui.Messages);
			}

			// with every population 0 (the NetNode dialog's default) the traffic follows the distances alone
			string fileName = Path.GetTempFileName();
			// Sets every population to 0 and keeps the rest of the example.
			File.WriteAllText(fileName, Regex.Replace(File.ReadAllText(Example), "<Population>[0-9]+<", "<Population>0<"));
			using (Ui ui = new Ui())
			{
				ui.Open(fileName);
				ui.Messages.Clear();
				Design(ui, 15);

				Assert.Empty(ui.Messages);
				Assert.True(ui.Network.NumberOfLinks > 0);
			}
			File.Delete(fileName);
		}

		[Fact]
		public void DesignMenuOnAnotherTabSwitchesToDesignAndBuildsOnlyTheTree()
		{
			using (Ui ui = OpenExample())
			{
				// Started from the Info tab, where opening leaves the form.
				ui.Click("menuMENTOR_Click");

				Assert.Equal(1, ui.Get<TabControl>("tabInfo").SelectedIndex);
				Assert.Equal(1, ui.Network.GetPred(3));
				// Predecessors are set but no links are built.
				Assert.Equal(0, ui.Network.NumberOfLinks);
			}
		}

		[Fact]
		public void ParameterBarsShowTheirValuesAndRedesignOnlyWithTheOptionOn()
		{
			using (Ui ui = OpenExample())
			{
				// At utilisation 0 the design produces no links.
				Design(ui, 0);
				Assert.Equal(0, ui.Network.NumberOfLinks);
				ui.Get<TrackBar>("alphaParamBar").Value = 40;
				ui.Get<TrackBar>("utilSlackParamBar").Value = 15;
				Assert.Equal("0.4", ui.Get<Label>("alphaParam").Text);
				Assert.Equal("0.15", ui.Get<Label>("utilParam").Text);
				// Slack is shown as 1 minus utilisation: 1 − 0.15 = 0.85.
				Assert.Equal("0.85", ui.Get<Label>("slackParam").Text);

				// Redesign on parameter update starts on, so this scroll builds links; the next
				// click turns it off.
				ui.Click("utilSlackParamBar_Scroll");
				int links = ui.Network.NumberOfLinks;
				Assert.True(links > 0);

				ui.Click("redesignOnParameterUpdateToolStripMenuItem_Click");
				Assert.False(ui.Get<ToolStripMenuItem>("redesignOnParameterUpdateToolStripMenuItem").Checked);
				ui.Get<TrackBar>("utilSlackParamBar").Value = 5;
				ui.Click("utilSlackParamBar_Scroll");
				// With the option off, moving the bar to 5 and scrolling leaves the links
				// unchanged.
				Assert.Equal(links, ui.Network.NumberOfLinks);

				PictureBox display = ui.Get<PictureBox>("mainDisplay");
				Image before = display.Image;
				ui.Get<ComboBox>("comboLineType").SelectedIndex = 1;
				Application.DoEvents();
				// Choosing another line type replaces the display's image.
				Assert.NotSame(before, display.Image);
			}
		}

		[Fact]
		public void AnalysisViewsListTheirResultsUnderTheirLegend()
		{
			using (Ui ui = OpenExample())
			{
				Design(ui, 15);
				PictureBox legend = ui.Get<PictureBox>("legendDisplay");
				// The default view lists no results.
				Assert.Empty(Results(ui));

				Image multiplicity = legend.Image;
				ui.Get<RadioButton>("radioUtil").Checked = true;
				Application.DoEvents();
				string[] utilisation = Results(ui);
				// Labels are at indexes 0 and 3 and their values at 1 and 4; the test requires
				// maximum ≥ minimum > 0.
				Assert.Equal("Maximum utilisation:", utilisation[0]);
				Assert.Equal("Minimum utilisation:", utilisation[3]);
				Assert.True(double.Parse(utilisation[1]) >= double.Parse(utilisation[4]));
				Assert.True(double.Parse(utilisation[4]) > 0);
				Assert.NotSame(multiplicity, legend.Image);

				ui.Get<RadioButton>("radioCosts").Checked = true;
				Application.DoEvents();
				string[] costs = Results(ui);
				Assert.Equal("Total network cost:", costs[0]);
				Assert.True(double.Parse(costs[1]) > 0);
			}
		}

		[Fact]
		public void FlipYAxisMirrorsTheDrawingAndBack()
		{
			using (Ui ui = new Ui())
			{
				// both options toggle before a network is loaded
				ui.Click("flipYAxisToolStripMenuItem1_Click");
				ui.Click("redesignOnParameterUpdateToolStripMenuItem_Click");
				ui.Click("flipYAxisToolStripMenuItem1_Click");
				ui.Click("redesignOnParameterUpdateToolStripMenuItem_Click");
				ui.Open(Example);
				PictureBox display = ui.Get<PictureBox>("mainDisplay");
				// For example, a 500 px high display gives a mirror of 500 × 0.9 + 80 = 530, so a
				// row at 100 in one drawing should match a row near 430 in the other.
				double mirror = display.Height * 0.9 + 2 * 40;	// both drawings lie from the 40 px border down to mirror - 40
				int[] flipped = NodeRows(display.Image);

				ui.Click("flipYAxisToolStripMenuItem1_Click");
				int[] plain = NodeRows(display.Image);
				ui.Click("flipYAxisToolStripMenuItem1_Click");

				Assert.False(flipped.SequenceEqual(plain));
				foreach (int row in flipped)
				{
					// Allows 2 px either way for rounding in the drawing.
					Assert.Contains(plain, mirrored => Math.Abs(mirrored - (mirror - row)) <= 2);
				}
				foreach (int row in plain)
				{
					Assert.Contains(flipped, mirrored => Math.Abs(mirrored - (mirror - row)) <= 2);
				}
				// Flipping twice restores exactly the first drawing, and the option is left
				// checked.
				Assert.Equal(flipped, NodeRows(display.Image));
				Assert.True(ui.Get<ToolStripMenuItem>("flipYAxisToolStripMenuItem1").Checked);
			}
		}

		// the rows in which node circles are drawn
		private static int[] NodeRows(Image image)
		{
			Bitmap bitmap = (Bitmap)image;
			// Reads every pixel with GetPixel and keeps each row that has a pixel exactly
			// Color.Gray, so blended edge shades are not counted.
			return Enumerable.Range(0, bitmap.Height)
				.Where(y => Enumerable.Range(0, bitmap.Width).Any(x => bitmap.GetPixel(x, y).ToArgb() == Color.Gray.ToArgb()))
				.ToArray();
		}

		[Fact]
		public void TreeEditReloadsAndRedesignsButRefusesBadLabelsAndTheRoot()
		{
			using (Ui ui = OpenExample())
			{
				EditLabel(ui, ui.Tree.Nodes[0].Nodes[0].Nodes[0], "West Midlands");
				Assert.Equal("West Midlands", ui.Network.Title);
				Assert.Equal("West Midlands", ui.Get<Label>("networkTitle").Text);
				// Editing the title updates the network, the title label and the designDone flag.
				Assert.True(ui.Get<bool>("designDone"));

				// This path reaches the label of the first node's name entry.
				EditLabel(ui, ui.Tree.Nodes[0].Nodes[1].Nodes[0].Nodes[0].Nodes[0], "Wolver@hampton");
				EditLabel(ui, ui.Tree.Nodes[0].Nodes[1].Nodes[0].Nodes[0].Nodes[0], "");
				// Both the "@" label and the blank label are refused, so the name is unchanged.
				Assert.Equal("Wolverhampton", ui.Network.GetNode(0).Name);
				// Ampersand, angle brackets and non-ASCII letters are accepted as they are.
				EditLabel(ui, ui.Tree.Nodes[0].Nodes[1].Nodes[0].Nodes[0].Nodes[0], "Wolverhampton & Wednesfield <Süd>");
				Assert.Equal("Wolverhampton & Wednesfield <Süd>", ui.Network.GetNode(0).Name);
				Assert.Equal(7, ui.Network.NumberOfNodes);

				Ui.Set(ui.Main, "mySelectedNode", ui.Tree.Nodes[0]);
				ui.Click("treeNetwork_DoubleClick");

				// Expected in order: invalid characters, blank label, then the root being refused.
				Assert.Equal(3, ui.Messages.Count);
				Assert.StartsWith("Invalid tree node label.\nThe invalid characters", ui.Messages[0]);
				Assert.StartsWith("Invalid tree node label.\nThe label cannot be blank", ui.Messages[1]);
				Assert.StartsWith("No tree node selected or selected node is a root node.", ui.Messages[2]);
			}
		}

		[Fact]
		public void AddNodeAndAddLinetypeAddDefaultEntries()
		{
			using (Ui ui = OpenExample())
			{
				ui.Click("buttonAddNode_Click");
				ui.Click("buttonAddLinetype_Click");

				Assert.Equal(8, ui.Network.NumberOfNodes);
				// The default name uses the node count before the addition, 7, and the population
				// is 1.
				Assert.Equal("Unnamed Node 7", ui.Network.GetNode(7).Name);
				Assert.Equal(1, ui.Network.GetNode(7).Population);
				Assert.Equal(3, ui.Network.NumberOfLineTypes);
				// The new line type's reference follows the same numbering, 2.
				Assert.Equal("Unnamed Node 2", ui.Network.GetLineType(2).LineRef);
				Assert.Equal(3, ui.Get<ComboBox>("comboLineType").Items.Count);
				Assert.Equal(8, ui.Tree.Nodes[0].Nodes[1].Nodes.Count);
			}
		}

		[Fact]
		public void DeleteRemovesTheSelectedEntryWhileMoreThanThreeNodesOrOneLinetype()
		{
			using (Ui ui = OpenExample())
			{
				for (int i = 0; i < 5; i++)
				{
					Ui.Set(ui.Main, "mySelectedNode", ui.Tree.Nodes[0].Nodes[1].Nodes[0]);
					// Always deletes the first node entry: four deletions take 7 nodes to 3 and
					// remove indexes 0 to 3, leaving Stafford first; the fifth is refused.
					ui.Click("buttonDeleteSelected_Click");
				}
				Assert.Equal(3, ui.Network.NumberOfNodes);
				Assert.Equal("Stafford", ui.Network.GetNode(0).Name);
				Assert.Equal(3, ui.Tree.Nodes[0].Nodes[1].Nodes.Count);

				for (int i = 0; i < 2; i++)
				{
					// The first pass deletes line type 1, T1; the second tries line type 0 and is
					// refused because only one line type is left.
					Ui.Set(ui.Main, "mySelectedNode", ui.Tree.Nodes[0].Nodes[2].Nodes[1 - i]);
					Ui.Call(ui.Main, "treeNetwork_KeyDown", ui.Tree, new KeyEventArgs(Keys.Delete));
				}
				Assert.Equal(1, ui.Network.NumberOfLineTypes);
				Assert.Equal("E1", ui.Network.GetLineType(0).LineRef);
			}
		}

		[Fact]
		public void SaveWritesTheTreeThatOpenReadsBack()
		{
			string fileName = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
			using (Ui ui = OpenExample())
			{
				ui.Click("buttonAddNode_Click");
				// Given as the file name for the save.
				ui.FileName = fileName;
				ui.Click("menuSaveXMLFile_Click");
			}
			using (Ui ui = new Ui())
			{
				ui.Open(fileName);

				Assert.Equal("Midlands backbone", ui.Network.Title);
				// The node added before saving is read back as node 7 with its default name.
				Assert.Equal(8, ui.Network.NumberOfNodes);
				Assert.Equal("Lichfield", ui.Network.GetNode(6).Name);
				Assert.Equal("Unnamed Node 7", ui.Network.GetNode(7).Name);
				Assert.Equal(2500, ui.Network.GetLineType(1).FixedCost);
			}
			File.Delete(fileName);
		}

		[Theory]
		[InlineData(".png", new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' })]
		[InlineData(".bmp", new byte[] { (byte)'B', (byte)'M' })]
		[InlineData(".jpg", new byte[] { 0xFF, 0xD8 })]
		public void SaveBitmapWritesTheDrawingInTheFormatOfItsExtension(string extension, byte[] magic)
		{
			string fileName = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + extension);
			using (Ui ui = OpenExample())
			{
				ui.FileName = fileName;
				ui.Click("saveBitmapToolStripMenuItem_Click");

				// Each file has to begin with the leading bytes of the format its extension names.
				Assert.Equal(magic, File.ReadAllBytes(fileName).Take(magic.Length).ToArray());
				using (Image saved = Image.FromFile(fileName))
				{
					// The saved image keeps the display's pixel size.
					Assert.Equal(ui.Get<PictureBox>("mainDisplay").Image.Size, saved.Size);
				}
			}
			File.Delete(fileName);
		}

		[Fact]
		public void ExitAsksAndNoKeepsTheWindowOpen()
		{
			using (Ui ui = new Ui())
			{
				// No leaves the window open after the question; Yes then hides it.
				ui.Answer = DialogResult.No;
				ui.Click("menuExit_Click");
				Assert.Equal(new[] { "Close Application: Are you sure?" }, ui.Messages);
				Assert.True(ui.Main.Visible);

				ui.Answer = DialogResult.Yes;
				ui.Click("menuExit_Click");
				Assert.False(ui.Main.Visible);
			}
		}
	}
}
