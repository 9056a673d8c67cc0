using System.ComponentModel;
using System.Windows.Forms;

namespace DeviceClient.DataLogger.EL4000
{
    partial class frm_el4000_calc
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_el4000_calc));
            this.lblPrice1 = new System.Windows.Forms.Label();
            this.lblTimeFrom1 = new System.Windows.Forms.Label();
            this.dtpTimeFrom1 = new System.Windows.Forms.DateTimePicker();
            this.lblTimeTo1 = new System.Windows.Forms.Label();
            this.dtpTimeTo1 = new System.Windows.Forms.DateTimePicker();
            this.lblPrice1Price = new System.Windows.Forms.Label();
            this.tbPrice1 = new System.Windows.Forms.TextBox();
            this.lblKWh1 = new System.Windows.Forms.Label();
            this.lblPrice2 = new System.Windows.Forms.Label();
            this.lblTimeFrom2 = new System.Windows.Forms.Label();
            this.dtpTimeFrom2 = new System.Windows.Forms.DateTimePicker();
            this.lblTimeTo2 = new System.Windows.Forms.Label();
            this.dtpTimeTo2 = new System.Windows.Forms.DateTimePicker();
            this.lblPrice2Price = new System.Windows.Forms.Label();
            this.lblKWh2 = new System.Windows.Forms.Label();
            this.tbPrice2 = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dtpDateTo = new System.Windows.Forms.DateTimePicker();
            this.lblTo = new System.Windows.Forms.Label();
            this.dtpDateFrom = new System.Windows.Forms.DateTimePicker();
            this.lblFrom = new System.Windows.Forms.Label();
            this.btnCalculate = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblCost = new System.Windows.Forms.Label();
            this.lblConsumptioin = new System.Windows.Forms.Label();
            this.tbCost = new System.Windows.Forms.TextBox();
            this.tbConsumption = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lblCostY = new System.Windows.Forms.Label();
            this.lblYearly = new System.Windows.Forms.Label();
            this.lblConsumptionY = new System.Windows.Forms.Label();
            this.tbCostY = new System.Windows.Forms.TextBox();
            this.tbConsumptionY = new System.Windows.Forms.TextBox();
            this.lblCostM = new System.Windows.Forms.Label();
            this.lblMonthly = new System.Windows.Forms.Label();
            this.lblConsumptionM = new System.Windows.Forms.Label();
            this.tbCostM = new System.Windows.Forms.TextBox();
            this.tbConsumptionM = new System.Windows.Forms.TextBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblPrice1
            // 
            this.lblPrice1.AutoSize = true;
            this.lblPrice1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPrice1.Location = new System.Drawing.Point(14, 129);
            this.lblPrice1.Name = "lblPrice1";
            this.lblPrice1.Size = new System.Drawing.Size(47, 13);
            this.lblPrice1.TabIndex = 4;
            this.lblPrice1.Text = "Price 1";
            // 
            // lblTimeFrom1
            // 
            this.lblTimeFrom1.AutoSize = true;
            this.lblTimeFrom1.Location = new System.Drawing.Point(38, 155);
            this.lblTimeFrom1.Name = "lblTimeFrom1";
            this.lblTimeFrom1.Size = new System.Drawing.Size(33, 13);
            this.lblTimeFrom1.TabIndex = 5;
            this.lblTimeFrom1.Text = "From:";
            // 
            // dtpTimeFrom1
            // 
            this.dtpTimeFrom1.CustomFormat = "HH:mm";
            this.dtpTimeFrom1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTimeFrom1.Location = new System.Drawing.Point(77, 151);
            this.dtpTimeFrom1.Name = "dtpTimeFrom1";
            this.dtpTimeFrom1.ShowUpDown = true;
            this.dtpTimeFrom1.Size = new System.Drawing.Size(76, 20);
            this.dtpTimeFrom1.TabIndex = 6;
            this.dtpTimeFrom1.Value = new System.DateTime(2011, 4, 19, 8, 0, 0, 0);
            this.dtpTimeFrom1.ValueChanged += new System.EventHandler(this.dtpTimeFrom1_ValueChanged);
            // 
            // lblTimeTo1
            // 
            this.lblTimeTo1.AutoSize = true;
            this.lblTimeTo1.Location = new System.Drawing.Point(38, 181);
            this.lblTimeTo1.Name = "lblTimeTo1";
            this.lblTimeTo1.Size = new System.Drawing.Size(23, 13);
            this.lblTimeTo1.TabIndex = 7;
            this.lblTimeTo1.Text = "To:";
            // 
            // dtpTimeTo1
            // 
            this.dtpTimeTo1.CustomFormat = "HH:mm";
            this.dtpTimeTo1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTimeTo1.Location = new System.Drawing.Point(77, 177);
            this.dtpTimeTo1.Name = "dtpTimeTo1";
            this.dtpTimeTo1.ShowUpDown = true;
            this.dtpTimeTo1.Size = new System.Drawing.Size(76, 20);
            this.dtpTimeTo1.TabIndex = 8;
            this.dtpTimeTo1.Value = new System.DateTime(2011, 4, 19, 19, 59, 0, 0);
            this.dtpTimeTo1.ValueChanged += new System.EventHandler(this.dtpTimeTo1_ValueChanged);
            // 
            // lblPrice1Price
            // 
            this.lblPrice1Price.Location = new System.Drawing.Point(22, 210);
            this.lblPrice1Price.Name = "lblPrice1Price";
            this.lblPrice1Price.Size = new System.Drawing.Size(58, 13);
            this.lblPrice1Price.TabIndex = 9;
            this.lblPrice1Price.Text = "Price:";
            this.lblPrice1Price.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tbPrice1
            // 
            this.tbPrice1.Location = new System.Drawing.Point(86, 206);
            this.tbPrice1.Name = "tbPrice1";
            this.tbPrice1.Size = new System.Drawing.Size(67, 20);
            this.tbPrice1.TabIndex = 10;
            this.tbPrice1.Text = "0.0";
            this.tbPrice1.Leave += new System.EventHandler(this.tbPrice1_Leave);
            // 
            // lblKWh1
            // 
            this.lblKWh1.AutoSize = true;
            this.lblKWh1.Location = new System.Drawing.Point(159, 210);
            this.lblKWh1.Name = "lblKWh1";
            this.lblKWh1.Size = new System.Drawing.Size(35, 13);
            this.lblKWh1.TabIndex = 11;
            this.lblKWh1.Text = "/kWh";
            // 
            // lblPrice2
            // 
            this.lblPrice2.AutoSize = true;
            this.lblPrice2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPrice2.Location = new System.Drawing.Point(14, 240);
            this.lblPrice2.Name = "lblPrice2";
            this.lblPrice2.Size = new System.Drawing.Size(47, 13);
            this.lblPrice2.TabIndex = 12;
            this.lblPrice2.Text = "Price 2";
            // 
            // lblTimeFrom2
            // 
            this.lblTimeFrom2.AutoSize = true;
            this.lblTimeFrom2.Location = new System.Drawing.Point(38, 266);
            this.lblTimeFrom2.Name = "lblTimeFrom2";
            this.lblTimeFrom2.Size = new System.Drawing.Size(33, 13);
            this.lblTimeFrom2.TabIndex = 13;
            this.lblTimeFrom2.Text = "From:";
            // 
            // dtpTimeFrom2
            // 
            this.dtpTimeFrom2.CalendarMonthBackground = System.Drawing.Color.White;
            this.dtpTimeFrom2.CustomFormat = "HH:mm";
            this.dtpTimeFrom2.Enabled = false;
            this.dtpTimeFrom2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTimeFrom2.Location = new System.Drawing.Point(77, 262);
            this.dtpTimeFrom2.Name = "dtpTimeFrom2";
            this.dtpTimeFrom2.ShowUpDown = true;
            this.dtpTimeFrom2.Size = new System.Drawing.Size(76, 20);
            this.dtpTimeFrom2.TabIndex = 14;
            this.dtpTimeFrom2.Value = new System.DateTime(2011, 4, 19, 20, 0, 0, 0);
            // 
            // lblTimeTo2
            // 
            this.lblTimeTo2.AutoSize = true;
            this.lblTimeTo2.Location = new System.Drawing.Point(38, 292);
            this.lblTimeTo2.Name = "lblTimeTo2";
            this.lblTimeTo2.Size = new System.Drawing.Size(23, 13);
            this.lblTimeTo2.TabIndex = 15;
            this.lblTimeTo2.Text = "To:";
            // 
            // dtpTimeTo2
            // 
            this.dtpTimeTo2.CalendarMonthBackground = System.Drawing.Color.White;
            this.dtpTimeTo2.CustomFormat = "HH:mm";
            this.dtpTimeTo2.Enabled = false;
            this.dtpTimeTo2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTimeTo2.Location = new System.Drawing.Point(77, 288);
            this.dtpTimeTo2.Name = "dtpTimeTo2";
            this.dtpTimeTo2.ShowUpDown = true;
            this.dtpTimeTo2.Size = new System.Drawing.Size(76, 20);
            this.dtpTimeTo2.TabIndex = 16;
            this.dtpTimeTo2.Value = new System.DateTime(2011, 4, 19, 7, 59, 0, 0);
            // 
            // lblPrice2Price
            // 
            this.lblPrice2Price.Location = new System.Drawing.Point(22, 321);
            this.lblPrice2Price.Name = "lblPrice2Price";
            this.lblPrice2Price.Size = new System.Drawing.Size(58, 13);
            this.lblPrice2Price.TabIndex = 17;
            this.lblPrice2Price.Text = "Price:";
            this.lblPrice2Price.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblKWh2
            // 
            this.lblKWh2.AutoSize = true;
            this.lblKWh2.Location = new System.Drawing.Point(159, 321);
            this.lblKWh2.Name = "lblKWh2";
            this.lblKWh2.Size = new System.Drawing.Size(35, 13);
            this.lblKWh2.TabIndex = 19;
            this.lblKWh2.Text = "/kWh";
            // 
            // tbPrice2
            // 
            this.tbPrice2.Location = new System.Drawing.Point(86, 317);
            this.tbPrice2.Name = "tbPrice2";
            this.tbPrice2.Size = new System.Drawing.Size(67, 20);
            this.tbPrice2.TabIndex = 18;
            this.tbPrice2.Text = "0.0";
            this.tbPrice2.Leave += new System.EventHandler(this.tbPrice2_Leave);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dtpDateTo);
            this.groupBox1.Controls.Add(this.lblTo);
            this.groupBox1.Controls.Add(this.dtpDateFrom);
            this.groupBox1.Controls.Add(this.lblFrom);
            this.groupBox1.Controls.Add(this.btnCalculate);
            this.groupBox1.Controls.Add(this.lblPrice1);
            this.groupBox1.Controls.Add(this.tbPrice2);
            this.groupBox1.Controls.Add(this.lblTimeFrom1);
            this.groupBox1.Controls.Add(this.lblKWh2);
            this.groupBox1.Controls.Add(this.lblPrice2);
            this.groupBox1.Controls.Add(this.tbPrice1);
            this.groupBox1.Controls.Add(this.dtpTimeFrom1);
            this.groupBox1.Controls.Add(this.lblPrice2Price);
            this.groupBox1.Controls.Add(this.lblTimeFrom2);
            this.groupBox1.Controls.Add(this.lblKWh1);
            this.groupBox1.Controls.Add(this.lblTimeTo1);
            this.groupBox1.Controls.Add(this.dtpTimeTo2);
            this.groupBox1.Controls.Add(this.dtpTimeFrom2);
            this.groupBox1.Controls.Add(this.lblPrice1Price);
            this.groupBox1.Controls.Add(this.dtpTimeTo1);
            this.groupBox1.Controls.Add(this.lblTimeTo2);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(222, 377);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Price Settings";
            // 
            // dtpDateTo
            // 
            this.dtpDateTo.CustomFormat = "dd-MM-yyyy HH:mm";
            this.dtpDateTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDateTo.Location = new System.Drawing.Point(37, 92);
            this.dtpDateTo.Name = "dtpDateTo";
            this.dtpDateTo.Size = new System.Drawing.Size(168, 20);
            this.dtpDateTo.TabIndex = 3;
            // 
            // lblTo
            // 
            this.lblTo.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTo.Location = new System.Drawing.Point(14, 72);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(99, 19);
            this.lblTo.TabIndex = 2;
            this.lblTo.Text = "To";
            this.lblTo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dtpDateFrom
            // 
            this.dtpDateFrom.CustomFormat = "dd-MM-yyyy HH:mm";
            this.dtpDateFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDateFrom.Location = new System.Drawing.Point(39, 42);
            this.dtpDateFrom.Name = "dtpDateFrom";
            this.dtpDateFrom.Size = new System.Drawing.Size(168, 20);
            this.dtpDateFrom.TabIndex = 1;
            // 
            // lblFrom
            // 
            this.lblFrom.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFrom.Location = new System.Drawing.Point(14, 22);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(99, 19);
            this.lblFrom.TabIndex = 0;
            this.lblFrom.Text = "From";
            this.lblFrom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnCalculate
            // 
            this.btnCalculate.Location = new System.Drawing.Point(141, 348);
            this.btnCalculate.Name = "btnCalculate";
            this.btnCalculate.Size = new System.Drawing.Size(75, 23);
            this.btnCalculate.TabIndex = 20;
            this.btnCalculate.Text = "Calculate";
            this.btnCalculate.UseVisualStyleBackColor = true;
            this.btnCalculate.Click += new System.EventHandler(this.btnCalculate_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lblCost);
            this.groupBox2.Controls.Add(this.lblConsumptioin);
            this.groupBox2.Controls.Add(this.tbCost);
            this.groupBox2.Controls.Add(this.tbConsumption);
            this.groupBox2.Location = new System.Drawing.Point(250, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(200, 75);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Results";
            // 
            // lblCost
            // 
            this.lblCost.AutoSize = true;
            this.lblCost.Location = new System.Drawing.Point(17, 49);
            this.lblCost.Name = "lblCost";
            this.lblCost.Size = new System.Drawing.Size(31, 13);
            this.lblCost.TabIndex = 2;
            this.lblCost.Text = "Cost:";
            // 
            // lblConsumptioin
            // 
            this.lblConsumptioin.AutoSize = true;
            this.lblConsumptioin.Location = new System.Drawing.Point(17, 20);
            this.lblConsumptioin.Name = "lblConsumptioin";
            this.lblConsumptioin.Size = new System.Drawing.Size(71, 13);
            this.lblConsumptioin.TabIndex = 0;
            this.lblConsumptioin.Text = "Consumption:";
            // 
            // tbCost
            // 
            this.tbCost.Location = new System.Drawing.Point(97, 46);
            this.tbCost.Name = "tbCost";
            this.tbCost.ReadOnly = true;
            this.tbCost.Size = new System.Drawing.Size(84, 20);
            this.tbCost.TabIndex = 3;
            // 
            // tbConsumption
            // 
            this.tbConsumption.Location = new System.Drawing.Point(97, 17);
            this.tbConsumption.Name = "tbConsumption";
            this.tbConsumption.ReadOnly = true;
            this.tbConsumption.Size = new System.Drawing.Size(84, 20);
            this.tbConsumption.TabIndex = 1;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.lblCostY);
            this.groupBox3.Controls.Add(this.lblYearly);
            this.groupBox3.Controls.Add(this.lblConsumptionY);
            this.groupBox3.Controls.Add(this.tbCostY);
            this.groupBox3.Controls.Add(this.tbConsumptionY);
            this.groupBox3.Controls.Add(this.lblCostM);
            this.groupBox3.Controls.Add(this.lblMonthly);
            this.groupBox3.Controls.Add(this.lblConsumptionM);
            this.groupBox3.Controls.Add(this.tbCostM);
            this.groupBox3.Controls.Add(this.tbConsumptionM);
            this.groupBox3.Location = new System.Drawing.Point(250, 103);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(200, 166);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Forcast";
            // 
            // lblCostY
            // 
            this.lblCostY.AutoSize = true;
            this.lblCostY.Location = new System.Drawing.Point(17, 143);
            this.lblCostY.Name = "lblCostY";
            this.lblCostY.Size = new System.Drawing.Size(31, 13);
            this.lblCostY.TabIndex = 8;
            this.lblCostY.Text = "Cost:";
            // 
            // lblYearly
            // 
            this.lblYearly.AutoSize = true;
            this.lblYearly.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblYearly.Location = new System.Drawing.Point(17, 92);
            this.lblYearly.Name = "lblYearly";
            this.lblYearly.Size = new System.Drawing.Size(42, 13);
            this.lblYearly.TabIndex = 5;
            this.lblYearly.Text = "Yearly";
            // 
            // lblConsumptionY
            // 
            this.lblConsumptionY.AutoSize = true;
            this.lblConsumptionY.Location = new System.Drawing.Point(17, 114);
            this.lblConsumptionY.Name = "lblConsumptionY";
            this.lblConsumptionY.Size = new System.Drawing.Size(71, 13);
            this.lblConsumptionY.TabIndex = 6;
            this.lblConsumptionY.Text = "Consumption:";
            // 
            // tbCostY
            // 
            this.tbCostY.Location = new System.Drawing.Point(97, 140);
            this.tbCostY.Name = "tbCostY";
            this.tbCostY.ReadOnly = true;
            this.tbCostY.Size = new System.Drawing.Size(84, 20);
            this.tbCostY.TabIndex = 9;
            // 
            // tbConsumptionY
            // 
            this.tbConsumptionY.Location = new System.Drawing.Point(97, 111);
            this.tbConsumptionY.Name = "tbConsumptionY";
            this.tbConsumptionY.ReadOnly = true;
            this.tbConsumptionY.Size = new System.Drawing.Size(84, 20);
            this.tbConsumptionY.TabIndex = 7;
            // 
            // lblCostM
            // 
            this.lblCostM.AutoSize = true;
            this.lblCostM.Location = new System.Drawing.Point(17, 69);
            this.lblCostM.Name = "lblCostM";
            this.lblCostM.Size = new System.Drawing.Size(31, 13);
            this.lblCostM.TabIndex = 3;
            this.lblCostM.Text = "Cost:";
            // 
            // lblMonthly
            // 
            this.lblMonthly.AutoSize = true;
            this.lblMonthly.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMonthly.Location = new System.Drawing.Point(17, 18);
            this.lblMonthly.Name = "lblMonthly";
            this.lblMonthly.Size = new System.Drawing.Size(51, 13);
            this.lblMonthly.TabIndex = 0;
            this.lblMonthly.Text = "Monthly";
            // 
            // lblConsumptionM
            // 
            this.lblConsumptionM.AutoSize = true;
            this.lblConsumptionM.Location = new System.Drawing.Point(17, 40);
            this.lblConsumptionM.Name = "lblConsumptionM";
            this.lblConsumptionM.Size = new System.Drawing.Size(71, 13);
            this.lblConsumptionM.TabIndex = 1;
            this.lblConsumptionM.Text = "Consumption:";
            // 
            // tbCostM
            // 
            this.tbCostM.Location = new System.Drawing.Point(97, 66);
            this.tbCostM.Name = "tbCostM";
            this.tbCostM.ReadOnly = true;
            this.tbCostM.Size = new System.Drawing.Size(84, 20);
            this.tbCostM.TabIndex = 4;
            // 
            // tbConsumptionM
            // 
            this.tbConsumptionM.Location = new System.Drawing.Point(97, 37);
            this.tbConsumptionM.Name = "tbConsumptionM";
            this.tbConsumptionM.ReadOnly = true;
            this.tbConsumptionM.Size = new System.Drawing.Size(84, 20);
            this.tbConsumptionM.TabIndex = 2;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(375, 366);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frm_el4000_calc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.ClientSize = new System.Drawing.Size(464, 401);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frm_el4000_calc";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Calculation";
            this.Load += new System.EventHandler(this.frm_el4000_calc_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Label lblPrice1;
        private Label lblTimeFrom1;
        private DateTimePicker dtpTimeFrom1;
        private Label lblTimeTo1;
        private DateTimePicker dtpTimeTo1;
        private Label lblPrice1Price;
        private TextBox tbPrice1;
        private Label lblKWh1;
        private Label lblPrice2;
        private Label lblTimeFrom2;
        private DateTimePicker dtpTimeFrom2;
        private Label lblTimeTo2;
        private DateTimePicker dtpTimeTo2;
        private Label lblPrice2Price;
        private Label lblKWh2;
        private TextBox tbPrice2;
        private GroupBox groupBox1;
        private Button btnCalculate;
        private GroupBox groupBox2;
        private Label lblConsumptioin;
        private Label lblCost;
        private TextBox tbCost;
        private TextBox tbConsumption;
        private GroupBox groupBox3;
        private Label lblCostY;
        private Label lblYearly;
        private Label lblConsumptionY;
        private TextBox tbCostY;
        private TextBox tbConsumptionY;
        private Label lblCostM;
        private Label lblMonthly;
        private Label lblConsumptionM;
        private TextBox tbCostM;
        private TextBox tbConsumptionM;
        private Button btnClose;
        private DateTimePicker dtpDateTo;
        private Label lblTo;
        private DateTimePicker dtpDateFrom;
        private Label lblFrom;
    }
}
