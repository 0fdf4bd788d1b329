/*
 * Provides the main window of a network design tool. It reads a network definition from XML into
 * an editable tree and into the shared `network` object, builds distance, traffic and cost
 * matrices, runs a tree-plus-mesh design in `Mentor`, and draws the result with a legend and
 * summary figures. The tree view is the editable source of truth: each label edit, add or delete
 * turns the tree back into XML with `saveXMLFile_Call` and reloads it with `menuOpen_Call`, which
 * rebuilds `network` through `CreateXMLTree` and `PopulateTree` and can re-run the design.
 * `Mentor` must build distances, then traffic, then costs, because each step reads the one before
 * it. `DrawNetwork` reads the predecessors, links and requirements that `Mentor` leaves in
 * `network`, and `designDone` decides whether links and the legend are drawn at all.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Xml;
using System.Xml.XPath;
using System.IO;

namespace Network_Design_Tool
{
	public class MainForm : Form
	{
		#region Declarations

		/// <summary> Required designer variable. </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Document holder created with the form; none of the methods here read or write it.
		/// </summary>
		private XmlDocument tempXmlDoc = new XmlDocument();

		private System.Windows.Forms.StatusBar statusBar1;

		/// <summary>
		/// Secondary form instance created with the main form; nothing here shows it.
		/// </summary>
		private Form legend = new Legend();
		
		/// <summary>
		/// The one model every calculation, drawing and load step shares. `ResetNetwork` and the
		/// load paths replace it with a new instance, so no reference to it should be cached
		/// elsewhere.
		/// </summary>
		private Network network = new Network();
		
		/// <summary>
		/// Public document field kept alongside the form; the loading and saving paths here build
		/// their own documents instead of filling it.
		/// </summary>
		public XmlDocument networkDef = new XmlDocument();

		private System.Windows.Forms.PictureBox pictureBoxHelp1; //Help image

		/// <summary>
		/// Scratch line type that `PopulateTree` fills one field at a time. It is recreated at each
		/// "Reference" value and added to the network at "Linespeed", so the XML must list
		/// Reference first and Linespeed last.
		/// </summary>
		private LineType tempLine = new LineType();
		/// <summary>
		/// Scratch node that `PopulateTree` fills one field at a time. It is recreated at each
		/// "Name" value and added to the network at "Population", so Population must come last
		/// among a node's fields.
		/// </summary>
		private Node tempNode = new Node();

		private System.Windows.Forms.ToolTip toolTip1;

		//Menus
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
		private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem saveBitmapToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem flipYAxisToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem redesignOnParameterUpdateToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem designToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem quickstartGuideToolStripMenuItem;

		//Controls
		private System.Windows.Forms.PictureBox 	mainDisplay;
		private System.Windows.Forms.PictureBox 	legendDisplay;
		private System.Windows.Forms.Label 			networkTitle;
		private System.Windows.Forms.TabControl 	tabInfo;
		private System.Windows.Forms.TreeView 		treeNetwork;
		private System.Windows.Forms.TabPage 		tabInfoPage1;
		private System.Windows.Forms.TabPage 		tabInfoPage2;
		private System.Windows.Forms.GroupBox 		groupAlpha;
		private System.Windows.Forms.Label 			alphaLabel;
		private System.Windows.Forms.Label 			alphaParam;
		private System.Windows.Forms.TrackBar 		alphaParamBar;
		private System.Windows.Forms.GroupBox 		groupUtilSlack;
		private System.Windows.Forms.Label 			utilParam;
		private System.Windows.Forms.Label 			utilLabel;
		private System.Windows.Forms.Label 			slackLabel;
		private System.Windows.Forms.TrackBar 		utilSlackParamBar;
		private System.Windows.Forms.Label 			slackParam;
		private System.Windows.Forms.ComboBox 		comboLineType;
		private System.Windows.Forms.Label 			lineTypeLabel;
		//analysis Control
		private System.Windows.Forms.TabPage 		tabInfoPage3;
		private System.Windows.Forms.ListBox 		listResults;
		private System.Windows.Forms.Label 			resultsLabel;
		private System.Windows.Forms.RadioButton 	radioCosts;
		private System.Windows.Forms.RadioButton 	radioUtil;
		private System.Windows.Forms.RadioButton 	radioMult;
		
		//Vars
		private int 	nodes;
		/// <summary>
		/// `nodes` (above) and `lines` count the nodes and line types `PopulateTree` committed
		/// while loading. `ResetNetwork` zeroes them, and the open paths use them to size the
		/// replacement `Network`.
		/// </summary>
		private int 	lines;
		/// <summary>
		/// Set to true only after `Mentor` has run. While it is false, `DrawNetwork` draws nodes
		/// and names only, with no links, legend or results.
		/// </summary>
		private bool 	designDone;
		/// <summary>
		/// Set by `treeNetwork_MouseDown` from the click position, so it can be null after a click
		/// on empty space. The delete and edit handlers read it rather than
		/// `treeNetwork.SelectedNode`.
		/// </summary>
		private System.Windows.Forms.TreeNode mySelectedNode;	//tree node last clicked
		
		private System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.Button button1;

		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Button buttonDesignMENTOR;
		private System.Windows.Forms.Button buttonDeleteSelected;
		private System.Windows.Forms.Button buttonAddLinetype;
		private System.Windows.Forms.Button buttonAddNode;

		#endregion

		//constructor
		public MainForm() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		#region Calculations

		/// <summary>
		/// Fills one node-to-node cost matrix per line type. Each entry is the fixed cost plus a
		/// per-distance rate times half the distance, and the rate switches at the line type's
		/// threshold. It must run after `BuildDistanceMatrix`, because it reads the stored
		/// distances.
		/// </summary>
		private void BuildCostMatrix()
		{
			LineType TempLine = new LineType();
			double Distance = 0.0;
			double Thresh = 0.0;								//distance within which no distance scaling is applied
			double Fixed = 0.0;								//fixed cost (eg installation) of a link
			double Dist1 = 0.0;								//cost per Km up to Thresh (inclusive)
			double Dist2 = 0.0;								//cost/Km for distances > Thresh
			int num_nodes = network.NumberOfNodes;
			int num_line_types = network.NumberOfLineTypes;
			double cost = 0.0;
			double[,] costTemp = new double[num_nodes,num_nodes];

			// Outer loop over line types. `costTemp` is rewritten cell by cell for each type
			// before being handed to `SetCosts(k, …)`.
			for (int k = 0; k < num_line_types; k++)
			{
				TempLine = network.GetLineType(k);      //use line type k
				Fixed = TempLine.FixedCost;
				Dist1 = TempLine.DistCost1;
				Dist2 = TempLine.DistCost2;
				Thresh = TempLine.Distance;
				for (int i = 0; i < num_nodes; i++)
				{
					for (int j = 0; j < num_nodes; j++)
					{
						// Zero distance, which includes every diagonal entry i == j, takes the
						// else branch and costs just the fixed amount.
						Distance = network.GetDistance(i,j);
						if (Distance > 0.0)
						{			      //only lines with +ve traffic
							// Example: Fixed 100, Dist1 2, Dist2 1, Thresh 10. A distance of 4 is
							// under the threshold, so the cost is 100 + 2 × (4 / 2) = 104. A
							// distance of 20 gives 100 + 1 × (20 / 2) = 110. A distance exactly
							// equal to Thresh uses Dist2.
							if (Distance < Thresh)
							{   //and distance less than threshold
								cost = Fixed + (Dist1*(Distance/2.0));    //cost/Km with no scaling
							}
							else
							{	//and we're above threshold
								cost = Fixed + (Dist2*(Distance/2.0));   //cost/Km with scaling
							}
						}
						else
						{
							// A pair at zero distance still pays the installation part of a link.
							cost = Fixed;
						}

						costTemp[i,j] = cost;
					}
				}//end i
				// Stores matrix k under line type k, so the cost index matches the combo box index
				// that `Mentor` and `DrawNetwork` pass to `GetCosts`.
				network.SetCosts(k,costTemp);
			}//end k

			return;
		}
		/* END OF METHOD */

		// build the distance matrix
		private void BuildDistanceMatrix()
		{
			// Computes every pairwise node distance as sqrt(squared coordinate difference / 10),
			// stores it in the network, and records the largest in `network.DistMax`.
			// `BuildTrafficMatrix` divides by `DistMax`, so this method must run first.
			int num_nodes = network.NumberOfNodes;
			double temp = 0.0;
			double DistMax = 0.0;

			for (int i = 0; i < num_nodes; i++)
			{
				for (int j = 0; j < num_nodes; j++)
				{
					temp = 0.0;
					double Vtemp1 = network.GetNode(i).VCoOrd;
					double Vtemp2 = network.GetNode(j).VCoOrd;
					double Htemp1 = network.GetNode(i).HCoOrd;
					double Htemp2 = network.GetNode(j).HCoOrd;
					// Example: nodes at (0,0) and (30,40) give (900 + 1600) / 10 = 250, and
					// sqrt(250) ≈ 15.81. The matrix is symmetric and its diagonal is 0.
					temp = Math.Sqrt(((Vtemp1 - Vtemp2) * (Vtemp1 - Vtemp2) + (Htemp1 - Htemp2) * (Htemp1 - Htemp2)) / 10);

					if (temp > DistMax)
						DistMax = temp;

					network.SetDistance(i,j,temp);
				}
			}
			// Every node pair is scanned, so `DistMax` is the largest distance in the network. It
			// stays 0 when all nodes coincide.
			network.DistMax = DistMax;
			return;
		}
		/* END OF METHOD */

		// build the traffic matrix
		private void BuildTrafficMatrix()
		{
			// Seeds a gravity-style traffic matrix from node populations and distances. It then
			// rescales the matrix repeatedly so that row sums approach each node's `TrafficIn` and
			// column sums approach each node's `TrafficOut`. The result overwrites the
			// requirements matrix that `Mentor` and `DrawNetwork` read.
			int num_nodes = network.NumberOfNodes;
			int Pop1 = 0;
			int PopMax = network.PopMax;
			double Dist = 0.0;	//Distance between two nodes
			double DistMax = network.DistMax;
			float PopOffset = 0.05f;		//Prevents zero requirement for Nodes with population=0
			float AbsOffset = 0.07f;
			float TrafficScale = 1.0f;

			double Requirement = 0.0;
			for (int i = 0; i < num_nodes; i++)
			{
				for (int j = 0; j < num_nodes; j++)
				{
					int Pop2 = network.GetNode(i).Population;
					Pop1 = network.GetNode(j).Population;
					Dist = network.GetDistance(i,j);

					// Seed value is (Pop_i × Pop_j / PopMax² + 0.05) / (Dist / DistMax + 0.07).
					// Example: populations 100 and 200, PopMax 200, Dist half of DistMax: (20000 /
					// 40000 + 0.05) / (0.5 + 0.07) = 0.55 / 0.57 ≈ 0.965. `Math.Max(1.0, …)` keeps
					// the denominator at least 1 when PopMax is 0.
					Requirement = TrafficScale * ((((double)Pop2 * Pop1)/Math.Max(1.0, (double)PopMax * PopMax) + PopOffset)/((Dist/DistMax) + AbsOffset));
					// The diagonal is forced to zero after the formula, so a node never sends
					// traffic to itself.
					if (i == j)	//traffic from same node is zero
						Requirement = 0.0;	
					network.SetRequirements(i,j,Requirement);

				}
			}
			//setting now done.
			//now normalise the traffic by adjusting it to try and meet 
			//the traffic specified in the node
			//this is the same as a "Gravity" model:
			//first, get the sum of total in- and out-going traffic in the node
			//then repeatedly scale the current traffic by the normalisation factors

			double[] TinTemp = new double[num_nodes];			//sum of incoming traffics for each node
			// Targets are read once here and kept fixed. `Tin` and `Tout` are then reused each
			// pass, first as current sums and then as correction ratios.
			double[] ToutTemp = new double[num_nodes];		//sum of outgoing traffics for each node
			double[] Tin = new double[num_nodes];			//current incoming traffic, then adjustment ratio
			double[] Tout = new double[num_nodes];			//current outgoing traffic, then adjustment ratio
			double TinTot = 0.0;
			double ToutTot = 0.0;
			double temp = 0.0;
			double maxAdj = 0.0;
			double[,] newTraffic = new double[num_nodes,num_nodes];	//holds normalised traffic
			double Norm = 0.0;
			int count = 0;

			// Collects the per-node targets, their totals, and the seed matrix. `temp` accumulates
			// the seed total that the first `Norm` is computed from.
			for (int j = 0; j < num_nodes; j++)
			{
				TinTemp[j] = network.GetNode(j).TrafficIn;          //set up matrix
				ToutTemp[j] = network.GetNode(j).TrafficOut;
				TinTot = TinTot + TinTemp[j];
				ToutTot = ToutTot + ToutTemp[j];
				for (int i = 0; i < num_nodes; i++)
				{
					temp = temp + network.GetRequirements(j,i);
					newTraffic[j,i] = network.GetRequirements(j,i);
				}
			}
			// `Norm` scales the whole matrix so its total equals the summed TrafficIn targets
			// before per-node corrections are applied.
			Norm = TinTot/temp;
			// `maxAdj` starts at 0, which is outside the tolerance band, so at least one pass
			// always runs. The loop stops after 100 passes or once the largest correction ratio
			// lies between 0.999 and 1.001.
			while (count < 100 && (maxAdj < 0.999 || maxAdj > 1.001))
			{
				count++;
				for (int i = 0; i < num_nodes; i++)
				{
					for (int j = 0; j < num_nodes; j++)
					{
						// Global rescale to the target total, applied at the start of every pass.
						newTraffic[i,j] = newTraffic[i,j] * Norm;
					}
				}
				for (int i = 0; i < num_nodes; i++)
				{
					Tin[i] = 0.0;
					Tout[i] = 0.0;
				}
				for (int i = 0; i < num_nodes; i++)
				{
					for (int j = 0; j < num_nodes; j++)
					{
						// `Tin[i]` is the row sum (all traffic in row i), and `Tout[j]` is the
						// column sum, for comparison with each node's targets.
						Tin[i] = Tin[i] + newTraffic[i,j];
						Tout[j] = Tout[j] + newTraffic[i,j];
					}
				}
				maxAdj = 0.0;
				for (int i = 0; i < num_nodes; i++)
				{
					// Turns the sums into correction ratios, target ÷ current. Example: target 300
					// with a current row sum of 250 gives 1.2. Only the largest ratio is tracked
					// for the stopping test.
					Tin[i] = TinTemp[i] / Tin[i];               //traffic ratios = matrix Tin
					Tout[i] = ToutTemp[i] / Tout[i];
					if (Tin[i] > maxAdj)
						maxAdj = Tin[i];
					if (Tout[i] > maxAdj)
						maxAdj = Tout[i];
					temp = 0.0;
				}
				for (int i = 0; i < num_nodes; i++)
				{
					for (int j = 0; j < num_nodes; j++)
					{
						// Each cell is multiplied by its row ratio times its column ratio, then
						// the new total is summed so the next pass can renormalise.
						newTraffic[i,j] = newTraffic[i,j] * (Tin[i] * Tout[j]);
						temp = temp + newTraffic[i,j];
					}
				}
				// Recomputed here so the next pass's global rescale uses the total after this
				// pass's corrections.
				Norm = TinTot / temp;                       //re-calculate normalisation
			}                               //end of while loop

			// Only the final balanced matrix is written back; the seed values stored earlier are
			// replaced.
			for (int i = 0; i < num_nodes; i++)
			{
				for (int j = 0; j < num_nodes; j++)
				{
					network.SetRequirements(i,j,newTraffic[i,j]);
				}
			}

			//end of normalisation procedure
			return;
		}
		/* END OF METHOD */
		#endregion

		#region Events
		private void alphaParamBar_Scroll(object sender, System.EventArgs e)
		{
			// Re-runs the design live while the alpha bar is dragged. The design menu item is
			// enabled only after a successful load, so this also guards against running with no
			// network.
			if(designToolStripMenuItem.Enabled ==true && (redesignOnParameterUpdateToolStripMenuItem.Checked == true))                        //check to see if the network has been designed yet
			{
				// Capacity is the slider fraction times the selected line type's speed. Example:
				// slider 60 with Linespeed 2000 gives 1200, and slack is 1 − 0.6 = 0.4.
				double capacity = ((Convert.ToDouble(utilSlackParamBar.Value) / 100) * network.GetLineType(comboLineType.SelectedIndex).Linespeed);
				double slack = 1.0 - ((Convert.ToDouble(utilSlackParamBar.Value)) / 100);
				int utilcomboindex = comboLineType.SelectedIndex;

				// Alpha is the bar value divided by 100, so bar 40 passes 0.4. The constants 1.0,
				// 0.4 and 0.2 and the "F" flag are the same ones the other design triggers pass.
				Mentor(utilcomboindex,capacity,1.0,0.4,0.2,(Convert.ToDouble(alphaParamBar.Value) / 100.0),"F",slack);
				designDone = true;
				DrawNetwork();
			}
		}

		private void alphaParamBar_ValueChanged(object sender, System.EventArgs e)
		{
			// Mirrors the bar into the label as a 0–1 value. Example: 25 shows "0.25".
			alphaParam.Text = Convert.ToString((Convert.ToDouble(alphaParamBar.Value) / 100));
		}

		private void comboLineType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Only redraws with the newly selected line type's costs and speed; it does not re-run
			// the design.
			DrawNetwork();
		}

		// Create the tree in main form from an absolute xml file
		private void CreateXMLTree(string filename)
		{
			// Loads an XML file into the tree view, then walks it with `PopulateTree`, which fills
			// `network`, `nodes` and `lines` as a side effect.
			XPathDocument myXPathDoc;
			XPathNavigator myXPath; 

			XmlReaderSettings readerSettings = new XmlReaderSettings();
			// DTDs are skipped and no external resources are resolved while the file is read.
			readerSettings.DtdProcessing = DtdProcessing.Ignore;
			readerSettings.XmlResolver = null;
			using (XmlReader reader = XmlReader.Create(filename, readerSettings))
			{
				myXPathDoc = new XPathDocument(reader);
			}
			myXPath = myXPathDoc.CreateNavigator();

			TreeNode node = new TreeNode();	
			// Moves to the document's first child. If that child has an empty name, such as a
			// comment or text, it moves to the next sibling, which is taken to be the root
			// element.
			myXPath.MoveToFirstChild();
			node.Text = myXPath.Name;
			if(node.Text == "")
				myXPath.MoveToNext();
			node.Text = myXPath.Name;
			// The tree is hidden during population so that moving `SelectedNode` around during
			// recursion is not shown, and made visible again at the end.
			treeNetwork.Visible = false;
			treeNetwork.Nodes.Add(node);

			treeNetwork.SelectedNode = node;

			// `PopulateTree` depends on `SelectedNode` pointing at the node being filled, which is
			// why it is set to the root just before.
			PopulateTree(myXPath,node); 

			treeNetwork.Visible = true;

		}

		// Create the tree in main form from an XmlDocument
		private void CreateXMLTree(XmlDocument TempXmlDoc)
		{
			// Same as the file overload, but reads an in-memory document. `menuOpen_Call` uses it
			// to rebuild the tree after an edit.
			XPathNavigator myXPath; 
			myXPath = TempXmlDoc.CreateNavigator();

			TreeNode node = new TreeNode();	
			myXPath.MoveToFirstChild();
			node.Text = myXPath.Name;
			if(node.Text == "")
				myXPath.MoveToNext();
			node.Text = myXPath.Name;
			treeNetwork.Visible = false;
			treeNetwork.Nodes.Add(node);

			treeNetwork.SelectedNode = node;

			PopulateTree(myXPath,node); 

			treeNetwork.Visible = true;
		}

		// Clean up any resources being used
		protected override void Dispose( bool disposing )
		{
			// Disposes designer-created components only on an explicit dispose, then lets the base
			// form release the rest.
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		// Draw the network diagram
		public void DrawNetwork()
		{

			// Redraws the whole diagram: the gradient background, nodes scaled to fit, tree and
			// mesh links styled by the selected view, node names, and, after a design, the legend
			// and the results list. It reads costs, requirements, predecessors and links from
			// `network`, plus the selected line type and `utilParam`, so it can be called at any
			// time to refresh from current state.
			int utilCalc;
			double X1,Y1,X2,Y2;
			int indexCost = 0;
			int indexStandard = 0;
			double colMin;
			double colMax = 0.0;
			int border = 40;			//How many pixels from network edge to draw nodes
			double[,] costArray = new double[network.NumberOfNodes, network.NumberOfNodes];
			double totalNetCost = 0.0;	//This will hold the total netwotk cost
			double[,] Utilisation = new double[network.NumberOfNodes,network.NumberOfNodes];
			double MaxUtil = 0.0;	//maximum utilisation
			double MinUtil = 1.0;	//And minimum utilisation
			double Util = 0.0; 	//traffic requirement of the current link

			double dx = 0.0;
			double dy = 0.0;
			double scale = 0.0;
			double xTrns = 0.0;		//coordinate 
			double yTrns = 0.0;
			double Xmax = 0.0;
			double Ymax = 0.0;

			Node temp2;
		    
			// Utilisation and the cost scale exist only after a design, so both are skipped until
			// `Mentor` has run.
			if(designDone ==true)
			{
				// `colMax`, the largest entry in the selected line type's cost matrix, becomes the
				// band width for the cost colouring and the cost legend.
				costArray = network.GetCosts(comboLineType.SelectedIndex);
				//Find the max cost in the Matrix
				for (int x=0; x<network.NumberOfNodes; x++)
				{
					for (int y=0; y<network.NumberOfNodes; y++)
					{
						if (costArray[x,y] > colMax )
						{
							colMax = costArray[x,y];
						}
					}
				} // end of max check

				//calculate utilisation for each link
				for (int store = 0; store < network.NumberOfNodes; store++)
				{
					// First pass covers tree links. Each node is joined to its predecessor, so the
					// link index is the node index.
					Util = network.GetRequirements(store, network.GetPred(store));
					if (utilParam.Text == "0") 
					{
						// When the utilisation label reads "0", 0.1 is used as the fraction so the
						// division is not by zero.
						utilCalc = Convert.ToInt32(Util / (0.1 * network.GetLineType(comboLineType.SelectedIndex).Linespeed));
					}
					else
					{
						utilCalc = Convert.ToInt32(Util / (Convert.ToDouble(utilParam.Text) * network.GetLineType(comboLineType.SelectedIndex).Linespeed));	//'Convert' calculates utilisation
					}
					// `Convert.ToInt32` rounds to the nearest integer, with halves going to the
					// even value. Example: Util 3000, utilisation 0.5 and Linespeed 2000 give 3000
					// / 1000 = 3 lines. Results of 0 or below are raised to 1, so every link has
					// at least one line.
					if (utilCalc <= 0) utilCalc = 1;	//If utilisation <=0 set to 1 so that no errors occurr
					// Utilisation is traffic divided by the total capacity of the chosen lines.
					// Example: 3000 / (2000 × 3) = 0.5.
					Utilisation[store,network.GetPred(store)] = (network.GetRequirements(store, network.GetPred(store))) / 
																(network.GetLineType(comboLineType.SelectedIndex).Linespeed * utilCalc);
					// `MinUtil` starts at 1.0 and only takes positive values. Because of the
					// else-if, a link that raises `MaxUtil` is not also checked against `MinUtil`.
					if (Utilisation[store,network.GetPred(store)] > MaxUtil)
					{
						MaxUtil = Utilisation[store,network.GetPred(store)];		//calculate maximum utilisation of network
					}
					else if(Utilisation[store,network.GetPred(store)] < MinUtil && Utilisation[store,network.GetPred(store)] > 0.0)
					{
						MinUtil = Utilisation[store,network.GetPred(store)];		//calculate minimum utilisation of network
					}
				}//end of for loop

				//Doing same for Mesh links
				for (int link = 0; link < network.NumberOfLinks; link++)
				{
		
					// Second pass covers mesh links added by `Mentor`, using the same line-count
					// and utilisation formula between each link's two end nodes.
					Util = network.GetRequirements(network.GetLink(link).N1, network.GetLink(link).N2);
					if (utilParam.Text == "0") 
					{
						utilCalc = Convert.ToInt32(Util / (0.1 * network.GetLineType(comboLineType.SelectedIndex).Linespeed));
					}
					else
					{
						utilCalc = Convert.ToInt32(Util / (Convert.ToDouble(utilParam.Text) * network.GetLineType(comboLineType.SelectedIndex).Linespeed));	//'Convert' calculates utilisation
					}

					if (utilCalc <= 0) utilCalc = 1;
					Utilisation[network.GetLink(link).N1, network.GetLink(link).N2] = network.GetRequirements(network.GetLink(link).N1, network.GetLink(link).N2) / 
						(network.GetLineType(comboLineType.SelectedIndex).Linespeed * utilCalc);
					if (Utilisation[network.GetLink(link).N1,network.GetLink(link).N2 ] > MaxUtil)
					{
						MaxUtil = Utilisation[network.GetLink(link).N1,network.GetLink(link).N2 ];		//calculate maximum utilisation of network
					}
					else if(Utilisation[network.GetLink(link).N1,network.GetLink(link).N2] < MinUtil && Utilisation[network.GetLink(link).N1,network.GetLink(link).N2] > 0.0)
					{
						MinUtil = Utilisation[network.GetLink(link).N1,network.GetLink(link).N2];		//calculate minimum utilisation of network
					}
				}//end of for loop

			}//end of utilisation calculation

			// The usable drawing area is 90% of the picture box. Example: 618 × 501 gives 556.2 ×
			// 450.9.
			double mainDisplaySzW = (mainDisplay.Width) * 0.9;
			double mainDisplaySzH = (mainDisplay.Height) * 0.9;

			// A fresh bitmap is made only when the box has positive size; otherwise the previous
			// image, if any, is drawn onto.
			if(mainDisplaySzW > 0 && mainDisplaySzH > 0){
				if (mainDisplay.Image != null) mainDisplay.Image.Dispose();
				Bitmap bmp = new Bitmap(mainDisplay.Width,mainDisplay.Height);
				mainDisplay.Image = bmp;
			}

			Console.WriteLine("about to drawNetwork graphics");

			// Everything is drawn onto the bitmap held by `mainDisplay.Image`, and `Refresh` at
			// the end shows it.
			Graphics gfx = Graphics.FromImage(mainDisplay.Image);
			gfx.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
			gfx.SmoothingMode = SmoothingMode.HighQuality;

			Font textFont = new Font("Arial", 10, FontStyle.Regular);
			Font textFont2 = new Font("Arial", 10, FontStyle.Regular);

			LinearGradientBrush brsh = new LinearGradientBrush(new Rectangle(0,0,mainDisplay.Width,mainDisplay.Height),Color.White,Color.FromArgb(220,235,185),LinearGradientMode.Vertical);
			gfx.FillRectangle(brsh,new Rectangle(0,0,mainDisplay.Width,mainDisplay.Height));
		    
			//draws nodes in proportion

			//calculates minimum and maximum co-ordinates 
			double minX = network.GetNode(0).HCoOrd;
			// Finds the coordinate extents. The minimums start from node 0, so at least one node
			// must exist, and the maximums start at 0.
			double minY = network.GetNode(0).VCoOrd;
			for (int i = 0; i < network.NumberOfNodes; i++)
			{
				if (network.GetNode(i).HCoOrd < minX)
				{
					minX = network.GetNode(i).HCoOrd;
				}
				if (network.GetNode(i).VCoOrd < minY)
				{
					minY = network.GetNode(i).VCoOrd;
				}
				if (network.GetNode(i).HCoOrd > Xmax)
				{
                    Xmax = network.GetNode(i).HCoOrd;
				}
				if (network.GetNode(i).VCoOrd > Ymax)
				{
                    Ymax = network.GetNode(i).VCoOrd;
				}
			} 

			// `dx` and `dy` are the coordinate spans that the scale maps into the drawing area.
			dx = Xmax - minX; //finds the biggest range
			dy = Ymax - minY;
			
			// Picks the axis that constrains the fit. Example: dx 100, dy 50 in 556.2 × 450.9
			// gives scale 5.562. The height check 50 × 5.562 = 278 still fits, so the scale stays.
			if (dx > dy)//resizes it to fit the frame
			{
				scale = mainDisplaySzW / dx;
				if (dy * scale > mainDisplaySzH)
				{
					scale = mainDisplaySzH / dy;
				}
			}
			else
			{
	  			scale = mainDisplaySzH / dy;
				if (dx * scale > mainDisplaySzW)
				{
					scale = mainDisplaySzW / dx;
				}
			} //end of scaling

			for (int i = 0; i < network.NumberOfNodes; i++) 
			{
				// World to pixel conversion: offset by the minimum, multiply by the scale, then
				// shift 40 px right, and 40 px up before the flip or band shift below.
				xTrns = (network.GetNode(i).HCoOrd - minX) * scale + border;
				yTrns = (network.GetNode(i).VCoOrd - minY) * scale - border;

				if (flipYAxisToolStripMenuItem1.Checked == true)
				{
					// With the flip option checked, y is measured up from the bottom of the area,
					// so larger vertical coordinates appear higher on screen.
					yTrns = Convert.ToInt32(mainDisplaySzH - yTrns);
				}
				else
				{
					yTrns += 2 * border;	//the same band as the flipped drawing
				}

				gfx.FillEllipse(Brushes.Gray, new RectangleF(Convert.ToInt32(xTrns - 5), Convert.ToInt32(yTrns - 5), 10, 10));
				gfx.DrawEllipse(Pens.Black, new RectangleF(Convert.ToInt32(xTrns - 5), Convert.ToInt32(yTrns - 5), 10, 10));
			}
			//end

			if(designDone == true)
			{
				// Draws one tree link per node, from the node to its predecessor, with 2 px pens.
				// For the centre node the predecessor is itself.
				for (int link = 0; link < network.NumberOfNodes; link++)
				{
					// `temp2` is the far end of this node's tree link.
					temp2 = network.GetNode(network.GetPred(link));	//finishing node
		    		
					//scale the coordinates
					X1 = ((network.GetNode(link).HCoOrd - minX) * scale) + border;
					Y1 = ((network.GetNode(link).VCoOrd - minY) * scale) - border;
					X2 = ((temp2.HCoOrd - minX) * scale) + border;
					Y2 = ((temp2.VCoOrd - minY) * scale) - border;


					if (flipYAxisToolStripMenuItem1.Checked == true)
					{
						Y1 = Convert.ToInt32(mainDisplaySzH - Y1);
						Y2 = Convert.ToInt32(mainDisplaySzH - Y2);
					}
					else
					{
						Y1 += 2 * border;
						Y2 += 2 * border;
					}
					//scaling done

					//calculates utilisation
					Util = network.GetRequirements(link, network.GetPred(link));
					if (utilParam.Text == "0") 
					{
						utilCalc = Convert.ToInt32(Util / (0.1 * network.GetLineType(comboLineType.SelectedIndex).Linespeed));
					}
					else
					{
						utilCalc = Convert.ToInt32(Util / 
							(Convert.ToDouble(utilParam.Text) * network.GetLineType(comboLineType.SelectedIndex).Linespeed));	//'Convert'
					}
					//rounds to an integer. we want a discrete set

					if (utilCalc <= 0) utilCalc = 1;	//If utilisation <=0 set to 1 so that no errors occurr

					// Cost view: link cost times line count is added to the total and placed in a
					// band of width `colMax`. Example: colMax 100 and Temp 250 fall in the "< 3×"
					// band, index 3, solid red.
					if (radioCosts.Checked)
					{
						double Temp = costArray[link,network.GetPred(link)]*utilCalc;
						totalNetCost += Temp;

						// The band width is the largest single-line cost of the selected type, so
						// a single line of any pair lands in band 1.
						colMin = colMax;
						if (Temp < colMin)
						{
							indexCost = 1;
						}
						else if(Temp < colMin*2)
						{
							indexCost = 2;
						}
						else if(Temp < colMin*3)
						{
							indexCost = 3;
						}
						else if(Temp < colMin*4)
						{
							indexCost = 4;
						}
						else if(Temp < colMin*5)
						{
							indexCost = 5;
						}
						else if(Temp < colMin*6)
						{
							indexCost = 6;
						}
						else if(Temp > colMin*6)
						{
							indexCost = 7;
						}
						else
						{
							indexCost = 0;
						}
					}
					else if (radioMult.Checked)
					{
						// Multiplicity view: the style follows the whole number of lines, with 7
						// or more sharing the last style.
						switch(utilCalc)
						{
							case 0:
								indexStandard = 0;
								break;
							case 1:
								indexStandard = 1;
								break;
							case 2:
								indexStandard = 2;
								break;
							case 3:
								indexStandard = 3;
								break;
							case 4:
								indexStandard = 4;
								break;
							case 5:
								indexStandard = 5;
								break;
							case 6:
								indexStandard = 6;
								break;
							case 7:
								indexStandard = 7;
								break;
							default:
								indexStandard = 7;
								break;
						}
					}
					else	//Show utilisation radio checked
					{
						// Utilisation view: 0.1-wide bands from 0.3 to 0.8 map to styles 1–7, and
						// anything below 0.3 is style 1.
						if (Utilisation[link,network.GetPred(link)] < 0.3 )
						{
							indexStandard = 1;
						}
						else if (Utilisation[link,network.GetPred(link)] < 0.4)
						{
							indexStandard = 2;
						}
						else if (Utilisation[link,network.GetPred(link)] < 0.5)
						{
							indexStandard = 3;
						}
						else if (Utilisation[link,network.GetPred(link)] < 0.6)
						{
							indexStandard = 4;
						}
						else if (Utilisation[link,network.GetPred(link)] < 0.7)
						{
							indexStandard = 5;
						}
						else if (Utilisation[link,network.GetPred(link)] < 0.8)
						{
							indexStandard = 6;
						}
						else if (Utilisation[link,network.GetPred(link)] > 0.8)
						{
							indexStandard = 7;
						}
						else
						{
							indexStandard = 99;
							MessageBox.Show(Utilisation[link,network.GetPred(link)] + " (Util)");
						}
					}

		    		
					// A non-zero cost index takes priority over the other index. Index 0 draws
					// nothing, and any value outside 1–7 draws black.
					switch (indexCost == 0 ? indexStandard : indexCost)
					{//case 0 equals no line to draw

						case 0:
							break;

						case 1:
							// Odd indices are solid and even indices dashed, in gold, red and
							// purple pairs, with blue for 7, matching the legend rows below.
							Pen pen1 = new Pen(Brushes.Gold, 2);
							gfx.DrawLine(pen1, new Point(Convert.ToInt32(X1), Convert.ToInt32(Y1)), new Point(Convert.ToInt32(X2), Convert.ToInt32(Y2)));
							pen1.Dispose();
		        
							break;

						case 2:
							Pen pen2 = new Pen(Brushes.Gold, 2);
							pen2.DashStyle = DashStyle.Dash;
							gfx.DrawLine(pen2, new Point(Convert.ToInt32(X1), Convert.ToInt32(Y1)), new Point(Convert.ToInt32(X2), Convert.ToInt32(Y2)));
							pen2.Dispose();
							break;

						case 3:
							Pen pen3 = new Pen(Brushes.Red, 2);
							gfx.DrawLine(pen3, new Point(Convert.ToInt32(X1), Convert.ToInt32(Y1)), new Point(Convert.ToInt32(X2), Convert.ToInt32(Y2)));
							pen3.Dispose();
							break;

						case 4:
							Pen pen4 = new Pen(Brushes.Red, 2);
							pen4.DashStyle = DashStyle.Dash;
							gfx.DrawLine(pen4, new Point(Convert.ToInt32(X1), Convert.ToInt32(Y1)), new Point(Convert.ToInt32(X2), Convert.ToInt32(Y2)));
							pen4.Dispose();
							break;

						case 5:
							Pen pen5 = new Pen(Brushes.Purple, 2);
							gfx.DrawLine(pen5, new Point(Convert.ToInt32(X1), Convert.ToInt32(Y1)), new Point(Convert.ToInt32(X2), Convert.ToInt32(Y2)));
							pen5.Dispose();
							break;

						case 6:
							Pen pen6 = new Pen(Brushes.Purple, 2);
							pen6.DashStyle = DashStyle.Dash;
							gfx.DrawLine(pen6, new Point(Convert.ToInt32(X1), Convert.ToInt32(Y1)), new Point(Convert.ToInt32(X2), Convert.ToInt32(Y2)));
							pen6.Dispose();
							break;
						case 7:
							Pen pen7 = new Pen(Brushes.Blue, 2);
							gfx.DrawLine(pen7, new Point(Convert.ToInt32(X1), Convert.ToInt32(Y1)), new Point(Convert.ToInt32(X2), Convert.ToInt32(Y2)));
							pen7.Dispose();
							break;

						default:
							Pen pen0= new Pen(Brushes.Black, 2);
							gfx.DrawLine(pen0, new Point(Convert.ToInt32(X1), Convert.ToInt32(Y1)), new Point(Convert.ToInt32(X2), Convert.ToInt32(Y2)));
							pen0.Dispose();
							break;
					}
		    
				}//end of for loop
			} //end of designed  == true


			if(designDone == true)//draw mesh links
			{
				// Mesh links added by `Mentor` are drawn the same way as tree links but with
				// thinner 1.1 px pens, so the two kinds can be told apart.
				for (int link = 0; link < network.NumberOfLinks; link++)
				{
		    		
					//scale the coordinates
					X1 = ((network.GetNode(network.GetLink(link).N1).HCoOrd - minX) * scale) + border;
					Y1 = ((network.GetNode(network.GetLink(link).N1).VCoOrd - minY) * scale) - border;
					X2 = ((network.GetNode(network.GetLink(link).N2).HCoOrd - minX) * scale) + border;
					Y2 = ((network.GetNode(network.GetLink(link).N2).VCoOrd - minY) * scale) - border;


					if (flipYAxisToolStripMenuItem1.Checked == true)
					{
						Y1 = Convert.ToInt32(mainDisplaySzH - Y1);
						Y2 = Convert.ToInt32(mainDisplaySzH - Y2);
					}
					else
					{
						Y1 += 2 * border;
						Y2 += 2 * border;
					}
					//scaling done

					//calculates utilisation
					Util = network.GetRequirements(network.GetLink(link).N1, network.GetLink(link).N2);
					if (utilParam.Text == "0") 
					{
						utilCalc = Convert.ToInt32(Util / (0.1 * network.GetLineType(comboLineType.SelectedIndex).Linespeed));
					}
					else
					{
						utilCalc = Convert.ToInt32(Util / 
							(Convert.ToDouble(utilParam.Text) * network.GetLineType(comboLineType.SelectedIndex).Linespeed));	//'Convert'
					}
					//rounds to an integer. we want a discrete set

					if (utilCalc <= 0) utilCalc = 1;	//If utilisation <=0 set to 1 so that no errors occurr

					if (radioCosts.Checked)
					{
						// Cost for a mesh link is read between its two end nodes and added to the
						// same running total as the tree links.
						double Temp = costArray[network.GetLink(link).N1, network.GetLink(link).N2]*utilCalc;
						totalNetCost += Temp;

						colMin = colMax;
						if (Temp < colMin)
						{
							indexCost = 1;
						}
						else if(Temp < colMin*2)
						{
							indexCost = 2;
						}
						else if(Temp < colMin*3)
						{
							indexCost = 3;
						}
						else if(Temp < colMin*4)
						{
							indexCost = 4;
						}
						else if(Temp < colMin*5)
						{
							indexCost = 5;
						}
						else if(Temp < colMin*6)
						{
							indexCost = 6;
						}
						else if(Temp > colMin*6)
						{
							indexCost = 7;
						}
						else
						{
							indexCost = 0;
						}
					}
					else if (radioMult.Checked)
					{
						switch(utilCalc)
						{
							case 0:
								indexStandard = 0;
								break;
							case 1:
								indexStandard = 1;
								break;
							case 2:
								indexStandard = 2;
								break;
							case 3:
								indexStandard = 3;
								break;
							case 4:
								indexStandard = 4;
								break;
							case 5:
								indexStandard = 5;
								break;
							case 6:
								indexStandard = 6;
								break;
							case 7:
								indexStandard = 7;
								break;
							default:
								indexStandard = 7;
								break;
						}
					}
					else	//Show utilisation radio checked
					{
						if (Utilisation[network.GetLink(link).N1, network.GetLink(link).N2] < 0.3 )
						{
							indexStandard = 1;
						}
						else if (Utilisation[network.GetLink(link).N1, network.GetLink(link).N2] < 0.4)
						{
							indexStandard = 2;
						}
						else if (Utilisation[network.GetLink(link).N1, network.GetLink(link).N2] < 0.5)
						{
							indexStandard = 3;
						}
						else if (Utilisation[network.GetLink(link).N1, network.GetLink(link).N2] < 0.6)
						{
							indexStandard = 4;
						}
						else if (Utilisation[network.GetLink(link).N1, network.GetLink(link).N2] < 0.7)
						{
							indexStandard = 5;
						}
						else if (Utilisation[network.GetLink(link).N1, network.GetLink(link).N2] < 0.8)
						{
							indexStandard = 6;
						}
						else if (Utilisation[network.GetLink(link).N1, network.GetLink(link).N2] > 0.8)
						{
							indexStandard = 7;
						}
						else
						{
							indexStandard = 99;
						}
					}

					// Same style selection as for tree links.
					switch (indexCost == 0 ? indexStandard : indexCost)
					{//case 0 equals no line to draw

						case 0:
							break;

						case 1:
							// The 1.1 px width is what marks mesh links apart from the 2 px tree
							// links.
							Pen pen1 = new Pen(Brushes.Gold, 1.1F);
							gfx.DrawLine(pen1, new Point(Convert.ToInt32(X1), Convert.ToInt32(Y1)), new Point(Convert.ToInt32(X2), Convert.ToInt32(Y2)));
							pen1.Dispose();
							break;

						case 2:
							Pen pen2 = new Pen(Brushes.Gold, 1.1F);
							pen2.DashStyle = DashStyle.Dash;
							gfx.DrawLine(pen2, new Point(Convert.ToInt32(X1), Convert.ToInt32(Y1)), new Point(Convert.ToInt32(X2), Convert.ToInt32(Y2)));
							pen2.Dispose();
							break;

						case 3:
							Pen pen3 = new Pen(Brushes.Red, 1.1F);
							gfx.DrawLine(pen3, new Point(Convert.ToInt32(X1), Convert.ToInt32(Y1)), new Point(Convert.ToInt32(X2), Convert.ToInt32(Y2)));
							pen3.Dispose();
							break;

						case 4:
							Pen pen4 = new Pen(Brushes.Red, 1.1F);
							pen4.DashStyle = DashStyle.Dash;
							gfx.DrawLine(pen4, new Point(Convert.ToInt32(X1), Convert.ToInt32(Y1)), new Point(Convert.ToInt32(X2), Convert.ToInt32(Y2)));
							pen4.Dispose();
							break;

						case 5:
							Pen pen5 = new Pen(Brushes.Purple, 1.1F);
							gfx.DrawLine(pen5, new Point(Convert.ToInt32(X1), Convert.ToInt32(Y1)), new Point(Convert.ToInt32(X2), Convert.ToInt32(Y2)));
							pen5.Dispose();
							break;

						case 6:
							Pen pen6 = new Pen(Brushes.Purple, 1.1F);
							pen6.DashStyle = DashStyle.Dash;
							gfx.DrawLine(pen6, new Point(Convert.ToInt32(X1), Convert.ToInt32(Y1)), new Point(Convert.ToInt32(X2), Convert.ToInt32(Y2)));
							pen6.Dispose();
							break;

						case 7:
							Pen pen7 = new Pen(Brushes.Blue, 1.1F);
							gfx.DrawLine(pen7, new Point(Convert.ToInt32(X1), Convert.ToInt32(Y1)), new Point(Convert.ToInt32(X2), Convert.ToInt32(Y2)));
							pen7.Dispose();
							break;

						default:
							Pen pen0= new Pen(Brushes.Black, 1.1F);
							gfx.DrawLine(pen0, new Point(Convert.ToInt32(X1), Convert.ToInt32(Y1)), new Point(Convert.ToInt32(X2), Convert.ToInt32(Y2)));
							pen0.Dispose();
							break;
					}
		    
				}//end of for loop
			} //end of designed  == true


			//draw node names
			for (int i = 0; i < network.NumberOfNodes; i++)
			{
				// Names are drawn last so they sit above the links, 20 px above each node's
				// centre, using the same transform as the node dots.
				xTrns = (network.GetNode(i).HCoOrd - minX) * scale + border;
				yTrns = (network.GetNode(i).VCoOrd - minY) * scale - border;
				if (flipYAxisToolStripMenuItem1.Checked == true)
				{
					yTrns = Convert.ToInt32(mainDisplaySzH - yTrns);
				}
				else
				{
					yTrns += 2 * border;	//the same band as the flipped drawing
				}

				gfx.DrawString(network.GetNode(i).Name, textFont, Brushes.Black, 
					Convert.ToInt32(xTrns), Convert.ToInt32(yTrns - 20));
			}
			networkTitle.BackColor = Color.White;
			networkTitle.Text = network.Title;

			// The legend and results list are built only after a design. Each branch draws seven
			// rows whose styles match the link styles used above.
			if (designDone == true)
			{
				Rectangle rect = new Rectangle();
				rect.Size = legendDisplay.Size;
				//This protects against 0 size bitmaps:-
				if(rect.Width > 0 && rect.Height > 0){
					if (legendDisplay.Image != null) legendDisplay.Image.Dispose();
					Bitmap bmp = new Bitmap(legendDisplay.Width,legendDisplay.Height);
					legendDisplay.Image = bmp;
				}
				// Each legend row has height/7 pixels. Example: height 184 gives 26, so row
				// centres fall at 13, 39, 65 and so on, computed as legendScale × (i+1) −
				// legendScale/2.
				int legendScale = rect.Height/7;
    
				Graphics legDispGfx = Graphics.FromImage(legendDisplay.Image);
				legDispGfx.TextRenderingHint = TextRenderingHint.AntiAlias;
				legDispGfx.SmoothingMode = SmoothingMode.HighQuality;

				Font detailsText1 = new Font("Arial", 7, FontStyle.Regular);

				double vartemp = 0.0;

				// Cost legend rows show multiples of `colMax`, matching the cost bands, and the
				// list shows the summed network cost.
				if (radioCosts.Checked)
				{
					listResults.Items.Clear();
					vartemp = colMax;
					for (int i=0; i<7; i++)//each legend line
					{
						switch(i)//cycle along and draw lines and values
						{
							case 0:
								Pen pen1 = new Pen(Brushes.Gold, 1.7F);
								// Each row draws a sample line from the left edge to 80 px short
								// of the right edge, with its label 75 px from the right and 10 px
								// above the line.
								legDispGfx.DrawLine(pen1,new Point(rect.Width-(rect.Width-5), legendScale/2), new Point(rect.Width-80, legendScale/2) );
								legDispGfx.DrawString("< " + vartemp.ToString("N"), detailsText1, Brushes.Black, rect.Width-75, (legendScale/2)-10 );
								pen1.Dispose();
								break;
							case 1:
								vartemp = colMax*2;
								Pen pen2 = new Pen(Brushes.Gold, 1.7F);
								pen2.DashStyle = DashStyle.Dash;
								legDispGfx.DrawLine(pen2,new Point(rect.Width-(rect.Width-2), (legendScale*2)-(legendScale/2)), new Point(rect.Width-80, (legendScale*2)-(legendScale/2)) );
								legDispGfx.DrawString("< " + vartemp.ToString("N"), detailsText1, Brushes.Black, rect.Width-75, ((legendScale*2)-(legendScale/2))-10 );
								pen2.Dispose();
								break;
							case 2:
								vartemp = colMax*3;
								Pen pen3 = new Pen(Brushes.Red, 1.7F);
								legDispGfx.DrawLine(pen3,new Point(rect.Width-(rect.Width-2), (legendScale*3)-(legendScale/2)), new Point(rect.Width-80, (legendScale*3)-(legendScale/2)) );
								legDispGfx.DrawString("< " + vartemp.ToString("N"), detailsText1, Brushes.Black, rect.Width-75, ((legendScale*3)-(legendScale/2))-10 );
								pen3.Dispose();
								break;
							case 3:
								vartemp = colMax*4;
								Pen pen4 = new Pen(Brushes.Red, 1.7F);
								pen4.DashStyle = DashStyle.Dash;
								legDispGfx.DrawLine(pen4,new Point(rect.Width-(rect.Width-2), (legendScale*4)-(legendScale/2)), new Point(rect.Width-80, (legendScale*4)-(legendScale/2)) );
								legDispGfx.DrawString("< " + vartemp.ToString("N"), detailsText1, Brushes.Black, rect.Width-75, ((legendScale*4)-(legendScale/2))-10 );
								pen4.Dispose();
								break;
							case 4:
								vartemp = colMax*5;
								Pen pen5 = new Pen(Brushes.Purple, 1.7F);
								legDispGfx.DrawLine(pen5,new Point(rect.Width-(rect.Width-2), (legendScale*5)-(legendScale/2)), new Point(rect.Width-80, (legendScale*5)-(legendScale/2)) );
								legDispGfx.DrawString("< " + vartemp.ToString("N"), detailsText1, Brushes.Black, rect.Width-75, ((legendScale*5)-(legendScale/2))-10 );
								pen5.Dispose();
								break;
							case 5:
								vartemp = colMax*6;
								Pen pen6 = new Pen(Brushes.Purple, 1.7F);
								pen6.DashStyle = DashStyle.Dash;
								legDispGfx.DrawLine(pen6,new Point(rect.Width-(rect.Width-2), (legendScale*6)-(legendScale/2)), new Point(rect.Width-80, (legendScale*6)-(legendScale/2)) );
								legDispGfx.DrawString("< " + vartemp.ToString("N"), detailsText1, Brushes.Black, rect.Width-75, ((legendScale*6)-(legendScale/2))-10 );
								pen6.Dispose();
								break;
							case 6:
								vartemp = colMax*7;
								Pen pen7 = new Pen(Brushes.Blue, 1.7F);
								legDispGfx.DrawLine(pen7,new Point(rect.Width-(rect.Width-2), (legendScale*7)-(legendScale/2)), new Point(rect.Width-80, (legendScale*7)-(legendScale/2)) );
								legDispGfx.DrawString("> " + vartemp.ToString("N"), detailsText1, Brushes.Black, rect.Width-75, ((legendScale*7)-(legendScale/2))-10 );
								pen7.Dispose();
								break;
							default:
								break;

						}
					} //end of for loop
					legDispGfx.Dispose();
					detailsText1.Dispose();
		
					// `totalNetCost` was accumulated only in cost view during the link loops
					// above.
					listResults.Items.Add( "Total network cost:");
					listResults.Items.Add(totalNetCost.ToString("N"));
				}//end if radioCosts.checked
				else if (radioMult.Checked)
				{
					// Multiplicity view labels rows 1× to 7× and leaves the results list empty.
					listResults.Items.Clear();
					for (int i=0; i<7; i++)//each legend line
					{
						switch(i)//cycle along and draw lines and values
						{
							case 0:
								Pen pen1 = new Pen(Brushes.Gold, 1.7F);
								legDispGfx.DrawLine(pen1,new Point(rect.Width-(rect.Width-5), legendScale/2), new Point(rect.Width-80, legendScale/2) );
								legDispGfx.DrawString("1x Multiplicity" , detailsText1, Brushes.Black, rect.Width-75, (legendScale/2)-10 );
								pen1.Dispose();
								break;
							case 1:
								Pen pen2 = new Pen(Brushes.Gold, 1.7F);
								pen2.DashStyle = DashStyle.Dash;
								legDispGfx.DrawLine(pen2,new Point(rect.Width-(rect.Width-2), (legendScale*2)-(legendScale/2)), new Point(rect.Width-80, (legendScale*2)-(legendScale/2)) );
								legDispGfx.DrawString("2x Multiplicity" , detailsText1, Brushes.Black, rect.Width-75, ((legendScale*2)-(legendScale/2))-10 );
								pen2.Dispose();
								break;
							case 2:
								Pen pen3 = new Pen(Brushes.Red, 1.7F);
								legDispGfx.DrawLine(pen3,new Point(rect.Width-(rect.Width-2), (legendScale*3)-(legendScale/2)), new Point(rect.Width-80, (legendScale*3)-(legendScale/2)) );
								legDispGfx.DrawString("3x Multiplicity", detailsText1, Brushes.Black, rect.Width-75, ((legendScale*3)-(legendScale/2))-10 );
								pen3.Dispose();
								break;
							case 3:
								Pen pen4 = new Pen(Brushes.Red, 1.7F);
								pen4.DashStyle = DashStyle.Dash;
								legDispGfx.DrawLine(pen4,new Point(rect.Width-(rect.Width-2), (legendScale*4)-(legendScale/2)), new Point(rect.Width-80, (legendScale*4)-(legendScale/2)) );
								legDispGfx.DrawString("4x Multiplicity", detailsText1, Brushes.Black, rect.Width-75, ((legendScale*4)-(legendScale/2))-10 );
								pen4.Dispose();
								break;
							case 4:
								Pen pen5 = new Pen(Brushes.Purple, 1.7F);
								legDispGfx.DrawLine(pen5,new Point(rect.Width-(rect.Width-2), (legendScale*5)-(legendScale/2)), new Point(rect.Width-80, (legendScale*5)-(legendScale/2)) );
								legDispGfx.DrawString("5x Multiplicity", detailsText1, Brushes.Black, rect.Width-75, ((legendScale*5)-(legendScale/2))-10 );
								pen5.Dispose();
								break;
							case 5:
								Pen pen6 = new Pen(Brushes.Purple, 1.7F);
								pen6.DashStyle = DashStyle.Dash;
								legDispGfx.DrawLine(pen6,new Point(rect.Width-(rect.Width-2), (legendScale*6)-(legendScale/2)), new Point(rect.Width-80, (legendScale*6)-(legendScale/2)) );
								legDispGfx.DrawString("6x Multiplicity", detailsText1, Brushes.Black, rect.Width-75, ((legendScale*6)-(legendScale/2))-10 );
								pen6.Dispose();
								break;
							case 6:
								Pen pen7 = new Pen(Brushes.Blue, 1.7F);
								legDispGfx.DrawLine(pen7,new Point(rect.Width-(rect.Width-2), (legendScale*7)-(legendScale/2)), new Point(rect.Width-80, (legendScale*7)-(legendScale/2)) );
								legDispGfx.DrawString("7x Multiplicity", detailsText1, Brushes.Black, rect.Width-75, ((legendScale*7)-(legendScale/2))-10 );
								pen7.Dispose();
								break;
							default:
								break;

						}
					} //end of for loop
					legDispGfx.Dispose();
					detailsText1.Dispose();
				}
				else
				{
					// Utilisation view labels the same thresholds the link colouring uses.
					listResults.Items.Clear();
					for (int i=0; i<7; i++)//each legend line
					{
						switch(i)//cycle along and draw lines and values
						{
							case 0:
								Pen pen1 = new Pen(Brushes.Gold, 1.1F);
								legDispGfx.DrawLine(pen1,new Point(rect.Width-(rect.Width-5), legendScale/2), new Point(rect.Width-80, legendScale/2) );
								legDispGfx.DrawString("< 0.3" , detailsText1, Brushes.Black, rect.Width-75, (legendScale/2)-10 );
								pen1.Dispose();
								break;
							case 1:
								Pen pen2 = new Pen(Brushes.Gold, 1.1F);
								pen2.DashStyle = DashStyle.Dash;
								legDispGfx.DrawLine(pen2,new Point(rect.Width-(rect.Width-2), (legendScale*2)-(legendScale/2)), new Point(rect.Width-80, (legendScale*2)-(legendScale/2)) );
								legDispGfx.DrawString("< 0.4" , detailsText1, Brushes.Black, rect.Width-75, ((legendScale*2)-(legendScale/2))-10 );
								pen2.Dispose();
								break;
							case 2:
								Pen pen3 = new Pen(Brushes.Red, 1.1F);
								legDispGfx.DrawLine(pen3,new Point(rect.Width-(rect.Width-2), (legendScale*3)-(legendScale/2)), new Point(rect.Width-80, (legendScale*3)-(legendScale/2)) );
								legDispGfx.DrawString("< 0.5", detailsText1, Brushes.Black, rect.Width-75, ((legendScale*3)-(legendScale/2))-10 );
								pen3.Dispose();
								break;
							case 3:
								Pen pen4 = new Pen(Brushes.Red, 1.1F);
								pen4.DashStyle = DashStyle.Dash;
								legDispGfx.DrawLine(pen4,new Point(rect.Width-(rect.Width-2), (legendScale*4)-(legendScale/2)), new Point(rect.Width-80, (legendScale*4)-(legendScale/2)) );
								legDispGfx.DrawString("< 0.6", detailsText1, Brushes.Black, rect.Width-75, ((legendScale*4)-(legendScale/2))-10 );
								pen4.Dispose();
								break;
							case 4:
								Pen pen5 = new Pen(Brushes.Purple, 1.1F);
								legDispGfx.DrawLine(pen5,new Point(rect.Width-(rect.Width-2), (legendScale*5)-(legendScale/2)), new Point(rect.Width-80, (legendScale*5)-(legendScale/2)) );
								legDispGfx.DrawString("< 0.7", detailsText1, Brushes.Black, rect.Width-75, ((legendScale*5)-(legendScale/2))-10 );
								pen5.Dispose();
								break;
							case 5:
								Pen pen6 = new Pen(Brushes.Purple, 1.1F);
								pen6.DashStyle = DashStyle.Dash;
								legDispGfx.DrawLine(pen6,new Point(rect.Width-(rect.Width-2), (legendScale*6)-(legendScale/2)), new Point(rect.Width-80, (legendScale*6)-(legendScale/2)) );
								legDispGfx.DrawString("< 0.8", detailsText1, Brushes.Black, rect.Width-75, ((legendScale*6)-(legendScale/2))-10 );
								pen6.Dispose();
								break;
							case 6:
								Pen pen7 = new Pen(Brushes.Blue, 1.1F);
								legDispGfx.DrawLine(pen7,new Point(rect.Width-(rect.Width-2), (legendScale*7)-(legendScale/2)), new Point(rect.Width-80, (legendScale*7)-(legendScale/2)) );
								legDispGfx.DrawString("> 0.8", detailsText1, Brushes.Black, rect.Width-75, ((legendScale*7)-(legendScale/2))-10 );
								pen7.Dispose();
								break;
							default:
								break;

						}
					} //end of for loop
					legDispGfx.Dispose();
					detailsText1.Dispose();
		
					// `MaxUtil` and `MinUtil` come from the pre-pass at the top of this method, so
					// they cover tree and mesh links alike.
					listResults.Items.Add("Maximum utilisation:");
					listResults.Items.Add(MaxUtil.ToString());
					listResults.Items.Add("");
					listResults.Items.Add("Minimum utilisation:");
					listResults.Items.Add(MinUtil.ToString());
				}
			}
			// Shows the new bitmap before the drawing objects created in this method are disposed.
			mainDisplay.Refresh();
			gfx.Dispose();
			brsh.Dispose();
			textFont.Dispose();
			textFont2.Dispose();
		}
		/* END OF METHOD */

		// Loads the main form
		private void MainForm_Load(object sender, System.EventArgs e)
		{
			//Mono stacks the child windows in reverse: raise them from the back so the first is in front
			Control[] children = new Control[Controls.Count];
			// The controls are copied out first so the loop works on a fixed array while
			// `BringToFront` reorders the live collection.
			Controls.CopyTo(children, 0);
			for (int i = children.Length - 1; i >= 0; i--)
			{
				children[i].BringToFront();
			}
			// Applies the proportional layout from `OnResize` once at start-up.
			OnResize(new System.EventArgs());
			statusBar1.Text = "Ready.";
		}

		#region Form Designer stuff

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.treeNetwork = new System.Windows.Forms.TreeView();
			this.alphaParamBar = new System.Windows.Forms.TrackBar();
			this.comboLineType = new System.Windows.Forms.ComboBox();
			this.utilSlackParamBar = new System.Windows.Forms.TrackBar();
			this.networkTitle = new System.Windows.Forms.Label();
			this.button1 = new System.Windows.Forms.Button();
			this.buttonDesignMENTOR = new System.Windows.Forms.Button();
			this.tabInfoPage1 = new System.Windows.Forms.TabPage();
			this.buttonAddNode = new System.Windows.Forms.Button();
			this.buttonAddLinetype = new System.Windows.Forms.Button();
			this.buttonDeleteSelected = new System.Windows.Forms.Button();
			this.tabInfoPage2 = new System.Windows.Forms.TabPage();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.groupAlpha = new System.Windows.Forms.GroupBox();
			this.alphaParam = new System.Windows.Forms.Label();
			this.alphaLabel = new System.Windows.Forms.Label();
			this.groupUtilSlack = new System.Windows.Forms.GroupBox();
			this.lineTypeLabel = new System.Windows.Forms.Label();
			this.slackParam = new System.Windows.Forms.Label();
			this.utilParam = new System.Windows.Forms.Label();
			this.utilLabel = new System.Windows.Forms.Label();
			this.slackLabel = new System.Windows.Forms.Label();
			this.tabInfo = new System.Windows.Forms.TabControl();
			this.tabInfoPage3 = new System.Windows.Forms.TabPage();
			this.listResults = new System.Windows.Forms.ListBox();
			this.resultsLabel = new System.Windows.Forms.Label();
			this.radioCosts = new System.Windows.Forms.RadioButton();
			this.radioUtil = new System.Windows.Forms.RadioButton();
			this.radioMult = new System.Windows.Forms.RadioButton();
			this.legendDisplay = new System.Windows.Forms.PictureBox();
			this.statusBar1 = new System.Windows.Forms.StatusBar();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveBitmapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.flipYAxisToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.redesignOnParameterUpdateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.designToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.quickstartGuideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.pictureBoxHelp1 = new System.Windows.Forms.PictureBox();
			this.mainDisplay = new System.Windows.Forms.PictureBox();
			this.textBox2 = new System.Windows.Forms.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.alphaParamBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.utilSlackParamBar)).BeginInit();
			this.tabInfoPage1.SuspendLayout();
			this.tabInfoPage2.SuspendLayout();
			this.groupAlpha.SuspendLayout();
			this.groupUtilSlack.SuspendLayout();
			this.tabInfo.SuspendLayout();
			this.tabInfoPage3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.legendDisplay)).BeginInit();
			this.menuStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxHelp1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mainDisplay)).BeginInit();
			this.SuspendLayout();
			// 
			// toolTip1
			// 
			this.toolTip1.AutoPopDelay = 5000;
			this.toolTip1.InitialDelay = 500;
			this.toolTip1.OwnerDraw = true;
			this.toolTip1.ReshowDelay = 10;
			this.toolTip1.Popup += new System.Windows.Forms.PopupEventHandler(this.toolTip1_Popup);
			this.toolTip1.Draw += new System.Windows.Forms.DrawToolTipEventHandler(this.toolTip1_Draw);
			// 
			// treeNetwork
			// 
			this.treeNetwork.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.treeNetwork.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.treeNetwork.Location = new System.Drawing.Point(0, 3);
			this.treeNetwork.Name = "treeNetwork";
			this.treeNetwork.Size = new System.Drawing.Size(163, 395);
			this.treeNetwork.TabIndex = 0;
			this.toolTip1.SetToolTip(this.treeNetwork, "double-click to edit a value. See status bar for more info");
			this.treeNetwork.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeNetwork_AfterLabelEdit);
			this.treeNetwork.DoubleClick += new System.EventHandler(this.treeNetwork_DoubleClick);
			this.treeNetwork.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeNetwork_AfterSelect);
			this.treeNetwork.MouseMove += new System.Windows.Forms.MouseEventHandler(this.treeNetwork_MouseMove);
			this.treeNetwork.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeNetwork_MouseDown);
			this.treeNetwork.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeNetwork_KeyDown);
			// 
			// alphaParamBar
			// 
			this.alphaParamBar.BackColor = System.Drawing.SystemColors.Control;
			this.alphaParamBar.Cursor = System.Windows.Forms.Cursors.SizeWE;
			this.alphaParamBar.Location = new System.Drawing.Point(8, 72);
			this.alphaParamBar.Maximum = 100;
			this.alphaParamBar.Name = "alphaParamBar";
			this.alphaParamBar.Size = new System.Drawing.Size(128, 42);
			this.alphaParamBar.TabIndex = 8;
			this.alphaParamBar.TickFrequency = 10;
			this.toolTip1.SetToolTip(this.alphaParamBar, "0 = MENTOR algorithm tries to make network cheaper, 1 = no MENTOR algorithm");
			this.alphaParamBar.ValueChanged += new System.EventHandler(this.alphaParamBar_ValueChanged);
			this.alphaParamBar.Scroll += new System.EventHandler(this.alphaParamBar_Scroll);
			this.alphaParamBar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.alphaParamBar_MouseMove);
			// 
			// comboLineType
			// 
			this.comboLineType.Location = new System.Drawing.Point(8, 56);
			this.comboLineType.Name = "comboLineType";
			this.comboLineType.Size = new System.Drawing.Size(128, 21);
			this.comboLineType.TabIndex = 15;
			this.toolTip1.SetToolTip(this.comboLineType, "Select a linetype for design. Only 1 linetype allowed per network");
			this.comboLineType.SelectedIndexChanged += new System.EventHandler(this.comboLineType_SelectedIndexChanged);
			this.comboLineType.MouseMove += new System.Windows.Forms.MouseEventHandler(this.comboLineType_MouseMove);
			// 
			// utilSlackParamBar
			// 
			this.utilSlackParamBar.Cursor = System.Windows.Forms.Cursors.SizeWE;
			this.utilSlackParamBar.Location = new System.Drawing.Point(8, 128);
			this.utilSlackParamBar.Maximum = 100;
			this.utilSlackParamBar.Name = "utilSlackParamBar";
			this.utilSlackParamBar.Size = new System.Drawing.Size(128, 42);
			this.utilSlackParamBar.TabIndex = 7;
			this.utilSlackParamBar.TickFrequency = 10;
			this.utilSlackParamBar.TickStyle = System.Windows.Forms.TickStyle.Both;
			this.toolTip1.SetToolTip(this.utilSlackParamBar, "Approximately controls the maximum utilisation - see Analysis for final utilisatio" +
                                "n information");
			this.utilSlackParamBar.ValueChanged += new System.EventHandler(this.utilSlackParamBar_ValueChanged);
			this.utilSlackParamBar.Scroll += new System.EventHandler(this.utilSlackParamBar_Scroll);
			this.utilSlackParamBar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.utilSlackParamBar_MouseMove);
			// 
			// networkTitle
			// 
			this.networkTitle.AutoSize = true;
			this.networkTitle.BackColor = System.Drawing.SystemColors.Control;
			this.networkTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.networkTitle.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

			this.networkTitle.Location = new System.Drawing.Point(0, 24);
			this.networkTitle.Name = "networkTitle";
			this.networkTitle.Size = new System.Drawing.Size(0, 22);
			this.networkTitle.TabIndex = 4;
			this.networkTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.toolTip1.SetToolTip(this.networkTitle, "The title of the current network");
			this.networkTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.networkTitle_MouseMove);
			// 
			// button1
			// 
			this.button1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button1.Location = new System.Drawing.Point(57, 19);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(75, 23);
			this.button1.TabIndex = 12;
			this.button1.Text = "Update";
			this.toolTip1.SetToolTip(this.button1, "Updates the network diagram");
			// 
			// buttonDesignMENTOR
			// 
			this.buttonDesignMENTOR.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonDesignMENTOR.Location = new System.Drawing.Point(83, 395);
			this.buttonDesignMENTOR.Name = "buttonDesignMENTOR";
			this.buttonDesignMENTOR.Padding = new System.Windows.Forms.Padding(3);
			this.buttonDesignMENTOR.Size = new System.Drawing.Size(65, 23);
			this.buttonDesignMENTOR.TabIndex = 12;
			this.buttonDesignMENTOR.Text = "Update";
			this.toolTip1.SetToolTip(this.buttonDesignMENTOR, "Updates the network diagram");
			this.buttonDesignMENTOR.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonDesignMENTOR_MouseMove);
			this.buttonDesignMENTOR.Click += new System.EventHandler(this.buttonDesignMENTOR_Click);
			// 
			// tabInfoPage1
			// 
			this.tabInfoPage1.BackColor = System.Drawing.SystemColors.Control;
			this.tabInfoPage1.Controls.Add(this.buttonAddNode);
			this.tabInfoPage1.Controls.Add(this.buttonAddLinetype);
			this.tabInfoPage1.Controls.Add(this.treeNetwork);
			this.tabInfoPage1.Controls.Add(this.buttonDeleteSelected);
			this.tabInfoPage1.Location = new System.Drawing.Point(4, 22);
			this.tabInfoPage1.Name = "tabInfoPage1";
			this.tabInfoPage1.Size = new System.Drawing.Size(168, 504);
			this.tabInfoPage1.TabIndex = 0;
			this.tabInfoPage1.Text = "Info";
			this.tabInfoPage1.ToolTipText = "Editable tree view of the network";
			this.tabInfoPage1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tabInfoPage1_MouseMove);
			// 
			// buttonAddNode
			// 
			this.buttonAddNode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonAddNode.Enabled = false;
			this.buttonAddNode.Location = new System.Drawing.Point(3, 401);
			this.buttonAddNode.Name = "buttonAddNode";
			this.buttonAddNode.Size = new System.Drawing.Size(160, 23);
			this.buttonAddNode.TabIndex = 1;
			this.buttonAddNode.Text = "Add a node";
			this.buttonAddNode.UseVisualStyleBackColor = true;
			this.buttonAddNode.Click += new System.EventHandler(this.buttonAddNode_Click);
			// 
			// buttonAddLinetype
			// 
			this.buttonAddLinetype.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonAddLinetype.Enabled = false;
			this.buttonAddLinetype.Location = new System.Drawing.Point(3, 428);
			this.buttonAddLinetype.Name = "buttonAddLinetype";
			this.buttonAddLinetype.Size = new System.Drawing.Size(160, 23);
			this.buttonAddLinetype.TabIndex = 2;
			this.buttonAddLinetype.Text = "Add a Linetype";
			this.buttonAddLinetype.UseVisualStyleBackColor = true;
			this.buttonAddLinetype.Click += new System.EventHandler(this.buttonAddLinetype_Click);
			// 
			// buttonDeleteSelected
			// 
			this.buttonDeleteSelected.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonDeleteSelected.Enabled = false;
			this.buttonDeleteSelected.Location = new System.Drawing.Point(0, 479);
			this.buttonDeleteSelected.Name = "buttonDeleteSelected";
			this.buttonDeleteSelected.Size = new System.Drawing.Size(160, 23);
			this.buttonDeleteSelected.TabIndex = 3;
			this.buttonDeleteSelected.Text = "Delete selected";
			this.buttonDeleteSelected.UseVisualStyleBackColor = true;
			this.buttonDeleteSelected.Click += new System.EventHandler(this.buttonDeleteSelected_Click);
			// 
			// tabInfoPage2
			// 
			this.tabInfoPage2.BackColor = System.Drawing.SystemColors.Control;
			this.tabInfoPage2.Controls.Add(this.buttonDesignMENTOR);
			this.tabInfoPage2.Controls.Add(this.textBox1);
			this.tabInfoPage2.Controls.Add(this.groupAlpha);
			this.tabInfoPage2.Controls.Add(this.groupUtilSlack);
			this.tabInfoPage2.Location = new System.Drawing.Point(4, 22);
			this.tabInfoPage2.Name = "tabInfoPage2";
			this.tabInfoPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabInfoPage2.Size = new System.Drawing.Size(168, 504);
			this.tabInfoPage2.TabIndex = 1;
			this.tabInfoPage2.Text = "Design";
			this.tabInfoPage2.ToolTipText = "MENTOR Routing Algorithm Design tools";
			this.tabInfoPage2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tabInfoPage2_MouseMove);
			// 
			// textBox1
			// 
			this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.textBox1.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox1.Location = new System.Drawing.Point(29, 424);
			this.textBox1.Multiline = true;
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(131, 58);
			this.textBox1.TabIndex = 13;
			this.textBox1.Text = "The preview update is not accurate. Press this to accurately update the network.";
			// 
			// groupAlpha
			// 
			this.groupAlpha.Controls.Add(this.alphaParam);
			this.groupAlpha.Controls.Add(this.alphaLabel);
			this.groupAlpha.Controls.Add(this.alphaParamBar);
			this.groupAlpha.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.groupAlpha.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

			this.groupAlpha.ForeColor = System.Drawing.SystemColors.ControlText;
			this.groupAlpha.Location = new System.Drawing.Point(8, 8);
			this.groupAlpha.Name = "groupAlpha";
			this.groupAlpha.Size = new System.Drawing.Size(144, 128);
			this.groupAlpha.TabIndex = 11;
			this.groupAlpha.TabStop = false;
			this.groupAlpha.Text = "Tree building";
			// 
			// alphaParam
			// 
			this.alphaParam.BackColor = System.Drawing.SystemColors.Window;
			this.alphaParam.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.alphaParam.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.alphaParam.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

			this.alphaParam.ForeColor = System.Drawing.SystemColors.ControlText;
			this.alphaParam.Location = new System.Drawing.Point(8, 40);
			this.alphaParam.Name = "alphaParam";
			this.alphaParam.Size = new System.Drawing.Size(60, 24);
			this.alphaParam.TabIndex = 11;
			this.alphaParam.Text = "0";
			this.alphaParam.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// alphaLabel
			// 
			this.alphaLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.alphaLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

			this.alphaLabel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.alphaLabel.Location = new System.Drawing.Point(8, 24);
			this.alphaLabel.Name = "alphaLabel";
			this.alphaLabel.Size = new System.Drawing.Size(64, 16);
			this.alphaLabel.TabIndex = 10;
			this.alphaLabel.Text = "Alpha";
			// 
			// groupUtilSlack
			// 
			this.groupUtilSlack.Controls.Add(this.comboLineType);
			this.groupUtilSlack.Controls.Add(this.lineTypeLabel);
			this.groupUtilSlack.Controls.Add(this.slackParam);
			this.groupUtilSlack.Controls.Add(this.utilParam);
			this.groupUtilSlack.Controls.Add(this.utilLabel);
			this.groupUtilSlack.Controls.Add(this.slackLabel);
			this.groupUtilSlack.Controls.Add(this.utilSlackParamBar);
			this.groupUtilSlack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.groupUtilSlack.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

			this.groupUtilSlack.ForeColor = System.Drawing.SystemColors.ControlText;
			this.groupUtilSlack.Location = new System.Drawing.Point(8, 144);
			this.groupUtilSlack.Name = "groupUtilSlack";
			this.groupUtilSlack.Size = new System.Drawing.Size(144, 232);
			this.groupUtilSlack.TabIndex = 10;
			this.groupUtilSlack.TabStop = false;
			this.groupUtilSlack.Text = "Link selection";
			// 
			// lineTypeLabel
			// 
			this.lineTypeLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lineTypeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

			this.lineTypeLabel.Location = new System.Drawing.Point(8, 32);
			this.lineTypeLabel.Name = "lineTypeLabel";
			this.lineTypeLabel.Size = new System.Drawing.Size(64, 16);
			this.lineTypeLabel.TabIndex = 14;
			this.lineTypeLabel.Text = "Line Type";
			this.lineTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// slackParam
			// 
			this.slackParam.BackColor = System.Drawing.SystemColors.Window;
			this.slackParam.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.slackParam.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.slackParam.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

			this.slackParam.Location = new System.Drawing.Point(72, 176);
			this.slackParam.Name = "slackParam";
			this.slackParam.Size = new System.Drawing.Size(60, 24);
			this.slackParam.TabIndex = 13;
			this.slackParam.Text = "1";
			this.slackParam.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// utilParam
			// 
			this.utilParam.BackColor = System.Drawing.SystemColors.Window;
			this.utilParam.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.utilParam.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.utilParam.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

			this.utilParam.Location = new System.Drawing.Point(8, 104);
			this.utilParam.Name = "utilParam";
			this.utilParam.Size = new System.Drawing.Size(60, 24);
			this.utilParam.TabIndex = 12;
			this.utilParam.Text = "0";
			this.utilParam.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// utilLabel
			// 
			this.utilLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.utilLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

			this.utilLabel.Location = new System.Drawing.Point(8, 88);
			this.utilLabel.Name = "utilLabel";
			this.utilLabel.Size = new System.Drawing.Size(64, 16);
			this.utilLabel.TabIndex = 11;
			this.utilLabel.Text = "Utilisation";
			this.utilLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.utilLabel.Click += new System.EventHandler(this.utilLabel_Click);
			// 
			// slackLabel
			// 
			this.slackLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.slackLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

			this.slackLabel.Location = new System.Drawing.Point(72, 208);
			this.slackLabel.Name = "slackLabel";
			this.slackLabel.Size = new System.Drawing.Size(64, 16);
			this.slackLabel.TabIndex = 10;
			this.slackLabel.Text = "Slack";
			this.slackLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// tabInfo
			// 
			this.tabInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tabInfo.Controls.Add(this.tabInfoPage1);
			this.tabInfo.Controls.Add(this.tabInfoPage2);
			this.tabInfo.Controls.Add(this.tabInfoPage3);
			this.tabInfo.HotTrack = true;
			this.tabInfo.Location = new System.Drawing.Point(616, 24);
			this.tabInfo.Name = "tabInfo";
			this.tabInfo.Padding = new System.Drawing.Point(3, 3);
			this.tabInfo.SelectedIndex = 0;
			this.tabInfo.ShowToolTips = true;
			this.tabInfo.Size = new System.Drawing.Size(176, 530);
			this.tabInfo.TabIndex = 2;
			// 
			// tabInfoPage3
			// 
			this.tabInfoPage3.Controls.Add(this.listResults);
			this.tabInfoPage3.Controls.Add(this.resultsLabel);
			this.tabInfoPage3.Controls.Add(this.radioCosts);
			this.tabInfoPage3.Controls.Add(this.radioUtil);
			this.tabInfoPage3.Controls.Add(this.radioMult);
			this.tabInfoPage3.Controls.Add(this.legendDisplay);
			this.tabInfoPage3.Location = new System.Drawing.Point(4, 22);
			this.tabInfoPage3.Name = "tabInfoPage3";
			this.tabInfoPage3.Size = new System.Drawing.Size(168, 504);
			this.tabInfoPage3.TabIndex = 2;
			this.tabInfoPage3.Text = "Analysis";
			this.tabInfoPage3.ToolTipText = "Information about the network";
			this.tabInfoPage3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tabInfoPage3_MouseMove);
			// 
			// listResults
			// 
			this.listResults.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.listResults.Location = new System.Drawing.Point(8, 288);
			this.listResults.Name = "listResults";
			this.listResults.Size = new System.Drawing.Size(144, 210);
			this.listResults.TabIndex = 13;
			// 
			// resultsLabel
			// 
			this.resultsLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.resultsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

			this.resultsLabel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.resultsLabel.Location = new System.Drawing.Point(8, 8);
			this.resultsLabel.Name = "resultsLabel";
			this.resultsLabel.Size = new System.Drawing.Size(136, 16);
			this.resultsLabel.TabIndex = 11;
			this.resultsLabel.Text = "Show results for:";
			// 
			// radioCosts
			// 
			this.radioCosts.Enabled = false;
			this.radioCosts.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioCosts.Location = new System.Drawing.Point(8, 72);
			this.radioCosts.Name = "radioCosts";
			this.radioCosts.Size = new System.Drawing.Size(104, 24);
			this.radioCosts.TabIndex = 2;
			this.radioCosts.Text = "Link costs";
			this.radioCosts.CheckedChanged += new System.EventHandler(this.radioCosts_CheckedChanged);
			// 
			// radioUtil
			// 
			this.radioUtil.Enabled = false;
			this.radioUtil.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioUtil.Location = new System.Drawing.Point(8, 48);
			this.radioUtil.Name = "radioUtil";
			this.radioUtil.Size = new System.Drawing.Size(104, 24);
			this.radioUtil.TabIndex = 1;
			this.radioUtil.Text = "Utilisation";
			this.radioUtil.CheckedChanged += new System.EventHandler(this.radioUtil_CheckedChanged);
			// 
			// radioMult
			// 
			this.radioMult.Checked = true;
			this.radioMult.Enabled = false;
			this.radioMult.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.radioMult.Location = new System.Drawing.Point(8, 24);
			this.radioMult.Name = "radioMult";
			this.radioMult.Size = new System.Drawing.Size(104, 24);
			this.radioMult.TabIndex = 0;
			this.radioMult.TabStop = true;
			this.radioMult.Text = "Link multiplicity";
			this.radioMult.CheckedChanged += new System.EventHandler(this.radioMult_CheckedChanged);
			// 
			// legendDisplay
			// 
			this.legendDisplay.BackColor = System.Drawing.Color.White;
			this.legendDisplay.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.legendDisplay.Location = new System.Drawing.Point(8, 96);
			this.legendDisplay.Name = "legendDisplay";
			this.legendDisplay.Size = new System.Drawing.Size(144, 184);
			this.legendDisplay.TabIndex = 12;
			this.legendDisplay.TabStop = false;
			// 
			// statusBar1
			// 
			this.statusBar1.Location = new System.Drawing.Point(0, 554);
			this.statusBar1.Name = "statusBar1";
			this.statusBar1.Size = new System.Drawing.Size(792, 19);
			this.statusBar1.TabIndex = 0;
			this.statusBar1.Text = "statusBar1";
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.helpToolStripMenuItem});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.menuStrip1.ShowItemToolTips = true;
			this.menuStrip1.Size = new System.Drawing.Size(792, 24);
			this.menuStrip1.TabIndex = 6;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// fileToolStripMenuItem
			// 
			this.fileToolStripMenuItem.AutoToolTip = true;
			this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.openToolStripMenuItem,
            this.toolStripSeparator,
            this.saveToolStripMenuItem,
            this.saveBitmapToolStripMenuItem,
            this.toolStripSeparator1,
            this.exitToolStripMenuItem});
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			this.fileToolStripMenuItem.Size = new System.Drawing.Size(35, 20);
			this.fileToolStripMenuItem.Text = "&File";
			this.fileToolStripMenuItem.ToolTipText = "Usual file operations + exit";
			this.fileToolStripMenuItem.MouseMove += new System.Windows.Forms.MouseEventHandler(this.fileToolStripMenuItem_MouseMove);
			// 
			// newToolStripMenuItem
			// 
			this.newToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("newToolStripMenuItem.Image")));
			this.newToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.newToolStripMenuItem.Name = "newToolStripMenuItem";
			this.newToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
			this.newToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
			this.newToolStripMenuItem.Text = "&New";
			this.newToolStripMenuItem.ToolTipText = "Starts a New Network XML file";
			this.newToolStripMenuItem.MouseMove += new System.Windows.Forms.MouseEventHandler(this.newToolStripMenuItem_MouseMove);
			this.newToolStripMenuItem.Click += new System.EventHandler(this.menuNew_Click);
			// 
			// openToolStripMenuItem
			// 
			this.openToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("openToolStripMenuItem.Image")));
			this.openToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.openToolStripMenuItem.Name = "openToolStripMenuItem";
			this.openToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
			this.openToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
			this.openToolStripMenuItem.Text = "&Open";
			this.openToolStripMenuItem.ToolTipText = "Opens an xml file";
			this.openToolStripMenuItem.MouseMove += new System.Windows.Forms.MouseEventHandler(this.openToolStripMenuItem_MouseMove);
			this.openToolStripMenuItem.Click += new System.EventHandler(this.menuOpen_Click);
			// 
			// toolStripSeparator
			// 
			this.toolStripSeparator.Name = "toolStripSeparator";
			this.toolStripSeparator.Size = new System.Drawing.Size(137, 6);
			// 
			// saveToolStripMenuItem
			// 
			this.saveToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("saveToolStripMenuItem.Image")));
			this.saveToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
			this.saveToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
			this.saveToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
			this.saveToolStripMenuItem.Text = "&Save";
			this.saveToolStripMenuItem.ToolTipText = "Save an xml file with network data only - no daltevikNet settings are saved";
			this.saveToolStripMenuItem.MouseMove += new System.Windows.Forms.MouseEventHandler(this.saveToolStripMenuItem_MouseMove);
			this.saveToolStripMenuItem.Click += new System.EventHandler(this.menuSaveXMLFile_Click);
			// 
			// saveBitmapToolStripMenuItem
			// 
			this.saveBitmapToolStripMenuItem.Enabled = false;
			this.saveBitmapToolStripMenuItem.Name = "saveBitmapToolStripMenuItem";
			this.saveBitmapToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
			this.saveBitmapToolStripMenuItem.Text = "Save &Bitmap";
			this.saveBitmapToolStripMenuItem.ToolTipText = "Save a bitmap of the current network";
			this.saveBitmapToolStripMenuItem.MouseMove += new System.Windows.Forms.MouseEventHandler(this.saveBitmapToolStripMenuItem_MouseMove);
			this.saveBitmapToolStripMenuItem.Click += new System.EventHandler(this.saveBitmapToolStripMenuItem_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(137, 6);
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			this.exitToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
			this.exitToolStripMenuItem.Text = "E&xit";
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.menuExit_Click);
			// 
			// editToolStripMenuItem
			// 
			this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator3,
            this.toolStripSeparator4,
            this.optionsToolStripMenuItem});
			this.editToolStripMenuItem.Name = "editToolStripMenuItem";
			this.editToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
			this.editToolStripMenuItem.Text = "&Edit";
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(108, 6);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(108, 6);
			// 
			// optionsToolStripMenuItem
			// 
			this.optionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.flipYAxisToolStripMenuItem1,
            this.redesignOnParameterUpdateToolStripMenuItem});
			this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
			this.optionsToolStripMenuItem.Size = new System.Drawing.Size(111, 22);
			this.optionsToolStripMenuItem.Text = "Options";
			// 
			// flipYAxisToolStripMenuItem1
			// 
			this.flipYAxisToolStripMenuItem1.Checked = true;
			this.flipYAxisToolStripMenuItem1.CheckState = System.Windows.Forms.CheckState.Checked;
			this.flipYAxisToolStripMenuItem1.Name = "flipYAxisToolStripMenuItem1";
			this.flipYAxisToolStripMenuItem1.Size = new System.Drawing.Size(227, 22);
			this.flipYAxisToolStripMenuItem1.Text = "Flip Y-Axis";
			this.flipYAxisToolStripMenuItem1.ToolTipText = "mirrors the network diagram";
			this.flipYAxisToolStripMenuItem1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.flipYAxisToolStripMenuItem1_MouseMove);
			this.flipYAxisToolStripMenuItem1.Click += new System.EventHandler(this.flipYAxisToolStripMenuItem1_Click);
			// 
			// redesignOnParameterUpdateToolStripMenuItem
			// 
			this.redesignOnParameterUpdateToolStripMenuItem.Checked = true;
			this.redesignOnParameterUpdateToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.redesignOnParameterUpdateToolStripMenuItem.Name = "redesignOnParameterUpdateToolStripMenuItem";
			this.redesignOnParameterUpdateToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
			this.redesignOnParameterUpdateToolStripMenuItem.Text = "Re-design on parameter update";
			this.redesignOnParameterUpdateToolStripMenuItem.ToolTipText = "Automatic update when values are edited";
			this.redesignOnParameterUpdateToolStripMenuItem.MouseMove += new System.Windows.Forms.MouseEventHandler(this.redesignOnParameterUpdateToolStripMenuItem_MouseMove);
			this.redesignOnParameterUpdateToolStripMenuItem.Click += new System.EventHandler(this.redesignOnParameterUpdateToolStripMenuItem_Click);
			// 
			// toolsToolStripMenuItem
			// 
			this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.designToolStripMenuItem});
			this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
			this.toolsToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
			this.toolsToolStripMenuItem.Text = "&Tools";
			// 
			// designToolStripMenuItem
			// 
			this.designToolStripMenuItem.Enabled = false;
			this.designToolStripMenuItem.Name = "designToolStripMenuItem";
			this.designToolStripMenuItem.Size = new System.Drawing.Size(106, 22);
			this.designToolStripMenuItem.Text = "Design";
			this.designToolStripMenuItem.ToolTipText = "Updates the network diagram";
			this.designToolStripMenuItem.MouseMove += new System.Windows.Forms.MouseEventHandler(this.designToolStripMenuItem_MouseMove);
			this.designToolStripMenuItem.Click += new System.EventHandler(this.menuMENTOR_Click);
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator5,
            this.aboutToolStripMenuItem,
            this.quickstartGuideToolStripMenuItem});
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			this.helpToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
			this.helpToolStripMenuItem.Text = "&Help";
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(150, 6);
			// 
			// aboutToolStripMenuItem
			// 
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			this.aboutToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
			this.aboutToolStripMenuItem.Text = "&About...";
			this.aboutToolStripMenuItem.ToolTipText = "About daltevikNet";
			this.aboutToolStripMenuItem.MouseMove += new System.Windows.Forms.MouseEventHandler(this.aboutToolStripMenuItem_MouseMove);
			this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutMenu_Click);
			// 
			// quickstartGuideToolStripMenuItem
			// 
			this.quickstartGuideToolStripMenuItem.Name = "quickstartGuideToolStripMenuItem";
			this.quickstartGuideToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
			this.quickstartGuideToolStripMenuItem.Text = "Quickstart Guide";
			this.quickstartGuideToolStripMenuItem.Click += new System.EventHandler(this.quickstartGuideToolStripMenuItem_Click);
			// 
			// helpProvider1
			// 
			this.helpProvider1.HelpNamespace = "Help.chm";
			// 
			// pictureBoxHelp1
			// 
			this.pictureBoxHelp1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pictureBoxHelp1.Image = global::Network_Design_Tool.Properties.Resources.wlvnethelp;
			this.pictureBoxHelp1.Location = new System.Drawing.Point(0, 46);
			this.pictureBoxHelp1.Name = "pictureBoxHelp1";
			this.pictureBoxHelp1.Size = new System.Drawing.Size(618, 508);
			this.pictureBoxHelp1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxHelp1.TabIndex = 5;
			this.pictureBoxHelp1.TabStop = false;
			this.pictureBoxHelp1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBoxHelp1_Click);
			// 
			// mainDisplay
			// 
			this.mainDisplay.BackColor = System.Drawing.SystemColors.Control;
			this.mainDisplay.Location = new System.Drawing.Point(0, 53);
			this.mainDisplay.Name = "mainDisplay";
			this.mainDisplay.Size = new System.Drawing.Size(618, 501);
			this.mainDisplay.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.mainDisplay.TabIndex = 1;
			this.mainDisplay.TabStop = false;
			this.mainDisplay.MouseMove += new System.Windows.Forms.MouseEventHandler(this.mainDisplay_MouseMove);
			// 
			// textBox2
			// 
			this.textBox2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
			this.textBox2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox2.Location = new System.Drawing.Point(8, 47);
			this.textBox2.Multiline = true;
			this.textBox2.Name = "textBox2";
			this.textBox2.Size = new System.Drawing.Size(130, 66);
			this.textBox2.TabIndex = 13;
			this.textBox2.Text = "the preview update is not accurate. Press this to accurately update the network.";
			// 
			// MainForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(792, 573);
			this.Controls.Add(this.tabInfo);
			this.Controls.Add(this.pictureBoxHelp1);
			this.Controls.Add(this.networkTitle);
			this.Controls.Add(this.menuStrip1);
			this.Controls.Add(this.statusBar1);
			this.Controls.Add(this.mainDisplay);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.menuStrip1;
			this.MinimumSize = new System.Drawing.Size(800, 600);
			this.Name = "MainForm";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "daltevikNET v1.1.1";
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.memberFormClosing);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.mainForm_MouseMove);
			((System.ComponentModel.ISupportInitialize)(this.alphaParamBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.utilSlackParamBar)).EndInit();
			this.tabInfoPage1.ResumeLayout(false);
			this.tabInfoPage2.ResumeLayout(false);
			this.tabInfoPage2.PerformLayout();
			this.groupAlpha.ResumeLayout(false);
			this.groupAlpha.PerformLayout();
			this.groupUtilSlack.ResumeLayout(false);
			this.groupUtilSlack.PerformLayout();
			this.tabInfo.ResumeLayout(false);
			this.tabInfoPage3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.legendDisplay)).EndInit();
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxHelp1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mainDisplay)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Delete-key version of the delete button. It removes a selected NetNode or LineType
		/// entry, rebuilds the network from the edited tree, and reselects a neighbouring entry.
		/// </summary>
		private void treeNetwork_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Only whole node or line-type entries can be deleted, never a field or a value.
			if(e.KeyCode == Keys.Delete && mySelectedNode != null && (mySelectedNode.Text == "NetNode" || mySelectedNode.Text == "LineType")) 
			{
				int mySelectedNode_Index = mySelectedNode.Index;
				int groupIndex = 0;
				int minimumCount = 0;
				
				// Tree layout assumed here: root → index 1 holds the NetNode entries and index 2
				// holds the LineType entries.
				switch(mySelectedNode.Text)
				{
					case "NetNode":
						groupIndex = 1;
						break;
					case "LineType":
						groupIndex = 2;
						break;
				}
				// A deletion is allowed only while the group holds more than this count, so at
				// least 3 nodes and 1 line type always remain.
				switch(mySelectedNode.Text)
				{
					case "NetNode":
						minimumCount = 3;
						break;
					case "LineType":
						minimumCount = 1;
						break;
				}
				
				Console.WriteLine(treeNetwork.Nodes[0].Nodes[groupIndex].Nodes.Count);
				Console.WriteLine(mySelectedNode_Index);
				if(treeNetwork.Nodes[0].Nodes[groupIndex].Nodes.Count > minimumCount) {
					// If the last entry in the group is deleted, the previous one is selected
					// afterwards; otherwise the entry that moves into the same index is selected.
					if (mySelectedNode_Index+1 == treeNetwork.Nodes[0].Nodes[groupIndex].Nodes.Count) 
					{

						// Child entries are removed first, then the entry itself.
						for(int i = 0; i < mySelectedNode.GetNodeCount(true); i++ ) 
						{
							treeNetwork.Nodes.Remove(mySelectedNode.FirstNode);
						}

						mySelectedNode.Remove();
						buttonDeleteSelected.Enabled = false;

						// Serialises the edited tree and reloads it, so `network`, the combo box
						// and the drawing all drop the deleted entry.
						XmlDocument newXML = saveXMLFile_Call();
						menuOpen_Call(newXML);

						// The reload recreates all tree nodes, so the selection is found again by
						// index.
						treeNetwork.SelectedNode = treeNetwork.Nodes[0].Nodes[groupIndex].Nodes[mySelectedNode_Index-1];
						treeNetwork.Select();
						mySelectedNode = treeNetwork.SelectedNode;
						buttonDeleteSelected.Enabled = true;

					} 
					else if(mySelectedNode_Index+1 < treeNetwork.Nodes[0].Nodes[groupIndex].Nodes.Count) 
					{

						for(int i = 0; i < mySelectedNode.GetNodeCount(true); i++ ) 
						{
							treeNetwork.Nodes.Remove(mySelectedNode.FirstNode);
						}

						mySelectedNode.Remove();
						buttonDeleteSelected.Enabled = false;

						XmlDocument newXML2 = saveXMLFile_Call();
						menuOpen_Call(newXML2);
		
						// After a middle deletion, the old index now holds the following entry.
						treeNetwork.SelectedNode = treeNetwork.Nodes[0].Nodes[groupIndex].Nodes[mySelectedNode_Index];
						treeNetwork.Select();
						mySelectedNode = treeNetwork.SelectedNode;
						buttonDeleteSelected.Enabled = true;
					}
				}

			}
		}

		/// <summary>
		/// Opens the help file named by the help provider.
		/// </summary>
		private void quickstartGuideToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			Help.ShowHelp(this, helpProvider1.HelpNamespace);
		}

		/// <summary>
		/// These MouseMove handlers copy the hovered item's tooltip text into the status bar.
		/// </summary>
		private void redesignOnParameterUpdateToolStripMenuItem_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			statusBar1.Text = redesignOnParameterUpdateToolStripMenuItem.ToolTipText;
		}

		private void newToolStripMenuItem_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			statusBar1.Text = newToolStripMenuItem.ToolTipText;
		}

		private void openToolStripMenuItem_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			statusBar1.Text = openToolStripMenuItem.ToolTipText;
		}

		private void saveToolStripMenuItem_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			statusBar1.Text = saveToolStripMenuItem.ToolTipText;
		}

		private void flipYAxisToolStripMenuItem1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			statusBar1.Text = flipYAxisToolStripMenuItem1.ToolTipText;
		}

		private void designToolStripMenuItem_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			statusBar1.Text = designToolStripMenuItem.ToolTipText;
		}

		private void aboutToolStripMenuItem_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			statusBar1.Text = aboutToolStripMenuItem.ToolTipText;
		}

		/// <summary>
		/// Trackbar tooltips live in `toolTip1`, not on the control, so they are read with
		/// `GetToolTip`.
		/// </summary>
		private void utilSlackParamBar_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			statusBar1.Text = toolTip1.GetToolTip(utilSlackParamBar);
		}

		private void alphaParamBar_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			statusBar1.Text = toolTip1.GetToolTip(alphaParamBar);
		}

		private void comboLineType_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			statusBar1.Text = toolTip1.GetToolTip(comboLineType);
		}

		private void saveBitmapToolStripMenuItem_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			statusBar1.Text = saveBitmapToolStripMenuItem.ToolTipText;

		}

		private void fileToolStripMenuItem_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			statusBar1.Text = fileToolStripMenuItem.ToolTipText;
		}

		#endregion Events

		#region Menus
		/* ********************************************************************* */
		//	the main method -- entry to the initial form
		[STAThread]
		static void Main() 
		{
			// Any exception that escapes the message loop is caught here, reported in a dialog,
			// and followed by an exit.
			try
			{
				Application.EnableVisualStyles();
				Application.Run(new MainForm());
			}
			catch( Exception ex )
			{	
				MessageBox.Show("There was an unexpected exception generated by the application that can't be handled.  The exact message contained in the exception was:\n\n"+ex.Message
					+ "\nPlease make a note of this and send it, plus the network definition you are working on to the Module Leader."
					+ "  In the meantime, please try adjusting your traffic and co-ordinate values and try again.", "daltevikNET Error", MessageBoxButtons.OK, MessageBoxIcon.Hand );
				Application.Exit();
			}
		}
		/* END OF METHOD */

		private void memberFormClosing(object sender, CancelEventArgs e)
		{
			// Closing goes ahead only on Yes. A No answer cancels the close event.
			DialogResult mResult = MessageBox.Show("Close Application: Are you sure?","Confirm",MessageBoxButtons.YesNo,MessageBoxIcon.Question);
			e.Cancel = (mResult == DialogResult.No);
		}

		// design tree based on MENTOR algorithm
		// main driver for MENTOR routing  algorithm
		private void Mentor(int lineType, double cap, double wParm, double rParm, 
			double dParm, double alpha, string FDXflag, double slack)
		{
			// Runs the full design. It rebuilds the matrices, picks a centre node, grows a tree in
			// which alpha trades total cost against path cost from the centre, routes every node
			// pair over the tree, then adds direct links wherever the routed traffic fills enough
			// line capacity. On any exception it reports the error and clears the network.
			try 
			{
				// Previous links and multipliers are cleared so each run starts from the tree
				// alone.
				network.ClearResults();

				// first build the distance and requirements matrices
				BuildDistanceMatrix();  
				// Order matters: traffic needs `DistMax` from the distance step, and the cost step
				// needs distances.
				BuildTrafficMatrix(); 
				BuildCostMatrix();   //builds the cost matrix for the MENTOR algorithm

				int num_nodes = network.NumberOfNodes;	// convenience for the number of nodes
				// Each node's total traffic in both directions is the weight `SetMedian` uses.
				double[] nodeTraffic = new double[num_nodes];		//total traffic to and from each node
				int init_cent = 0;							// initial center node for MENTOR algorithm
				string[] not_connected = new string[num_nodes];   //flags showing whether or not a node has been connected
				int work = 0;
				bool[] labelled = new bool[num_nodes];		//for the minimum spanning tree computation
				double[] Link_cost = new double[num_nodes];	//distance of root node to all others for spanning tree
				// Sentinel larger than any real cost. A search that finds nothing leaves `temp` at
				// this value and ends the tree growth loop.
				double verybig = 999999999.0; 
				double temp = verybig;

				for (int i = 0; i < num_nodes; i++)
				{
					labelled[i] = false;            //'labelled' is a matrix of falses, all nodes must be labelled
				}
				int count = 0;
				// Pairs are encoded as n × low + high, so an array of n² holds every ordered
				// pair's slot.
				int num_pairs = num_nodes * num_nodes;	//max number of node pairs
				int[] pair = new int[num_pairs];
				int[] length = new int[num_pairs];		//number of pairs routed over each node pair
				int s1 = 0;								//node next to the second node on the way to the first
				int s2 = 0;								//node next to the first node on the way to the second
				int[,] path_start = new int[num_nodes,num_nodes];	/* tree path matrix */
				int intermediate = 0;
				int[,] node_index = new int[num_nodes,num_nodes];	/* intermediate node for each node pair */
				int[] end1 = new int[num_pairs];		/* first pair the traffic is moved onto */
				int[] end2 = new int[num_pairs];		/* second pair the traffic is moved onto */
				int i1 = 0, i2 = 0;
				int num_seq = 0;						/* number of pairs in the sequence */
				int count3 = 0;
				int[] ind_pair = new int[num_pairs];	/* sequence in which the pairs are processed */
				int next = 0;
				double[,] traffic = new double[num_nodes,num_nodes];	/* requirements still to be routed */
				// Number of unordered node pairs, n(n−1)/2, which bounds how many sequence entries
				// the capacity step visits.
				int num_links = num_nodes * (num_nodes - 1) / 2;
				double forward = 0.0, reverse = 0.0;	/* for FDX links */
				int ratio = 0;
				int num_ind = 0;						/* number of links added */
				int exch;

				// A requirement x→y counts toward both x and y.
				for (int x = 0; x < num_nodes; x++)
				{		//sum the traffic to and from each node
					for (int y = 0; y < num_nodes; y++)
					{
						nodeTraffic[x] += network.GetRequirements(x,y);
						nodeTraffic[y] += network.GetRequirements(x,y);
					}
				}

				// With flag 0, every node is scored whatever its flags say.
				init_cent = SetMedian(0,lineType,not_connected,nodeTraffic);   //both centers must be potential hubs in network (have traffic to route)

				// Marks every node as eligible ("B") before the flagged call below.
				for (int x = 0; x < num_nodes; x++)
					not_connected[x] = "B";        //set all nodes free to connect onto network

				// With all nodes marked, this call scores the same set and picks the node with the
				// lowest traffic-weighted cost to all others as the centre.
				init_cent = SetMedian(1,lineType,not_connected,nodeTraffic);
				work = 0;

				// Until improved, every node hangs directly off the centre.
				for (int x = 0; x < num_nodes; x++)
				{
					network.SetPred(x,init_cent);   //every node starts connected to the center
				}

				// Initial joining cost for each node is its direct link cost to the centre.
				for (int x = 0; x < num_nodes; x++)
				{
					Link_cost[x] = network.GetCosts(lineType)[x,init_cent];   //sets array for costs of links to design center
				}
	    
				// Prim-style growth: the centre starts in the tree, and each pass adds the
				// cheapest unlabelled eligible node.
				labelled[init_cent] = true;  //flags node as permanently connected. should just be the single central node
				do { //Whilst there are non-labelled nodes and all nodes can be reached
					temp = verybig;    //initialise following search loops
					for (int x = 0; x < num_nodes; x++)
					{
						// Picks the unlabelled node with the lowest current joining cost, with
						// ties going to the lower index.
						if (not_connected[x] == "B" && labelled[x] == false && Link_cost[x] < temp) 
						{
							work = x;    //sets node to be joined
							temp = Link_cost[x];   //new cost to join MENTOR tree
						}
					} 
	        
					if (temp != verybig)
					{    //sets node to MENTOR tree
						labelled[work] = true;
						for (int x = 0; x < num_nodes; x++)
						{    //Update route costs to join MENTOR Tree
							// Alpha blends the tree types. With alpha 0 this is plain Prim, giving
							// the cheapest spanning tree. With alpha 1 the joining cost includes
							// the whole path cost from the centre, giving a shortest-path tree.
							// Example: alpha 0.4, Link_cost[work] 50, cost[x,work] 30 gives 0.4 ×
							// 50 + 30 = 50, which replaces a current 60 and makes work the
							// predecessor of x.
							if (labelled[x] == false && Link_cost[x] > alpha * Link_cost[work] + network.GetCosts(lineType)[x,work])
							{
								Link_cost[x] = alpha * Link_cost[work] + network.GetCosts(lineType)[x,work];
								network.SetPred(x,work);
							}
						}
					}
				} while (temp != verybig);
	     
				// Builds `seq`, an ordering in which every node comes after its predecessor. Later
				// steps walk nodes parent-first using it.
				int count2 = 0;    //set up path tracing
				int[] seq = new int[num_nodes];    //holds sequence of nodes
				int[,] pl = new int[num_nodes,num_nodes];	/* costs between ancestral nodes */ 
				for (int x = 0; x < num_nodes; x++)
				{
					labelled[x] = false;            //'labelled' is a matrix of falses, all nodes must be labelled
				}
				labelled[init_cent] = true;  //sets initial node to true
				count2 = count2 + 1;
				seq[count2-1] = init_cent;

				//to proceed, each node must: have a predecessor, and itself be labelled.
				//each node that pertains to these is then extended by one.
				while(count2 < num_nodes)
				{
					// Each sweep labels nodes whose predecessor is already labelled. Sweeps repeat
					// until all n nodes are in `seq`, which relies on every predecessor chain
					// reaching the centre.
					for (int x = 0; x < num_nodes; x++)
					{
						if ((labelled[x] == false) && (labelled[network.GetPred(x)] == true)) 
						{
							labelled[x] = true;          //sets node x as labelled
							count2 = count2 + 1;          //count2 = # labelled nodes
							seq[count2-1] = x;        //seq[] sets up the sequence of labelling
						}
					}
				}// end of while

				//calculate ancestral distances here
				for (int x = 0; x < num_nodes; x++)
				{
					// Fills ancestral path costs: the cost from `start1` to each earlier node in
					// `seq` is its parent's cost plus the `start1`→parent link cost, rounded to an
					// integer and stored symmetrically.
					int start1 = seq[x];			
					int start2 = network.GetPred(start1);	
					pl[x,start1] = 0;
					for(int y = 0; y < x; y++)
					{
						int finish = seq[y];	
						pl[start1,finish] = pl[start2,finish] + Convert.ToInt32(network.GetCosts(lineType)[start1,start2]);
						pl[finish,start1] = pl[start1,finish];
					}
				}

				// `path_start[x,y]` ends up as y's neighbour on the tree path from y toward x.
				// Rows start as y's predecessor, which is correct whenever the path leaves y
				// upward.
				for (int x = 0; x < num_nodes; x++)
				{
					for (int y = 0; y < num_nodes; y++)
					{
						path_start[x,y] = network.GetPred(y);   //sets up path matrix
					}
					path_start[x,x] = x;      //flags no predecessor for a node
				}
	    
				// For the ancestors of x, the entry is overwritten with the child that leads back
				// down toward x. Each chain is walked from x up to the centre.
				for (int x = 0; x < num_nodes; x++)
				{
					if (x != init_cent)
					{
						int path = network.GetPred(x);               //next node in path tracing
						path_start[x,path] = x;
						while (path != init_cent)
						{    //keep laying next node in path until arive at design center
							count3 = network.GetPred(path);
							path_start[x,count3] = path;
							path = count3;
						}
					}
				}

				// Lists all n² ordered pairs in encoded form, so each unordered pair appears twice
				// and each diagonal pair once. `length` counts how many pairs will route over each
				// pair.
				count = 0;        //set up arc, or node pair list
				for (int x = 0; x < num_nodes; x++)
				{
					for (int y = 0; y < num_nodes; y++)
					{
						if (x < y)
						{
							// Example: n = 5, nodes 1 and 3 encode as 5 × 1 + 3 = 8 from either
							// order.
							pair[count] = (num_nodes*x) + y;  //row, then column
						}
						else
						{
							pair[count] = (num_nodes*y) + x;  //pair matrix holds both from - to and to - from in row/column format
						}
						length[count] = 0;  //length is matrix of zeros
						count = count + 1;
					}
				}
	    
				// For each pair, chooses one intermediate node to route through. -1 means the two
				// nodes are adjacent in the tree, which includes the diagonal.
				for (int x = 0; x < count; x++)
				{      //count = number of pairs
					int ii1 = pair[x] / num_nodes;    //ii1 is node placed first, ii2 second
					int ii2 = pair[x] % num_nodes;
					s1 = path_start[ii1,ii2];
					s2 = path_start[ii2,ii1];
					// `s1` is ii2's neighbour toward ii1, and `s2` is ii1's neighbour toward ii2.
					// If `s1` is ii1 itself, the nodes share a tree link. If `s1` equals `s2`, one
					// node lies between them. Otherwise the cheaper two-hop detour is taken.
					if (s1 == ii1)         //nodes are next to each other in the tree
					{
						intermediate = -1;
					}   //-1 indicates none left
					else if (s1 == s2)            //if same neighbour might as well route through it
					{
						intermediate = s1;
					}
					else if ((network.GetCosts(lineType)[ii1,s1] + network.GetCosts(lineType)[s1,ii2]) <= (network.GetCosts(lineType)[ii1,s2] + network.GetCosts(lineType)[s2,ii2]))
					{   //otherwise, sum costs of connecting via s1 or s2 and pick cheapest
						intermediate = s1;
					}
					else
					{
						intermediate = s2;
					}    
					// `node_index` remembers the chosen intermediate for the capacity step, where
					// it becomes `exch`.
					node_index[ii1,ii2] = intermediate;
					if (intermediate == -1)
					{        //indeterminate path
						end1[pair[x]] = -1;
						end2[pair[x]] = -1; 		/* no end nodes */
					}
					else
					{
						// `end1` and `end2` are the two shorter pairs (ii1, intermediate) and
						// (intermediate, ii2) that this pair's overflow moves onto. Their `length`
						// counts grow for each pair that feeds them.
						if (ii1 < intermediate)
							i1 = num_nodes * ii1 + intermediate;
						else
							i1 = num_nodes * intermediate + ii1;
						end1[pair[x]] = i1;
						length[i1] = length[i1] + 1;

						if (ii2 < intermediate)
							i2 = num_nodes * ii2 + intermediate;
						else
							i2 = num_nodes * intermediate + ii2;

						end2[pair[x]] = i2;
						length[i2] = length[i2] + 1;
					}
				}

				// Starts the processing order with the pairs nothing else routes over.
				for (int x = 0; x < count; x++)
				{	//start with the pairs nothing else is routed over
					count3 = pair[x];
					if (length[count3] == 0)
					{
						ind_pair[num_seq] = count3;
						num_seq++;
					}
				}

				// A pair is appended once the last pair feeding it has been taken from the queue,
				// so a pair always follows every pair that pushes traffic onto it.
				while (next < num_seq)
				{	//add a pair once everything routed over it is in the sequence
					int current = ind_pair[next];
					next++;
					int end = end1[current];
					// A `length` of 1 when reached means this is the last pair still feeding
					// `end`; otherwise the count is just lowered.
					if (end >= 0 && length[end] == 1)
					{
						ind_pair[num_seq] = end;
						num_seq++;
					}
					else if (end != -1)
					{
						length[end] = length[end] - 1;
					}
					end = end2[current];
					if (end >= 0 && length[end] == 1)
					{
						ind_pair[num_seq] = end;
						num_seq++;
					}
					else if (end != -1)
					{
						length[end] = length[end] - 1;
					}
				}

				// A capacity of 0, for example with the utilisation slider at 0, adds no links,
				// and the design stays the bare tree.
				if (cap > 0.0)
				{	/* Fill trunk network with time critical circuits */
					for (int i=0; i<num_nodes; i++)
					{
						for (int j=0; j<num_nodes; j++)
						{
							traffic[i,j] = network.GetRequirements(i,j);
						}
					}
					// Walks pairs in dependency order on a working copy of the requirements.
					// Traffic not carried directly is added to the two hops through `exch`.
					for (int x = 0; x < num_links; x++)
					{
						int ii1 = ind_pair[x] / num_nodes;		/*current sending node*/
						int ii2 = ind_pair[x] % num_nodes;		/*current receiving node*/
						exch = node_index[ii1,ii2];
						// With flag "F", each direction can use the full line capacity, so the
						// larger direction decides the line count; otherwise both directions are
						// summed.
						if(FDXflag == "F")
						{
							forward = Math.Max(traffic[ii1,ii2],traffic[ii2,ii1]);
						}
						else
						{
							forward = traffic[ii1,ii2] + traffic[ii2,ii1];
						}
						// Whole lines come from floor(traffic ÷ capacity), and `forward` keeps the
						// remainder. Example: 2500 with capacity 1000 gives ratio 2 and remainder
						// 500.
						if(forward >= cap)
						{
							ratio = Convert.ToInt32(Math.Floor(forward / cap));
							forward = forward - (ratio * cap);	// round down and compute remainder
						}
						else
						{
							ratio = 0;
						}
						// One more line is added if the nodes are tree neighbours with leftover
						// traffic, or if the leftover reaches (1 − slack) × capacity. Example:
						// slack 0.4 and capacity 1000 give a threshold of 600, so 700 adds a line
						// and 500 does not.
						if((exch == -1 && forward > 0) || (forward >= (1.0 - slack) * cap))
						{
							ratio = ratio + 1;
							reverse = 0.0;
							forward = 0.0;
						}
						else
						{
							// When no extra line is added, each direction keeps its own residual
							// after the whole lines: `reverse` for ii1→ii2 and `forward` for
							// ii2→ii1.
							reverse = Math.Max(0.0,traffic[ii1,ii2] - (ratio * cap));	// residual from multiplexing
							forward = Math.Max(0.0,traffic[ii2,ii1] - (ratio * cap));	// residual from multiplexing
						}
						// `num_ind` is the 1-based count of links added so far, passed as the
						// multiplier's index.
						if(ratio > 0)
						{	//add the link
							network.AddNewLink(new Link(ii1,ii2));
							num_ind = num_ind + 1;					//number of links added to network
							network.AddLinkMult(ratio,num_ind);		// index into the multiplier array
						}
						// Uncarried traffic is routed over the two hops via the intermediate.
						// Those pairs appear later in the sequence, so they see this extra load.
						if(reverse > 0.0)
						{
							traffic[ii1,exch] = traffic[ii1,exch] + reverse;
							traffic[exch,ii2] = traffic[exch,ii2] + reverse;
						}
						if(forward > 0.0)
						{
							traffic[ii2,exch] = traffic[ii2,exch] + forward;
							traffic[exch,ii1] = traffic[exch,ii1] + forward;
						}
					}
				}
			}
			catch(Exception exMENTOR)
			{	
				// Any failure during the design is reported, and the network is cleared so no
				// half-built design is drawn.
				MessageBox.Show("There was an exception generated by the MENTOR design code.  The exact message contained in the exception was:\n\n"+exMENTOR.Message+"  AND  "+exMENTOR.Data
					+ "\nPlease make a note of this and send it, plus the network definition you are working on to the Module Leader."
					+ "  In the meantime, please try adjusting your traffic and co-ordinate values and try again.", "daltevikNET Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				ClearNetworkNoPrompt();
			}

		}
		/* END OF METHOD */

		// clear the network after asking the user
		private void ClearNetwork()
		{
			// Asks first, and clears only on Yes.
			if(MessageBox.Show("Clear network and start again: Are you sure?","Confirm",MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.Yes)
			{
				ClearNetworkNoPrompt();
			}
		}

		// clear the network and the design parameters
		private void ClearNetworkNoPrompt()
		{
			// Full clear, which also zeroes the alpha and utilisation sliders.
			ResetNetwork("Clearing out network data", true);
		}

		// clear the network but keep the design parameters
		private void RefreshNetworkNoPrompt()
		{
			// Clears the data but keeps the slider values, so a rebuilt tree can be redesigned
			// with the same settings.
			ResetNetwork("Refreshing network data", false);
		}

		// drop all network data and return the form to its unloaded state
		private void ResetNetwork(string statusText, bool resetParameters)
		{
			// Puts the form back to its no-network state. A fresh `network` and fresh scratch
			// objects replace the old ones, the tree, combo box and drawing are emptied, and
			// design controls are disabled until the next load.
			statusBar1.Text = statusText;
			network = new Network();
			tempNode = new Node();
			tempLine = new LineType();
			lines = 0;
			nodes = 0;
			mainDisplay.Image = null;
			mainDisplay.Update();
			treeNetwork.Nodes.Clear();
			saveBitmapToolStripMenuItem.Enabled = false;
			comboLineType.Items.Clear();
			// Setting the bar values here fires their ValueChanged handlers, which updates the
			// labels.
			if (resetParameters)
			{
				utilSlackParamBar.Value = 0;
				alphaParamBar.Value = 0;
			}
			tabInfo.SelectedIndex = 0;
			mainDisplay.BackColor = Color.Transparent;
			networkTitle.BackColor = Color.Transparent;
			networkTitle.Text = "";
			statusBar1.Text = "Ready.";
			// Leaving `designDone` true would let `DrawNetwork` draw links from a network that no
			// longer has any.
			designDone = false;
			designToolStripMenuItem.Enabled = false;
			radioMult.Enabled = false;
			radioUtil.Enabled = false;
			radioCosts.Enabled = false;
		}

		private void menuClose_Click(object sender, System.EventArgs e)
		{
			// Clears only after the user confirms.
			ClearNetwork();
		}

		private void redesignOnParameterUpdateToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Toggles whether slider moves and tree edits re-run the design automatically. It
			// redraws only when a network is loaded.
			if (redesignOnParameterUpdateToolStripMenuItem.Checked == true)
			{
				redesignOnParameterUpdateToolStripMenuItem.Checked = false;
			}
			else
			{
				redesignOnParameterUpdateToolStripMenuItem.Checked = true;
			}
			if(network.NumberOfNodes > 0)
				DrawNetwork();
		}

		private void menuExit_Click(object sender, System.EventArgs e)
		{			
			Close();

		}

		private void aboutMenu_Click(object sender, System.EventArgs e)
		{
			// Shown modally, so the main form waits until it closes.
			Form minfo = new About();
			minfo.ShowInTaskbar = false;
			minfo.ShowDialog();
		}

		private void menuMENTOR_Click(object sender, System.EventArgs e)
		{	
			// Same capacity and slack derivation as the slider handlers. Example: slider 80 with
			// Linespeed 1000 gives capacity 800 and slack 0.2.
			double capacity = ((Convert.ToDouble(utilSlackParamBar.Value) / 100) * network.GetLineType(comboLineType.SelectedIndex).Linespeed);
			double slack = 1.0 - ((Convert.ToDouble(utilSlackParamBar.Value)) / 100);
			int utilcomboindex = comboLineType.SelectedIndex;

			// From the Design tab the slider settings are used. From any other tab, the Design tab
			// is selected and a fixed capacity of 5,000,000 with zero slack is used.
			if(tabInfo.SelectedIndex == 1)
			{
				Mentor(utilcomboindex,capacity,1.0,0.4,0.2,(Convert.ToDouble(alphaParamBar.Value) / 100.0),"F",slack);
				designDone = true;
				DrawNetwork();
			}
			else
			{
				tabInfo.SelectedIndex = 1;
				Mentor(utilcomboindex,5000*1000,1.0,0.4,0.2,(Convert.ToDouble(alphaParamBar.Value) / 100.0),"F",0.0);
				designDone = true;
				DrawNetwork();
			}
		}
		/* END OF METHOD */

		// the design button does the same as the design menu
		private void buttonDesignMENTOR_Click(object sender, System.EventArgs e)
		{
			// Delegates to the menu handler so both triggers behave the same.
			menuMENTOR_Click(sender, e);
		}

		// reset the network
		private void menuNew_Click(object sender, System.EventArgs e)
		{
			// The help picture is hidden so the new network's drawing can be seen.
			pictureBoxHelp1.Hide();

			// open a form to input a new network
			if(!(MessageBox.Show("Clear network and start again: Are you sure?","Confirm",MessageBoxButtons.YesNo,MessageBoxIcon.Question)== DialogResult.No))
			{
				// The input form is shown non-modally, so this method returns while it stays open.
				ClearNetworkNoPrompt();
				NetworkInput nf = new NetworkInput();
				nf.Show();
			}

		}
		/* END OF METHOD */

		// open a network definition
		private void menuOpen_Click(object sender, System.EventArgs e)
		{
			pictureBoxHelp1.Hide();

			// Loading always starts from a cleared network, and cancelling here keeps the current
			// one.
			if(!(MessageBox.Show("Clear network and start again: Are you sure?","Confirm",MessageBoxButtons.YesNo,MessageBoxIcon.Question)== DialogResult.No)) {
				ClearNetworkNoPrompt();
				string fileNameOpen="";
				// The filter offers XML first, with an all-files fallback.
				FileDialog fileDialogOpen = new OpenFileDialog();
				fileDialogOpen.Filter = "XML Files (*.xml)|*.xml|All Files (*.*)|*.*";
				fileDialogOpen.DefaultExt="xml";
				DialogResult resultOpen = fileDialogOpen.ShowDialog();
				if (resultOpen == DialogResult.OK)
				{
					try
					{
						fileNameOpen = fileDialogOpen.FileName;
						// Parsing fills `network`, `nodes` and `lines`, and throws
						// `FormatException` or `OverflowException` on bad numbers. Those are
						// caught below.
						CreateXMLTree(fileNameOpen);

						// Copies the parsed nodes and line types into a `Network` created with
						// exact counts, then swaps it in.
						int numNodes = nodes;
						int numLinetypes = lines;
						Network tempNetwork = new Network(numNodes,numLinetypes);					
						tempNetwork.Title = network.Title;						
						for(int i = 0; i < numNodes; i++){
							tempNetwork.AddNewNode(network.GetNode(i));
						}						
						for(int i = 0; i < numLinetypes; i++){
							tempNetwork.AddLineType(network.GetLineType(i));
						}						
						network = tempNetwork;												
						try 
						{
							// If the file defined no line types, selecting index 0 throws
							// `ArgumentOutOfRangeException`, and the load is undone.
							for(int i = 0; i < network.NumberOfLineTypes; i++)
							{
								comboLineType.Items.Add(network.GetLineType(i).LineRef);
							}
							// Selecting index 0 also fires the combo's change handler, so a draw
							// happens here as well.
							comboLineType.SelectedIndex = 0;
							DrawNetwork();
							saveBitmapToolStripMenuItem.Enabled = true;
							designToolStripMenuItem.Enabled = true;
							radioMult.Enabled = true;
							radioUtil.Enabled = true;
							radioCosts.Enabled = true;
						}
						catch(ArgumentOutOfRangeException)
						{
							MessageBox.Show("There appears to be no LineTypes defined in the loaded file!  File NOT loaded.", "Problem", MessageBoxButtons.OK, MessageBoxIcon.Warning);
							ClearNetworkNoPrompt();
						}

					}
					catch (FormatException)
					{
						// Non-numeric text in a numeric field ends up here.
						MessageBox.Show("There was a problem loading the file, most probably you have some text where a number is required.  Check the file carefully and try again.", "Problem", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						ClearNetworkNoPrompt();
					}
					catch (OverflowException)
					{
						MessageBox.Show("When attempting to draw the network, daltevikNET encountered a co-ordinate with a value that is much too large.  Reduce the value and try and again", "Problem", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						ClearNetworkNoPrompt();
					}

					// The add buttons are enabled whenever a file was chosen, including after a
					// failed load.
					buttonAddLinetype.Enabled = true;
					buttonAddNode.Enabled = true;
				}
			}
		}
		/* END OF METHOD */

		// Place the results of the MENTOR design into the tree structure
		private void menuOpen_Call(XmlDocument xDoc)
		{
			// Rebuilds everything from an in-memory document after a tree edit. It keeps the
			// slider values, reloads like a file open, and re-runs the design when auto-redesign
			// is on.
			RefreshNetworkNoPrompt();

			try 
			{
				// Parsing the document recounts `nodes` and `lines` from zero, because
				// `RefreshNetworkNoPrompt` reset them.
				CreateXMLTree(xDoc);

				// Same copy-and-swap into a `Network` created with exact counts as the file open
				// path.
				int numNodes = nodes;
				int numLinetypes = lines;
				Network tempNetwork = new Network(numNodes,numLinetypes);
				tempNetwork.Title = network.Title;
				for(int i = 0; i < numNodes; i++){
					tempNetwork.AddNewNode(network.GetNode(i));
				}						
				for(int i = 0; i < numLinetypes; i++){
					tempNetwork.AddLineType(network.GetLineType(i));
				}						
				network = tempNetwork;								

				try 
				{
					for(int i = 0; i < network.NumberOfLineTypes; i++)
					{
						comboLineType.Items.Add(network.GetLineType(i).LineRef);
					}
					comboLineType.SelectedIndex = 0;
					DrawNetwork();
					saveBitmapToolStripMenuItem.Enabled = true;
					designToolStripMenuItem.Enabled = true;
					radioMult.Enabled = true;
					radioUtil.Enabled = true;
					radioCosts.Enabled = true;
				}
				catch(ArgumentOutOfRangeException)
				{
					MessageBox.Show("There appears to be no LineTypes defined in the loaded file!  File NOT loaded.", "Problem", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					ClearNetworkNoPrompt();
				}

			}
			catch (FormatException)
			{
				MessageBox.Show("There was a problem loading the file, most probably you have some text where a number is required.  Check the file carefully and try again.", "Problem", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				ClearNetworkNoPrompt();
			}
			catch (OverflowException)
			{
				MessageBox.Show("When attempting to draw the network, daltevikNET encountered a co-ordinate with a value that is much too large.  Reduce the value and try and again", "Problem", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				ClearNetworkNoPrompt();
			}

			// The design menu item is enabled only if the reload succeeded, so an edit redesigns
			// only a valid network.
			if(designToolStripMenuItem.Enabled ==true && (redesignOnParameterUpdateToolStripMenuItem.Checked == true))                        //check to see if the network has been designed yet
			{
				double capacity = ((Convert.ToDouble(utilSlackParamBar.Value) / 100) * network.GetLineType(comboLineType.SelectedIndex).Linespeed);
				double slack = 1.0 - ((Convert.ToDouble(utilSlackParamBar.Value)) / 100);
				int utilcomboindex = comboLineType.SelectedIndex;

				Mentor(utilcomboindex,capacity,1.0,0.4,0.2,(Convert.ToDouble(alphaParamBar.Value) / 100.0),"F",slack);
				designDone = true;
				DrawNetwork();
			}

			// Re-enables the add buttons that the reset path leaves untouched.
			buttonAddLinetype.Enabled = true;
			buttonAddNode.Enabled = true;
		}
		/* END OF METHOD */

		// Save the current network as a bitmap
		private void saveBitmapToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Saves the current drawing, taking the format from the file name's ending.
			string fileName = "";
			FileDialog fileDialog;
			fileDialog = new SaveFileDialog();
			fileDialog.Filter = "Portable Network Graphics (*.png)|*.png|Windows Bitmap (*.bmp)|*.bmp|JPEG Bitmap (*.jpg)|*.jpg";
			fileDialog.DefaultExt="bmp";
			DialogResult result = fileDialog.ShowDialog();
			if (result == DialogResult.OK)
			{
				fileName = fileDialog.FileName;
				// A copy of the displayed image is saved, so the display's own bitmap is left as
				// it is.
				Bitmap bmp = new Bitmap(mainDisplay.Image);

				// A name matching none of the three endings writes no file.
				if(fileName.EndsWith("png"))
				{
					bmp.Save(fileName, System.Drawing.Imaging.ImageFormat.Png);
				}
				else if(fileName.EndsWith("bmp"))
				{
					bmp.Save(fileName, System.Drawing.Imaging.ImageFormat.Bmp);
				}
				else if(fileName.EndsWith("jpg"))
				{
					bmp.Save(fileName, System.Drawing.Imaging.ImageFormat.Jpeg);
				}
				bmp.Dispose();
			}
			fileDialog.Dispose();
		}

		// Create a temporary XML document (when changes are made to the tree structure and not saved
		private XmlDocument makeTempXMLDoc()
		{
			// Turns the tree into an XML document through `callTempRecursive`. If the text does
			// not parse, it warns, clears the network, and returns an empty document.
			StringBuilder rawString = new StringBuilder();
			XmlDocument myXDoc = new XmlDocument();
			myXDoc.XmlResolver = null;

			//call the recursive method to convert tree into XML
			rawString = callTempRecursive(treeNetwork);

			string text = rawString.ToString();
			try 
			{
				// Parse failure resets everything rather than leaving a partly loaded tree.
				myXDoc.LoadXml(text);
			}
			catch (XmlException) 
			{
				MessageBox.Show("There appears to be an error.  Resetting", "Problem", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				ClearNetworkNoPrompt();
				myXDoc = new XmlDocument();
			}
			return myXDoc;
		 }

		// called by makeTempXMLDoc.  Recursive call iterating through the macro.
		private StringBuilder callTempRecursive(TreeView treeView1) 
		{
			// Builds the XML text for every top-level tree node into a `StringBuilder` and returns
			// it.
			StringBuilder rawStrBuilder = new StringBuilder();

			// The writer only passes raw text through to the builder, so the result is exactly
			// what `browseRecursive` produced.
			StringWriter stringWriter = new StringWriter( rawStrBuilder );
			XmlTextWriter xmlTextWriter = new XmlTextWriter( stringWriter );

			string myMacro = "";

			//get the treeView collection
			TreeNodeCollection localNodeCollection = treeView1.Nodes;

			//Iterate through the collection
			foreach(TreeNode localNode in localNodeCollection) 
			{
				//call the browse function on each node.
				//browse returns myMacro which should be appended to the localMacro
				browseRecursive(localNode,ref myMacro);
				//function browse is directly called to avoid code redundency
			}
			// Flushing before close makes sure all text has reached `rawStrBuilder` before it is
			// returned.
			xmlTextWriter.WriteRaw(myMacro);
			xmlTextWriter.Flush();
			xmlTextWriter.Close();

			return rawStrBuilder;
		}

		// Save the current XML tree structure as a temporary XML document (intended for use in daltevikNET -- data hidding and control purposes)
		private XmlDocument saveXMLFile_Call()
		{
			// Serialises the tree into an in-memory `XmlDocument` for the edit-and-reload cycle.
			// On a parse error it logs to the console and returns the document as created, without
			// content.
			XmlDocument myXDoc = new XmlDocument();
			myXDoc.XmlResolver = null;
			//get the macro
			string myMacro = "";

			TreeNodeCollection localNodeCollection = treeNetwork.Nodes;

			//Iterate through the collection
			foreach(TreeNode localNode in localNodeCollection) 
			{
				//call the browse function on each node.
				//browse returns myMacro which should be appended to the localMacro
				browseRecursive_Call(localNode,ref myMacro);

				//function browse is directly called to avoid code redundency
			}

			//write to memory using an XML Writer
			System.IO.MemoryStream memStream = new System.IO.MemoryStream();
			// The raw text is written into a memory stream, which is rewound so `Load` reads from
			// the start.
			XmlTextWriter xtWriter = new XmlTextWriter(memStream,System.Text.Encoding.UTF8);
			xtWriter.WriteRaw(myMacro);
			xtWriter.Flush();
			// Without this rewind `Load` would start at the end of the stream and find nothing.
			memStream.Position = 0;

			try {
				myXDoc.Load(memStream);
			} 
			catch (XmlException ex)
			{
				System.Console.WriteLine("help: " + ex.ToString());
			}
			return myXDoc;
		}

		// browse the tree and save the current tree as an xmldoc
		private void browseRecursive_Call(TreeNode treeNode, ref string myStr)
		{
			//if has sub nodes, then set the tag
			if (treeNode.Nodes.Count > 0)
			{
				// An entry with children becomes an element named after its label. A leaf becomes
				// text content, so a value always sits inside its field's element.
				myStr = myStr + "<" + treeNode.Text + ">";
			}
			else 
			{
				// Top-level leaf text is written without escaping. Deeper levels go through
				// `browseRecursive`, which escapes.
				myStr = myStr + treeNode.Text;
			}

			//Set the tag + visible name
			//if node has sub node call browse on each sub node
			foreach (TreeNode sub in treeNode.Nodes)
			{
				// Recursion continues through `browseRecursive`.
				browseRecursive(sub,ref myStr);
			}

			//execute end tags
			//if has sub nodes, then close the tag
			if (treeNode.Nodes.Count > 0)
			{
				myStr = myStr +"</"+treeNode.Text+">";
			}
			
		}
		/* END OF METHOD */

		// save an xml definition file
		private void menuSaveXMLFile_Click(object sender, System.EventArgs e)
		{
			SaveFileDialog sd = new SaveFileDialog();
			// The filter text tells the user that slider settings are not part of the saved file.
			sd.Filter = "XML (Network info only - no 'Alpha' or 'Utilisation' values saved) (*.xml)\"|*.xml";
			sd.AddExtension = true;
			DialogResult diaRes = sd.ShowDialog();
			string fileName = sd.FileName;

			// Cancel writes nothing.
			if (diaRes == DialogResult.OK)
			{
					
				//call the recursive method to convert tree into XML
				callRecursive(treeNetwork,fileName);

				return;
			}
		}

		// Write to XMLDoc with StringBuilder (called by SaveXMLFile)
		private void callRecursive(TreeView treeView1, string fileName) 
		{
			//get the macro
			string myMacro = "";

			//get the treeView collection
			TreeNodeCollection localNodeCollection = treeView1.Nodes;

			//Iterate through the collection
			foreach(TreeNode localNode in localNodeCollection) 
			{

				//call the browse function on each node.
				//browse returns myMacro which should be appended to the localMacro
				browseRecursive(localNode,ref myMacro);
				//function browse is directly called to avoid code redundency
			}

			//write to file using an XML Writer
			XmlTextWriter xtwNew = new XmlTextWriter(fileName,System.Text.Encoding.UTF8);
			// Indented formatting is set, but `WriteRaw` passes the prebuilt text through as it
			// is.
			xtwNew.Formatting = System.Xml.Formatting.Indented;
			xtwNew.WriteRaw(myMacro);
			xtwNew.Close();

			return;
		}

		// browse the tree and save the current tree (called by SaveXMLFile)
		private void browseRecursive(TreeNode treeNode, ref string myStr)
		{
			//if has sub nodes, then set the tag
			if (treeNode.Nodes.Count > 0)
			{
				// Example: a "Name" entry with child "A<B" produces `<Name>A&lt;B</Name>`. The
				// label becomes the element name and the leaf text is escaped so it cannot break
				// the markup.
				myStr = myStr + "<" + treeNode.Text + ">";
			}
			else 
			{
				myStr = myStr + System.Security.SecurityElement.Escape(treeNode.Text);
			}

			//Set the tag + visible name
			//if node has sub node call browse on each sub node
			foreach (TreeNode sub in treeNode.Nodes)
			{
				// Depth-first, so child elements appear in the same order as in the tree.
				browseRecursive(sub,ref myStr);
			}

			//execute end tags
			//if has sub nodes, then close the tag
			if (treeNode.Nodes.Count > 0)
			{
				// The closing tag mirrors the opening one only for entries that have children.
				myStr = myStr +"</"+treeNode.Text+">";
			}

		}
		/* END OF METHOD */

		private void menuyflip_Click(object sender, System.EventArgs e)
		{
				
		}

		/// <summary>
		/// Toggles the vertical flip and redraws if a network is loaded. `DrawNetwork` reads the
		/// check state for every node, link and label.
		/// </summary>
		private void flipYAxisToolStripMenuItem1_Click(object sender, System.EventArgs e)
		{
			if(flipYAxisToolStripMenuItem1.Checked == true)
			{
				flipYAxisToolStripMenuItem1.Checked = false;
			}
			else
			{
				flipYAxisToolStripMenuItem1.Checked = true;
			}
			if(network.NumberOfNodes > 0)
				DrawNetwork();
		}
		#endregion

		#region Form Management
		/// <summary>
		/// Lays out controls in proportion to the window. The diagram and title take about
		/// four-fifths of the width, and the tab panel takes the rest.
		/// </summary>
		protected override void OnResize(EventArgs e) 
		{
			base.OnResize(e);
			Rectangle client = this.ClientRectangle;
			networkTitle.Location = new System.Drawing.Point(0,0);
			// Integer division: a 792 px client width gives (792 / 5) × 4 − 5 = 627.
			networkTitle.Size = new Size((client.Width/5)*4 - 5,25);
			mainDisplay.Location = new System.Drawing.Point(0,25);
			// 47 px of height is kept for the title row and status bar.
			mainDisplay.Size = new Size((client.Width/5)*4 - 5, client.Height-47);
			tabInfo.Location = new System.Drawing.Point(mainDisplay.Size.Width+3,5);
			// The tab panel fills the remaining width and extends 20 px below the diagram.
			tabInfo.Size = new Size(client.Width - (mainDisplay.Size.Width+5), mainDisplay.Size.Height+20);
			// Widths inside the tabs are taken from the currently selected tab's client area.
			client = tabInfo.SelectedTab.ClientRectangle;
			treeNetwork.Location = new System.Drawing.Point(0,0);
			client = tabInfo.SelectedTab.ClientRectangle;
			groupAlpha.Width = client.Width - 10;
			groupAlpha.Location = new System.Drawing.Point(5,groupAlpha.Location.Y);
			groupUtilSlack.Width = client.Width - 10;
			groupUtilSlack.Location = new System.Drawing.Point(5,groupUtilSlack.Location.Y);
			alphaParamBar.Width = client.Width - 25;
			alphaParamBar.Location = new System.Drawing.Point(10,alphaParamBar.Location.Y);
			utilSlackParamBar.Width = client.Width - 25;
			utilSlackParamBar.Location = new System.Drawing.Point(10,utilSlackParamBar.Location.Y);
			comboLineType.Width = client.Width - 30;
			comboLineType.Location = new System.Drawing.Point(10,comboLineType.Location.Y);
			slackLabel.Location = new System.Drawing.Point(client.Width-80,slackLabel.Location.Y);
			slackParam.Location = new System.Drawing.Point(client.Width-80,slackParam.Location.Y);
			utilLabel.Location = new System.Drawing.Point(10,utilLabel.Location.Y);
			utilParam.Location = new System.Drawing.Point(10,utilParam.Location.Y);
			buttonDesignMENTOR.Location = new System.Drawing.Point(client.Width-80,buttonDesignMENTOR.Location.Y);
			client = tabInfo.SelectedTab.ClientRectangle;
			radioCosts.Location = new System.Drawing.Point(5,radioCosts.Location.Y);
			radioCosts.Width = client.Width - 10;
			radioMult.Location = new System.Drawing.Point(5,radioMult.Location.Y);
			radioMult.Width = client.Width - 10;
			radioUtil.Location = new System.Drawing.Point(5,radioUtil.Location.Y);
			radioUtil.Width = client.Width - 10;
			legendDisplay.Location = new System.Drawing.Point(5,legendDisplay.Location.Y);
			legendDisplay.Width = client.Width - 10;
			listResults.Location = new System.Drawing.Point(5,listResults.Location.Y);
			listResults.Width = client.Width - 10;
			// The results list gets whatever height remains below its fixed 300 px offset.
			listResults.Height = client.Height - 300;

			// Redraws at the new size only when there is a network to draw.
			if(network.NumberOfNodes > 0) 
			{
				if(mainDisplay.Height > 0 || mainDisplay.Width > 0)
				{
					DrawNetwork();
				}
			}
		}

		private void pictureBox1_Click(object sender, System.EventArgs e) 
		{
			// Placeholder click response that shows a fixed message.
			MessageBox.Show("Help Form...");
		}

		// populate tree (used by CreateXMLTree)
		private void PopulateTree(XPathNavigator xPath,TreeNode pos) 
		{
			// Recursively copies the XML under `xPath` into tree nodes beneath `pos`. Each text
			// value is also parsed into `tempNode` or `tempLine` according to the element holding
			// it. Text under a new element is attached via `treeNetwork.SelectedNode`, which the
			// recursion keeps pointing at the current parent.
			TreeNode child = new TreeNode();
			TreeNode child2 = new TreeNode();

			// Elements with no children add nothing, and the navigator is left where it is.
			if (!xPath.HasChildren)
				return;

			xPath.MoveToFirstChild();

			do { 
				switch (xPath.NodeType) 
				{
					// Each child element gets a tree node, and the recursion fills it.
					case XPathNodeType.Element: 
						treeNetwork.SelectedNode = pos;
						child.Text = xPath.Name;

						treeNetwork.SelectedNode.Nodes.Add(child);

						treeNetwork.SelectedNode = child;
						// The recursive call moves `xPath` down into the child, so this clone
						// restores the position at the child element so `MoveToNext` reaches its
						// sibling.
						XPathNavigator copy = xPath.Clone();

						PopulateTree(xPath,child);	//Recursion
						xPath = copy.Clone();
						// A new node object is needed for the next sibling; the old one is now
						// part of the tree.
						child = new TreeNode();
						break;

					// Text values are trimmed and added as leaves. `pos.Text` names the field the
					// value belongs to.
					case XPathNodeType.Text: 
						child2.Text = xPath.Value.Trim();
						treeNetwork.SelectedNode.Nodes.Add(child2);

						// The switch depends on field order within an entry: Name and Reference
						// start a new object, and Population and Linespeed commit it.
						switch(pos.Text) 
						{    
							case "NetNodes":
								break;
							case "Provider":
								break;
							case "Title":
								network.Title = child2.Text;
								break;
							case "Name":
								// A new node starts here, so fields that appear before "Name"
								// would be lost.
								tempNode = new Node();
								tempNode.Name = child2.Text;
								break;
							case "HorizontalPosition":
								tempNode.HCoOrd = Convert.ToDouble(child2.Text);
								break;
							case "VerticalPosition":
								tempNode.VCoOrd = Convert.ToDouble(child2.Text);
								break;
							case "TrafficIn":
								// Negative text throws `OverflowException` and non-numeric text
								// throws `FormatException`. Both are caught by the open handlers.
								tempNode.TrafficIn = Convert.ToUInt32(child2.Text);
								break;
							case "TrafficOut":
								tempNode.TrafficOut = Convert.ToUInt32(child2.Text);
								break;
							case "Population":
								// Population is the last field of a node, so the node is added to
								// the network and counted here.
								tempNode.Population = Convert.ToInt32(child2.Text);
								network.AddNewNode(tempNode);
								nodes = nodes + 1;
								break;
							case "Reference":
								// A new line type starts here. "Provider" values are kept in the
								// tree only.
								tempLine = new LineType();
								tempLine.LineRef = child2.Text;
								break;
							case "FixedCost":
								tempLine.FixedCost = Convert.ToInt32(child2.Text);
								break;
							case "VariableCost1":
								tempLine.DistCost1 = Convert.ToDouble(child2.Text);
								break;
							case "VariableCost2":
								tempLine.DistCost2 = Convert.ToDouble(child2.Text);
								break;
							case "Distance":
								tempLine.Distance = Convert.ToDouble(child2.Text);
								break;
							case "Linespeed":
								tempLine.Linespeed = Convert.ToDouble(child2.Text);
								// Linespeed is the last field of a line type, so the line type is
								// added and counted here.
								network.AddLineType(tempLine);
								lines = lines + 1;
								break;
							default:
								break;
						}
						// A new leaf object is needed for the next text value.
						child2 = new TreeNode();
						break;

					default:
						break;
				}
			}
			while (xPath.MoveToNext());

			// Restores the selection to this level's parent, so the caller's next text value
			// attaches at the right place.
			treeNetwork.SelectedNode = pos;
		}

		private void radioCosts_CheckedChanged(object sender, System.EventArgs e)
		{
			// Each view-mode radio handler just redraws; the design itself is unchanged.
			DrawNetwork();
		}

		private void radioMult_CheckedChanged(object sender, System.EventArgs e)
		{
			DrawNetwork();
		}

		private void radioUtil_CheckedChanged(object sender, System.EventArgs e)
		{
			DrawNetwork();
		}
		#endregion

		//picks the node with the lowest traffic weighted cost to all other nodes
		private int SetMedian(int flag, int lineType, string[] bkbn, double[] weights)
		{
			// Returns the index of the node with the lowest sum of cost × weight to every other
			// node. With flag 0 all nodes are considered; otherwise only those marked "B".
			int num_nodes = network.NumberOfNodes;
			// Starting value near the top of the `ulong` range, so the first scored node always
			// becomes the choice.
			ulong best = 9999999999999999999;
			ulong count = 0;
			int choice = 0;

			for (int i = 0; i < num_nodes; i++)
			{                  //compute 'flows' to all other nodes
				// Example: costs from node i of [0, 10, 20] with weights [5, 1, 1] score 0 + 10 +
				// 20 = 30. Each product is rounded to the nearest integer before it is added.
				if (flag == 0 || bkbn[i] == "B")
				{
					count = 0;
					for (int j = 0; j < num_nodes; j++)
					{
						count = count + Convert.ToUInt64(network.GetCosts(lineType)[i,j] * weights[j]);   
					}
					// A strict less-than keeps the lowest index when scores tie.
					if (count < best)
					{
						best = count;   //'best' is best choice so far
						choice = i;     //choice is this node reference
					}
				}
			}
			return choice;
		}

		private void treeNetwork_AfterSelect(object sender, TreeViewEventArgs e)
		{
		}
		
		private void treeNetwork_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Returns null when the click is on empty space. The delete handlers check for that
			// and for the entry's label.
			mySelectedNode = treeNetwork.GetNodeAt(e.X,e.Y);
			// The button is enabled on any click, and the delete handler decides whether the
			// selection qualifies.
			buttonDeleteSelected.Enabled = true;
		}

		// double click a node on the treeview to edit
		private void treeNetwork_DoubleClick(object sender, System.EventArgs e)
		{
			// Only non-root entries can be edited. Label editing is switched on just for this edit
			// and switched off again in `treeNetwork_AfterLabelEdit`.
			if (mySelectedNode != null && mySelectedNode.Parent != null) 
			{
				treeNetwork.SelectedNode = mySelectedNode;
				treeNetwork.LabelEdit = true;
				if(!mySelectedNode.IsEditing) 
				{  
					mySelectedNode.BeginEdit();
				}
			}
			else
			{
				MessageBox.Show("No tree node selected or selected node is a root node.\nEditing of root nodes is not allowed.", "Invalid selection");
			}
		}

		// after a label has been edited
		private void treeNetwork_AfterLabelEdit(object sender, System.Windows.Forms.NodeLabelEditEventArgs e)
		{
			// A null label means the edit was cancelled without changes, so nothing is rebuilt.
			if (e.Label != null) 
			{
				//cannot have empty labels
				if (e.Label.Length > 0)
					if (e.Label.IndexOfAny(new char[]{'@', ','}) == -1) 
					{
						//if valid label then stop edition
						e.Node.EndEdit(false);
					} 
					else 
					{
						// Labels containing '@' or ',' are rejected, and the editor is reopened.
						e.CancelEdit = true;
						MessageBox.Show("Invalid tree node label.\nThe invalid characters are: '@','.', ',', '!'", "Node Label Edit");
						e.Node.BeginEdit();
					}
				else 
				{
					// Empty labels are rejected, and the editor is reopened.
					e.CancelEdit = true;
					MessageBox.Show("Invalid tree node label.\nThe label cannot be blank", "Node Label Edit");
					e.Node.BeginEdit();
				}
				// Turning label editing off stops a later click from editing a node directly; only
				// a double-click turns it on again.
				treeNetwork.LabelEdit=false;	//prevent direct edits
				e.Node.EndEdit(false);

				// The rebuild is queued with `BeginInvoke` so it runs after this event has
				// finished, since it clears and recreates the very tree node being edited.
				treeNetwork.BeginInvoke(new doItLater(delegate()
				{
					XmlDocument newXML = saveXMLFile_Call();
					menuOpen_Call(newXML);
				}));

			}
		}

		// when utilisation text is clicked
		private void utilLabel_Click(object sender, System.EventArgs e)
		{
				
		}

		// when the utilisation bar is scrolled
		private void utilSlackParamBar_Scroll(object sender, System.EventArgs e)
		{
			// Re-runs the design while the utilisation bar is dragged, under the same conditions
			// and with the same parameters as the alpha bar handler.
			if(designToolStripMenuItem.Enabled == true && redesignOnParameterUpdateToolStripMenuItem.Checked == true)
			{
				double capacity = ((Convert.ToDouble(utilSlackParamBar.Value) / 100) * network.GetLineType(comboLineType.SelectedIndex).Linespeed);
				double slack = 1.0 - ((Convert.ToDouble(utilSlackParamBar.Value)) / 100);
				int utilcomboindex = comboLineType.SelectedIndex;

				Mentor(utilcomboindex,capacity,1.0,0.4,0.2,(Convert.ToDouble(alphaParamBar.Value) / 100.0),"F",slack);
				designDone = true;
				DrawNetwork();
			}
		}

		// when the utilisation bar is updated
		private void utilSlackParamBar_ValueChanged(object sender, System.EventArgs e)
		{
			// Utilisation and slack always add up to 1. Example: bar 75 shows "0.75" and "0.25".
			// `DrawNetwork` reads the utilisation label's text back as its line-count fraction.
			double utilisation = Convert.ToDouble(utilSlackParamBar.Value) / 100;
			double slack = 1.0 - Convert.ToDouble(utilSlackParamBar.Value) / 100;

			utilParam.Text = Convert.ToString(utilisation);
			slackParam.Text = Convert.ToString(slack);
		}

		/* ********************************************************************* */
			
		// ***********************		
		private void tabInfoPage1_MouseMove(object sender, MouseEventArgs e) 
		{
			// Each tab's ToolTipText is shown in the status bar on hover.
			statusBar1.Text = tabInfoPage1.ToolTipText;
		}
		
		private void tabInfoPage2_MouseMove(object sender, MouseEventArgs e) 
		{
			statusBar1.Text = tabInfoPage2.ToolTipText;
		}

		private void tabInfoPage3_MouseMove(object sender, MouseEventArgs e) 
		{
			statusBar1.Text = tabInfoPage3.ToolTipText;
		}
		// ***********************		

		private void mainForm_MouseMove(object sender, MouseEventArgs e) 
		{
			// Moving over the bare form clears the status bar text.
			statusBar1.Text = "";
		}

		private void mainDisplay_MouseMove(object sender, MouseEventArgs e) 
		{
			statusBar1.Text = "This is the main display. Network Diagram is displayed here";
		}
		
		private void treeNetwork_MouseMove(object sender, MouseEventArgs e) 
		{
			// Tree hover shows editing help and the units used for traffic and positions.
			statusBar1.Text = "Double-click to edit a value. Traffic=bits-per-second. Position=position is relative so pick a measurement and stick with it: eg longitude and latitude, meters etc.";
		}

		private void newMenu_MouseMove(object sender, MouseEventArgs e) 
		{
			statusBar1.Text = newToolStripMenuItem.ToolTipText;
		}

		private void openMenu_MouseMove(object sender, MouseEventArgs e) 
		{
			statusBar1.Text = openToolStripMenuItem.ToolTipText;
		}

		private void saveMenu_MouseMove(object sender, MouseEventArgs e) 
		{
			statusBar1.Text = saveToolStripMenuItem.ToolTipText;
		}

		private void networkTitle_MouseMove(object sender, MouseEventArgs e) 
		{
			statusBar1.Text = toolTip1.GetToolTip(networkTitle);
		}

		private void buttonDesignMENTOR_MouseMove(object sender, MouseEventArgs e)
		{
			statusBar1.Text = toolTip1.GetToolTip(buttonDesignMENTOR);
		}

		/// <summary>
		/// Parameterless delegate used to queue the tree rebuild in `treeNetwork_AfterLabelEdit`.
		/// </summary>
		private delegate void doItLater();

		private void pictureBoxHelp1_Click(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Clicking the help picture hides it to reveal the diagram.
			pictureBoxHelp1.Hide();
		}

		#region ToolTip

		private void toolTip1_Popup(object sender, PopupEventArgs e)
		{

		}

		private void toolTip1_Draw(object sender, DrawToolTipEventArgs e)
		{
			// The tooltip is owner-drawn. Tips for these four controls are drawn with the standard
			// background, border and text, and no drawing is done here for other controls.
			if(e.AssociatedControl == buttonDesignMENTOR)
			{
				e.DrawBackground();
				e.DrawBorder();
				e.DrawText();
			}
			else if(e.AssociatedControl == alphaParamBar)
			{
				e.DrawBackground();
				e.DrawBorder();
				e.DrawText();
			}
			else if(e.AssociatedControl == utilSlackParamBar)
			{
				e.DrawBackground();
				e.DrawBorder();
				e.DrawText();
			}
			else if(e.AssociatedControl == treeNetwork)
			{
				e.DrawBackground();
				e.DrawBorder();
				e.DrawText();
			}
		}
		#endregion ToolTip

		private void buttonAddNode_Click(object sender, EventArgs e)
		{
			// Appends a NetNode entry with default values under the node group (index 1), then
			// reloads so the new node takes part in the network.
			int count = treeNetwork.Nodes[0].Nodes[1].Nodes.Count;
			TreeNode[] treeNodes = new TreeNode[6];
			// The default name uses the entry's new index. Example: with 3 nodes present it
			// becomes "Unnamed Node 3".
			TreeNode tn1 = new TreeNode("Unnamed Node " + count);
			TreeNode tn2 = new TreeNode("0");
			TreeNode tn3 = new TreeNode("0");
			TreeNode tn4 = new TreeNode("1");
			TreeNode tn5 = new TreeNode("1");
			TreeNode tn6 = new TreeNode("1");

			treeNodes[0] = new TreeNode("Name");
			treeNodes[1] = new TreeNode("HorizontalPosition");
			treeNodes[2] = new TreeNode("VerticalPosition");
			treeNodes[3] = new TreeNode("TrafficIn");
			treeNodes[4] = new TreeNode("TrafficOut");
			treeNodes[5] = new TreeNode("Population");

			// Field order matches what `PopulateTree` expects: Name first, so a new node starts,
			// and Population last, so it is committed.
			TreeNode tn7 = new TreeNode("NetNode",treeNodes);

			// `BeginUpdate` and `EndUpdate` stop the tree from repainting after each insert.
			treeNetwork.BeginUpdate();
			treeNetwork.Nodes[0].Nodes[1].Nodes.Add(tn7);
			// Each field gets one value leaf: position 0,0, traffic in and out 1, population 1.
			treeNetwork.Nodes[0].Nodes[1].Nodes[count].Nodes[0].Nodes.Add(tn1);
			treeNetwork.Nodes[0].Nodes[1].Nodes[count].Nodes[1].Nodes.Add(tn2);
			treeNetwork.Nodes[0].Nodes[1].Nodes[count].Nodes[2].Nodes.Add(tn3);
			treeNetwork.Nodes[0].Nodes[1].Nodes[count].Nodes[3].Nodes.Add(tn4);
			treeNetwork.Nodes[0].Nodes[1].Nodes[count].Nodes[4].Nodes.Add(tn5);
			treeNetwork.Nodes[0].Nodes[1].Nodes[count].Nodes[5].Nodes.Add(tn6);
			treeNetwork.EndUpdate();

			// The round trip through XML parses the new entry into `network` and redraws, and
			// redesigns if auto-redesign is on.
			XmlDocument newXML = saveXMLFile_Call();
			menuOpen_Call(newXML);

			// The reload recreates the tree, so the new entry is found again by its index.
			treeNetwork.SelectedNode = treeNetwork.Nodes[0].Nodes[1].Nodes[count];
			treeNetwork.Select();
		}

		private void buttonDeleteSelected_Click(object sender, EventArgs e)
		{
			// Button version of the Delete key handler, with the same group, minimum-count and
			// reselection rules.
			if(mySelectedNode != null && (mySelectedNode.Text == "NetNode" || mySelectedNode.Text == "LineType")) 
			{
				int mySelectedNode_Index = mySelectedNode.Index;
				int groupIndex = 0;
				int minimumCount = 0;
				
				switch(mySelectedNode.Text)
				{
					case "NetNode":
						groupIndex = 1;
						break;
					case "LineType":
						groupIndex = 2;
						break;
				}
				switch(mySelectedNode.Text)
				{
					case "NetNode":
						minimumCount = 3;
						break;
					case "LineType":
						minimumCount = 1;
						break;
				}
				
				Console.WriteLine(treeNetwork.Nodes[0].Nodes[groupIndex].Nodes.Count);
				Console.WriteLine(mySelectedNode_Index);
				// Nothing is deleted unless the group keeps at least 3 nodes or 1 line type
				// afterwards.
				if(treeNetwork.Nodes[0].Nodes[groupIndex].Nodes.Count > minimumCount) {
					if (mySelectedNode_Index+1 == treeNetwork.Nodes[0].Nodes[groupIndex].Nodes.Count) 
					{

						for(int i = 0; i < mySelectedNode.GetNodeCount(true); i++ ) 
						{
							treeNetwork.Nodes.Remove(mySelectedNode.FirstNode);
						}

						mySelectedNode.Remove();
						buttonDeleteSelected.Enabled = false;

						XmlDocument newXML = saveXMLFile_Call();
						menuOpen_Call(newXML);

						treeNetwork.SelectedNode = treeNetwork.Nodes[0].Nodes[groupIndex].Nodes[mySelectedNode_Index-1];
						treeNetwork.Select();
						mySelectedNode = treeNetwork.SelectedNode;
						buttonDeleteSelected.Enabled = true;

					} 
					else if(mySelectedNode_Index+1 < treeNetwork.Nodes[0].Nodes[groupIndex].Nodes.Count) 
					{

						for(int i = 0; i < mySelectedNode.GetNodeCount(true); i++ ) 
						{
							treeNetwork.Nodes.Remove(mySelectedNode.FirstNode);
						}

						mySelectedNode.Remove();
						buttonDeleteSelected.Enabled = false;

						XmlDocument newXML2 = saveXMLFile_Call();
						menuOpen_Call(newXML2);
		
						treeNetwork.SelectedNode = treeNetwork.Nodes[0].Nodes[groupIndex].Nodes[mySelectedNode_Index];
						treeNetwork.Select();
						mySelectedNode = treeNetwork.SelectedNode;
						buttonDeleteSelected.Enabled = true;
					}
				}
			}
		}

		private void buttonAddLinetype_Click(object sender, EventArgs e)
		{
			// Appends a LineType entry with default values under the line-type group (index 2),
			// then reloads so the new type appears in the combo box.
			int count = treeNetwork.Nodes[0].Nodes[2].Nodes.Count;
			TreeNode[] treeNodes = new TreeNode[7];
			// The default reference label follows the same "Unnamed Node N" pattern as new nodes,
			// with N being the new entry's index.
			TreeNode tn1 = new TreeNode("Unnamed Node " + count);
			TreeNode tn2 = new TreeNode("0");
			TreeNode tn3 = new TreeNode("0");
			TreeNode tn4 = new TreeNode("1");
			TreeNode tn5 = new TreeNode("1");
			TreeNode tn6 = new TreeNode("1");
			TreeNode tn7 = new TreeNode("1");

			// Field order matches what `PopulateTree` expects: Reference first and Linespeed last.
			// Provider gets "0", FixedCost "0", and the two rates, Distance and Linespeed get "1".
			treeNodes[0] = new TreeNode("Reference");
			treeNodes[1] = new TreeNode("Provider");
			treeNodes[2] = new TreeNode("FixedCost");
			treeNodes[3] = new TreeNode("VariableCost1");
			treeNodes[4] = new TreeNode("VariableCost2");
			treeNodes[5] = new TreeNode("Distance");
			treeNodes[6] = new TreeNode("Linespeed");

			TreeNode tn8 = new TreeNode("LineType",treeNodes);

			treeNetwork.BeginUpdate();
			treeNetwork.Nodes[0].Nodes[2].Nodes.Add(tn8);
			treeNetwork.Nodes[0].Nodes[2].Nodes[count].Nodes[0].Nodes.Add(tn1);
			treeNetwork.Nodes[0].Nodes[2].Nodes[count].Nodes[1].Nodes.Add(tn2);
			treeNetwork.Nodes[0].Nodes[2].Nodes[count].Nodes[2].Nodes.Add(tn3);
			treeNetwork.Nodes[0].Nodes[2].Nodes[count].Nodes[3].Nodes.Add(tn4);
			treeNetwork.Nodes[0].Nodes[2].Nodes[count].Nodes[4].Nodes.Add(tn5);
			treeNetwork.Nodes[0].Nodes[2].Nodes[count].Nodes[5].Nodes.Add(tn6);
			treeNetwork.Nodes[0].Nodes[2].Nodes[count].Nodes[6].Nodes.Add(tn7);
			treeNetwork.EndUpdate();

			// The reload parses the new line type into `network` and adds it to the combo box.
			XmlDocument newXML = saveXMLFile_Call();
			menuOpen_Call(newXML);

			// The new entry is found again by its index in the recreated tree.
			treeNetwork.SelectedNode = treeNetwork.Nodes[0].Nodes[2].Nodes[count];
			treeNetwork.Select();
		}
	}
}
