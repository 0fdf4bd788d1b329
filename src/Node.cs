/*
 * Holds one network node's name, position, population and traffic as plain properties with no
 * checks or derived values; NetNode's dialog fills them from its entries.
 */
using System;
using System.Windows.Forms;

namespace Network_Design_Tool
{
	public class Node
	{
		private String name = "";
		private String type = "B";
		private double hCoOrd;
		private int population;
		/// <summary>
		/// Unsigned, so traffic can't go below zero; NetNode stores bits per second here,
		/// multiplying each kilobit entry by 1000.
		/// </summary>
		private uint trafficIn;
		private uint trafficOut;

		private double vCoOrd;

		public Node()
		{
		}

		#region Accessors

		public double HCoOrd
		{
			get{ return hCoOrd;}
			set{ hCoOrd = value;}
		}

		public String Name
		{
			get{ return name;}
			set{ name = value;}
		}

		public int Population
		{
			get{ return population;}
			set{ population = value;}
		}

		public uint TrafficIn
		{
			get{ return trafficIn;}
			set{ trafficIn = value;}
		}

		public uint TrafficOut
		{
			get{ return trafficOut;}
			set{ trafficOut = value;}
		}

		public double VCoOrd
		{
			get{ return vCoOrd;}
			set{ vCoOrd = value;}
		}

		#endregion

	}
}
