/*
 * Shows a small fixed-size dialog for typing in one network node: a name, traffic in and out in
 * kilobits, a position and a population. OK or Enter closes it with an OK result, and the caller
 * then reads NewNode to get a Node built from the current control values.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Network_Design_Tool
{
	public class NetNode : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.NumericUpDown traffInNud;
		private System.Windows.Forms.Label traffInLabel;
		private System.Windows.Forms.NumericUpDown traffOutNud;
		private System.Windows.Forms.Label traffOutLabel;
		private System.Windows.Forms.NumericUpDown hPosNud;
		private System.Windows.Forms.Label horizPosLabel;
		private System.Windows.Forms.NumericUpDown vPosNud;
		private System.Windows.Forms.Label vertPosLabel;
		private System.Windows.Forms.NumericUpDown popNud;
		private System.Windows.Forms.Label populationLabel;
		private System.Windows.Forms.TextBox nameTextBox;
		private System.Windows.Forms.Label nodeNameLabel;
		private System.Windows.Forms.Button btnOK;
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.PictureBox pictureBox1;

		public NetNode()
		{
			InitializeComponent();
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		#region Accessors

		// the node as entered, its traffic in bits per second
		public Node NewNode
		{
			get
			{
				// Each read builds a new Node, so two reads give separate objects and edits to one
				// never reach the form.
				Node node = new Node();
				node.Name = nameTextBox.Text;
				// Entries are whole kilobits within the up-down's default range of 0 to 100, so 64
				// becomes 64000.
				node.TrafficIn = Convert.ToUInt32(traffInNud.Value) * 1000;
				node.TrafficOut = Convert.ToUInt32(traffOutNud.Value) * 1000;
				node.HCoOrd = Convert.ToDouble(hPosNud.Value);
				node.VCoOrd = Convert.ToDouble(vPosNud.Value);
				node.Population = Convert.ToInt32(popNud.Value);
				return node;
			}
		}

		#endregion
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

		private void InitializeComponent()
		{
            this.traffInNud = new System.Windows.Forms.NumericUpDown();
            this.traffInLabel = new System.Windows.Forms.Label();
            this.traffOutNud = new System.Windows.Forms.NumericUpDown();
            this.traffOutLabel = new System.Windows.Forms.Label();
            this.hPosNud = new System.Windows.Forms.NumericUpDown();
            this.horizPosLabel = new System.Windows.Forms.Label();
            this.vPosNud = new System.Windows.Forms.NumericUpDown();
            this.vertPosLabel = new System.Windows.Forms.Label();
            this.popNud = new System.Windows.Forms.NumericUpDown();
            this.populationLabel = new System.Windows.Forms.Label();
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.nodeNameLabel = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.traffInNud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.traffOutNud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hPosNud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vPosNud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popNud)).BeginInit();
            this.SuspendLayout();
            // 
            // traffInNud
            // 
            this.traffInNud.Location = new System.Drawing.Point(130, 37);
            this.traffInNud.Name = "traffInNud";
            this.traffInNud.Size = new System.Drawing.Size(126, 20);
            this.traffInNud.TabIndex = 0;
            // 
            // traffInLabel
            // 
            this.traffInLabel.AutoSize = true;
            this.traffInLabel.Location = new System.Drawing.Point(12, 39);
            this.traffInLabel.Name = "traffInLabel";
            this.traffInLabel.Size = new System.Drawing.Size(91, 13);
            this.traffInLabel.TabIndex = 1;
            this.traffInLabel.Text = "Traffic In (Kilobits)";
            this.traffInLabel.Click += new System.EventHandler(this.label4_Click);
            // 
            // traffOutNud
            // 
            this.traffOutNud.Location = new System.Drawing.Point(129, 63);
            this.traffOutNud.Name = "traffOutNud";
            this.traffOutNud.Size = new System.Drawing.Size(126, 20);
            this.traffOutNud.TabIndex = 0;
            // 
            // traffOutLabel
            // 
            this.traffOutLabel.AutoSize = true;
            this.traffOutLabel.Location = new System.Drawing.Point(12, 66);
            this.traffOutLabel.Name = "traffOutLabel";
            this.traffOutLabel.Size = new System.Drawing.Size(99, 13);
            this.traffOutLabel.TabIndex = 1;
            this.traffOutLabel.Text = "Traffic Out (Kilobits)";
            this.traffOutLabel.Click += new System.EventHandler(this.label4_Click);
            // 
            // hPosNud
            // 
            this.hPosNud.Location = new System.Drawing.Point(129, 89);
            this.hPosNud.Name = "hPosNud";
            this.hPosNud.Size = new System.Drawing.Size(126, 20);
            this.hPosNud.TabIndex = 0;
            // 
            // horizPosLabel
            // 
            this.horizPosLabel.AutoSize = true;
            this.horizPosLabel.Location = new System.Drawing.Point(12, 92);
            this.horizPosLabel.Name = "horizPosLabel";
            this.horizPosLabel.Size = new System.Drawing.Size(94, 13);
            this.horizPosLabel.TabIndex = 1;
            this.horizPosLabel.Text = "Horizontal Position";
            this.horizPosLabel.Click += new System.EventHandler(this.label4_Click);
            // 
            // vPosNud
            // 
            this.vPosNud.Location = new System.Drawing.Point(129, 115);
            this.vPosNud.Name = "vPosNud";
            this.vPosNud.Size = new System.Drawing.Size(126, 20);
            this.vPosNud.TabIndex = 0;
            // 
            // vertPosLabel
            // 
            this.vertPosLabel.AutoSize = true;
            this.vertPosLabel.Location = new System.Drawing.Point(12, 118);
            this.vertPosLabel.Name = "vertPosLabel";
            this.vertPosLabel.Size = new System.Drawing.Size(82, 13);
            this.vertPosLabel.TabIndex = 1;
            this.vertPosLabel.Text = "Vertical Position";
            this.vertPosLabel.Click += new System.EventHandler(this.label4_Click);
            // 
            // popNud
            // 
            this.popNud.Location = new System.Drawing.Point(129, 141);
            this.popNud.Name = "popNud";
            this.popNud.Size = new System.Drawing.Size(126, 20);
            this.popNud.TabIndex = 0;
            // 
            // populationLabel
            // 
            this.populationLabel.AutoSize = true;
            this.populationLabel.Location = new System.Drawing.Point(12, 144);
            this.populationLabel.Name = "populationLabel";
            this.populationLabel.Size = new System.Drawing.Size(57, 13);
            this.populationLabel.TabIndex = 1;
            this.populationLabel.Text = "Population";
            this.populationLabel.Click += new System.EventHandler(this.label4_Click);
            // 
            // nameTextBox
            // 
            this.nameTextBox.Location = new System.Drawing.Point(97, 5);
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.Size = new System.Drawing.Size(167, 20);
            this.nameTextBox.TabIndex = 2;
            // 
            // nodeNameLabel
            // 
            this.nodeNameLabel.AutoSize = true;
            this.nodeNameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nodeNameLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.nodeNameLabel.Location = new System.Drawing.Point(11, 7);
            this.nodeNameLabel.Name = "nodeNameLabel";
            this.nodeNameLabel.Size = new System.Drawing.Size(87, 15);
            this.nodeNameLabel.TabIndex = 3;
            this.nodeNameLabel.Text = "Node Name:";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(180, 170);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // NetNode
            // 
            this.AcceptButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(268, 205);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.nodeNameLabel);
            this.Controls.Add(this.nameTextBox);
            this.Controls.Add(this.populationLabel);
            this.Controls.Add(this.vertPosLabel);
            this.Controls.Add(this.horizPosLabel);
            this.Controls.Add(this.traffOutLabel);
            this.Controls.Add(this.traffInLabel);
            this.Controls.Add(this.popNud);
            this.Controls.Add(this.vPosNud);
            this.Controls.Add(this.hPosNud);
            this.Controls.Add(this.traffOutNud);
            this.Controls.Add(this.traffInNud);
            this.MaximizeBox = false;
            this.Name = "NetNode";
            this.ShowIcon = false;
            ((System.ComponentModel.ISupportInitialize)(this.traffInNud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.traffOutNud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hPosNud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vPosNud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popNud)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		private void label4_Click(object sender, System.EventArgs e)
		{
		
		}

	}
}
