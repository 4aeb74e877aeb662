using System;

namespace AutoBroker
{
	/// <summary>
	/// Agent's decision.
	/// </summary>
	public enum AgentDecision
	{
		/// <summary>
		/// Order runs from strongest buy to strongest sell.
		/// </summary>
		BuyRapidly,
		BuySlowly,
		Wait,
		SellSlowly,
		SellRapidly
	};

	/// <summary>
	/// Agent's type.
	/// </summary>
	public enum AgentType
	{
		/// <summary>
		/// Agent is only a buyer.
		/// </summary>
		Buyer,
		/// <summary>
		/// Agent is only a seller.
		/// </summary>
		Seller,
		/// <summary>
		/// Agent is both, depends on period when he starts to evaluate the stock.
		/// </summary>
		Both
	};

	/// <summary>
	/// An agent is set once with SetAgentData and then asked for a decision at later indices.
	/// </summary>
	public interface IAgent
	{
		/// <summary>
		/// Gets decision for a specific fixing index.
		/// </summary>
		/// <param name="fixingIndex">Index of fixing to check.</param>
		/// <returns>Agent's decision (buy/sell etc.).</returns>
		AgentDecision GetDecision(int fixingIndex);

		/// <summary>
		/// Sets the type of agent and data needed to check what it should do.
		/// </summary>
		/// <param name="agentType"></param>
		/// <param name="fixingIndex">Agent "knows" its data up to this index (so it can't use it's own data in future).</param>
		void SetAgentData(AgentType agentType, int fixingIndex);

		/// <summary>
		/// Gets information of how many times this agent was used in making a broker's decision.
		/// </summary>
		long GetUsageCount();
	}
}
