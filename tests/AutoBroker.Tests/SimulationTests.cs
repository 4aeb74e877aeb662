/*
 * Checks the simulation run from the main window, the decisions of SimpleAgent, and AgentManager's
 * pruning of unused agents. The window test builds its data files through TestData. The agent
 * tests first load the static fixing values that every SimpleAgent reads, then create agents, and
 * reach private members by reflection.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AutoBroker;
using Xunit;

namespace AutoBroker.Tests
{
	public class SimulationTests
	{
		[Fact]
		public void SimulationButtonReportsOnTheChosenStock()
		{
			MainForm form = TestData.OpenMainForm(TestData.Closes(150));
			TestData.Click(form, "buttonSimulation_Click");
			// With no stock chosen the click writes nothing, so the analizy folder is not even
			// created.
			Assert.False(Directory.Exists("analizy"));

			form.comboStocks.SelectedItem = "st0 (ST0)";
			TestData.Click(form, "buttonSimulation_Click");

			string path = Path.GetFullPath(Path.Combine("analizy", "st0.txt"));
			Assert.EndsWith(path, TestData.Field<Label>(form, "labelReport").Text);
			string[] report = File.ReadAllLines(path);
			Assert.Equal("Simple agents:", report[0]);
			Assert.StartsWith("Agents created during teaching : ", report[1]);
			// 70% of 150 sessions teach; each of the other 45 is checked.
			Assert.Equal(45, report.Count(line => line.Contains(" | ")));
			// Rows 2 to 46 hold the 45 checked sessions, which puts the totals at rows 47 and 48.
			Assert.StartsWith("Total agents created : ", report[47]);
			// The accuracy line ends in a percent sign, which is trimmed before parsing.
			float accuracy = float.Parse(report[48].Substring("Accuracy : ".Length).TrimEnd('%'));
			Assert.InRange(accuracy, 0.0f, 100.0f);
		}

		private static SimpleAgent Agent(AgentType type, int index)
		{
			SimpleAgent agent = new SimpleAgent();
			agent.SetAgentData(type, index);
			return agent;
		}

		[Fact]
		public void AgentCountsEachDecisionOtherThanWait()
		{
			SimpleAgent.SetFixingValues(TestData.Values(TestData.Closes(60)));
			SimpleAgent buyer = Agent(AgentType.Buyer, 50);
			SimpleAgent seller = Agent(AgentType.Seller, 50);

			Assert.Equal(AgentDecision.BuyRapidly, buyer.GetDecision(50));
			Assert.Equal(AgentDecision.SellRapidly, seller.GetDecision(50));
			// Ten sessions back is not known at index 5, so the agent waits.
			Assert.Equal(AgentDecision.Wait, buyer.GetDecision(5));
			// The Wait at index 5 is not counted, so each agent's count of one comes from its
			// single rapid decision.
			Assert.Equal(1, buyer.GetUsageCount());
			Assert.Equal(1, seller.GetUsageCount());
		}

		[Fact]
		public void ErasingKeepsOnlyUsedAgents()
		{
			SimpleAgent.SetFixingValues(TestData.Values(TestData.Closes(60)));
			SimpleAgent used = Agent(AgentType.Buyer, 50);
			used.GetDecision(50);
			AgentManager manager = new AgentManager();
			// Agents is private, so the list is swapped in by reflection; only the middle agent
			// has made a decision.
			FieldInfo agents = typeof(AgentManager).GetField("Agents", BindingFlags.NonPublic | BindingFlags.Instance);
			agents.SetValue(manager, new List<IAgent> { Agent(AgentType.Seller, 50), used, Agent(AgentType.Buyer, 40) });

			typeof(AgentManager).GetMethod("EraseUnusedAgents", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(manager, null);

			Assert.Equal(new IAgent[] { used }, (List<IAgent>)agents.GetValue(manager));
		}
	}
}
