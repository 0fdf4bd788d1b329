/*
 * A form that builds a new network definition file: a title, any number of nodes entered one at a
 * time in the NetNode dialog, and exactly one line type typed into the fields on the right. The
 * nodes list and the list box grow together, in the same order, on each accepted dialog. Save
 * writes them as a Network element holding Title, NetNodes and LineTypes children, and closes the
 * form only when a file name was chosen.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace Network_Design_Tool
{
	public class NetworkInput : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label titleLabel;
		private System.Windows.Forms.TextBox titleTextBox;
		private System.Windows.Forms.Label nodesLabel;
		private System.Windows.Forms.ListBox nodesListBox;
		private System.Windows.Forms.Button btnAddNode;
		private System.Windows.Forms.Label lineTypeLabel;
		private System.Windows.Forms.Label referenceLabel;
		private System.Windows.Forms.TextBox referenceTextBox;
		private System.Windows.Forms.Label providerLabel;
		private System.Windows.Forms.TextBox providerTextBox;
		private System.Windows.Forms.Label fixedCostLabel;
		private System.Windows.Forms.NumericUpDown fixedCostNud;
		private System.Windows.Forms.Label varCost1Label;
		private System.Windows.Forms.NumericUpDown varCost1Nud;
		private System.Windows.Forms.Label varCost2Label;
		private System.Windows.Forms.NumericUpDown varCost2Nud;
		private System.Windows.Forms.Label distanceLabel;
		private System.Windows.Forms.NumericUpDown distanceNud;
		private System.Windows.Forms.Label linespeedLabel;
		private System.Windows.Forms.NumericUpDown linespeedNud;
		private System.Windows.Forms.Button btnSave;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Kept in step with nodesListBox: one entry per accepted dialog, in the same order, and
		/// nothing is ever removed.
		/// </summary>
		private List<Node> nodes = new List<Node>();

		public NetworkInput()
		{
			InitializeComponent();
		}

		// enter one node in the NetNode dialog
		private void btnAddNode_Click(object sender, System.EventArgs e)
		{
			NetNode nodeDialog = new NetNode();
			// On Cancel nothing is added; the dialog is disposed either way.
			if (nodeDialog.ShowDialog() == DialogResult.OK)
			{
				Node node = nodeDialog.NewNode;
				nodes.Add(node);
				nodesListBox.Items.Add(node.Name);
			}
			nodeDialog.Dispose();
		}

		// write the network definition as the main form reads it
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			SaveFileDialog saveDialog = new SaveFileDialog();
			saveDialog.Filter = "XML Files (*.xml)|*.xml";
			saveDialog.DefaultExt = "xml";
			// Cancelling the file dialog leaves the form open with everything entered so far.
			if (saveDialog.ShowDialog() == DialogResult.OK)
			{
				LineType lineType = new LineType();
				lineType.LineRef = referenceTextBox.Text;
				// The fixed-cost box has no decimal places, so its value is a whole number before
				// conversion.
				lineType.FixedCost = Convert.ToInt32(fixedCostNud.Value);
				lineType.DistCost1 = Convert.ToDouble(varCost1Nud.Value);
				lineType.DistCost2 = Convert.ToDouble(varCost2Nud.Value);
				lineType.Distance = Convert.ToDouble(distanceNud.Value);
				lineType.Linespeed = Convert.ToDouble(linespeedNud.Value);

				// Every number below is written with ToString() in the current culture.
				XmlTextWriter writer = new XmlTextWriter(saveDialog.FileName, System.Text.Encoding.UTF8);
				writer.Formatting = Formatting.Indented;
				writer.WriteStartElement("Network");
				writer.WriteElementString("Title", titleTextBox.Text);
				writer.WriteStartElement("NetNodes");
				foreach (Node node in nodes)
				{
					writer.WriteStartElement("NetNode");
					writer.WriteElementString("Name", node.Name);
					writer.WriteElementString("HorizontalPosition", node.HCoOrd.ToString());
					writer.WriteElementString("VerticalPosition", node.VCoOrd.ToString());
					writer.WriteElementString("TrafficIn", node.TrafficIn.ToString());
					writer.WriteElementString("TrafficOut", node.TrafficOut.ToString());
					writer.WriteElementString("Population", node.Population.ToString());
					writer.WriteEndElement();
				}
				writer.WriteEndElement();
				writer.WriteStartElement("LineTypes");
				writer.WriteStartElement("LineType");
				writer.WriteElementString("Reference", lineType.LineRef);
				// The provider goes straight from the text box because it is not stored in the
				// LineType.
				writer.WriteElementString("Provider", providerTextBox.Text);
				writer.WriteElementString("FixedCost", lineType.FixedCost.ToString());
				writer.WriteElementString("VariableCost1", lineType.DistCost1.ToString());
				writer.WriteElementString("VariableCost2", lineType.DistCost2.ToString());
				writer.WriteElementString("Distance", lineType.Distance.ToString());
				writer.WriteElementString("Linespeed", lineType.Linespeed.ToString());
				// These three end calls close, in order, LineType, LineTypes and the root Network
				// element.
				writer.WriteEndElement();
				writer.WriteEndElement();
				writer.WriteEndElement();
				writer.Close();
				// Closing the form only happens after a file has been written.
				this.Close();
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Builds the controls; every numeric box has an upper limit of 1000000000 and the default
		/// lower limit of 0, and only the two variable costs and the distance take two decimal
		/// places.
		/// </summary>
		private void InitializeComponent()
		{
			this.titleLabel = new System.Windows.Forms.Label();
			this.titleTextBox = new System.Windows.Forms.TextBox();
			this.nodesLabel = new System.Windows.Forms.Label();
			this.nodesListBox = new System.Windows.Forms.ListBox();
			this.btnAddNode = new System.Windows.Forms.Button();
			this.lineTypeLabel = new System.Windows.Forms.Label();
			this.referenceLabel = new System.Windows.Forms.Label();
			this.referenceTextBox = new System.Windows.Forms.TextBox();
			this.providerLabel = new System.Windows.Forms.Label();
			this.providerTextBox = new System.Windows.Forms.TextBox();
			this.fixedCostLabel = new System.Windows.Forms.Label();
			this.fixedCostNud = new System.Windows.Forms.NumericUpDown();
			this.varCost1Label = new System.Windows.Forms.Label();
			this.varCost1Nud = new System.Windows.Forms.NumericUpDown();
			this.varCost2Label = new System.Windows.Forms.Label();
			this.varCost2Nud = new System.Windows.Forms.NumericUpDown();
			this.distanceLabel = new System.Windows.Forms.Label();
			this.distanceNud = new System.Windows.Forms.NumericUpDown();
			this.linespeedLabel = new System.Windows.Forms.Label();
			this.linespeedNud = new System.Windows.Forms.NumericUpDown();
			this.btnSave = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.fixedCostNud)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.varCost1Nud)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.varCost2Nud)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.distanceNud)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.linespeedNud)).BeginInit();
			this.SuspendLayout();
			// 
			// titleLabel
			// 
			this.titleLabel.AutoSize = true;
			this.titleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.titleLabel.Location = new System.Drawing.Point(11, 9);
			this.titleLabel.Name = "titleLabel";
			this.titleLabel.Size = new System.Drawing.Size(40, 15);
			this.titleLabel.TabIndex = 0;
			this.titleLabel.Text = "Title:";
			// 
			// titleTextBox
			// 
			this.titleTextBox.Location = new System.Drawing.Point(97, 6);
			this.titleTextBox.Name = "titleTextBox";
			this.titleTextBox.Size = new System.Drawing.Size(293, 20);
			this.titleTextBox.TabIndex = 1;
			// 
			// nodesLabel
			// 
			this.nodesLabel.AutoSize = true;
			this.nodesLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.nodesLabel.Location = new System.Drawing.Point(11, 38);
			this.nodesLabel.Name = "nodesLabel";
			this.nodesLabel.Size = new System.Drawing.Size(48, 15);
			this.nodesLabel.TabIndex = 2;
			this.nodesLabel.Text = "Nodes:";
			// 
			// nodesListBox
			// 
			this.nodesListBox.Location = new System.Drawing.Point(12, 58);
			this.nodesListBox.Name = "nodesListBox";
			this.nodesListBox.Size = new System.Drawing.Size(150, 160);
			this.nodesListBox.TabIndex = 3;
			// 
			// btnAddNode
			// 
			this.btnAddNode.Location = new System.Drawing.Point(12, 226);
			this.btnAddNode.Name = "btnAddNode";
			this.btnAddNode.Size = new System.Drawing.Size(150, 23);
			this.btnAddNode.TabIndex = 4;
			this.btnAddNode.Text = "Add node";
			this.btnAddNode.Click += new System.EventHandler(this.btnAddNode_Click);
			// 
			// lineTypeLabel
			// 
			this.lineTypeLabel.AutoSize = true;
			this.lineTypeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lineTypeLabel.Location = new System.Drawing.Point(180, 38);
			this.lineTypeLabel.Name = "lineTypeLabel";
			this.lineTypeLabel.Size = new System.Drawing.Size(72, 15);
			this.lineTypeLabel.TabIndex = 5;
			this.lineTypeLabel.Text = "Line Type:";
			// 
			// referenceLabel
			// 
			this.referenceLabel.AutoSize = true;
			this.referenceLabel.Location = new System.Drawing.Point(180, 61);
			this.referenceLabel.Name = "referenceLabel";
			this.referenceLabel.Size = new System.Drawing.Size(57, 13);
			this.referenceLabel.TabIndex = 6;
			this.referenceLabel.Text = "Reference";
			// 
			// referenceTextBox
			// 
			this.referenceTextBox.Location = new System.Drawing.Point(290, 58);
			this.referenceTextBox.Name = "referenceTextBox";
			this.referenceTextBox.Size = new System.Drawing.Size(100, 20);
			this.referenceTextBox.TabIndex = 7;
			// 
			// providerLabel
			// 
			this.providerLabel.AutoSize = true;
			this.providerLabel.Location = new System.Drawing.Point(180, 87);
			this.providerLabel.Name = "providerLabel";
			this.providerLabel.Size = new System.Drawing.Size(46, 13);
			this.providerLabel.TabIndex = 8;
			this.providerLabel.Text = "Provider";
			// 
			// providerTextBox
			// 
			this.providerTextBox.Location = new System.Drawing.Point(290, 84);
			this.providerTextBox.Name = "providerTextBox";
			this.providerTextBox.Size = new System.Drawing.Size(100, 20);
			this.providerTextBox.TabIndex = 9;
			// 
			// fixedCostLabel
			// 
			this.fixedCostLabel.AutoSize = true;
			this.fixedCostLabel.Location = new System.Drawing.Point(180, 113);
			this.fixedCostLabel.Name = "fixedCostLabel";
			this.fixedCostLabel.Size = new System.Drawing.Size(56, 13);
			this.fixedCostLabel.TabIndex = 10;
			this.fixedCostLabel.Text = "Fixed cost";
			// 
			// fixedCostNud
			// 
			this.fixedCostNud.Location = new System.Drawing.Point(290, 110);
			this.fixedCostNud.Maximum = new decimal(new int[] {1000000000, 0, 0, 0});
			this.fixedCostNud.Name = "fixedCostNud";
			this.fixedCostNud.Size = new System.Drawing.Size(100, 20);
			this.fixedCostNud.TabIndex = 11;
			// 
			// varCost1Label
			// 
			this.varCost1Label.AutoSize = true;
			this.varCost1Label.Location = new System.Drawing.Point(180, 139);
			this.varCost1Label.Name = "varCost1Label";
			this.varCost1Label.Size = new System.Drawing.Size(80, 13);
			this.varCost1Label.TabIndex = 12;
			this.varCost1Label.Text = "Variable cost 1";
			// 
			// varCost1Nud
			// 
			this.varCost1Nud.DecimalPlaces = 2;
			this.varCost1Nud.Location = new System.Drawing.Point(290, 136);
			this.varCost1Nud.Maximum = new decimal(new int[] {1000000000, 0, 0, 0});
			this.varCost1Nud.Name = "varCost1Nud";
			this.varCost1Nud.Size = new System.Drawing.Size(100, 20);
			this.varCost1Nud.TabIndex = 13;
			// 
			// varCost2Label
			// 
			this.varCost2Label.AutoSize = true;
			this.varCost2Label.Location = new System.Drawing.Point(180, 165);
			this.varCost2Label.Name = "varCost2Label";
			this.varCost2Label.Size = new System.Drawing.Size(80, 13);
			this.varCost2Label.TabIndex = 14;
			this.varCost2Label.Text = "Variable cost 2";
			// 
			// varCost2Nud
			// 
			this.varCost2Nud.DecimalPlaces = 2;
			this.varCost2Nud.Location = new System.Drawing.Point(290, 162);
			this.varCost2Nud.Maximum = new decimal(new int[] {1000000000, 0, 0, 0});
			this.varCost2Nud.Name = "varCost2Nud";
			this.varCost2Nud.Size = new System.Drawing.Size(100, 20);
			this.varCost2Nud.TabIndex = 15;
			// 
			// distanceLabel
			// 
			this.distanceLabel.AutoSize = true;
			this.distanceLabel.Location = new System.Drawing.Point(180, 191);
			this.distanceLabel.Name = "distanceLabel";
			this.distanceLabel.Size = new System.Drawing.Size(49, 13);
			this.distanceLabel.TabIndex = 16;
			this.distanceLabel.Text = "Distance";
			// 
			// distanceNud
			// 
			this.distanceNud.DecimalPlaces = 2;
			this.distanceNud.Location = new System.Drawing.Point(290, 188);
			this.distanceNud.Maximum = new decimal(new int[] {1000000000, 0, 0, 0});
			this.distanceNud.Name = "distanceNud";
			this.distanceNud.Size = new System.Drawing.Size(100, 20);
			this.distanceNud.TabIndex = 17;
			// 
			// linespeedLabel
			// 
			this.linespeedLabel.AutoSize = true;
			this.linespeedLabel.Location = new System.Drawing.Point(180, 217);
			this.linespeedLabel.Name = "linespeedLabel";
			this.linespeedLabel.Size = new System.Drawing.Size(89, 13);
			this.linespeedLabel.TabIndex = 18;
			this.linespeedLabel.Text = "Linespeed (bit/s)";
			// 
			// linespeedNud
			// 
			this.linespeedNud.Location = new System.Drawing.Point(290, 214);
			this.linespeedNud.Maximum = new decimal(new int[] {1000000000, 0, 0, 0});
			this.linespeedNud.Name = "linespeedNud";
			this.linespeedNud.Size = new System.Drawing.Size(100, 20);
			this.linespeedNud.TabIndex = 19;
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(315, 258);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(75, 23);
			this.btnSave.TabIndex = 20;
			this.btnSave.Text = "Save";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// NetworkInput
			// 
			this.ClientSize = new System.Drawing.Size(402, 293);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.linespeedNud);
			this.Controls.Add(this.linespeedLabel);
			this.Controls.Add(this.distanceNud);
			this.Controls.Add(this.distanceLabel);
			this.Controls.Add(this.varCost2Nud);
			this.Controls.Add(this.varCost2Label);
			this.Controls.Add(this.varCost1Nud);
			this.Controls.Add(this.varCost1Label);
			this.Controls.Add(this.fixedCostNud);
			this.Controls.Add(this.fixedCostLabel);
			this.Controls.Add(this.providerTextBox);
			this.Controls.Add(this.providerLabel);
			this.Controls.Add(this.referenceTextBox);
			this.Controls.Add(this.referenceLabel);
			this.Controls.Add(this.lineTypeLabel);
			this.Controls.Add(this.btnAddNode);
			this.Controls.Add(this.nodesListBox);
			this.Controls.Add(this.nodesLabel);
			this.Controls.Add(this.titleTextBox);
			this.Controls.Add(this.titleLabel);
			this.MaximizeBox = false;
			this.Name = "NetworkInput";
			this.ShowIcon = false;
			this.Text = "New Network";
			((System.ComponentModel.ISupportInitialize)(this.fixedCostNud)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.varCost1Nud)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.varCost2Nud)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.distanceNud)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.linespeedNud)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
