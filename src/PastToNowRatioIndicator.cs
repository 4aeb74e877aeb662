using System;
using System.Collections.Generic;

namespace AutoBroker
{
	/// <summary>
	/// Creates a "trend" based on difference between a stock's value x sessions ago and now.
	/// </summary>
	public class PastToNowRatioIndicator : Indicator
	{
		public int PTNLength = 1;
		protected List<float> PTNValues = new List<float>();

		public PastToNowRatioIndicator()
		{

		}

		/// <summary>
		/// Creates the indicator and computes its values.
		/// </summary>
		/// <param name="pastSessionLength">Number of sessions to look back.</param>
		/// <param name="values">Stock values.</param>
		public PastToNowRatioIndicator(int pastSessionLength, IValues values)
		{
			PTNLength = pastSessionLength;

			ComputeFor(values);
		}

		#region Indicator Members

		/// <summary>
		/// Computes trend (past/actualt value ratio) for specific value list.
		/// </summary>
		/// <param name="values">IValues for which this value should be computed.</param>
		protected override void ComputeFor(IValues values)
		{
			if (values == null)
			{
				return;
			}

			PTNValues = new List<float>();

			// With too few values the list stays empty and GetValue returns NaN for every index.
			if (values.GetNumValues() < PTNLength)
			{
				return;
			}

			// The first PTNLength entries have no past value and are NaN, keeping indices aligned
			// with the input.
			for (int SkipSessions = 0; SkipSessions < PTNLength; SkipSessions++)
			{
				PTNValues.Add(float.NaN);
			}

			for (int sessionIndex = PTNLength; sessionIndex < values.GetNumValues(); sessionIndex++)
			{
				// Ratio of now to PTNLength sessions ago, e.g. 110 now and 100 before gives 1.1.
				PTNValues.Add(values.GetValue(sessionIndex) / values.GetValue(sessionIndex - PTNLength));
			}
		}

		/// <summary>
		/// Returns specific value.
		/// </summary>
		/// <param name="index">Index of value to get.</param>
		/// <returns>Value at specific index.</returns>
		public override float GetValue(int index)
		{
			if (index >= PTNValues.Count || index < 0)
			{
				return float.NaN;
			}

			return PTNValues[index];
		}

		/// <summary>
		/// Return number of values.
		/// </summary>
		/// <returns>Number of values.</returns>
		public override int GetNumValues()
		{
			return PTNValues.Count;
		}

		#endregion
	}
}
