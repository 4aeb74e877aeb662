using System;
using System.Globalization;

namespace AutoBroker
{
	/// <summary>
	/// Represents value for a stock.
	/// </summary>
	public struct ValueRep
	{
		/// <summary>
		/// Captured once from the culture at start-up and used only for formatting.
		/// </summary>
		static private string decimalSep = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;

		/// <summary>
		/// Raw value for stock represented as integer = floatValue * 100.
		/// </summary>
		public int RawValue;

		/// <summary>
		/// Creates a value object from a float-point representation.
		/// </summary>
		/// <param name="value"></param>
		public ValueRep(float value) { RawValue = FromFloat(value); }

		/// <summary>
		/// Creates a value object from a string decimal representation.
		/// </summary>
		/// <param name="value"></param>
		public ValueRep(string value) { RawValue = FromString(value); }

		/// <summary>
		/// Converts value to a floating-point variable.
		/// </summary>
		/// <returns></returns>
		public float ToFloat() { return 0.01f * RawValue; }

		/// <summary>
		/// Returns decimal number value.
		/// </summary>
		/// <returns></returns>
		public int ToDecInt() { return RawValue; }

		/// <summary>
		/// Converts floating-point number to rep = float * 100.
		/// </summary>
		/// <param name="value">Floating-point number</param>
		/// <returns>Proper rep.</returns>
		public static int FromFloat(float value) { return (int)Math.Round(value * 100d); }

		/// <summary>
		/// Converts string floating-point number to int.
		/// </summary>
		/// <param name="value">String float.</param>
		/// <returns>Int representation of the value.</returns>
		private static int FromString(string value) { return (int)(decimal.Parse(value) * 100m); }

		/// <summary>
		/// Converts into a string representation.
		/// </summary>
		/// <returns>String representation.</returns>
		public override string ToString()
		{
			// Splits hundredths, e.g. 1234 gives "12.34". For -5 the integer part is "0", so the
			// sign is lost.
			return (RawValue / 100).ToString() + decimalSep + Math.Abs(RawValue % 100).ToString("00");
		}

		/// <summary>
		/// Converts into a string representation.
		/// </summary>
		/// <returns>String representation.</returns>
		public string Serialize()
		{
			return ToString();
		}

		/// <summary>
		/// Converts from a string representation.
		/// </summary>
		/// <param name="p">String represenation.</param>
		/// <returns>ValueRep object.</returns>
		internal static ValueRep Deserialize(string p)
		{
			// Round-trips through the current culture's decimal separator.
			return new ValueRep(p);
		}
	}
}
