/*
 * Drives the whole workflow through the user interface: a new network is typed into NetworkInput,
 * with three nodes added through the node form, and then saved to a temporary XML file. The file
 * is then reopened in MainForm and the MENTOR design is run. The test checks that every entered
 * value survives the round trip, with traffic read back at a thousand times the entered figure. It
 * also checks that the line type's provider shows in the tree and that the design finished.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Network_Design_Tool;
using Xunit;

namespace Network_Design_Tool.Tests
{
	public class NetworkInputTests
	{
		[Fact]
		public void ANetworkEnteredThroughNetworkInputAndNetNodeOpensAndDesigns()
		{
			string fileName = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
			using (Ui ui = new Ui())
			{
				ui.Click("menuNew_Click");
				NetworkInput input = Application.OpenForms.OfType<NetworkInput>().Single();
				Ui.Get<TextBox>(input, "titleTextBox").Text = "Three towns";
				// The third name has a non-ASCII letter, so the saved file has to keep it intact.
				string[] names = { "Ashford", "Bexley", "Crayförd" };
				for (int i = 0; i < names.Length; i++)
				{
					// Set before each add: btnAddNode_Click opens a modal form, and the timer in
					// Ui runs this delegate while that form is open, so i still holds the current
					// iteration's value.
					ui.Fill = delegate(Form form)
					{
						Ui.Get<TextBox>(form, "nameTextBox").Text = names[i];
						Ui.Get<NumericUpDown>(form, "traffInNud").Value = 40 + i;
						Ui.Get<NumericUpDown>(form, "traffOutNud").Value = 30;
						Ui.Get<NumericUpDown>(form, "hPosNud").Value = 10 + 30 * i;
						Ui.Get<NumericUpDown>(form, "vPosNud").Value = 20 + 20 * (i % 2);
						Ui.Get<NumericUpDown>(form, "popNud").Value = 50 + 10 * i;
						Ui.Get<Button>(form, "btnOK").PerformClick();
					};
					Ui.Call(input, "btnAddNode_Click", input, EventArgs.Empty);
				}
				Assert.Equal(names, Ui.Get<ListBox>(input, "nodesListBox").Items.Cast<string>().ToArray());
				Ui.Get<TextBox>(input, "referenceTextBox").Text = "E1";
				Ui.Get<TextBox>(input, "providerTextBox").Text = "Carrier A";
				Ui.Get<NumericUpDown>(input, "fixedCostNud").Value = 1000;
				Ui.Get<NumericUpDown>(input, "varCost1Nud").Value = 50.5m;
				Ui.Get<NumericUpDown>(input, "varCost2Nud").Value = 30;
				Ui.Get<NumericUpDown>(input, "distanceNud").Value = 10;
				Ui.Get<NumericUpDown>(input, "linespeedNud").Value = 64000;
				// Typed into the save dialog that btnSave_Click opens.
				ui.FileName = fileName;
				Ui.Call(input, "btnSave_Click", input, EventArgs.Empty);
				// A successful save closes the NetworkInput form.
				Assert.True(input.IsDisposed);

				ui.Open(fileName);
				ui.Click("menuMENTOR_Click");

				Network network = ui.Network;
				Assert.Equal("Three towns", network.Title);
				Assert.Equal(names, Enumerable.Range(0, 3).Select(i => network.GetNode(i).Name).ToArray());
				// Node 1 was entered with 40 + 1 = 41, read back as 41000.
				Assert.Equal(41000u, network.GetNode(1).TrafficIn);
				Assert.Equal(30000u, network.GetNode(1).TrafficOut);
				// Node 2: 10 + 30 * 2 = 70; node 1 below: 20 + 20 * (1 % 2) = 40, and population
				// 50 + 10 = 60.
				Assert.Equal(70.0, network.GetNode(2).HCoOrd);
				Assert.Equal(40.0, network.GetNode(1).VCoOrd);
				Assert.Equal(60, network.GetNode(1).Population);
				Assert.Equal(1, network.NumberOfLineTypes);
				LineType lineType = network.GetLineType(0);
				Assert.Equal("E1", lineType.LineRef);
				Assert.Equal(1000, lineType.FixedCost);
				Assert.Equal(50.5, lineType.DistCost1);
				Assert.Equal(30.0, lineType.DistCost2);
				Assert.Equal(10.0, lineType.Distance);
				Assert.Equal(64000.0, lineType.Linespeed);
				// The provider is not a LineType property checked here, so it is found by its
				// fixed position in the tree shown after opening.
				Assert.Equal("Carrier A", ui.Tree.Nodes[0].Nodes[2].Nodes[0].Nodes[1].Nodes[0].Text);
				Assert.True(ui.Get<bool>("designDone"));
				// Counts every message box the Ui answered since it was created, across save, open
				// and design.
				Assert.Equal(2, ui.Messages.Count);
			}
			File.Delete(fileName);
		}
	}
}
