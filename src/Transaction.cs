using System;
using System.Globalization;
using System.IO;

namespace AutoBroker
{
	/// <summary>
	/// One buy or sale of a stock in the portfolio.
	/// </summary>
	public class Transaction
	{
		/// <summary>
		/// Full name of the stock, as StockInfo.GetFullName gives it.
		/// </summary>
		public string StockName;

		/// <summary>
		/// Number of stocks traded: above 0 a buy, below 0 a sale.
		/// </summary>
		public int StockQuantityDelta;

		public ValueRep SingleStockValue;

		/// <summary>
		/// The broker's fee for the whole transaction.
		/// </summary>
		public ValueRep Provision;

		public DateTime Time;

		/// <summary>
		/// Writes the transaction as one line: name;yyyyMMdd;quantity;price;fee.
		/// </summary>
		public void WriteToStream(StreamWriter writer)
		{
			writer.WriteLine(StockName + ";" + Time.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + ";" + StockQuantityDelta + ";" +
				SingleStockValue.Serialize() + ";" + Provision.Serialize());
		}

		/// <summary>
		/// Reads one transaction line written by WriteToStream.
		/// </summary>
		public static Transaction FromStream(StreamReader reader)
		{
			string[] parts = reader.ReadLine().Split(';');

			Transaction trans = new Transaction();
			trans.StockName = parts[0];
			trans.Time = DateTime.ParseExact(parts[1], "yyyyMMdd", CultureInfo.InvariantCulture);
			trans.StockQuantityDelta = int.Parse(parts[2]);
			trans.SingleStockValue = ValueRep.Deserialize(parts[3]);
			trans.Provision = ValueRep.Deserialize(parts[4]);

			return trans;
		}

		/// <summary>
		/// Broker's fee on a trade of this value: 0.39%, at least 3.00.
		/// </summary>
		public static float ComputeProvision(float value)
		{
			return Math.Max(value * 0.0039f, 3.0f);
		}

		/// <summary>
		/// Tax on a profit: 19%, nothing on a loss.
		/// </summary>
		public static float ComputeTax(float profit)
		{
			return profit > 0 ? profit * 0.19f : 0.0f;
		}
	}
}
