/*
 * An agent remembers seven indicator ratios from the session it was created at. For any later
 * index it votes when the current ratios are close to the remembered ones. The indicators are
 * static and shared by all agents, so SetFixingValues must run before SetAgentData or GetDecision.
 * A Buyer or Seller votes rapidly when all seven ratios match within 20%, slowly when five or six
 * match, and otherwise waits; each non-Wait vote adds to its usage count.
 */
using System;

namespace AutoBroker
{
	/// <summary>
	/// Simple agent - data, trends etc all analyzed by direct formulas, no masive data and no complex algorithms.
	/// </summary>
	public class SimpleAgent : IAgent
	{
		public const float ToleranceTrigger = 0.2f;

		/// <summary>
		/// Shared by every instance, so calling SetFixingValues again changes the data that already
		/// created agents compare against.
		/// </summary>
		static IValues fixingValues;
		static PastToNowRatioIndicator beforeRatio1;
		static PastToNowRatioIndicator beforeRatio3;
		static PastToNowRatioIndicator beforeRatio5;
		static PastToNowRatioIndicator beforeRatio10;
		static SmaIndicator sma15;
		static SmaIndicator sma30;
		static SmaIndicator sma45;

		AgentType myType;

		/// <summary>
		/// Remembered ratios; they stay 1.0 until SetAgentData overwrites them.
		/// </summary>
		float goodRatio1 = 1.0f;
		float goodRatio3 = 1.0f;
		float goodRatio5 = 1.0f;
		float goodRatio10 = 1.0f;
		float goodSMA15 = 1.0f;
		float goodSMA30 = 1.0f;
		float goodSMA45 = 1.0f;

		long usageCount;

		public long GetUsageCount()
		{
			return usageCount;
		}

		public static void SetFixingValues(IValues values)
		{
			fixingValues = values;

			beforeRatio1 = new PastToNowRatioIndicator(1, values);
			beforeRatio3 = new PastToNowRatioIndicator(3, values);
			beforeRatio5 = new PastToNowRatioIndicator(5, values);
			beforeRatio10 = new PastToNowRatioIndicator(10, values);
			sma15 = new SmaIndicator(15, values);
			sma30 = new SmaIndicator(30, values);
			sma45 = new SmaIndicator(45, values);
		}

		private static bool IsWithinTolerance(float baseValue, float secondValue)
		{
			// Avoids division by zero: a zero ratio becomes 0.0001, so a base near 1.0 yields a
			// huge gap and fails.
			if (secondValue == 0)
			{
				secondValue = 0.0001f;
			}

			// Measures the gap relative to the second value: 1.1 against 1.0 gives 0.1 and passes,
			// while 1.25 fails. A NaN operand makes the comparison false.
			return Math.Abs(baseValue / secondValue - 1.0f) < ToleranceTrigger;
		}

		#region IAgent Members

		public AgentDecision GetDecision(int fixingIndex)
		{
			float FixingValue = fixingValues.GetValue(fixingIndex);
			float Past1 = beforeRatio1.GetValue(fixingIndex);
			float Past3 = beforeRatio3.GetValue(fixingIndex);
			float Past5 = beforeRatio5.GetValue(fixingIndex);
			float Past10 = beforeRatio10.GetValue(fixingIndex);

			// Ratio indicators are NaN for their first n indices, so every index below 10 waits.
			if (float.IsNaN(FixingValue) || float.IsNaN(Past1) || float.IsNaN(Past3) || float.IsNaN(Past10))
			{
				return AgentDecision.Wait;
			}

			int NumRatios = 0;

			if (IsWithinTolerance(goodRatio1, Past1)) NumRatios++;
			if (IsWithinTolerance(goodRatio3, Past3)) NumRatios++;
			if (IsWithinTolerance(goodRatio5, Past5)) NumRatios++;
			if (IsWithinTolerance(goodRatio10, Past10)) NumRatios++;
			if (IsWithinTolerance(goodSMA15, FixingValue / sma15.GetValue(fixingIndex))) NumRatios++;
			if (IsWithinTolerance(goodSMA30, FixingValue / sma30.GetValue(fixingIndex))) NumRatios++;
			if (IsWithinTolerance(goodSMA45, FixingValue / sma45.GetValue(fixingIndex))) NumRatios++;

			// Exactly seven checks exist, so more than six means all of them match. A Both agent
			// enters neither branch and waits.
			if (NumRatios > 6)
			{
				// Each decision other than Wait counts as one use of the agent.
				if (myType == AgentType.Buyer)
				{
					usageCount++;
					return AgentDecision.BuyRapidly;
				}
				else if (myType == AgentType.Seller)
				{
					usageCount++;
					return AgentDecision.SellRapidly;
				}
			}
			else if (NumRatios > 4)
			{
				if (myType == AgentType.Buyer)
				{
					usageCount++;
					return AgentDecision.BuySlowly;
				}
				else if (myType == AgentType.Seller)
				{
					usageCount++;
					return AgentDecision.SellSlowly;
				}
			}

			return AgentDecision.Wait;
		}

		/// <summary>
		/// Sets the type of agent and data needed to check what it should do.
		/// </summary>
		/// <param name="agentType"></param>
		/// <param name="fixingIndex">Agent "knows" its data up to this index (so it can't use it's own data in future).</param>
		public void SetAgentData(AgentType agentType, int fixingIndex)
		{
			// Snapshots taken below index 10 contain NaN ratios, and those never pass
			// IsWithinTolerance, so such an agent can never reach seven matches.
			float FixingValue = fixingValues.GetValue(fixingIndex);

			myType = agentType;
			goodRatio1 = beforeRatio1.GetValue(fixingIndex);
			goodRatio3 = beforeRatio3.GetValue(fixingIndex);
			goodRatio5 = beforeRatio5.GetValue(fixingIndex);
			goodRatio10 = beforeRatio10.GetValue(fixingIndex);
			goodSMA15 = FixingValue / sma15.GetValue(fixingIndex);
			goodSMA30 = FixingValue / sma30.GetValue(fixingIndex);
			goodSMA45 = FixingValue / sma45.GetValue(fixingIndex);
		}

		#endregion
	}
}
