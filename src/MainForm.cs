using System;
using System.Windows.Forms;

namespace AutoBroker
{
    public partial class MainForm : Form
    {
        private static MainForm Instance;

        /// <summary>
        /// Stocks read from the folder "dane" in the current directory.
        /// </summary>
        public Stocks LoadedStocks;

        public static MainForm GetInstance()
        {
            return Instance;
        }

        public MainForm()
        {
            InitializeComponent();
            Instance = this;

            LoadedStocks = new Stocks(Environment.CurrentDirectory + "\\dane");
            foreach (StockInfo stock in LoadedStocks.stockInfo)
            {
                comboStocks.Items.Add(stock.GetFullName());
            }
        }

        /// <summary>
        /// Gives the loaded stock of this full name, or null.
        /// </summary>
        public StockInfo GetStockInfoForName(string name)
        {
            foreach (StockInfo stock in LoadedStocks.stockInfo)
            {
                if (stock.GetFullName() == name)
                {
                    return stock;
                }
            }
            return null;
        }

        private void comboStocks_SelectedIndexChanged(object sender, EventArgs e)
        {
            StockInfo stock = GetStockInfoForName((string)comboStocks.SelectedItem);
            chartControl.Chart = new StockChartValues(stock);
            chartControl.RefreshDataVisualization();
        }

        private void buttonCart_Click(object sender, EventArgs e)
        {
            StockCartForm form = new StockCartForm();
            form.LoadFromFile(Environment.CurrentDirectory + "\\portfel.txt");
            form.ShowDialog(this);
        }
    }
}
