/*
 * A dialog that turns one typed-in stock trade into a Transaction. SetStocks fills the stock list,
 * since it starts with no items. After the user fills the fields, GetResultTransaction checks
 * every field and builds the transaction, or gives null when a field fails to parse.
 */
using System;
using System.Windows.Forms;

namespace AutoBroker
{
    public partial class AddTransaction : Form
    {
        public AddTransaction()
        {
            InitializeComponent();
        }

        public void SetStocks(Stocks stocks)
        {
            // Clearing first lets a second call replace the list instead of appending the same
            // names twice.
            comboBoxStock.Items.Clear();
            foreach (StockInfo stock in stocks.stockInfo)
            {
                // Items are full-name strings, and GetResultTransaction casts the selected one
                // back into StockName.
                comboBoxStock.Items.Add(stock.GetFullName());
            }
        }

        /// <summary>
        /// Gives the transaction from the fields, or null when a field is empty or does not parse.
        /// An empty fee is computed from price and quantity.
        /// </summary>
        public Transaction GetResultTransaction()
        {
            int quantity;
            // Parsing follows the current culture, so "10,00" passes under a comma-decimal
            // culture; the price text itself is later handed to ValueRep.
            if (comboBoxStock.SelectedItem == null
                || !decimal.TryParse(textBoxPrice.Text, out _)
                || !int.TryParse(textBoxQuantity.Text, out quantity)
                || (textBoxProvision.Text != "" && !decimal.TryParse(textBoxProvision.Text, out _)))
            {
                return null;
            }

            Transaction trans = new Transaction();
            trans.StockName = (string)comboBoxStock.SelectedItem;
            trans.Time = dateTimePickerDate.Value.Date;
            // A sale stores the quantity negated, e.g. selling 10 gives -10.
            trans.StockQuantityDelta = radioButtonSell.Checked ? -quantity : quantity;
            trans.SingleStockValue = new ValueRep(textBoxPrice.Text);
            // An empty fee is computed from price times quantity, e.g. 10.00 × 10 = 100.00 gives
            // 0.39, raised to the 3.00 minimum.
            trans.Provision = textBoxProvision.Text == ""
                ? new ValueRep(Transaction.ComputeProvision(trans.SingleStockValue.ToFloat() * quantity))
                : new ValueRep(textBoxProvision.Text);
            return trans;
        }
    }
}
