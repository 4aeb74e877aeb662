/*
 * These are UI tests that open a MainForm over generated close series and select stocks through
 * its public combo. They check the chart by rendering its private panels to bitmaps and collecting
 * the colours found. The first test checks a stock with 120 sessions and the colours of the lines
 * drawn for it. The second test checks that series of 1, 9 and 15 sessions still render both
 * panels. It also checks that drawing a three-value EMA completes.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AutoBroker;
using Xunit;

namespace AutoBroker.Tests
{
	public class ChartTests
	{
		[Fact]
		public void ChoosingAStockChartsItWithItsCheckedIndicators()
		{
			MainForm form = TestData.OpenMainForm(TestData.Closes(80), TestData.Closes(120));
			Assert.Same(form, MainForm.GetInstance());
			// The combo keeps the LoadedStocks order, while the sorted check pins the names
			// whatever order the stocks were loaded in.
			Assert.Equal(form.LoadedStocks.stockInfo.Select(stock => stock.GetFullName()), form.comboStocks.Items.Cast<string>());
			Assert.Equal(new[] { "st0 (ST0)", "st1 (ST1)" }, form.comboStocks.Items.Cast<string>().OrderBy(name => name));

			// Setting SelectedItem raises SelectedIndexChanged, which rebuilds chartControl.Chart
			// for this stock.
			form.comboStocks.SelectedItem = "st1 (ST1)";

			ChartControl chart = TestData.Field<ChartControl>(form, "chartControl");
			Assert.Equal(120, chart.Chart.GetNumValues());
			// The chart's last value must equal the last generated close to two decimal places.
			Assert.Equal(TestData.Closes(120)[119], chart.Chart.GetValue(119), 2);
			// The price line and the checked SMA 15; the volume and the checked RSI 9 on SMA.
			HashSet<int> prices = Pixels(TestData.Field<Panel>(chart, "panelMainChart"));
			Assert.Contains(Color.Green.ToArgb(), prices);
			Assert.Contains(Color.FromArgb(180, 0, 0).ToArgb(), prices);
			HashSet<int> volumes = Pixels(TestData.Field<Panel>(chart, "panelVolumes"));
			Assert.Contains(Color.Red.ToArgb(), volumes);
			Assert.Contains(Color.FromArgb(0, 215, 235).ToArgb(), volumes);
		}

		[Fact]
		public void ChartsOfFewSessionsDrawNoLineOfOnePoint()
		{
			// One session gives the price line a single point, 9 sessions the RSI 9 and 15 the SMA 15.
			MainForm form = TestData.OpenMainForm(TestData.Closes(1), TestData.Closes(9), TestData.Closes(15));
			ChartControl chart = TestData.Field<ChartControl>(form, "chartControl");
			foreach (string name in new[] { "st0 (ST0)", "st1 (ST1)", "st2 (ST2)" })
			{
				form.comboStocks.SelectedItem = name;
				// DarkGray must appear in both panels for each stock, including the one with a
				// single session.
				Assert.Contains(Color.DarkGray.ToArgb(), Pixels(TestData.Field<Panel>(chart, "panelMainChart")));
				Assert.Contains(Color.DarkGray.ToArgb(), Pixels(TestData.Field<Panel>(chart, "panelVolumes")));
			}
			using (Bitmap picture = new Bitmap(100, 100))
			using (Graphics graph = Graphics.FromImage(picture))
			{
				// Nothing is asserted; the test fails only if this Draw call throws.
				new EmaIndicator(3, TestData.Values(1, 2, 3)).Draw(graph, Color.Blue, 3, 0, 0, 100, 100, 0, 5);
			}
		}

		/// <summary>
		/// Renders the panel with DrawToBitmap and adds every pixel's ARGB value to a set, so the
		/// tests check which colours appear, not where.
		/// </summary>
		private static HashSet<int> Pixels(Panel panel)
		{
			HashSet<int> colors = new HashSet<int>();
			using (Bitmap picture = new Bitmap(panel.Width, panel.Height))
			{
				panel.DrawToBitmap(picture, new Rectangle(0, 0, panel.Width, panel.Height));
				for (int x = 0; x < picture.Width; x++)
					for (int y = 0; y < picture.Height; y++)
						colors.Add(picture.GetPixel(x, y).ToArgb());
			}
			return colors;
		}
	}
}
