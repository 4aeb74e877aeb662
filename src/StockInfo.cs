using System;
using System.Collections.Generic;
using System.IO;

namespace AutoBroker
{
	/// <summary>
	/// Class containing information about some stock.
	/// </summary>
	public class StockInfo
	{
		/// <summary>
		/// Name of stock, only first part, e.g. pkn, peo, plg.
		/// </summary>
		public string Name;

		/// <summary>
		/// Actual name of stock, from filename.
		/// </summary>
		public string RealName;

		/// <summary>
		/// List of information about fixing for a specific stock.
		/// </summary>
		public List<StockValue> Fixing = new List<StockValue>();

		public StockInfo(string filename)
		{
			if (!File.Exists(filename))
			{
				throw new ApplicationException("No file with name " + filename);
			}

			// Takes the file name without folders and up to the first dot, e.g. "pkn.txt" gives
			// "pkn".
			RealName = filename.Substring(filename.LastIndexOfAny("/\\".ToCharArray()) + 1);
			RealName = RealName.Substring(0, RealName.IndexOf('.'));

			string[] Lines = File.ReadAllLines(filename);

			// Line 0 is treated as a header; Name comes from the first field of the first data
			// line.
			Name = Lines[1].Split(";".ToCharArray())[0];

			Fixing = new List<StockValue>(Lines.Length);

			// Every line after the header must parse, or the constructor throws.
			for (int i = 1; i < Lines.Length; i++)
			{
				Fixing.Add(new StockValue(ref Lines[i]));
			}
		}

		private StockStats Statistics;

		/// <summary>
		/// Gets statistics for this stock.
		/// </summary>
		/// <returns></returns>
		public StockStats GetStats()
		{
			// Statistics are computed once on first request and cached.
			if (Statistics == null)
			{
				Statistics = new StockStats(Fixing);
			}

			return Statistics;
		}

		public string GetFullName()
		{
			return RealName + " (" + Name + ")";
		}
	}
}
