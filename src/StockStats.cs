using System;
using System.Collections.Generic;

namespace AutoBroker
{
	/// <summary>
	/// Class containing stock statistics.
	/// </summary>
	public class StockStats
	{
		/// <summary>
		/// Total number of fixings for this stock.
		/// </summary>
		public int TotalFixings;
		/// <summary>
		/// Number of times that the stock was going up.
		/// </summary>
		public int StocksUpCount;
		/// <summary>
		/// Number of times that the stock was going down.
		/// </summary>
		public int StocksDownCount;
		/// <summary>
		/// Maximum stock up percent.
		/// </summary>
		public float MaxStockUpPercent;
		/// <summary>
		/// Maximum stock down percent.
		/// </summary>
		public float MaxStockDownPercent;
		/// <summary>
		/// Average stock up percent.
		/// </summary>
		public float AverageUpPercent;
		/// <summary>
		/// Average stock down percent.
		/// </summary>
		public float AverageDownPercent;
		/// <summary>
		/// Longest trends (sessions when stock was going up and down).
		/// </summary>
		public int LongestUpTrend;
		public int LongestDownTrend;
		/// <summary>
		/// Average life length of trends  (sessions when stock was going up and down).
		/// </summary>
		public float AverageUpTrendLen;
		public float AverageDownTrendLen;
		/// <summary>
		/// Average stock increase and fall during a day of week.
		/// </summary>
		public float[] AverageDayPercent = new float[7];

		/// <summary>
		/// Calculates average to min and max percent values for a specific stock, and much more...
		/// </summary>
		/// <param name="fixing">All fixing information for a specific stock.</param>
		/// <returns>Statistics for this stock.</returns>
		public StockStats(List<StockValue> fixing)
		{
			// With fewer than two fixings every statistic keeps its default of zero.
			if (fixing == null || fixing.Count < 2)
			{
				return;
			}

			StockValue prevVal = fixing[0];

			TotalFixings = fixing.Count;

			MaxStockUpPercent = float.MinValue;
			MaxStockDownPercent = float.MaxValue;
			double AverageUpPercentSum = 0.0f;
			double AverageDownPercentSum = 0.0f;
			LongestUpTrend = 0;
			LongestDownTrend = 0;
			int UpTrendLen = 0;
			int DownTrendLen = 0;
			int TotalUpTrendLen = 0;
			int TotalDownTrendLen = 0;
			int NumUpTrends = 0;
			int NumDownTrends = 0;
			for (int i = 0; i < AverageDayPercent.Length; i++)
			{
				AverageDayPercent[i] = 0.0f;
			}
			int[] NumEachWeekDay = new int[7];

			for (int i = 1; i < fixing.Count; i++)
			{
				StockValue CurrentStockValue = fixing[i];

				DateTime CurrentDate = fixing[i].Date;

				bool trendEnds = false;

				if (i == fixing.Count - 1)
				{
					trendEnds = true;
				}

				// Incr is a ratio, e.g. 1.02 for a rise of 2%; a zero previous close divides by
				// zero.
				float Incr = CurrentStockValue.CloseValue.ToFloat() / prevVal.CloseValue.ToFloat();

				// Indexed by DayOfWeek, so Sunday is 0.
				NumEachWeekDay[(int)CurrentDate.DayOfWeek]++;
				AverageDayPercent[(int)CurrentDate.DayOfWeek] += Incr;

				if (Incr > MaxStockUpPercent)
				{
					MaxStockUpPercent = Incr;
				}

				if (Incr < MaxStockDownPercent)
				{
					MaxStockDownPercent = Incr;
				}

				// An unchanged close counts as neither up nor down.
				if (Incr > 1.0f)
				{
					AverageUpPercentSum += Incr;
					StocksUpCount++;

					if (DownTrendLen > 0)
					{
						trendEnds = true;
					}

					UpTrendLen++;
				}

				if (Incr < 1.0f)
				{
					AverageDownPercentSum += Incr;
					StocksDownCount++;

					if (UpTrendLen > 0)
					{
						trendEnds = true;
					}

					DownTrendLen++;
				}

				if (DownTrendLen > LongestDownTrend)
				{
					LongestDownTrend = DownTrendLen;
				}

				if (UpTrendLen > LongestUpTrend)
				{
					LongestUpTrend = UpTrendLen;
				}

				// A rise closes a down run and a fall an up run; the last session closes every run
				// still open.
				if (trendEnds)
				{
					if (DownTrendLen > 0 && (Incr > 1.0f || i == fixing.Count - 1))
					{
						TotalDownTrendLen += DownTrendLen;
						NumDownTrends++;
						DownTrendLen = 0;
					}
					if (UpTrendLen > 0 && (Incr < 1.0f || i == fixing.Count - 1))
					{
						TotalUpTrendLen += UpTrendLen;
						NumUpTrends++;
						UpTrendLen = 0;
					}
				}

				prevVal = CurrentStockValue;
			}

			// Turns the extreme ratios into fractions, e.g. 1.05 becomes 0.05 and 0.97 becomes
			// 0.03.
			MaxStockUpPercent--;
			MaxStockDownPercent--;
			MaxStockDownPercent = Math.Abs(MaxStockDownPercent);
			// With no up or down days these divisions give NaN.
			AverageUpPercent = (float)(AverageUpPercentSum / StocksUpCount) - 1.0f;
			AverageDownPercent = Math.Abs((float)(AverageDownPercentSum / StocksDownCount) - 1.0f);

			if (NumUpTrends > 0)
			{
				AverageUpTrendLen = (float)TotalUpTrendLen / NumUpTrends;
			}
			else
			{
				AverageUpTrendLen = 0.0f;
			}

			if (NumDownTrends > 0)
			{
				AverageDownTrendLen = (float)TotalDownTrendLen / NumDownTrends;
			}
			else
			{
				AverageDownTrendLen = 0.0f;
			}

			for (int i = 0; i < AverageDayPercent.Length; i++)
			{
				if (NumEachWeekDay[i] > 0)
				{
					// Average ratio minus one, so 0.01 means an average rise of 1% on that
					// weekday.
					AverageDayPercent[i] = (AverageDayPercent[i] / NumEachWeekDay[i]) - 1.0f;
				}
			}
		}
	}
}
