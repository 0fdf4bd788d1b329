/*
 * Holds a pair of integers, N1 and N2, set by the constructor and changeable afterwards through
 * public setters.
 */
using System;

namespace Network_Design_Tool
{
	public class Link
	{
		private int n1;
		private int n2;

		public Link(int n1, int n2)
		{
			this.n1 = n1;
			this.n2 = n2;
		}

		#region Accessors

		public int N1
		{
			get{ return n1;}
			set{ n1 = value;}
		}

		public int N2
		{
			get{ return n2;}
			set{ n2 = value;}
		}

		#endregion
	}
}
