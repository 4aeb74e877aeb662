/*
 * The main window loads stocks from the "dane" folder and lists their full names in the combo. It
 * also registers itself as the instance that other code reaches through GetInstance. Choosing a
 * stock looks it up by full name, charts it and fills the statistics box. The buttons open the
 * portfolio from "portfel.txt", run the agent simulation into a report file, or start the trend
 * analysis. Reports go into the "analizy" folder, which is created on demand.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace AutoBroker
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Set by the constructor, so GetInstance gives null until a MainForm exists and the most
        /// recently built one afterwards.
        /// </summary>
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

            // The path is built with a backslash and is relative to the current directory, not the
            // executable's folder.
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
            // Gives the first stock whose full name equals name, so with duplicate full names the
            // later ones are never found.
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
            // Each selection builds a new StockChartValues, and RefreshDataVisualization redraws
            // the chart from it.
            chartControl.Chart = new StockChartValues(stock);
            chartControl.RefreshDataVisualization();

            StockStats stats = stock.GetStats();
            List<string> lines = new List<string>
            {
                "Liczba sesji: " + stats.TotalFixings,
                "Sesje wzrostowe: " + stats.StocksUpCount,
                "Sesje spadkowe: " + stats.StocksDownCount,
                "Największy wzrost: " + Percent(stats.MaxStockUpPercent),
                "Największy spadek: " + Percent(stats.MaxStockDownPercent),
                "Średni wzrost: " + Percent(stats.AverageUpPercent),
                "Średni spadek: " + Percent(stats.AverageDownPercent),
                "Najdłuższy trend wzrostowy: " + stats.LongestUpTrend,
                "Najdłuższy trend spadkowy: " + stats.LongestDownTrend,
                "Średnia długość trendu wzrostowego: " + stats.AverageUpTrendLen.ToString("F2"),
                "Średnia długość trendu spadkowego: " + stats.AverageDownTrendLen.ToString("F2"),
                "Średnia zmiana w dniu:"
            };
            // Monday to Friday are 1 to 5 in DayOfWeek, so AverageDayPercent is indexed by the
            // enum's integer value; Sunday (0) and Saturday (6) are not shown.
            for (DayOfWeek day = DayOfWeek.Monday; day <= DayOfWeek.Friday; day++)
            {
                lines.Add("  " + CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(day) + ": " + Percent(stats.AverageDayPercent[(int)day]));
            }
            textBoxStats.Lines = lines.ToArray();
        }

        /// <summary>
        /// A fraction as percent with two decimals, e.g. 0.0123 gives "1,23%".
        /// </summary>
        private static string Percent(float value)
        {
            // The decimal separator comes from the current culture, e.g. -0.05 gives "-5,00%"
            // under a comma culture.
            return (value * 100.0f).ToString("F2") + "%";
        }

        private void buttonCart_Click(object sender, EventArgs e)
        {
            StockCartForm form = new StockCartForm();
            // The portfolio is loaded before the modal dialog opens, so the dialog shows the saved
            // transactions.
            form.LoadFromFile(Environment.CurrentDirectory + "\\portfel.txt");
            form.ShowDialog(this);
        }

        /// <summary>
        /// Makes the folder "analizy" in the current directory, where reports are written, and
        /// gives its path.
        /// </summary>
        private static string CreateReportFolder()
        {
            string folder = Environment.CurrentDirectory + "\\analizy";
            // CreateDirectory does nothing when the folder already exists, so each report button
            // can call this every time.
            Directory.CreateDirectory(folder);
            return folder;
        }

        private void buttonSimulation_Click(object sender, EventArgs e)
        {
            StockInfo stock = GetStockInfoForName((string)comboStocks.SelectedItem);
            if (stock == null)
            {
                return;
            }

            // There is one report per stock, named after RealName. File.CreateText replaces an
            // earlier report of the same name.
            string path = CreateReportFolder() + "\\" + stock.RealName + ".txt";
            StreamWriter writer = File.CreateText(path);
            new AgentManager().PerformSimulation(new StockChartValues(stock), writer);
            // Closing flushes the simulation's text to the file before the path is shown.
            writer.Close();
            labelReport.Text = "Raport symulacji: " + Path.GetFullPath(path);
        }

        private void buttonTrendAnalysis_Click(object sender, EventArgs e)
        {
            // The path is only built for the message; PerformAnalysis is given no path.
            string path = CreateReportFolder() + "\\OdchylTrendu45.rtf";
            TrendRatioTypicalReaction.PerformAnalysis();
            labelReport.Text = "Analiza trendu: " + Path.GetFullPath(path);
        }
    }
}
