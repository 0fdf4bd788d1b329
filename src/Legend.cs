/*
 * Creates an empty Legend form with a 160 by 200 client area, no icon and no controls;
 * InitializeComponent sets only these properties.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Network_Design_Tool
{
	public class Legend : System.Windows.Forms.Form
	{
		private System.ComponentModel.Container components = null;

		public Legend()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// components starts as null and is never assigned, so this check skips disposal.
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			// 
			// Legend
			// 
			this.ClientSize = new System.Drawing.Size(160, 200);
			this.Name = "Legend";
			this.ShowIcon = false;
			this.Text = "Legend";
		}
	}
}
