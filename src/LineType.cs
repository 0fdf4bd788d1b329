/*
 * Holds the settings of one kind of line as plain get-and-set properties with no checks or derived
 * values, so each number starts at zero and the reference at an empty string until a caller sets
 * it.
 */
using System;
using System.Windows.Forms;

namespace Network_Design_Tool
{
	public class LineType
	{
		private double distance;
		private double distCost1;
		private double distCost2;
		private int fixedCost;
		/// <summary>
		/// Starts empty rather than null, so reading LineRef before it is set gives a usable
		/// string.
		/// </summary>
		private String lineRef = "";
		private double linespeed;
 

		public LineType()
		{
		
		}

		#region Accessors

		public double Distance
		{
			get{ return distance;}
			set{ distance = value;}
		}

		public double DistCost1
		{
			get{ return distCost1;}
			set{ distCost1 = value;}
		}

		public double DistCost2
		{
			get{ return distCost2;}
			set{ distCost2 = value;}
		}

		public int FixedCost
		{
			get{ return fixedCost;}
			set{ fixedCost = value;}
		}

		public String LineRef
		{
			get{ return lineRef;}
			set{ lineRef = value;}
		}

		public double Linespeed
		{
			get{ return linespeed;}
			set{ linespeed = value;}
		}

		#endregion
	}
}
