using System;
using System.Collections.Generic;

namespace AutoBroker
{
	/// <summary>
	/// Any list of values, filled one by one with AddValue.
	/// </summary>
	public class AnyValues : IValues
	{
		private List<ValueRep> Values = new List<ValueRep>();

		public void AddValue(ValueRep value)
		{
			Values.Add(value);
		}

		public int GetNumValues()
		{
			return Values.Count;
		}

		public float GetValue(int index)
		{
			return Values[index].ToFloat();
		}

		public int GetDecIntValue(int index)
		{
			return Values[index].ToDecInt();
		}

		public void GetMinMaxValue(out float min, out float max)
		{
			GetMinMaxValueForLast(Values.Count, out min, out max);
		}

		public void GetMinMaxValueForLast(int lastCount, out float min, out float max)
		{
			// As in StockChartValues: with no values both stay at the extreme sentinels.
			min = Single.MaxValue;
			max = Single.MinValue;

			for (int i = Values.Count - 1; i >= 0 && lastCount > 0; i--, lastCount--)
			{
				min = Math.Min(min, Values[i].ToFloat());
				max = Math.Max(max, Values[i].ToFloat());
			}
		}
	}
}
