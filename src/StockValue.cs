/*
 * Parses one semicolon-separated line into a session's prices, date and volume. A line without
 * exactly seven fields throws, and field 1 must begin with an eight-digit date.
 */
using System;

namespace AutoBroker
{
	/// <summary>
	/// Information about fixing of a specific stock for one session.
	/// </summary>
	public class StockValue
	{
		public ValueRep OpenValue;
		public ValueRep CloseValue;
		public ValueRep HighValue;
		public ValueRep LowValue;
		public DateTime Date;
		public int Volume;

		public StockValue(ref string fileLine)
		{
			string[] parts = fileLine.Split(";".ToCharArray());

			if (parts.Length != 7)
			{
				throw new ApplicationException("Wrong input string format: " + fileLine);
			}

			// Digits 0–3 are the year, 4–5 the month and 6–7 the day.
			Date = new DateTime(int.Parse(parts[1].Substring(0, 4)), int.Parse(parts[1].Substring(4, 2)), int.Parse(parts[1].Substring(6, 2)));
			OpenValue = new ValueRep(parts[2]);
			HighValue = new ValueRep(parts[3]);
			LowValue = new ValueRep(parts[4]);
			CloseValue = new ValueRep(parts[5]);
			Volume = int.Parse(parts[6]);
		}
	}
}
