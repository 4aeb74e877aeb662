using System;

namespace AutoBroker
{
	/// <summary>
	/// Helpers for IValues.
	/// </summary>
	public static class IValuesUtils
	{
		/// <summary>
		/// Splits values in two: [0] holds the first "length" values, [1] the rest.
		/// </summary>
		/// <param name="values">Values to split.</param>
		/// <param name="length">Number of values in the first part.</param>
		/// <returns>Both parts.</returns>
		public static IValues[] Split(IValues values, int length)
		{
			AnyValues[] parts = new AnyValues[] { new AnyValues(), new AnyValues() };

			for (int i = 0; i < values.GetNumValues(); i++)
			{
				ValueRep value = new ValueRep();
				value.RawValue = values.GetDecIntValue(i);
				parts[i < length ? 0 : 1].AddValue(value);
			}

			return parts;
		}
	}
}
