/*
 * Teaches a pool of SimpleAgent objects on the first part that IValuesUtils.Split returns at 70%
 * of the series, then tests on the remaining indices of the full series whether their net vote
 * predicts the sign of each session's percent change. In both phases the previous net vote is
 * compared with the actual move. The gap decides how many buyers or sellers are created from the
 * preceding session's data, agents that never voted are pruned on every 100th index, and all
 * agents then vote on the current index. Results go to the given writer.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace AutoBroker
{
	/// <summary>
	/// Class to manage agents.
	/// </summary>
	public class AgentManager
	{		
		private void EraseUnusedAgents()
		{
			// SimpleAgent raises its usage count only on non-Wait decisions, so this drops agents
			// that have never voted.
			Agents.RemoveAll(agent => agent.GetUsageCount() == 0);
		}

		private List<IAgent> Agents;

		/// <summary>
		/// Bounds a value to min..max: with 0 and 100, -7 gives 0 and 130 gives 100.
		/// </summary>
		private int Clamp(int valueToClamp, int min, int max)
		{
			if (valueToClamp < min)
			{
				valueToClamp = min;
			}

			if (valueToClamp > max)
			{
				valueToClamp = max;
			}

			return valueToClamp;
		}

		public void PerformSimulation(IValues stocks, StreamWriter writer)
		{
			// firstly create some agents
			// these are the agents which will teach the percentage of agents' moods

			int SimulationStart = 45;
			int SlowPercent = 1;
			int StepPercent = 3;

			// Truncated toward zero: 157 values give 109.
			int LearningSetLen = (int)(stocks.GetNumValues() * 0.7f);

			IValues[] AllStocks = IValuesUtils.Split(stocks, LearningSetLen);

			Agents = new List<IAgent>();

			writer.WriteLine("Simple agents:");

			// Must run before any agent is created, because SetAgentData and GetDecision read the
			// static indicators this builds.
			SimpleAgent.SetFixingValues(stocks);

			int SumBuySell = 0;
			// Net signed vote of all agents in percent; it carries into the next iteration as the
			// prediction for that session.
			int PercentOfActiveAgents = 0;
			for (int i = SimulationStart; i < AllStocks[0].GetNumValues(); i++)
			{
				// The first index has no earlier vote to compare against, so creation starts one
				// index later.
				if (i > SimulationStart)
				{
					// Rounded percent change from the previous value: 100 to 102.4 gives 2.
					int ExpectedSum = (int)Math.Round((AllStocks[0].GetValue(i) / AllStocks[0].GetValue(i - 1) - 1.0f) * 100.0f);
					
					// At most one count is positive. With a vote of +5 and a move of 2, three
					// seller percent are needed; each agent covers StepPercent, so one seller is
					// created, and a gap of 4 would create two.
					int SellersToCreate = Clamp(PercentOfActiveAgents - ExpectedSum, 0, 100);
					int BuyersToCreate = Clamp(ExpectedSum - PercentOfActiveAgents, 0, 100);

					while (SellersToCreate > 0)
					{
						SimpleAgent agentToCreate = new SimpleAgent();
						// The agent learns the state at i - 1, the session before the move it
						// should have predicted.
						agentToCreate.SetAgentData(AgentType.Seller, i - 1);

						Agents.Add(agentToCreate);

						SellersToCreate -= StepPercent;
					}

					while (BuyersToCreate > 0)
					{
						SimpleAgent agentToCreate = new SimpleAgent();
						agentToCreate.SetAgentData(AgentType.Buyer, i - 1);

						Agents.Add(agentToCreate);

						BuyersToCreate -= StepPercent;
					}
				}
				
				////////////////
				// to avoid too many agents in memory
				if (i % 100 == 0)
				{
					EraseUnusedAgents();
				}

				SumBuySell = 0;
				PercentOfActiveAgents = 0;
								
				// Rapid votes weigh StepPercent (3) and slow ones SlowPercent (1); buys add and
				// sells subtract.
				foreach (IAgent agent in Agents)
				{
					AgentDecision decision = agent.GetDecision(i);

					if (decision == AgentDecision.BuyRapidly)
					{
						SumBuySell += StepPercent;
						PercentOfActiveAgents += StepPercent;
					}
					else if (decision == AgentDecision.SellRapidly)
					{
						SumBuySell += StepPercent;
						PercentOfActiveAgents -= StepPercent;
					}
					else if (decision == AgentDecision.BuySlowly)
					{
						SumBuySell += SlowPercent;
						PercentOfActiveAgents += SlowPercent;
					}
					else if (decision == AgentDecision.SellSlowly)
					{
						SumBuySell += SlowPercent;
						PercentOfActiveAgents -= SlowPercent;
					}
				}
			}

			writer.WriteLine("Agents created during teaching : " + Agents.Count);

			////////////////
			// check for agents' accuracy
			long SignsEquals = 0;
			long OverallChecks = 0;

			// The first comparison uses the vote left over from the last teaching index.
			for (int i = AllStocks[0].GetNumValues(); i < stocks.GetNumValues(); i++)
			{
				int ExpectedSum = (int)Math.Round((stocks.GetValue(i) / stocks.GetValue(i - 1) - 1.0f) * 100.0f);

				writer.WriteLine(ExpectedSum.ToString().PadLeft(8) + " | " + PercentOfActiveAgents.ToString().PadLeft(8));
				// Math.Sign yields -1, 0 or 1, so a flat move matches only a zero net vote.
				if (Math.Sign(ExpectedSum) == Math.Sign(PercentOfActiveAgents))
				{
					SignsEquals++;
				}
				OverallChecks++;

				// Each tested session also teaches new agents after it has been scored.
				int SellersToCreate = Clamp(PercentOfActiveAgents - ExpectedSum, 0, 100);
				int BuyersToCreate = Clamp(ExpectedSum - PercentOfActiveAgents, 0, 100);

				while (SellersToCreate > 0)
				{
					SimpleAgent agentToCreate = new SimpleAgent();
					agentToCreate.SetAgentData(AgentType.Seller, i - 1);

					Agents.Add(agentToCreate);

					SellersToCreate -= StepPercent;
				}

				while (BuyersToCreate > 0)
				{
					SimpleAgent agentToCreate = new SimpleAgent();
					agentToCreate.SetAgentData(AgentType.Buyer, i - 1);

					Agents.Add(agentToCreate);

					BuyersToCreate -= StepPercent;
				}

				////////////////
				// to avoid too many agents in memory
				if (i % 100 == 0)
				{
					EraseUnusedAgents();
				}

				SumBuySell = 0;
				PercentOfActiveAgents = 0;

				foreach (IAgent agent in Agents)
				{
					AgentDecision decision = agent.GetDecision(i);

					if (decision == AgentDecision.BuyRapidly)
					{
						SumBuySell += StepPercent;
						PercentOfActiveAgents += StepPercent;
					}
					else if (decision == AgentDecision.SellRapidly)
					{
						SumBuySell += StepPercent;
						PercentOfActiveAgents -= StepPercent;
					}
					else if (decision == AgentDecision.BuySlowly)
					{
						SumBuySell += SlowPercent;
						PercentOfActiveAgents += SlowPercent;
					}
					else if (decision == AgentDecision.SellSlowly)
					{
						SumBuySell += SlowPercent;
						PercentOfActiveAgents -= SlowPercent;
					}
				}
			}

			writer.WriteLine("Total agents created : " + Agents.Count);

			// With no tested indices this is 0/0 in float, which gives NaN.
			float Accuracy = (float)SignsEquals / OverallChecks;

			writer.WriteLine("Accuracy : " + (Accuracy * 100.0f).ToString("F2") + "%");
		}
	}
}
