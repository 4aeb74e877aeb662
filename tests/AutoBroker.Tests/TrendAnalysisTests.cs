using System.IO;
using System.Linq;
using AutoBroker;
using Xunit;

namespace AutoBroker.Tests
{
	public class TrendAnalysisTests
	{
		/// <summary>
		/// Runs "Analiza trendu" and gives the report's rows as ratio and number of cases.
		/// </summary>
		private static string[][] RunAnalysis(MainForm form, out string[] report)
		{
			TestData.Click(form, "buttonTrendAnalysis_Click");
			report = File.ReadAllLines(Path.Combine("analizy", "OdchylTrendu45.rtf"));
			return report.Select(line => line.Split('|'))
				.Where(fields => fields[0].Trim().EndsWith("%"))
				.Select(fields => new[] { fields[0].Trim(), fields[1].Trim() })
				.ToArray();
		}

		[Fact]
		public void ReportCountsEverySessionWithAnAverageAndTenLaterOnes()
		{
			MainForm form = TestData.OpenMainForm(TestData.Closes(100), TestData.Closes(70));

			string[] report;
			string[][] rows = RunAnalysis(form, out report);

			Assert.StartsWith("The influence of stock value to trend (SMA-45)", report[0]);
			// Sessions 45 to 90 of the first stock and 45 to 60 of the second.
			Assert.Equal((100 - 44 - 10) + (70 - 44 - 10), rows.Sum(row => int.Parse(row[1])));
			Assert.Equal(rows.Length, rows.Select(row => row[0]).Distinct().Count());
			Assert.Contains(report, line => line.StartsWith("Date of creation: "));
			Assert.Equal(new[] { "Stocks used:" }.Concat(form.comboStocks.Items.Cast<string>()), report.Skip(report.Length - 3));
		}

		[Fact]
		public void ReportKeepsTheLastRatio()
		{
			// The two sessions with an SMA-45 and ten later ones: at the average, then 10% above it.
			float[] closes = Enumerable.Repeat(10.0f, 56).ToArray();
			closes[45] = 11.0f;
			MainForm form = TestData.OpenMainForm(closes);

			string[] report;
			string[][] rows = RunAnalysis(form, out report);

			Assert.Equal(new[] { new[] { "100%", "1" }, new[] { "110%", "1" } }, rows);
		}

		[Fact]
		public void ReportOfStocksTooShortForAnAverageHasNoRows()
		{
			MainForm form = TestData.OpenMainForm(TestData.Closes(50));

			string[] report;
			Assert.Empty(RunAnalysis(form, out report));
			Assert.Equal(new[] { "Stocks used:", "st0 (ST0)" }, report.Skip(report.Length - 2));
		}
	}
}
