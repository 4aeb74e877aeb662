/*
 * Measures, across all stocks listed in the main form, how a session's value relative to its
 * 45-session SMA relates to later changes. For each index with a defined SMA it records that ratio
 * and the value ratios 1, 2, 3, 5, 7 and 10 sessions ahead. It then rounds the ratios to two
 * decimals and sorts by them. Finally it writes one line per distinct ratio, with the case count
 * and mean future changes, to a text file.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace AutoBroker
{
	/// <summary>
	/// Stores info about average reaction of stock percent (to moving average) to price (stock value) for a specyfic stock.
	/// </summary>
	public class TrendRatioTypicalReaction : IComparable
	{
		/// <summary>
		/// How many trends should we take into account.
		/// </summary>
		public static int[] TermLengths = new int[] {1, 2, 3, 5, 7, 10};

		/// <summary>
		/// Rounds in place using Math.Round's default to-even midpoint rule; grouping relies on
		/// equal rounded values.
		/// </summary>
		public void RoundFixing(int decimalPlaces)
		{
			FixingToTrend = (float)Math.Round(FixingToTrend, decimalPlaces);
		}

		/// <summary>
		/// Ratio of fixing to ___ trend (value to SMA-___ or something like this).
		/// </summary>
		public float FixingToTrend = 1.0f;

		/// <summary>
		/// Sized from TermLengths at construction. Entry j is the value TermLengths[j] sessions
		/// later divided by the current value.
		/// </summary>
		public float[] TermChanges = new float[TermLengths.Length];

		#region IComparable Members

		/// <summary>
		/// Orders by FixingToTrend ascending for List.Sort; an argument of any other type makes the
		/// cast throw.
		/// </summary>
		public int CompareTo(object obj)
		{
			TrendRatioTypicalReaction other = (TrendRatioTypicalReaction)obj;

			if (this.FixingToTrend < other.FixingToTrend)
			{
				return -1;
			}
			else if (this.FixingToTrend > other.FixingToTrend)
			{
				return 1;
			}

			return 0;
		}

		#endregion

		private static void OutputReactionsInfo(List<TrendRatioTypicalReaction> reactions, StreamWriter writer)
		{
			// Plain averages over the group. PerformAnalysis passes only non-empty ranges, so the
			// division is defined.
			float[] Means = new float[TrendRatioTypicalReaction.TermLengths.Length];

			foreach (TrendRatioTypicalReaction multiplierReaction in reactions)
			{
				for (int i = 0; i < Means.Length; i++)
				{
					Means[i] += multiplierReaction.TermChanges[i];
				}
			}

			for (int i = 0; i < Means.Length; i++)
			{
				Means[i] /= reactions.Count;
			}

			// All reactions in a group share one rounded ratio, so the first one stands for all;
			// 1.03 prints as 103%.
			writer.Write(" " + Utils.GetPercentStringFromFloat(reactions[0].FixingToTrend) + " | \t");
			writer.Write(Utils.GetLongStringFromLong(reactions.Count) + " | \t");

			for (int i = 0; i < Means.Length; i++)
			{
				writer.Write(Utils.GetPercentStringFromFloat(Means[i]) + " | \t");
			}

			writer.WriteLine();
		}

		internal static void PerformAnalysis()
		{
			int LenSMA = 45;

			// Writes into an analizy folder under the working directory; File.CreateText throws if
			// that folder does not exist.
			StreamWriter writer = File.CreateText(Environment.CurrentDirectory + "\\analizy\\OdchylTrendu" + LenSMA + ".rtf");
			writer.WriteLine("The influence of stock value to trend (SMA-" + LenSMA + ") ratio on future stock values");
			writer.WriteLine();

			// The capacity is only a pre-size; reactions from every stock collect in this one
			// list.
			List<TrendRatioTypicalReaction> StockMultipliers = new List<TrendRatioTypicalReaction>(1000000);

			foreach (object obj in MainForm.GetInstance().comboStocks.Items)
			{
				string actualStockName = (string)obj;

				StockInfo actualStock = MainForm.GetInstance().GetStockInfoForName(actualStockName);

				// A missing stock stops the whole analysis.
				if (actualStock == null)
				{
					writer.Close();
					return;
				}

				StockChartValues ActualStockChartValues = new StockChartValues(actualStock);

				SmaIndicator SMA = new SmaIndicator(LenSMA, ActualStockChartValues);

				// Stops the largest term length (10) before the end, so i + 10 stays a valid
				// index.
				for (int i = 0; i < ActualStockChartValues.GetNumValues() - TrendRatioTypicalReaction.TermLengths[TrendRatioTypicalReaction.TermLengths.Length - 1]; i++)
				{
					float SimpleMovingAvg = SMA.GetValue(i);
					float Fixing = ActualStockChartValues.GetValue(i);

					// Indices where the SMA is NaN produce no reaction.
					if (!float.IsNaN(SimpleMovingAvg))
					{
						TrendRatioTypicalReaction multiplierReaction = new TrendRatioTypicalReaction();
						multiplierReaction.FixingToTrend = Fixing / SimpleMovingAvg;

						for (int j = 0; j < TrendRatioTypicalReaction.TermLengths.Length; j++)
						{
							// Example: a value of 50 now and 51 three sessions later gives 1.02
							// for the 3-session term.
							multiplierReaction.TermChanges[j] =
								ActualStockChartValues.GetValue(i + TrendRatioTypicalReaction.TermLengths[j]) / Fixing;
						}

						StockMultipliers.Add(multiplierReaction);
					}
				}
			}

			writer.Write("Stock |   Number   | \t");

			for (int i = 0; i < TermLengths.Length; i++)
			{
				writer.Write(" " + TrendRatioTypicalReaction.TermLengths[i].ToString().PadLeft(2) + "  | \t");
			}

			writer.WriteLine();
			writer.Write(" to   |    of      | \t");
			for (int i = 0; i < TermLengths.Length; i++)
			{
				writer.Write("     | \t");
			}

			writer.WriteLine();
			writer.Write("trend |   cases    | \t");
			for (int i = 0; i < TermLengths.Length; i++)
			{
				writer.Write("     | \t");
			}

			writer.WriteLine();
			writer.WriteLine();

			foreach (TrendRatioTypicalReaction multiplierReaction in StockMultipliers)
			{
				multiplierReaction.RoundFixing(2);
			}

			// Sorting after rounding puts equal ratios side by side, which the grouping loop below
			// needs.
			StockMultipliers.Sort();

			{
				// With no reaction no group is written.
				float LastFixing = StockMultipliers.Count > 0 ? (float)Math.Round(StockMultipliers[0].FixingToTrend, 2) : float.NaN;
				int LastIndex = 0;

				for (int i = 1; i <= StockMultipliers.Count; i++)
				{
					// Past the last item the ratio counts as changed (NaN), so the last group is
					// written too.
					float Fixing = i < StockMultipliers.Count ? (float)Math.Round(StockMultipliers[i].FixingToTrend, 2) : float.NaN;

					// A group is written when the ratio changes, so every reaction is in exactly
					// one written group.
					if (LastFixing != Fixing)
					{
						OutputReactionsInfo(StockMultipliers.GetRange(LastIndex, i - LastIndex), writer);

						LastFixing = Fixing;
						LastIndex = i;
					}
				}

				writer.WriteLine();
				writer.WriteLine("Date of creation: " + DateTime.Now.ToShortDateString());
				writer.WriteLine("Stocks used:");
				foreach (object obj in MainForm.GetInstance().comboStocks.Items)
				{
					string actualStockName = (string)obj;

					writer.WriteLine(actualStockName);
				}

				// Closing flushes the buffered report to the file.
				writer.Close();
			}
		}
	}
}
