/*
 * Checks StockStats both directly and through the statistics box, which the main window refreshes
 * when a stock is chosen. StockStats counts rises, falls and trend runs in a series of closes, and
 * averages the change for each weekday. It returns percentages as fractions, 0.1 for ten percent.
 * The window prints them as percents with a decimal comma.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AutoBroker;
using Xunit;

namespace AutoBroker.Tests
{
	public class StatsTests
	{
		[Fact]
		public void ChoosingAStockShowsItsOwnStatistics()
		{
			MainForm form = TestData.OpenMainForm(TestData.Closes(30), new float[] { 10, 11, 12, 11, 10, 9, 10 });
			TextBox stats = TestData.Field<TextBox>(form, "textBoxStats");

			form.comboStocks.SelectedItem = "st0 (ST0)";
			Assert.Contains("Liczba sesji: 30", stats.Text);

			form.comboStocks.SelectedItem = "st1 (ST1)";
			Assert.Contains("Liczba sesji: 7", stats.Text);
			Assert.Contains("Sesje wzrostowe: 3", stats.Text);
			// The largest rise is 9 to 10, at 11,11%, above 10 to 11 (10%) and 11 to 12 (9,09%).
			Assert.Contains("Największy wzrost: 11,11%", stats.Text);
			Assert.Contains("Najdłuższy trend spadkowy: 3", stats.Text);
			// Only the second Monday has an earlier close, 10 to 9, so Monday's average is that
			// one fall.
			Assert.Contains("poniedziałek: -10,00%", stats.Text);
		}

		[Fact]
		public void StatisticsCountRisesFallsTrendsAndWeekdays()
		{
			// Monday 1 January 2024 onwards: up Tuesday and Wednesday, down Thursday to Monday, up Tuesday.
			List<StockValue> fixing = new List<StockValue>();
			DateTime day = new DateTime(2024, 1, 1);
			foreach (string close in new[] { "10", "11", "12", "11", "10", "9", "10" })
			{
				string line = "X;" + day.ToString("yyyyMMdd") + ";" + close + ";" + close + ";" + close + ";" + close + ";1";
				fixing.Add(new StockValue(ref line));
				day = day.AddDays(day.DayOfWeek == DayOfWeek.Friday ? 3 : 1);
			}

			StockStats stats = new StockStats(fixing);

			Assert.Equal(new[] { 7, 3, 3, 2, 3 }, new[] { stats.TotalFixings, stats.StocksUpCount, stats.StocksDownCount, stats.LongestUpTrend, stats.LongestDownTrend });
			Assert.Equal(0.1111f, stats.MaxStockUpPercent, 3);
			Assert.Equal(0.1f, stats.MaxStockDownPercent, 3);
			// The up runs are Tuesday to Wednesday and the final Tuesday, which is still open but
			// counted, giving (2 + 1) / 2.
			Assert.Equal(1.5f, stats.AverageUpTrendLen, 3);
			Assert.Equal(3.0f, stats.AverageDownTrendLen, 3);
			Assert.Equal((1.1f + 10.0f / 9.0f) / 2 - 1, stats.AverageDayPercent[(int)DayOfWeek.Tuesday], 3);
			Assert.Equal(-0.1f, stats.AverageDayPercent[(int)DayOfWeek.Monday], 3);
			// No session falls on a Sunday, so its entry stays zero.
			Assert.Equal(0.0f, stats.AverageDayPercent[(int)DayOfWeek.Sunday], 3);

			// Without the last close the series ends in a fall that goes on with the open down run.
			StockStats endsFalling = new StockStats(fixing.GetRange(0, 6));
			Assert.Equal(2.0f, endsFalling.AverageUpTrendLen, 3);
			Assert.Equal(3.0f, endsFalling.AverageDownTrendLen, 3);
		}
	}
}
