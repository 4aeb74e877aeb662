using System.Collections.Generic;
using System.IO;

namespace AutoBroker
{
	/// <summary>
	/// Class containing all stocks supported by the software.
	/// </summary>
	public class Stocks
	{
		/// <summary>
		/// All stocks supported, synchronized to list in form.
		/// </summary>
		public List<StockInfo> stockInfo = new List<StockInfo>();

		/// <summary>
		/// Initializes all stocks supported by the software in specific directory.
		/// </summary>
		public Stocks(string directory)
		{
			if (!Directory.Exists(directory))
			{
				return;
			}

			string[] filenames = Directory.GetFiles(directory, "*.txt");

			foreach (string file in filenames)
			{
				stockInfo.Add(new StockInfo(file));
			}
		}
	}
}
