using System;

namespace AutoBroker
{
	/// <summary>
	/// Interface for chart values that has volumes.
	/// </summary>
	public interface IChartValues : IValues
	{
		/// <summary>
		/// Gets volume of stock fixing for a specific index.
		/// </summary>
		/// <param name="index">Index of fixing to check.</param>
		/// <returns>Volume of stock for this fixing.</returns>
		int GetVolume(int index);

		/// <summary>
		/// Gets minimum and maximum trader volume for a specific stock for last "count" sessions.
		/// </summary>
		/// <param name="lastCount">Number of sessions to count.</param>
		/// <param name="min">Minimum volume.</param>
		/// <param name="max">Maximum volume.</param>
		void GetMinMaxVolumeForLast(int lastCount, out int min, out int max);

		/// <summary>
		/// Gets date for a specific fixing's index.
		/// </summary>
		/// <param name="index">Index of fixing to check.</param>
		/// <returns>Date for a fixing.</returns>
		DateTime GetDate(int index);
	}
}
