/*
 * Unit tests of Network on its own, without any form. They check that SetCosts keeps its own copy
 * of the matrix for each line type and that ClearResults removes the design's links. They also
 * check that PopMax tracks the largest node population, and that reading past the last node or
 * line type throws.
 */
using System;
using Network_Design_Tool;
using Xunit;

namespace Network_Design_Tool.Tests
{
	public class NetworkTests
	{
		[Fact]
		public void SetCostsKeepsACopyForEachLineType()
		{
			Network network = new Network(2, 2);
			double[,] costs = { { 0, 5 }, { 5, 0 } };
			network.SetCosts(0, costs);
			// Changed after the first SetCosts, so line type 0 must still see 5 if the matrix was
			// copied.
			costs[0, 1] = 9;
			network.SetCosts(1, costs);

			Assert.Equal(5, network.GetCosts(0)[0, 1]);
			Assert.Equal(9, network.GetCosts(1)[0, 1]);
		}

		[Fact]
		public void ClearResultsDropsTheLinksOfTheLastDesign()
		{
			Network network = new Network(3, 1);
			network.AddNewLink(new Link(0, 2));
			network.AddLinkMult(2, 1);

			network.ClearResults();

			Assert.Equal(0, network.NumberOfLinks);
		}

		[Fact]
		public void PopMaxIsTheLargestPopulation()
		{
			Network network = new Network();
			// An empty network reports 0.
			Assert.Equal(0, network.PopMax);
			foreach (int population in new[] { 30, 250, 70 })
			{
				Node node = new Node();
				node.Population = population;
				network.AddNewNode(node);
			}

			Assert.Equal(250, network.PopMax);
		}

		[Fact]
		public void GetNodeAndGetLineTypePastTheEndThrowOutOfRange()
		{
			Network network = new Network();
			network.AddNewNode(new Node());
			network.AddLineType(new LineType());

			// One node and one line type were added, so index 1 is one past the end.
			Assert.Throws<ArgumentOutOfRangeException>(() => network.GetNode(1));
			Assert.Throws<ArgumentOutOfRangeException>(() => network.GetLineType(1));
		}
	}
}
