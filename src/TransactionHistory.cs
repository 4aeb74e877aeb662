/*
 * Keeps a list of stock transactions, derives current holdings and realized profit from it, and
 * saves it to or loads it from a text file. LoadFromFile and AddTransaction re-sort the list by
 * time. GetTransactionProfit matches each sale against buys in list order, so when the list was
 * built through those methods, earlier buys are used up first.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace AutoBroker {
	public class TransactionHistory {
		public List<Transaction> Transactions = new List<Transaction>();

		/// <summary>
		/// Sums StockQuantityDelta per stock name, so buying 10 and selling 4 yields 6; names whose
		/// deltas net to zero are left out.
		/// </summary>
		public List<StockQuantity> GetCurrentlyOwnedStocks() {
			List<StockQuantity> currentlyOwnedStocks = new List<StockQuantity>();
			Dictionary<string, int> stockNameToQuantity = new Dictionary<string, int>();
			foreach (Transaction trans in this.Transactions) {
				if (stockNameToQuantity.ContainsKey(trans.StockName)) {
					stockNameToQuantity[trans.StockName] = stockNameToQuantity[trans.StockName] + trans.StockQuantityDelta;
				} else {
					stockNameToQuantity.Add(trans.StockName, trans.StockQuantityDelta);
				}
			}

			foreach (KeyValuePair<string, int> nameQuantityPair in stockNameToQuantity) {
				if (nameQuantityPair.Value != 0) {
					currentlyOwnedStocks.Add(new StockQuantity(nameQuantityPair.Key, nameQuantityPair.Value));
				}
			}

			return currentlyOwnedStocks;
		}

		public List<int> GetBuyIndicesForName(string name) {
			List<int> indices = new List<int>();
			for (int i = 0; i < this.Transactions.Count; i++) {
				Transaction trans = this.Transactions[i];
				if (name == trans.StockName && trans.StockQuantityDelta > 0) {
					indices.Add(i);
				}
			}
			return indices;
		}

		/// <summary>
		/// Each sale adds its quantity times price minus its provision, then takes shares from
		/// same-name buys and subtracts their price plus that fraction of the buy's provision.
		/// Example: a buy of 10 with provision 5 matched by a sale of 4 costs 4 times the buy price
		/// plus 4/10*5 = 2.
		/// </summary>
		public float GetTransactionProfit() {
			decimal transactionProfit = 0.0M;
			// Remaining unmatched shares per buy index, zero for sales; it is shared across all
			// sales so no buy share is matched twice.
			int[] quantitiesForBuys = new int[this.Transactions.Count];
			for (int i = 0; i < this.Transactions.Count; i++) {
				Transaction trans = this.Transactions[i];
				if (trans.StockQuantityDelta > 0) {
					quantitiesForBuys[i] = trans.StockQuantityDelta;
				}
			}

			for (int si = 0; si < this.Transactions.Count; si++) {
				Transaction sale = this.Transactions[si];
				if (sale.StockQuantityDelta < 0) {
					int quantitiesToSell = -sale.StockQuantityDelta;
					transactionProfit += (decimal)(quantitiesToSell * sale.SingleStockValue.ToFloat() - sale.Provision.ToFloat());
					// match the stock to a buy
					List<int> buysWithStockName = this.GetBuyIndicesForName(sale.StockName);
					foreach (int bi in buysWithStockName) {
						Transaction buy = this.Transactions[bi];
						int quantityTradeable = quantitiesToSell;
						if (quantityTradeable > quantitiesForBuys[bi]) { quantityTradeable = quantitiesForBuys[bi]; }
						// Skips buys already fully used by earlier sales.
						if (quantityTradeable == 0) { continue; }
						// The float cast makes quantityTradeable / StockQuantityDelta a fractional
						// share instead of integer division.
						transactionProfit -= (decimal)(quantityTradeable * buy.SingleStockValue.ToFloat() + (float)quantityTradeable / buy.StockQuantityDelta * buy.Provision.ToFloat());
						quantitiesForBuys[bi] -= quantityTradeable;
						quantitiesToSell -= quantityTradeable;
						if (quantitiesToSell == 0) { break; }
					}
				}
			}

			return (float)transactionProfit;
		}

		public void SaveToFile(string path) {
			if (File.Exists(path)) {
				// The backup name is the path up to its last dot plus today's date with dots, so at
				// most one backup is made per day.
				string backupPath = path.Substring(0, path.LastIndexOf('.')) + DateTime.Now.ToString("dd.MM.yyyy") + ".bck";
				// If today's backup already exists, the file is overwritten, so the backup keeps
				// the day's first saved state.
				if (!File.Exists(backupPath)) {
					File.Move(path, backupPath);
				}
			}
			StreamWriter writer = File.CreateText(path);
			if (writer == null) { return; }
			foreach (Transaction trans in this.Transactions) {
				trans.WriteToStream(writer);
			}
			writer.Close();
		}

		public void LoadFromFile(string path) {
			using (StreamReader reader = File.OpenText(path)) {
				if (reader == null) { return; }
				this.Transactions = new List<Transaction>();
				// Each FromStream call reads one transaction; reading continues until Peek reports
				// no further character.
				while (reader.Peek() > 0) {
					this.Transactions.Add(Transaction.FromStream(reader));
				}
				this.Transactions.Sort(new TransactionDateComparer());

				reader.Close();
			}
		}

		public void AddTransaction(Transaction trans) {
			this.Transactions.Add(trans);
			// Re-sorting keeps the list in time order, which the buy matching in
			// GetTransactionProfit relies on.
			this.Transactions.Sort(new TransactionDateComparer());
		}
	}

	public class TransactionDateComparer : IComparer<Transaction> {
		public int Compare(Transaction x, Transaction y) {
			// Orders by Time ascending; List.Sort is not stable, so transactions with equal times
			// may swap places.
			return x.Time.CompareTo(y.Time);
		}
	}
}
