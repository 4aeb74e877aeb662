/*
 * Unit tests for SMA and RSI on short hand-made series, small enough to work out the expected
 * values by hand.
 */
using AutoBroker;
using Xunit;

namespace AutoBroker.Tests
{
	public class IndicatorTests
	{
		[Fact]
		public void SmaAveragesTheLastSessionsAndLeavesNaNBeforeThem()
		{
			SmaIndicator sma = new SmaIndicator(3, TestData.Values(1, 2, 3, 4));

			Assert.Equal(4, sma.GetNumValues());
			// Index 1 has only two values for a three-session average, so it stays NaN; index 2
			// averages 1, 2 and 3 to 2.
			Assert.True(float.IsNaN(sma.GetValue(1)));
			Assert.Equal(2.0f, sma.GetValue(2), 3);
			Assert.Equal(3.0f, sma.GetValue(3), 3);
		}

		[Fact]
		public void RsiComparesAverageRisesWithAverageFalls()
		{
			IValues closes = TestData.Values(10, 11, 10, 11, 10);
			float min, max;
			closes.GetMinMaxValueForLast(2, out min, out max);
			// The last two closes are 11 and 10.
			Assert.Equal(new[] { 10.0f, 11.0f }, new[] { min, max });

			RsiIndicator<SmaIndicator> onSma = new RsiIndicator<SmaIndicator>(2, closes);
			Assert.Equal(100.0f, onSma.GetValue(1), 3);
			// At index 4 the last two changes are +1 and -1, so average rise equals average fall:
			// RSI 50.
			Assert.Equal(50.0f, onSma.GetValue(4), 3);

			RsiIndicator<EmaIndicator> onEma = new RsiIndicator<EmaIndicator>(2, closes);
			// Falls at 2 and 4 weigh 1 against the rise at 3 weighing 1/3: 100 - 100 / (1 + 1/3).
			Assert.Equal(25.0f, onEma.GetValue(4), 3);
		}
	}
}
