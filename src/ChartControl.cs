/*
 * Plots a price series from an IChartValues source as a line chart with optional SMA overlays, and
 * below it a filled volume area with optional RSI lines. Setting Chart stores the source, resets
 * zoom to 1x and rebuilds the indicators over that source. Both paint handlers show the newest
 * MaxValues * StockScale entries, capped by how many entries exist. The price panel draws into a
 * bitmap back buffer that is recreated when the panel resizes and then copied to the screen, while
 * the volume panel draws straight onto its paint Graphics. The zoom buttons and indicator check
 * boxes change state and call RefreshDataVisualization, which repaints both panels.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace AutoBroker
{
    public class ChartControl : UserControl
    {
        #region Declarations

        // Stałe reprezentujące pole wyświetlania danych
        private const int ChartBorders = 8;			// wszystkie granice oprócz prawej i dolnej
        /// <summary>
        /// Pixels kept right of the plot for text labels: min/mid/max prices in the price panel,
        /// and the RSI and volume scales in the volume panel.
        /// </summary>
        private const int ChartRightBorder = 70;	// prawa granica 
        /// <summary>
        /// Space below the price plot for the dates, which are rotated to run downward from the
        /// bottom edge; the volume panel does not reserve it.
        /// </summary>
        private const int ChartDownBorder = 64;		// dolna granica

        /// <summary>
        /// Stays null until Chart is set; both paint handlers skip all data drawing while it is
        /// null, so the indicators are never drawn before they exist.
        /// </summary>
        protected IChartValues MainChartValues = null; // Źródło danych dla wykresu
        
        #endregion

        #region Indicators
        /// <summary>
        /// All indicators stay null until AfterSettingChart creates them for the current source;
        /// each number is the period passed to its constructor.
        /// </summary>
        protected SmaIndicator IndicatorSMA5;
        protected SmaIndicator IndicatorSMA7;
        protected SmaIndicator IndicatorSMA10;
        protected SmaIndicator IndicatorSMA15;
        protected SmaIndicator IndicatorSMA30;
        protected SmaIndicator IndicatorSMA45;
        protected SmaIndicator IndicatorSMA60;
        protected RsiIndicator<SmaIndicator> IndicatorRSIonSMA5;
        protected RsiIndicator<SmaIndicator> IndicatorRSIonSMA9;
        protected RsiIndicator<SmaIndicator> IndicatorRSIonSMA14;
        protected RsiIndicator<EmaIndicator> IndicatorRSIonEMA5;
        protected RsiIndicator<EmaIndicator> IndicatorRSIonEMA9;
        protected RsiIndicator<EmaIndicator> IndicatorRSIonEMA14;
        #endregion


        #region Variables
        /// <summary>
        /// Sized to panelMainChart and reused between paints, so each paint must clear it first; it
        /// is replaced whenever the panel is resized.
        /// </summary>
        private Bitmap BackBuffer;			// "tylny bufor" - rysowanie w pamięci przed wyświetleniem na ekranie
				
		/// <summary>
		/// Number of entries shown at 1x; the paint handlers show min(MaxValues * StockScale, entry
		/// count), e.g. 20 * 4 = 80, or 50 if only 50 entries exist.
		/// </summary>
		protected int MaxValues = 20;		// Wartości na jednym wykresie (tak by były widoczne)
        /// <summary>
        /// Only ever 1 or a power of two: zoom out doubles it, zoom in halves it down to 1; at 8 or
        /// more the price panel stops drawing vertical grid lines.
        /// </summary>
        protected int StockScale = 1;	// Skala powiększenia - jeśli == 3, to MaxValues*3 wartości jest wyświetlanych na 1 stronie
        protected int ValueInterval = 30;	// Czas w min. między kolejnymi notowaniami
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Designer generated code

        private System.ComponentModel.IContainer components = null;
        private Panel panelMainChart;
        private Button buttonZoomIn;
        private Button buttonZoomOut;
        private GroupBox groupBoxIndicators;
        private CheckBox checkBoxSMA5;
        private CheckBox checkBoxSMA10;
        private CheckBox checkBoxSMA7;
        private CheckBox checkBoxSMA45;
        private CheckBox checkBoxSMA30;
        private CheckBox checkBoxSMA15;
        private Label labelScale;
        private CheckBox checkBoxSMA60;
        private Panel panelVolumes;
        private CheckBox checkBoxRSIonSMA5;
        private CheckBox checkBoxRSIonSMA14;
        private CheckBox checkBoxRSIonSMA9;
        private CheckBox checkBoxRSIonEMA14;
        private CheckBox checkBoxRSIonEMA9;
        private CheckBox checkBoxRSIonEMA5;
        /// <summary>
        /// Builds the child controls and their positions, pre-ticks SMA 15, 30, 45 and both RSI 9
        /// boxes, and wires every check box to one shared handler; it must run before the
        /// constructor sizes BackBuffer from the panel.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelMainChart = new System.Windows.Forms.Panel();
            this.buttonZoomIn = new System.Windows.Forms.Button();
            this.buttonZoomOut = new System.Windows.Forms.Button();
            this.groupBoxIndicators = new System.Windows.Forms.GroupBox();
            this.checkBoxRSIonSMA14 = new System.Windows.Forms.CheckBox();
            this.checkBoxRSIonSMA9 = new System.Windows.Forms.CheckBox();
            this.checkBoxRSIonSMA5 = new System.Windows.Forms.CheckBox();
            this.checkBoxSMA60 = new System.Windows.Forms.CheckBox();
            this.checkBoxSMA45 = new System.Windows.Forms.CheckBox();
            this.checkBoxSMA30 = new System.Windows.Forms.CheckBox();
            this.checkBoxSMA15 = new System.Windows.Forms.CheckBox();
            this.checkBoxSMA10 = new System.Windows.Forms.CheckBox();
            this.checkBoxSMA7 = new System.Windows.Forms.CheckBox();
            this.checkBoxSMA5 = new System.Windows.Forms.CheckBox();
            this.labelScale = new System.Windows.Forms.Label();
            this.panelVolumes = new System.Windows.Forms.Panel();
            this.checkBoxRSIonEMA5 = new System.Windows.Forms.CheckBox();
            this.checkBoxRSIonEMA9 = new System.Windows.Forms.CheckBox();
            this.checkBoxRSIonEMA14 = new System.Windows.Forms.CheckBox();
            this.groupBoxIndicators.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMainChart
            // 
            this.panelMainChart.BackColor = System.Drawing.Color.White;
            this.panelMainChart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelMainChart.Location = new System.Drawing.Point(17, 19);
            this.panelMainChart.Name = "panelMainChart";
            this.panelMainChart.Size = new System.Drawing.Size(512, 318);
            this.panelMainChart.TabIndex = 0;
            this.panelMainChart.Resize += new System.EventHandler(this.panelMainChart_Resize);
            this.panelMainChart.Paint += new System.Windows.Forms.PaintEventHandler(this.panelMainChart_Paint);
            // 
            // buttonZoomIn
            // 
            this.buttonZoomIn.Location = new System.Drawing.Point(535, 19);
            this.buttonZoomIn.Name = "buttonZoomIn";
            this.buttonZoomIn.Size = new System.Drawing.Size(64, 21);
            this.buttonZoomIn.TabIndex = 1;
            this.buttonZoomIn.Text = "Przybliż";
            this.buttonZoomIn.UseVisualStyleBackColor = true;
            this.buttonZoomIn.Click += new System.EventHandler(this.buttonZoomIn_Click);
            // 
            // buttonZoomOut
            // 
            this.buttonZoomOut.Location = new System.Drawing.Point(647, 19);
            this.buttonZoomOut.Name = "buttonZoomOut";
            this.buttonZoomOut.Size = new System.Drawing.Size(64, 21);
            this.buttonZoomOut.TabIndex = 2;
            this.buttonZoomOut.Text = "Oddal";
            this.buttonZoomOut.UseVisualStyleBackColor = true;
            this.buttonZoomOut.Click += new System.EventHandler(this.buttonZoomOut_Click);
            // 
            // groupBoxIndicators
            // 
            this.groupBoxIndicators.Controls.Add(this.checkBoxRSIonEMA14);
            this.groupBoxIndicators.Controls.Add(this.checkBoxRSIonEMA9);
            this.groupBoxIndicators.Controls.Add(this.checkBoxRSIonEMA5);
            this.groupBoxIndicators.Controls.Add(this.checkBoxRSIonSMA14);
            this.groupBoxIndicators.Controls.Add(this.checkBoxRSIonSMA9);
            this.groupBoxIndicators.Controls.Add(this.checkBoxRSIonSMA5);
            this.groupBoxIndicators.Controls.Add(this.checkBoxSMA60);
            this.groupBoxIndicators.Controls.Add(this.checkBoxSMA45);
            this.groupBoxIndicators.Controls.Add(this.checkBoxSMA30);
            this.groupBoxIndicators.Controls.Add(this.checkBoxSMA15);
            this.groupBoxIndicators.Controls.Add(this.checkBoxSMA10);
            this.groupBoxIndicators.Controls.Add(this.checkBoxSMA7);
            this.groupBoxIndicators.Controls.Add(this.checkBoxSMA5);
            this.groupBoxIndicators.Location = new System.Drawing.Point(535, 56);
            this.groupBoxIndicators.Name = "groupBoxIndicators";
            this.groupBoxIndicators.Size = new System.Drawing.Size(176, 186);
            this.groupBoxIndicators.TabIndex = 3;
            this.groupBoxIndicators.TabStop = false;
            this.groupBoxIndicators.Text = "Wskaźniki";
            // 
            // checkBoxRSIonSMA14
            // 
            this.checkBoxRSIonSMA14.AutoSize = true;
            this.checkBoxRSIonSMA14.Location = new System.Drawing.Point(84, 65);
            this.checkBoxRSIonSMA14.Name = "checkBoxRSIonSMA14";
            this.checkBoxRSIonSMA14.Size = new System.Drawing.Size(78, 17);
            this.checkBoxRSIonSMA14.TabIndex = 9;
            this.checkBoxRSIonSMA14.Text = "RSI 14 (lin)";
            this.checkBoxRSIonSMA14.UseVisualStyleBackColor = true;
            this.checkBoxRSIonSMA14.CheckedChanged += new System.EventHandler(this.checkBoxSMA_CheckedChanged);
            // 
            // checkBoxRSIonSMA9
            // 
            this.checkBoxRSIonSMA9.AutoSize = true;
            this.checkBoxRSIonSMA9.Checked = true;
            this.checkBoxRSIonSMA9.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxRSIonSMA9.Location = new System.Drawing.Point(84, 42);
            this.checkBoxRSIonSMA9.Name = "checkBoxRSIonSMA9";
            this.checkBoxRSIonSMA9.Size = new System.Drawing.Size(72, 17);
            this.checkBoxRSIonSMA9.TabIndex = 8;
            this.checkBoxRSIonSMA9.Text = "RSI 9 (lin)";
            this.checkBoxRSIonSMA9.UseVisualStyleBackColor = true;
            this.checkBoxRSIonSMA9.CheckedChanged += new System.EventHandler(this.checkBoxSMA_CheckedChanged);
            // 
            // checkBoxRSIonSMA5
            // 
            this.checkBoxRSIonSMA5.AutoSize = true;
            this.checkBoxRSIonSMA5.Location = new System.Drawing.Point(84, 19);
            this.checkBoxRSIonSMA5.Name = "checkBoxRSIonSMA5";
            this.checkBoxRSIonSMA5.Size = new System.Drawing.Size(72, 17);
            this.checkBoxRSIonSMA5.TabIndex = 7;
            this.checkBoxRSIonSMA5.Text = "RSI 5 (lin)";
            this.checkBoxRSIonSMA5.UseVisualStyleBackColor = true;
            this.checkBoxRSIonSMA5.CheckedChanged += new System.EventHandler(this.checkBoxSMA_CheckedChanged);
            // 
            // checkBoxSMA60
            // 
            this.checkBoxSMA60.AutoSize = true;
            this.checkBoxSMA60.Location = new System.Drawing.Point(6, 157);
            this.checkBoxSMA60.Name = "checkBoxSMA60";
            this.checkBoxSMA60.Size = new System.Drawing.Size(64, 17);
            this.checkBoxSMA60.TabIndex = 6;
            this.checkBoxSMA60.Text = "SMA 60";
            this.checkBoxSMA60.UseVisualStyleBackColor = true;
            this.checkBoxSMA60.CheckedChanged += new System.EventHandler(this.checkBoxSMA_CheckedChanged);
            // 
            // checkBoxSMA45
            // 
            this.checkBoxSMA45.AutoSize = true;
            this.checkBoxSMA45.Checked = true;
            this.checkBoxSMA45.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxSMA45.Location = new System.Drawing.Point(6, 134);
            this.checkBoxSMA45.Name = "checkBoxSMA45";
            this.checkBoxSMA45.Size = new System.Drawing.Size(64, 17);
            this.checkBoxSMA45.TabIndex = 5;
            this.checkBoxSMA45.Text = "SMA 45";
            this.checkBoxSMA45.UseVisualStyleBackColor = true;
            this.checkBoxSMA45.CheckedChanged += new System.EventHandler(this.checkBoxSMA_CheckedChanged);
            // 
            // checkBoxSMA30
            // 
            this.checkBoxSMA30.AutoSize = true;
            this.checkBoxSMA30.Checked = true;
            this.checkBoxSMA30.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxSMA30.Location = new System.Drawing.Point(6, 111);
            this.checkBoxSMA30.Name = "checkBoxSMA30";
            this.checkBoxSMA30.Size = new System.Drawing.Size(64, 17);
            this.checkBoxSMA30.TabIndex = 4;
            this.checkBoxSMA30.Text = "SMA 30";
            this.checkBoxSMA30.UseVisualStyleBackColor = true;
            this.checkBoxSMA30.CheckedChanged += new System.EventHandler(this.checkBoxSMA_CheckedChanged);
            // 
            // checkBoxSMA15
            // 
            this.checkBoxSMA15.AutoSize = true;
            this.checkBoxSMA15.Checked = true;
            this.checkBoxSMA15.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxSMA15.Location = new System.Drawing.Point(6, 88);
            this.checkBoxSMA15.Name = "checkBoxSMA15";
            this.checkBoxSMA15.Size = new System.Drawing.Size(64, 17);
            this.checkBoxSMA15.TabIndex = 3;
            this.checkBoxSMA15.Text = "SMA 15";
            this.checkBoxSMA15.UseVisualStyleBackColor = true;
            this.checkBoxSMA15.CheckedChanged += new System.EventHandler(this.checkBoxSMA_CheckedChanged);
            // 
            // checkBoxSMA10
            // 
            this.checkBoxSMA10.AutoSize = true;
            this.checkBoxSMA10.Location = new System.Drawing.Point(6, 65);
            this.checkBoxSMA10.Name = "checkBoxSMA10";
            this.checkBoxSMA10.Size = new System.Drawing.Size(64, 17);
            this.checkBoxSMA10.TabIndex = 2;
            this.checkBoxSMA10.Text = "SMA 10";
            this.checkBoxSMA10.UseVisualStyleBackColor = true;
            this.checkBoxSMA10.CheckedChanged += new System.EventHandler(this.checkBoxSMA_CheckedChanged);
            // 
            // checkBoxSMA7
            // 
            this.checkBoxSMA7.AutoSize = true;
            this.checkBoxSMA7.Location = new System.Drawing.Point(6, 42);
            this.checkBoxSMA7.Name = "checkBoxSMA7";
            this.checkBoxSMA7.Size = new System.Drawing.Size(58, 17);
            this.checkBoxSMA7.TabIndex = 1;
            this.checkBoxSMA7.Text = "SMA 7";
            this.checkBoxSMA7.UseVisualStyleBackColor = true;
            this.checkBoxSMA7.CheckedChanged += new System.EventHandler(this.checkBoxSMA_CheckedChanged);
            // 
            // checkBoxSMA5
            // 
            this.checkBoxSMA5.AutoSize = true;
            this.checkBoxSMA5.Location = new System.Drawing.Point(6, 19);
            this.checkBoxSMA5.Name = "checkBoxSMA5";
            this.checkBoxSMA5.Size = new System.Drawing.Size(58, 17);
            this.checkBoxSMA5.TabIndex = 0;
            this.checkBoxSMA5.Text = "SMA 5";
            this.checkBoxSMA5.UseVisualStyleBackColor = true;
            this.checkBoxSMA5.CheckedChanged += new System.EventHandler(this.checkBoxSMA_CheckedChanged);
            // 
            // labelScale
            // 
            this.labelScale.ForeColor = System.Drawing.Color.Gray;
            this.labelScale.Location = new System.Drawing.Point(610, 23);
            this.labelScale.Name = "labelScale";
            this.labelScale.Size = new System.Drawing.Size(31, 13);
            this.labelScale.TabIndex = 4;
            this.labelScale.Text = "1x";
            this.labelScale.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelVolumes
            // 
            this.panelVolumes.BackColor = System.Drawing.Color.White;
            this.panelVolumes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelVolumes.Location = new System.Drawing.Point(17, 343);
            this.panelVolumes.Name = "panelVolumes";
            this.panelVolumes.Size = new System.Drawing.Size(512, 82);
            this.panelVolumes.TabIndex = 5;
            this.panelVolumes.Paint += new System.Windows.Forms.PaintEventHandler(this.panelVolumes_Paint);
            // 
            // checkBoxRSIonEMA5
            // 
            this.checkBoxRSIonEMA5.AutoSize = true;
            this.checkBoxRSIonEMA5.Location = new System.Drawing.Point(84, 111);
            this.checkBoxRSIonEMA5.Name = "checkBoxRSIonEMA5";
            this.checkBoxRSIonEMA5.Size = new System.Drawing.Size(81, 17);
            this.checkBoxRSIonEMA5.TabIndex = 10;
            this.checkBoxRSIonEMA5.Text = "RSI 5 (wyk)";
            this.checkBoxRSIonEMA5.UseVisualStyleBackColor = true;
            this.checkBoxRSIonEMA5.CheckedChanged += new System.EventHandler(this.checkBoxSMA_CheckedChanged);
            // 
            // checkBoxRSIonEMA9
            // 
            this.checkBoxRSIonEMA9.AutoSize = true;
            this.checkBoxRSIonEMA9.Checked = true;
            this.checkBoxRSIonEMA9.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxRSIonEMA9.Location = new System.Drawing.Point(84, 134);
            this.checkBoxRSIonEMA9.Name = "checkBoxRSIonEMA9";
            this.checkBoxRSIonEMA9.Size = new System.Drawing.Size(81, 17);
            this.checkBoxRSIonEMA9.TabIndex = 11;
            this.checkBoxRSIonEMA9.Text = "RSI 9 (wyk)";
            this.checkBoxRSIonEMA9.UseVisualStyleBackColor = true;
            this.checkBoxRSIonEMA9.CheckedChanged += new System.EventHandler(this.checkBoxSMA_CheckedChanged);
            // 
            // checkBoxRSIonEMA14
            // 
            this.checkBoxRSIonEMA14.AutoSize = true;
            this.checkBoxRSIonEMA14.Location = new System.Drawing.Point(84, 157);
            this.checkBoxRSIonEMA14.Name = "checkBoxRSIonEMA14";
            this.checkBoxRSIonEMA14.Size = new System.Drawing.Size(87, 17);
            this.checkBoxRSIonEMA14.TabIndex = 12;
            this.checkBoxRSIonEMA14.Text = "RSI 14 (wyk)";
            this.checkBoxRSIonEMA14.UseVisualStyleBackColor = true;
            this.checkBoxRSIonEMA14.CheckedChanged += new System.EventHandler(this.checkBoxSMA_CheckedChanged);
            // 
            // ChartControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Controls.Add(this.panelVolumes);
            this.Controls.Add(this.labelScale);
            this.Controls.Add(this.groupBoxIndicators);
            this.Controls.Add(this.buttonZoomOut);
            this.Controls.Add(this.buttonZoomIn);
            this.Controls.Add(this.panelMainChart);
            this.DoubleBuffered = true;
            this.Name = "ChartControl";
            this.Size = new System.Drawing.Size(725, 431);
            this.Load += new System.EventHandler(this.ChartControl_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ChartControl_Paint);
            this.groupBoxIndicators.ResumeLayout(false);
            this.groupBoxIndicators.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion


        #region Data source-related logic

        // Settery, gettery
        public IChartValues Chart
        {
            get { return MainChartValues; }
            // Any assignment, even of the same source or null, goes through AfterSettingChart, so
            // zoom resets and the indicators are rebuilt over the value that was passed.
            set { MainChartValues = value; AfterSettingChart(); }
        }

        /// <summary>
        /// Resets zoom so a new source first shows only its newest MaxValues entries, then replaces
        /// every indicator so none still reads an old source.
        /// </summary>
        private void AfterSettingChart()
        {
            StockScale = 1;
            labelScale.Text = StockScale.ToString() + "x";

            // Utworzenie wskaźników
            IndicatorSMA5 = new SmaIndicator(5, MainChartValues);
            IndicatorSMA7 = new SmaIndicator(7, MainChartValues);
            IndicatorSMA10 = new SmaIndicator(10, MainChartValues);
            IndicatorSMA15 = new SmaIndicator(15, MainChartValues);
            IndicatorSMA30 = new SmaIndicator(30, MainChartValues);
            IndicatorSMA45 = new SmaIndicator(45, MainChartValues);
            IndicatorSMA60 = new SmaIndicator(60, MainChartValues);
            IndicatorRSIonSMA5 = new RsiIndicator<SmaIndicator>(5, MainChartValues);
            IndicatorRSIonSMA9 = new RsiIndicator<SmaIndicator>(9, MainChartValues);
            IndicatorRSIonSMA14 = new RsiIndicator<SmaIndicator>(14, MainChartValues);

            IndicatorRSIonEMA5 = new RsiIndicator<EmaIndicator>(5, MainChartValues);
            IndicatorRSIonEMA9 = new RsiIndicator<EmaIndicator>(9, MainChartValues);
            IndicatorRSIonEMA14 = new RsiIndicator<EmaIndicator>(14, MainChartValues);
        }

        #endregion // Data source-related logic

        public ChartControl()
        {
            // Runs first because BackBuffer takes its size from the panel that InitializeComponent
            // creates (512 x 318 here).
            InitializeComponent();

            // Bufor do rysowania
            BackBuffer = new Bitmap(panelMainChart.Width, panelMainChart.Height);
        }
        
        
        #region Rysowanie

        private void ChartControl_Load(object sender, EventArgs e)
        {
        }

        private void ChartControl_Paint(object sender, PaintEventArgs e)
        {
             
        }

        private void panelMainChart_Paint(object sender, PaintEventArgs e)
        {
            if (BackBuffer == null)
                return;

            // Drawing goes into the bitmap; the white fill wipes the previous frame, because the
            // same buffer is reused on every paint.
            Graphics BackGraph = Graphics.FromImage(BackBuffer);
            BackGraph.FillRectangle(Brushes.White, 0, 0, BackBuffer.Width, BackBuffer.Height);

            // Zmienne i atrybuty wstępne
            Pen UpPen = new Pen(Color.Green);           // zysk
            Pen DownPen = new Pen(Color.LightGreen);    // strata            
            Pen GridLinePen = new Pen(Color.FromArgb(210, 210, 210));    // linia siatki        

            
            if (MainChartValues != null)
            {
                // Example: MaxValues 20 at 2x gives 40, but with only 25 entries MaxIndex is 25,
                // so the loops below never index past the oldest entry.
                int MaxIndex = Math.Min(MaxValues * StockScale, MainChartValues.GetNumValues());

                // Piksele okna, które zostaną zagospodarowane
                float iPixelMin = ChartBorders;
                // Plot rectangle inside the panel; for 512 x 318 this is x 8..434 and y 8..246.
                float iPixelMax = panelMainChart.Width - ChartBorders - ChartRightBorder;
                float jPixelMin = ChartBorders;
                float jPixelMax = panelMainChart.Height - ChartBorders - ChartDownBorder;

                // Skalowanie wartości
                float LastMin, LastMax;
                // LastMin and LastMax keep the real range for the price labels, while MinValue and
                // MaxValue may be widened for scaling.
                MainChartValues.GetMinMaxValueForLast(MaxIndex, out LastMin, out LastMax);
                float MinValue = LastMin, MaxValue = LastMax;
                // A flat series would give a zero range and divide by zero in the Y mapping;
                // widening it, e.g. 10.0 to 9.5..10.5, draws the line across the middle.
                if (MinValue == MaxValue)
                {
                    MaxValue = MinValue + 0.5f;
                    MinValue -= 0.5f;
                }

                // Przeskalowane punkty wykresu
                Point Punkt = new Point(-1, -1);
                List<Point> PunktList = new List<Point>();
                List<DateTime> DatesList = new List<DateTime>();
                // Starts at the newest entry and walks backwards, so the first point is the newest
                // one, at the right edge.
                int CurrEntry = MainChartValues.GetNumValues() - 1;
                for (int i = MaxIndex; i > 0; i--)
                {
                    // i = MaxIndex gives iPixelMax and i = 1 gives one step right of iPixelMin;
                    // e.g. MaxIndex 20 over x 8..434 puts the newest point at 434 and the oldest
                    // at about 29.
                    Punkt.X = (int)(
                            ((float)i / (float)MaxIndex)
                            * (iPixelMax - iPixelMin) + iPixelMin
                        );
                    // Screen Y grows downward, so MinValue maps to jPixelMax and MaxValue to
                    // jPixelMin; with 9.5..10.5 over y 8..246, a value of 10.0 lands at 127.
                    Punkt.Y = (int)(jPixelMax - ((MainChartValues.GetValue(CurrEntry) - MinValue) / (MaxValue - MinValue)
                        * (jPixelMax - jPixelMin)));                    
                    PunktList.Add(Punkt);
                    // DatesList is parallel to PunktList by index and is read back through iData
                    // when labelling.
                    DatesList.Add(MainChartValues.GetDate(CurrEntry));
                    CurrEntry--;                
                }


                // Rysowanie linii siatki
                int xLastText = Int32.MaxValue;
                Font DateFont = new Font("Arial", 8);
                SolidBrush DateBrush = new SolidBrush(Color.Black);
                // At least two points are needed before any grid line or date is drawn.
                if (PunktList.Count > 1)
                {
                    Point punktGoraLewy, punktDolPrawy;
                    int iData = 0;
                    foreach (Point p in PunktList)
                    {
                        punktGoraLewy = p;
                        punktDolPrawy = p;
                        punktGoraLewy.Y = (int)jPixelMin;
                        punktDolPrawy.Y = (int)jPixelMax;

                        if (StockScale < 8)     // (Zoom) 8x lub mniej
                            BackGraph.DrawLine(GridLinePen, punktGoraLewy, punktDolPrawy);

                        // Linia dat
                        if (p.X < xLastText - DateFont.Height + 2)
                        {
                            xLastText = p.X;
                            PointF tlo = new PointF(p.X - (DateFont.Height / 2) + 6, jPixelMax - 12);
                            PointF rot = new PointF(p.X - (DateFont.Height / 2), jPixelMax); // idealny środek pola tekstowego
                            // Rotates 90 degrees about the label's anchor so the date runs
                            // downward; ResetTransform right after keeps later drawing unrotated.
                            Matrix myMatrix = new Matrix();
                            myMatrix.RotateAt(90, rot);
                            BackGraph.Transform = myMatrix;
                            BackGraph.DrawString(DatesList[iData].ToShortDateString(), DateFont, DateBrush, tlo);
                            BackGraph.ResetTransform();
                        }
                        iData++;
                    }
                }

                // Rysowanie wartości maksymalnej, minimalnej i środkowej
                BackGraph.DrawString(LastMax.ToString("F2") + " zł", DateFont, DateBrush, new PointF(
                    iPixelMax + 5, 2));
                // Labels use the unwidened LastMin and LastMax, so a flat series shows the same
                // price three times; the max label sits at y 2, the min label is centred on the
                // bottom edge.
                BackGraph.DrawString(LastMin.ToString("F2") + " zł", DateFont, DateBrush, new PointF(
                    iPixelMax + 5, jPixelMax - (DateFont.Height / 2) - 2));
                BackGraph.DrawString(((LastMin + LastMax) / 2).ToString("F2") + " zł", DateFont, DateBrush, new PointF(
                    iPixelMax + 5, ((jPixelMin + jPixelMax) / 2) - (DateFont.Height / 2)));

                // Obwódka wykresu
                Point[] PunktyOboweczki = new Point[] {
							new Point( (int)iPixelMin, (int)jPixelMin - 1 ),
							new Point( (int)iPixelMax, (int)jPixelMin - 1 ),
							new Point( (int)iPixelMax, (int)jPixelMax + 1 ),
							new Point( (int)iPixelMin, (int)jPixelMax + 1 ),
							new Point( (int)iPixelMin, (int)jPixelMin - 1 ) // Punkt do zamknięcia kształtu
						};
                // The outline runs one pixel above and below the plot and repeats its first point
                // so DrawLines closes the rectangle.
                Pen GrayPen = new Pen(Color.DarkGray);
                BackGraph.DrawLines(GrayPen, PunktyOboweczki);

                #region Indicators
                // SMA 5
                if (checkBoxSMA5.Checked)
                    IndicatorSMA5.Draw(BackGraph, Color.FromArgb(120, 0, 0), MaxIndex, iPixelMin, jPixelMin, iPixelMax, jPixelMax, MinValue, MaxValue);
                // SMA 7
                if (checkBoxSMA7.Checked)
                    IndicatorSMA7.Draw(BackGraph, Color.FromArgb(140, 0, 0), MaxIndex, iPixelMin, jPixelMin, iPixelMax, jPixelMax, MinValue, MaxValue);
                // SMA 10
                if (checkBoxSMA10.Checked)
                    IndicatorSMA10.Draw(BackGraph, Color.FromArgb(160, 0, 0), MaxIndex, iPixelMin, jPixelMin, iPixelMax, jPixelMax, MinValue, MaxValue);
                // SMA 15
                if (checkBoxSMA15.Checked)
                    IndicatorSMA15.Draw(BackGraph, Color.FromArgb(180, 0, 0), MaxIndex, iPixelMin, jPixelMin, iPixelMax, jPixelMax, MinValue, MaxValue);
                // SMA 30
                if (checkBoxSMA30.Checked)
                    IndicatorSMA30.Draw(BackGraph, Color.FromArgb(205, 0, 0), MaxIndex, iPixelMin, jPixelMin, iPixelMax, jPixelMax, MinValue, MaxValue);
                // SMA 45
                if (checkBoxSMA45.Checked)
                    IndicatorSMA45.Draw(BackGraph, Color.FromArgb(225, 0, 0), MaxIndex, iPixelMin, jPixelMin, iPixelMax, jPixelMax, MinValue, MaxValue);
                // SMA 60
                if (checkBoxSMA60.Checked)
                    IndicatorSMA60.Draw(BackGraph, Color.FromArgb(255, 0, 0), MaxIndex, iPixelMin, jPixelMin, iPixelMax, jPixelMax, MinValue, MaxValue);
                #endregion
                
                // Rysowanie wykresu
                Point[] punkty = new Point[PunktList.Count];
                // The price line goes in after the grid, labels and SMA lines, so it lies on top
                // of them.
                PunktList.CopyTo(punkty);
                // Drawn last of all chart elements; a single session makes no line.
                if (punkty.Length > 1)
                    BackGraph.DrawLines(UpPen, punkty);

                // Zwalnianie zasobów
                GrayPen.Dispose();
                DateFont.Dispose();
                DateBrush.Dispose();
            }
            // Zwalnianie zasobów
            UpPen.Dispose();
            GridLinePen.Dispose();
            DownPen.Dispose();
            // The bitmap's Graphics is released before the finished buffer is copied onto the
            // panel at (0, 0).
            BackGraph.Dispose();

            // Bufor na ekran
            e.Graphics.DrawImage(BackBuffer, new Point(0, 0));
        }

        /// <summary>
        /// Halves the scale, e.g. 4x to 2x shows 40 entries instead of 80; at 1x nothing changes,
        /// and the label is updated after the repaint.
        /// </summary>
        private void buttonZoomIn_Click(object sender, EventArgs e)
        {
            // Powiększ, czyli z 4 do 2x (pokazuj mniej punktów)
            if (StockScale > 1)
            {
                StockScale /= 2;
                RefreshDataVisualization();
                labelScale.Text = StockScale.ToString() + "x";
            }
        }

        /// <summary>
        /// Doubles only while more entries exist than are shown, e.g. 50 entries at 2x (40 shown)
        /// allows 4x, which shows all 50; at 4x, 80 &gt; 50 so it stops.
        /// </summary>
        private void buttonZoomOut_Click(object sender, EventArgs e)
        {
            if (MainChartValues == null)
                return;
            // Oddal, czyli z 2 do 4x (pokazuj więcej punktów)
            if (MainChartValues.GetNumValues() > MaxValues * StockScale)
            {    // Zapobieganie błędom dostępu do pamięci - wymagane + jeśli za małoo wartości, to po co oddalać
                StockScale *= 2;
                RefreshDataVisualization();
                labelScale.Text = StockScale.ToString() + "x";
            }
        }

        /// <summary>
        /// Refresh repaints each panel immediately, so both panels show the current zoom and check
        /// box states; it is public so callers can redraw after the data changes.
        /// </summary>
        public void RefreshDataVisualization()
        {
            this.SuspendLayout();
            panelMainChart.Refresh();
            panelVolumes.Refresh();
            this.ResumeLayout();
        }
        #endregion

        /// <summary>
        /// Shared by all 13 indicator check boxes; the paint handlers read each box's Checked
        /// state, so a repaint is all that is needed.
        /// </summary>
        private void checkBoxSMA_CheckedChanged(object sender, EventArgs e)
        {
            RefreshDataVisualization();
        }

        private void panelMainChart_Resize(object sender, EventArgs e)
        {
            if (BackBuffer != null)
                BackBuffer.Dispose();
            BackBuffer = new Bitmap(panelMainChart.Width, panelMainChart.Height);
        }        

        /// <summary>
        /// Draws directly on the event's Graphics with no back buffer; volumes are scaled to their
        /// own min/max, while the RSI lines share the same rectangle on a fixed 0..100 scale.
        /// </summary>
        private void panelVolumes_Paint(object sender, PaintEventArgs e)
        {
            if (MainChartValues == null)
                return;

            Graphics Graph = e.Graphics;
            Pen GridLinePen = new Pen(Color.FromArgb(210, 210, 210));    // linia siatki        
            Pen BorderPen = new Pen(Color.DarkGray);    // linia obwódki

            int MaxIndex = Math.Min(MaxValues * StockScale, MainChartValues.GetNumValues());
            
            // Piksele okna, które zostaną zagospodarowane
            float iPixelMin = ChartBorders;
            float iPixelMax = panelVolumes.Width - ChartBorders - ChartRightBorder;
            float jPixelMin = ChartBorders;
            // No bottom border is reserved here; for an 82-pixel-high panel the plot spans y
            // 8..74.
            float jPixelMax = panelVolumes.Height - ChartBorders;

            int MinValue, MaxValue;
            MainChartValues.GetMinMaxVolumeForLast(MaxIndex, out MinValue, out MaxValue);

            // Skalowanie wartości gdy taka sama wartość cała, zeby wykres dobrze wychodził             
            if (MinValue == MaxValue)
            {
                // A flat volume range would divide by zero; widening it by 1 puts every point at
                // the bottom, since each volume equals MinValue.
                MaxValue = MinValue + 1;
            }

            // Przeskalowane punkty wykresu
            int MainArrayIndex = MainChartValues.GetNumValues() - 1; // ostatni element
            List<Point> PunktList = new List<Point>();
            Point Punkt = new Point();
            for (int i = MaxIndex; i > 0; i--)
            {
                // Same X mapping as the price panel, so for equal panel widths each volume point
                // lies under its price point.
                Punkt.X = (int)(
						((float)i / (float)MaxIndex) 
						* (iPixelMax - iPixelMin) + iPixelMin
					);

                #region Bar diagram
                
                // Diagram słupkowy:
                Punkt.Y = (int)(jPixelMax - ((float)(MainChartValues.GetVolume(MainArrayIndex) - MinValue) / (float)(MaxValue - MinValue)
                                    * (jPixelMax - jPixelMin)));
                #endregion
                PunktList.Add(Punkt);
                MainArrayIndex--;
            }

            // Stworzenie kształtu wypełniającego (od dołu do wykresu)
            if (PunktList.Count > 0)
            {
                // Adds baseline points under the oldest and newest points, so the filled polygon
                // reaches down from the volume line to the bottom edge.
                Punkt.Y = (int)jPixelMax + 1;
                PunktList.Add(Punkt);
                Punkt.X = PunktList[0].X;
                PunktList.Add(Punkt);
                Punkt = PunktList[0];
                Punkt.Y = (int)jPixelMax + 1;
                PunktList.Add(Punkt);
            }

            // Wypełnienie figury
            Brush FillingBrush = new SolidBrush(Color.Red);
            Graph.FillPolygon(FillingBrush, PunktList.ToArray());

            // Rysowanie siatki
            #region Horizontal lines
            // 70
            int HorLine = (int) ((jPixelMax - jPixelMin) * 0.3f + jPixelMin);
            // HorLine above marks RSI 70: with 100 at the top and 0 at the bottom, 70 lies 30%
            // down, e.g. 8 + 0.3 * 66 gives 27 for y 8..74.
            Font RSIFont = new Font("Arial", 7);
            SolidBrush GrayBrush = new SolidBrush(Color.DarkGray);
            SolidBrush BlackBrush = new SolidBrush(Color.Black);
            // 70-30
            Graph.DrawString("0", RSIFont, GrayBrush, iPixelMax + 2, (int)jPixelMax - (RSIFont.Height / 2));
            // The 0 and 100 labels mark the RSI scale on the same edges that hold the minimum and
            // maximum volume.
            Graph.DrawString("100", RSIFont, GrayBrush, iPixelMax + 2, (int)jPixelMin - (RSIFont.Height / 2));
            Graph.DrawString("RSI", RSIFont, GrayBrush, iPixelMax + 2, ((int)jPixelMin + (int)jPixelMax) / 2 - (RSIFont.Height / 2));
            // 70
            Graph.DrawLine(GridLinePen, (int)(iPixelMin), HorLine, (int)iPixelMax, HorLine);
            Graph.DrawString("70", RSIFont, GrayBrush, iPixelMax + 2, HorLine - (RSIFont.Height / 2));
            // 30
            HorLine = (int)((jPixelMax - jPixelMin) * 0.7f + jPixelMin);
            // RSI 30 lies 70% down, e.g. 8 + 0.7 * 66 gives 54 for y 8..74.
            Graph.DrawLine(GridLinePen, (int)(iPixelMin), HorLine, (int)iPixelMax, HorLine);
            Graph.DrawString("30", RSIFont, GrayBrush, iPixelMax + 2, HorLine - (RSIFont.Height / 2));
            // Ramka
            Graph.DrawLine(BorderPen, (int) iPixelMin,  (int) jPixelMin, (int) iPixelMax,  (int) jPixelMin);   // gora
            Graph.DrawLine(BorderPen, (int) iPixelMin,  (int) jPixelMin,  (int) iPixelMin,  (int) jPixelMax); // lewo
            Graph.DrawLine(BorderPen, (int) iPixelMin,  (int) jPixelMax,  (int) iPixelMax,  (int) jPixelMax); // dol
            Graph.DrawLine(BorderPen, (int) iPixelMax,  (int) jPixelMin,  (int) iPixelMax,  (int) jPixelMax);   // prawo
            #endregion
            
            #region Wolumen
            // "Wolumen" po prawej stronie
            Graph.DrawString("Wolumen", RSIFont, BlackBrush, iPixelMax + 2 + 22, ((int)jPixelMin + (int)jPixelMax) / 2 - (RSIFont.Height / 2));
            // Volume labels sit 22 pixels further right than the RSI labels so the two scales do
            // not overlap; after widening, a flat series shows min + 1 at the top.
            Graph.DrawString(MaxValue.ToString(), RSIFont, BlackBrush, iPixelMax + 2 + 22, (int)jPixelMin - (RSIFont.Height / 2));
            Graph.DrawString(MinValue.ToString(), RSIFont, BlackBrush, iPixelMax + 2 + 22, (int)jPixelMax - (RSIFont.Height / 2));
            #endregion

            // Wskaźniki techniczne

            // RSI
            
            // RSI na SMA
            if (checkBoxRSIonSMA5.Checked)
                IndicatorRSIonSMA5.Draw(Graph, Color.FromArgb(0, 235, 255), MaxIndex,
                    iPixelMin, jPixelMin, iPixelMax, jPixelMax, 0.0f, 100.0f);
            // Each RSI line gets 0 and 100 as its value range, so it uses the fixed RSI scale
            // instead of the volume range, and the same MaxIndex keeps its points aligned with the
            // volume points.
            if (checkBoxRSIonSMA9.Checked)
                IndicatorRSIonSMA9.Draw(Graph, Color.FromArgb(0, 215, 235), MaxIndex,
                    iPixelMin, jPixelMin, iPixelMax, jPixelMax, 0.0f, 100.0f);
            if (checkBoxRSIonSMA14.Checked)
                IndicatorRSIonSMA14.Draw(Graph, Color.FromArgb(0, 190, 215), MaxIndex,
                    iPixelMin, jPixelMin, iPixelMax, jPixelMax, 0.0f, 100.0f);

            // RSI na EMA
            if (checkBoxRSIonEMA5.Checked)
                IndicatorRSIonEMA5.Draw(Graph, Color.FromArgb(0, 0, 255), MaxIndex,
                    iPixelMin, jPixelMin, iPixelMax, jPixelMax, 0.0f, 100.0f);
            if (checkBoxRSIonEMA9.Checked)
                IndicatorRSIonEMA9.Draw(Graph, Color.FromArgb(0, 0, 235), MaxIndex,
                    iPixelMin, jPixelMin, iPixelMax, jPixelMax, 0.0f, 100.0f);
            if (checkBoxRSIonEMA14.Checked)
                IndicatorRSIonEMA14.Draw(Graph, Color.FromArgb(0, 0, 215), MaxIndex,
                    iPixelMin, jPixelMin, iPixelMax, jPixelMax, 0.0f, 100.0f);

            // Zwalnianie zasobów
            BlackBrush.Dispose();
            // Graph is not disposed here because it is the paint event's own Graphics.
            GrayBrush.Dispose();
            BorderPen.Dispose();
            GridLinePen.Dispose();
            FillingBrush.Dispose();
            RSIFont.Dispose();
        }
    }
}
