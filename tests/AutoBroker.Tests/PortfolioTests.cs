/*
 * These portfolio tests open a MainForm over one generated stock and fill the AddTransaction
 * dialog through its private fields. The resulting transactions go into a StockCartForm history.
 * The tests check the amounts the cart shows, saving with a backup, reloading and removing a
 * transaction. They also check the dialog's null results for bad input and the fee and tax
 * formulas. Decimal texts use commas, so the expected strings assume a comma-decimal current
 * culture.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using AutoBroker;
using Xunit;

namespace AutoBroker.Tests
{
	public class PortfolioTests
	{
		/// <summary>
		/// Fills the dialog that "Dodaj transakcję" opens, for the only stock, and gives its result.
		/// </summary>
		private static Transaction FromDialog(string price, string quantity, bool sale, string provision)
		{
			AddTransaction dialog = new AddTransaction();
			// The dialog lists the stocks of the open MainForm, so OpenMainForm must run first;
			// index 0 is then the only stock.
			dialog.SetStocks(MainForm.GetInstance().LoadedStocks);
			TestData.Field<ComboBox>(dialog, "comboBoxStock").SelectedIndex = 0;
			TestData.Field<DateTimePicker>(dialog, "dateTimePickerDate").Value = new DateTime(2024, 3, 4);
			TestData.Field<TextBox>(dialog, "textBoxPrice").Text = price;
			TestData.Field<TextBox>(dialog, "textBoxQuantity").Text = quantity;
			TestData.Field<RadioButton>(dialog, "radioButtonSell").Checked = sale;
			TestData.Field<TextBox>(dialog, "textBoxProvision").Text = provision;
			return dialog.GetResultTransaction();
		}

		private static string Label(StockCartForm cart, string name)
		{
			return TestData.Field<Label>(cart, name).Text;
		}

		[Fact]
		public void TransactionsShowTheirAmountsAndProfitsAndAreSaved()
		{
			// The last close, 12.00, gives the worth of owned stocks.
			TestData.OpenMainForm(new float[] { 11, 12 });
			string path = Path.Combine(Environment.CurrentDirectory, "portfel.txt");
			StockCartForm cart = new StockCartForm();
			cart.LoadFromFile(path);

			// These give amounts of -103.00 (100.00 plus the 3.00 minimum fee) and -112.00 (110.00
			// plus the typed 2.00). The sale gives 192.00: 195.00 less a 3.00 fee, since 195 ×
			// 0.0039 = 0.76 is below the minimum.
			cart.History.AddTransaction(FromDialog("10,00", "10", false, ""));
			cart.History.AddTransaction(FromDialog("11,00", "10", false, "2,00"));
			cart.History.AddTransaction(FromDialog("13,00", "15", true, ""));
			TestData.Click(cart, "buttonClose_Click");
			// Saving again keeps the first file as a backup named with dots, even where dates have slashes.
			CultureInfo polish = Thread.CurrentThread.CurrentCulture;
			// With en-US the short date contains slashes. The culture is restored in finally, so
			// the check below and later tests run in the original culture even if saving throws.
			Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
			try
			{
				cart.History.SaveToFile(path);
			}
			finally
			{
				Thread.CurrentThread.CurrentCulture = polish;
			}
			Assert.True(File.Exists(Path.Combine(Environment.CurrentDirectory, "portfel" + DateTime.Now.ToShortDateString() + ".bck")));

			StockCartForm reopened = new StockCartForm();
			reopened.LoadFromFile(path);
			ListView history = TestData.Field<ListView>(reopened, "listViewHistory");
			Assert.Equal(new[] { "-103,00", "-112,00", "192,00" }, history.Items.Cast<ListViewItem>().Select(item => item.SubItems[5].Text));
			Assert.Equal("-23,00", Label(reopened, "labelHistoryOverall"));
			// 407.00 is the sum of the amounts' absolute values: 103 + 112 + 192.
			Assert.Equal("407,00", Label(reopened, "labelChanges"));
			// 5 stocks remain (10 + 10 - 15) at the last close of 12.00, giving 60.00. Less a 3.00
			// fee that is 57.00, and adding the -23.00 history gives a profit of 34.00. After 19%
			// tax that is 27.54.
			Assert.Equal("60,00", Label(reopened, "labelWorth"));
			Assert.Equal("57,00", Label(reopened, "labelWorthWithProv"));
			Assert.Equal("34,00", Label(reopened, "labelWorthProfit"));
			Assert.Equal("27,54", Label(reopened, "labelWorthProfitTaxed"));
			// Sold 15: the first buy whole (103.00) and half the second (55.00 + 1.00 of its fee).
			Assert.Equal("33,00", Label(reopened, "labelTransProfit"));
			// 192 - 103 - 56 = 33.00, and 81% of that is 26.73.
			Assert.Equal("26,73", Label(reopened, "labelTransProfitTaxed"));

			reopened.Show();
			// Item 2 is the sale; without it the history sums to -103 - 112 = -215.00.
			history.Items[2].Selected = true;
			TestData.Click(reopened, "buttonRemoveTransaction_Click");
			Assert.Equal(2, reopened.History.Transactions.Count);
			Assert.Equal("-215,00", Label(reopened, "labelHistoryOverall"));
			reopened.Close();
		}

		[Fact]
		public void DialogGivesNothingForAnEmptyOrWrongField()
		{
			TestData.OpenMainForm(new float[] { 11, 12 });

			// An empty price, a quantity that is not a number and a fee that does not parse each
			// give null.
			Assert.Null(FromDialog("", "10", false, ""));
			Assert.Null(FromDialog("10,00", "dziesięć", false, ""));
			Assert.Null(FromDialog("10,00", "10", false, "x"));
			Transaction sale = FromDialog("10,00", "10", true, "");
			Assert.Equal(-10, sale.StockQuantityDelta);
			Assert.Equal("st0 (ST0)", sale.StockName);
		}

		[Fact]
		public void FeeHasAMinimumAndOnlyProfitIsTaxed()
		{
			// 500 × 0.0039 = 1.95 is raised to the 3.00 minimum, while 10000 × 0.0039 gives 39.00.
			Assert.Equal(3.0f, Transaction.ComputeProvision(500.0f), 3);
			Assert.Equal(39.0f, Transaction.ComputeProvision(10000.0f), 3);
			Assert.Equal(19.0f, Transaction.ComputeTax(100.0f), 3);
			Assert.Equal(0.0f, Transaction.ComputeTax(-100.0f), 3);
		}
	}
}
