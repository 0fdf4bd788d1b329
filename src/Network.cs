/*
 * Holds one network design problem: its nodes and line types in growing lists, and per-pair
 * distance, requirement and per-line-type cost matrices in fixed-size arrays. The matrices and the
 * predecessor array are sized once by the constructor, while nodes and line types can be added
 * later without resizing them. Links and their multiplicities are the output of a design and are
 * dropped together by ClearResults.
 */
using System;
using System.Collections.Generic;

namespace Network_Design_Tool
{
	public class Network
	{
		private String title = "";
		private double distMax;
		private List<Node> nodes = new List<Node>();
		private List<LineType> lineTypes = new List<LineType>();
		private List<Link> links = new List<Link>();
		private List<int> linkMults = new List<int>();
		private double[,] distance;
		private double[,] requirements;
		private double[][,] costs;
		private int[] pred;

		/// <summary>
		/// With zero sizes every matrix and predecessor access throws IndexOutOfRangeException, so
		/// callers that fill matrices need the sized constructor.
		/// </summary>
		public Network() : this(0, 0)
		{
		}

		public Network(int numNodes, int numLineTypes)
		{
			distance = new double[numNodes, numNodes];
			requirements = new double[numNodes, numNodes];
			// Each entry stays null until SetCosts stores a matrix for that line type.
			costs = new double[numLineTypes][,];
			pred = new int[numNodes];
		}

		public void AddNewNode(Node node)
		{
			nodes.Add(node);
		}

		public Node GetNode(int index)
		{
			return nodes[index];
		}

		public void AddLineType(LineType lineType)
		{
			lineTypes.Add(lineType);
		}

		public LineType GetLineType(int index)
		{
			return lineTypes[index];
		}

		public void SetDistance(int from, int to, double value)
		{
			distance[from, to] = value;
		}

		public double GetDistance(int from, int to)
		{
			return distance[from, to];
		}

		public void SetRequirements(int from, int to, double value)
		{
			requirements[from, to] = value;
		}

		public double GetRequirements(int from, int to)
		{
			return requirements[from, to];
		}

		// the caller hands in the same array for every line type, so keep a copy
		public void SetCosts(int lineType, double[,] matrix)
		{
			costs[lineType] = (double[,])matrix.Clone();
		}

		public double[,] GetCosts(int lineType)
		{
			// Returns the stored copy itself, so writes through the result change this network's
			// costs.
			return costs[lineType];
		}

		public void SetPred(int node, int predecessor)
		{
			pred[node] = predecessor;
		}

		public int GetPred(int node)
		{
			return pred[node];
		}

		public void AddNewLink(Link link)
		{
			links.Add(link);
		}

		public Link GetLink(int index)
		{
			return links[index];
		}

		public void AddLinkMult(int multiplicity, int index)
		{
			// Pads with zeros so any index can be set directly; for example, index 3 on an empty
			// list gives [0, 0, 0, multiplicity].
			while (linkMults.Count <= index)
			{
				linkMults.Add(0);
			}
			linkMults[index] = multiplicity;
		}

		// drop the links and multiplicities of the last design
		public void ClearResults()
		{
			// The predecessors in pred are left as they were.
			links.Clear();
			linkMults.Clear();
		}

		#region Accessors

		public double DistMax
		{
			get{ return distMax;}
			set{ distMax = value;}
		}

		public int NumberOfLineTypes
		{
			get{ return lineTypes.Count;}
		}

		public int NumberOfLinks
		{
			get{ return links.Count;}
		}

		public int NumberOfNodes
		{
			get{ return nodes.Count;}
		}

		public int PopMax
		{
			get
			{
				// Starts at 0, so it returns 0 for no nodes, and nodes with negative populations
				// never raise it.
				int popMax = 0;
				foreach (Node node in nodes)
				{
					if (node.Population > popMax)
						popMax = node.Population;
				}
				return popMax;
			}
		}

		public String Title
		{
			get{ return title;}
			set{ title = value;}
		}

		#endregion
	}
}
