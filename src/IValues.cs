using System;

namespace AutoBroker
{
	/// <summary>
	/// General interface for accessing values.
	/// </summary>
	public interface IValues
	{
		/// <summary>
		/// Gets number of all values.
		/// </summary>
		/// <returns>Number of all values.</returns>
		int GetNumValues();

		/// <summary>
		/// Gets value for a specific index.
		/// </summary>
		/// <param name="index">Index of value to check.</param>
		/// <returns>Value at this index.</returns>
		float GetValue(int index);

		/// <summary>
		/// Gets decimal value for a specific index.
		/// </summary>
		/// <param name="index">Index of decimal value to check.</param>
		/// <returns>Decimal value at this index.</returns>
		int GetDecIntValue(int index);

		/// <summary>
		/// Computes min-max values for these values.
		/// </summary>
		/// <param name="min">Minimum value.</param>
		/// <param name="max">Maximum value.</param>
		void GetMinMaxValue(out float min, out float max);

		/// <summary>
		/// Computes min-max values for last "count" values.
		/// </summary>
		/// <param name="lastCount">Number of sessions to count.</param>
		/// <param name="min">Minimum value.</param>
		/// <param name="max">Maximum value.</param>
		void GetMinMaxValueForLast(int lastCount, out float min, out float max);
	}
}
