namespace AutoBroker
{
    partial class StockCartForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StockCartForm));
            this.listViewOwnedStocks = new System.Windows.Forms.ListView();
            this.columnHeaderStockName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderStockCount = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderWorth = new System.Windows.Forms.ColumnHeader();
            this.groupBoxOwnedStocks = new System.Windows.Forms.GroupBox();
            this.groupBoxHistory = new System.Windows.Forms.GroupBox();
            this.listViewHistory = new System.Windows.Forms.ListView();
            this.columnHeaderHistoryDate = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderHistoryStockName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderHistoryPrice = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderHistoryQuantity = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderHistoryProvision = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderHistoryGain = new System.Windows.Forms.ColumnHeader();
            this.buttonAddTransaction = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.buttonRemoveTransaction = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.labelHistoryOverall = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.labelWorth = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.labelWorthWithProv = new System.Windows.Forms.Label();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBoxEvaluation = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.labelTransProfit = new System.Windows.Forms.Label();
            this.labelWorthProfit = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.labelTransProfitTaxed = new System.Windows.Forms.Label();
            this.labelWorthProfitTaxed = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.labelChanges = new System.Windows.Forms.Label();
            this.groupBoxOwnedStocks.SuspendLayout();
            this.groupBoxHistory.SuspendLayout();
            this.groupBoxEvaluation.SuspendLayout();
            this.SuspendLayout();
            // 
            // listViewOwnedStocks
            // 
            this.listViewOwnedStocks.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderStockName,
            this.columnHeaderStockCount,
            this.columnHeaderWorth});
            this.listViewOwnedStocks.FullRowSelect = true;
            this.listViewOwnedStocks.Location = new System.Drawing.Point(6, 19);
            this.listViewOwnedStocks.MultiSelect = false;
            this.listViewOwnedStocks.Name = "listViewOwnedStocks";
            this.listViewOwnedStocks.Size = new System.Drawing.Size(286, 344);
            this.listViewOwnedStocks.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.listViewOwnedStocks.TabIndex = 0;
            this.listViewOwnedStocks.UseCompatibleStateImageBehavior = false;
            this.listViewOwnedStocks.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderStockName
            // 
            this.columnHeaderStockName.Text = "Nazwa waloru";
            this.columnHeaderStockName.Width = 135;
            // 
            // columnHeaderStockCount
            // 
            this.columnHeaderStockCount.Text = "Ilość";
            this.columnHeaderStockCount.Width = 71;
            // 
            // columnHeaderWorth
            // 
            this.columnHeaderWorth.Text = "Wartość";
            this.columnHeaderWorth.Width = 75;
            // 
            // groupBoxOwnedStocks
            // 
            this.groupBoxOwnedStocks.Controls.Add(this.labelWorthWithProv);
            this.groupBoxOwnedStocks.Controls.Add(this.label3);
            this.groupBoxOwnedStocks.Controls.Add(this.labelWorth);
            this.groupBoxOwnedStocks.Controls.Add(this.label1);
            this.groupBoxOwnedStocks.Controls.Add(this.listViewOwnedStocks);
            this.groupBoxOwnedStocks.Location = new System.Drawing.Point(12, 12);
            this.groupBoxOwnedStocks.Name = "groupBoxOwnedStocks";
            this.groupBoxOwnedStocks.Size = new System.Drawing.Size(298, 401);
            this.groupBoxOwnedStocks.TabIndex = 1;
            this.groupBoxOwnedStocks.TabStop = false;
            this.groupBoxOwnedStocks.Text = "Posiadane walory";
            // 
            // groupBoxHistory
            // 
            this.groupBoxHistory.Controls.Add(this.labelChanges);
            this.groupBoxHistory.Controls.Add(this.label8);
            this.groupBoxHistory.Controls.Add(this.labelHistoryOverall);
            this.groupBoxHistory.Controls.Add(this.label5);
            this.groupBoxHistory.Controls.Add(this.buttonRemoveTransaction);
            this.groupBoxHistory.Controls.Add(this.listViewHistory);
            this.groupBoxHistory.Controls.Add(this.buttonAddTransaction);
            this.groupBoxHistory.Location = new System.Drawing.Point(316, 12);
            this.groupBoxHistory.Name = "groupBoxHistory";
            this.groupBoxHistory.Size = new System.Drawing.Size(468, 401);
            this.groupBoxHistory.TabIndex = 2;
            this.groupBoxHistory.TabStop = false;
            this.groupBoxHistory.Text = "Historia transakcji";
            // 
            // listViewHistory
            // 
            this.listViewHistory.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderHistoryDate,
            this.columnHeaderHistoryStockName,
            this.columnHeaderHistoryPrice,
            this.columnHeaderHistoryQuantity,
            this.columnHeaderHistoryProvision,
            this.columnHeaderHistoryGain});
            this.listViewHistory.FullRowSelect = true;
            this.listViewHistory.Location = new System.Drawing.Point(6, 19);
            this.listViewHistory.MultiSelect = false;
            this.listViewHistory.Name = "listViewHistory";
            this.listViewHistory.Size = new System.Drawing.Size(456, 344);
            this.listViewHistory.TabIndex = 0;
            this.listViewHistory.UseCompatibleStateImageBehavior = false;
            this.listViewHistory.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderHistoryDate
            // 
            this.columnHeaderHistoryDate.Text = "Data";
            this.columnHeaderHistoryDate.Width = 69;
            // 
            // columnHeaderHistoryStockName
            // 
            this.columnHeaderHistoryStockName.Text = "Nazwa waloru";
            this.columnHeaderHistoryStockName.Width = 128;
            // 
            // columnHeaderHistoryPrice
            // 
            this.columnHeaderHistoryPrice.Text = "Cena";
            this.columnHeaderHistoryPrice.Width = 56;
            // 
            // columnHeaderHistoryQuantity
            // 
            this.columnHeaderHistoryQuantity.Text = "Ilość";
            // 
            // columnHeaderHistoryProvision
            // 
            this.columnHeaderHistoryProvision.Text = "Prowizja";
            this.columnHeaderHistoryProvision.Width = 63;
            // 
            // columnHeaderHistoryGain
            // 
            this.columnHeaderHistoryGain.Text = "Kwota";
            this.columnHeaderHistoryGain.Width = 75;
            // 
            // buttonAddTransaction
            // 
            this.buttonAddTransaction.Location = new System.Drawing.Point(350, 369);
            this.buttonAddTransaction.Name = "buttonAddTransaction";
            this.buttonAddTransaction.Size = new System.Drawing.Size(112, 23);
            this.buttonAddTransaction.TabIndex = 3;
            this.buttonAddTransaction.Text = "Dodaj transakcję";
            this.buttonAddTransaction.UseVisualStyleBackColor = true;
            this.buttonAddTransaction.Click += new System.EventHandler(this.buttonAddTransaction_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(709, 456);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 4;
            this.buttonClose.Text = "Zapisz";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // buttonRemoveTransaction
            // 
            this.buttonRemoveTransaction.Location = new System.Drawing.Point(244, 369);
            this.buttonRemoveTransaction.Name = "buttonRemoveTransaction";
            this.buttonRemoveTransaction.Size = new System.Drawing.Size(100, 23);
            this.buttonRemoveTransaction.TabIndex = 5;
            this.buttonRemoveTransaction.Text = "Usuń transakcję";
            this.buttonRemoveTransaction.UseVisualStyleBackColor = true;
            this.buttonRemoveTransaction.Click += new System.EventHandler(this.buttonRemoveTransaction_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 374);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(37, 13);
            this.label5.TabIndex = 6;
            this.label5.Text = "Saldo:";
            // 
            // labelHistoryOverall
            // 
            this.labelHistoryOverall.AutoSize = true;
            this.labelHistoryOverall.Location = new System.Drawing.Point(49, 374);
            this.labelHistoryOverall.Name = "labelHistoryOverall";
            this.labelHistoryOverall.Size = new System.Drawing.Size(58, 13);
            this.labelHistoryOverall.TabIndex = 7;
            this.labelHistoryOverall.Text = "000000,00";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 374);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Wartość:";
            // 
            // labelWorth
            // 
            this.labelWorth.AutoSize = true;
            this.labelWorth.Location = new System.Drawing.Point(62, 374);
            this.labelWorth.Name = "labelWorth";
            this.labelWorth.Size = new System.Drawing.Size(58, 13);
            this.labelWorth.TabIndex = 2;
            this.labelWorth.Text = "000000,00";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(131, 374);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(97, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Wartość - prowizja:";
            // 
            // labelWorthWithProv
            // 
            this.labelWorthWithProv.AutoSize = true;
            this.labelWorthWithProv.Location = new System.Drawing.Point(234, 374);
            this.labelWorthWithProv.Name = "labelWorthWithProv";
            this.labelWorthWithProv.Size = new System.Drawing.Size(58, 13);
            this.labelWorthWithProv.TabIndex = 4;
            this.labelWorthWithProv.Text = "000000,00";
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(628, 456);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "Anuluj";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // groupBoxEvaluation
            // 
            this.groupBoxEvaluation.Controls.Add(this.labelWorthProfitTaxed);
            this.groupBoxEvaluation.Controls.Add(this.labelTransProfitTaxed);
            this.groupBoxEvaluation.Controls.Add(this.label7);
            this.groupBoxEvaluation.Controls.Add(this.label6);
            this.groupBoxEvaluation.Controls.Add(this.labelWorthProfit);
            this.groupBoxEvaluation.Controls.Add(this.labelTransProfit);
            this.groupBoxEvaluation.Controls.Add(this.label4);
            this.groupBoxEvaluation.Controls.Add(this.label2);
            this.groupBoxEvaluation.Location = new System.Drawing.Point(12, 419);
            this.groupBoxEvaluation.Name = "groupBoxEvaluation";
            this.groupBoxEvaluation.Size = new System.Drawing.Size(298, 65);
            this.groupBoxEvaluation.TabIndex = 6;
            this.groupBoxEvaluation.TabStop = false;
            this.groupBoxEvaluation.Text = "Ocena inwestycji";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(86, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Zysk z transakcji";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 37);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(92, 13);
            this.label4.TabIndex = 1;
            this.label4.Text = "Zysk wg. wartości";
            // 
            // labelTransProfit
            // 
            this.labelTransProfit.AutoSize = true;
            this.labelTransProfit.Location = new System.Drawing.Point(104, 16);
            this.labelTransProfit.Name = "labelTransProfit";
            this.labelTransProfit.Size = new System.Drawing.Size(58, 13);
            this.labelTransProfit.TabIndex = 2;
            this.labelTransProfit.Text = "000000,00";
            // 
            // labelWorthProfit
            // 
            this.labelWorthProfit.AutoSize = true;
            this.labelWorthProfit.Location = new System.Drawing.Point(104, 37);
            this.labelWorthProfit.Name = "labelWorthProfit";
            this.labelWorthProfit.Size = new System.Drawing.Size(58, 13);
            this.labelWorthProfit.TabIndex = 3;
            this.labelWorthProfit.Text = "000000,00";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(168, 16);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(61, 13);
            this.label6.TabIndex = 4;
            this.label6.Text = "po podatku";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(168, 37);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(61, 13);
            this.label7.TabIndex = 5;
            this.label7.Text = "po podatku";
            // 
            // labelTransProfitTaxed
            // 
            this.labelTransProfitTaxed.AutoSize = true;
            this.labelTransProfitTaxed.Location = new System.Drawing.Point(235, 16);
            this.labelTransProfitTaxed.Name = "labelTransProfitTaxed";
            this.labelTransProfitTaxed.Size = new System.Drawing.Size(58, 13);
            this.labelTransProfitTaxed.TabIndex = 6;
            this.labelTransProfitTaxed.Text = "000000,00";
            // 
            // labelWorthProfitTaxed
            // 
            this.labelWorthProfitTaxed.AutoSize = true;
            this.labelWorthProfitTaxed.Location = new System.Drawing.Point(235, 37);
            this.labelWorthProfitTaxed.Name = "labelWorthProfitTaxed";
            this.labelWorthProfitTaxed.Size = new System.Drawing.Size(58, 13);
            this.labelWorthProfitTaxed.TabIndex = 7;
            this.labelWorthProfitTaxed.Text = "000000,00";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(113, 374);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(41, 13);
            this.label8.TabIndex = 8;
            this.label8.Text = "Obroty:";
            // 
            // labelChanges
            // 
            this.labelChanges.AutoSize = true;
            this.labelChanges.Location = new System.Drawing.Point(160, 374);
            this.labelChanges.Name = "labelChanges";
            this.labelChanges.Size = new System.Drawing.Size(64, 13);
            this.labelChanges.TabIndex = 9;
            this.labelChanges.Text = "0000000,00";
            // 
            // StockCartForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(796, 491);
            this.Controls.Add(this.groupBoxEvaluation);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.groupBoxHistory);
            this.Controls.Add(this.groupBoxOwnedStocks);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StockCartForm";
            this.Text = "Portfel walorów";
            this.groupBoxOwnedStocks.ResumeLayout(false);
            this.groupBoxOwnedStocks.PerformLayout();
            this.groupBoxHistory.ResumeLayout(false);
            this.groupBoxHistory.PerformLayout();
            this.groupBoxEvaluation.ResumeLayout(false);
            this.groupBoxEvaluation.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListView listViewOwnedStocks;
        private System.Windows.Forms.ColumnHeader columnHeaderStockName;
        private System.Windows.Forms.GroupBox groupBoxOwnedStocks;
        private System.Windows.Forms.ColumnHeader columnHeaderStockCount;
        private System.Windows.Forms.ColumnHeader columnHeaderWorth;
        private System.Windows.Forms.GroupBox groupBoxHistory;
        private System.Windows.Forms.ListView listViewHistory;
        private System.Windows.Forms.ColumnHeader columnHeaderHistoryStockName;
        private System.Windows.Forms.ColumnHeader columnHeaderHistoryDate;
        private System.Windows.Forms.ColumnHeader columnHeaderHistoryPrice;
        private System.Windows.Forms.ColumnHeader columnHeaderHistoryProvision;
        private System.Windows.Forms.ColumnHeader columnHeaderHistoryGain;
        private System.Windows.Forms.Button buttonAddTransaction;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.ColumnHeader columnHeaderHistoryQuantity;
        private System.Windows.Forms.Button buttonRemoveTransaction;
        private System.Windows.Forms.Label labelHistoryOverall;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label labelWorthWithProv;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labelWorth;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.GroupBox groupBoxEvaluation;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labelChanges;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label labelWorthProfitTaxed;
        private System.Windows.Forms.Label labelTransProfitTaxed;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label labelWorthProfit;
        private System.Windows.Forms.Label labelTransProfit;
        private System.Windows.Forms.Label label4;
    }
}
