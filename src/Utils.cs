/*
 * Formats numbers as right-aligned report columns: 1.034 becomes "103%", and 42 becomes "    42".
 */
using System.Windows.Forms;

namespace AutoBroker
{
	static class Utils
	{
		public static string GetPercentStringFromFloat(float value)
		{
			return (value * 100.0f).ToString("F0").PadLeft(3) + "%";
		}

		public static string GetLongStringFromLong(long value)
		{
			return value.ToString().PadLeft(6);
		}
	}
}
