namespace AutoBroker
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.comboStocks = new System.Windows.Forms.ComboBox();
            this.buttonCart = new System.Windows.Forms.Button();
            this.buttonSimulation = new System.Windows.Forms.Button();
            this.buttonTrendAnalysis = new System.Windows.Forms.Button();
            this.textBoxStats = new System.Windows.Forms.TextBox();
            this.chartControl = new AutoBroker.ChartControl();
            this.labelReport = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Walor:";
            // 
            // comboStocks
            // 
            this.comboStocks.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboStocks.Location = new System.Drawing.Point(55, 12);
            this.comboStocks.Name = "comboStocks";
            this.comboStocks.Size = new System.Drawing.Size(250, 21);
            this.comboStocks.TabIndex = 1;
            this.comboStocks.SelectedIndexChanged += new System.EventHandler(this.comboStocks_SelectedIndexChanged);
            // 
            // buttonCart
            // 
            this.buttonCart.Location = new System.Drawing.Point(311, 11);
            this.buttonCart.Name = "buttonCart";
            this.buttonCart.Size = new System.Drawing.Size(75, 23);
            this.buttonCart.TabIndex = 2;
            this.buttonCart.Text = "Portfel";
            this.buttonCart.UseVisualStyleBackColor = true;
            this.buttonCart.Click += new System.EventHandler(this.buttonCart_Click);
            // 
            // buttonSimulation
            // 
            this.buttonSimulation.Location = new System.Drawing.Point(392, 11);
            this.buttonSimulation.Name = "buttonSimulation";
            this.buttonSimulation.Size = new System.Drawing.Size(110, 23);
            this.buttonSimulation.TabIndex = 3;
            this.buttonSimulation.Text = "Symulacja agentów";
            this.buttonSimulation.UseVisualStyleBackColor = true;
            this.buttonSimulation.Click += new System.EventHandler(this.buttonSimulation_Click);
            // 
            // buttonTrendAnalysis
            // 
            this.buttonTrendAnalysis.Location = new System.Drawing.Point(508, 11);
            this.buttonTrendAnalysis.Name = "buttonTrendAnalysis";
            this.buttonTrendAnalysis.Size = new System.Drawing.Size(100, 23);
            this.buttonTrendAnalysis.TabIndex = 7;
            this.buttonTrendAnalysis.Text = "Analiza trendu";
            this.buttonTrendAnalysis.UseVisualStyleBackColor = true;
            this.buttonTrendAnalysis.Click += new System.EventHandler(this.buttonTrendAnalysis_Click);
            // 
            // textBoxStats
            // 
            this.textBoxStats.Location = new System.Drawing.Point(12, 39);
            this.textBoxStats.Multiline = true;
            this.textBoxStats.Name = "textBoxStats";
            this.textBoxStats.ReadOnly = true;
            this.textBoxStats.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxStats.Size = new System.Drawing.Size(270, 431);
            this.textBoxStats.TabIndex = 4;
            // 
            // chartControl
            // 
            this.chartControl.AutoSize = true;
            this.chartControl.Location = new System.Drawing.Point(288, 39);
            this.chartControl.Name = "chartControl";
            this.chartControl.Size = new System.Drawing.Size(725, 431);
            this.chartControl.TabIndex = 5;
            // 
            // labelReport
            // 
            this.labelReport.AutoSize = true;
            this.labelReport.Location = new System.Drawing.Point(12, 478);
            this.labelReport.Name = "labelReport";
            this.labelReport.Size = new System.Drawing.Size(0, 13);
            this.labelReport.TabIndex = 6;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1025, 500);
            this.Controls.Add(this.labelReport);
            this.Controls.Add(this.chartControl);
            this.Controls.Add(this.textBoxStats);
            this.Controls.Add(this.buttonTrendAnalysis);
            this.Controls.Add(this.buttonSimulation);
            this.Controls.Add(this.buttonCart);
            this.Controls.Add(this.comboStocks);
            this.Controls.Add(this.label1);
            this.Name = "MainForm";
            this.Text = "AutoBroker - notowania giełdowe";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.ComboBox comboStocks;
        private System.Windows.Forms.Button buttonCart;
        private System.Windows.Forms.Button buttonSimulation;
        private System.Windows.Forms.Button buttonTrendAnalysis;
        private System.Windows.Forms.TextBox textBoxStats;
        private AutoBroker.ChartControl chartControl;
        private System.Windows.Forms.Label labelReport;
    }
}
