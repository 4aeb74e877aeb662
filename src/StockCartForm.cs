/*
 * Shows a stock portfolio built from a transaction history: the history is loaded from a file,
 * every transaction is listed with its signed cash amount, and the stocks still held are valued at
 * their latest close price. Each button handler first changes History and then calls UpdateCharts,
 * which rebuilds both lists and every figure from scratch. The history is written back only by the
 * save button, and only when LoadFromFile set a file name.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

namespace AutoBroker
{
    public partial class StockCartForm : Form
    {
        public TransactionHistory History = new TransactionHistory();
        /// <summary>
        /// An empty string means no file is attached, so saving skips the write.
        /// </summary>
        public string FileName = "";

        public StockCartForm()
        {
            InitializeComponent();
        }

        public void LoadFromFile(string path)
        {
            FileName = path;
            // A missing file leaves History untouched, so the form starts empty and saving creates
            // the file.
            if (File.Exists(path))
            {
                History.LoadFromFile(path);
            }
            UpdateCharts();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            if (FileName != "")
            {
                History.SaveToFile(FileName);
            }
            Close();
        }

        private void buttonAddTransaction_Click(object sender, EventArgs e)
        {
            AddTransaction dlg = new AddTransaction();
            // The dialog offers the stocks currently loaded in the main form.
            dlg.SetStocks(MainForm.GetInstance().LoadedStocks);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                Transaction trans = dlg.GetResultTransaction();
                // A null result adds nothing, but the view is still refreshed below.
                if (trans != null)
                {
                    History.AddTransaction(trans);
                }
            }
            UpdateCharts();
        }

        /// <summary>
        /// Rebuilds both list views and all labels from History and current prices; it keeps no
        /// state of its own between calls.
        /// </summary>
        private void UpdateCharts()
        {
            // Transaction history
            listViewHistory.Items.Clear();
            decimal gain = 0;
            decimal changes = 0;

            foreach (Transaction trans in History.Transactions)
            {
                ListViewItem item = new ListViewItem();
                item.Text = trans.Time.ToShortDateString();
                item.SubItems.Add(new ListViewItem.ListViewSubItem(item, trans.StockName));
                item.SubItems.Add(new ListViewItem.ListViewSubItem(item, trans.SingleStockValue.ToFloat().ToString("F2")));
                item.SubItems.Add(new ListViewItem.ListViewSubItem(item, trans.StockQuantityDelta.ToString()));
                item.SubItems.Add(new ListViewItem.ListViewSubItem(item, trans.Provision.ToFloat().ToString("F2")));

                // Compute 
                float cost = -trans.StockQuantityDelta * trans.SingleStockValue.ToFloat() - trans.Provision.ToFloat();
                // cost is the signed cash flow. Buying 10 at 5.00 with 2.00 provision gives -50 -
                // 2 = -52; selling 10 at the same price gives 50 - 2 = 48. Turnover then sums to
                // 100 and the balance to -4.
                changes += (decimal)Math.Abs(cost);
                gain += (decimal)cost;

                item.SubItems.Add(new ListViewItem.ListViewSubItem(item, cost.ToString("F2")));
                listViewHistory.Items.Add(item);
            }

            // Currently owned stocks
            listViewOwnedStocks.Items.Clear();

            labelHistoryOverall.Text = gain.ToString("F2");
            labelChanges.Text = changes.ToString("F2");

            {
                decimal worth = 0;
                List<StockQuantity> stocks = History.GetCurrentlyOwnedStocks();
                foreach (StockQuantity stock in stocks)
                {
                    // Name and count
                    ListViewItem item = new ListViewItem(stock.StockName);
                    item.SubItems.Add(new ListViewItem.ListViewSubItem(item, stock.Quantity.ToString()));

                    // Worth
                    StockInfo stockInfo = MainForm.GetInstance().GetStockInfoForName(stock.StockName);
                    if (stockInfo != null)
                    {
                        // A stock is priced at the close of its last fixing entry. A stock with no
                        // StockInfo gets no worth cell and adds nothing to worth.
                        float singleStockValue = stockInfo.Fixing[stockInfo.Fixing.Count - 1].CloseValue.ToFloat();
                        singleStockValue *= stock.Quantity;
                        worth += (decimal)singleStockValue;
                        item.SubItems.Add(new ListViewItem.ListViewSubItem(item, singleStockValue.ToString("F2")));
                    }
                    listViewOwnedStocks.Items.Add(item);
                }

                labelWorth.Text = worth.ToString("F2");
                {
                    decimal worthWithProv = worth - (decimal)Transaction.ComputeProvision((float)worth);
                    // Provision on a small or zero worth could push the net value below zero, so
                    // it is clamped.
                    if (worthWithProv < 0)
                    {
                        worthWithProv = 0;
                    }
                    labelWorthWithProv.Text = worthWithProv.ToString("F2");

                    {
                        // This is the net value of selling everything now plus the cash balance of
                        // all past transactions.
                        decimal worthProfit = worthWithProv + gain;
                        labelWorthProfit.Text = worthProfit.ToString("F2");
                        labelWorthProfitTaxed.Text = (worthProfit - (decimal)Transaction.ComputeTax((float)worthProfit)).ToString("F2");

                        {
                            decimal transProf = (decimal)History.GetTransactionProfit();
                            labelTransProfit.Text = transProf.ToString("F2");
                            labelTransProfitTaxed.Text = (transProf - (decimal)Transaction.ComputeTax((float)transProf)).ToString("F2");
                        }
                    }
                }
            }
        }

        private void buttonRemoveTransaction_Click(object sender, EventArgs e)
        {
            // History rows were added in History.Transactions order and the list is not sorted, so
            // the selected index also indexes the transaction. With nothing selected, nothing is
            // removed.
            if (listViewHistory.SelectedIndices.Count > 0)
            {
                History.Transactions.RemoveAt(listViewHistory.SelectedIndices[0]);
            }
            UpdateCharts();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Closes without writing History to the file.
            Close();
        }
    }
}
