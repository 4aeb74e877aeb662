using System;

namespace AutoBroker
{
	/// <summary>
	/// Base of all indicators: values computed from a stock's values, one for each index.
	/// </summary>
	public abstract class Indicator
	{
		/// <summary>
		/// Computes indicator values for a specific value list.
		/// </summary>
		/// <param name="values">IValues for which this indicator should be computed.</param>
		protected abstract void ComputeFor(IValues values);

		/// <summary>
		/// Returns specific value.
		/// </summary>
		/// <param name="index">Index of value to get.</param>
		/// <returns>Value at specific index.</returns>
		public abstract float GetValue(int index);

		/// <summary>
		/// Return number of values.
		/// </summary>
		/// <returns>Number of values.</returns>
		public abstract int GetNumValues();
	}

	/// <summary>
	/// Base of moving averages, created with new() and set afterwards (see RsiIndicator).
	/// </summary>
	public abstract class AverageIndicator : Indicator
	{
		/// <summary>
		/// Sets the length of the average and computes it for specific values.
		/// </summary>
		/// <param name="length">Length of the average, in sessions.</param>
		/// <param name="values">Values to average.</param>
		public abstract void SetAfterNew(int length, IValues values);
	}
}
