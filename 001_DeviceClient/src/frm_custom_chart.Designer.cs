namespace DeviceClient
{
    partial class frm_custom_chart
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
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
            System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "MyLogger1"),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Temperature"),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "40"),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "20"),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Y1"),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "50"),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "0"),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "#FF0000", System.Drawing.Color.Red, System.Drawing.SystemColors.Window, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136))))}, -1);
            System.Windows.Forms.ListViewItem listViewItem5 = new System.Windows.Forms.ListViewItem(new string[] {
            "MyLogger1",
            "Humidity",
            "25",
            "20",
            "Y2",
            "30",
            "10",
            "#00FF00"}, -1);
            System.Windows.Forms.ListViewItem listViewItem6 = new System.Windows.Forms.ListViewItem(new string[] {
            "My Logger 2",
            "Temperature",
            "30",
            "10",
            "Y1",
            "50",
            "0",
            "#0000FF"}, -1);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_custom_chart));
            this.gb_device = new System.Windows.Forms.GroupBox();
            this.lblRange = new System.Windows.Forms.Label();
            this.lblTo = new System.Windows.Forms.Label();
            this.lblLatestDate = new System.Windows.Forms.Label();
            this.lblFrom = new System.Windows.Forms.Label();
            this.lblEarliestDate = new System.Windows.Forms.Label();
            this.lblLatestData = new System.Windows.Forms.Label();
            this.chkRealTime = new System.Windows.Forms.CheckBox();
            this.lblEarliestData = new System.Windows.Forms.Label();
            this.dtpPeriodTo = new System.Windows.Forms.DateTimePicker();
            this.dtpPeriodFrom = new System.Windows.Forms.DateTimePicker();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.lstSelectedColumn = new System.Windows.Forms.ListBox();
            this.lstColumn = new System.Windows.Forms.ListBox();
            this.lbSelectColumn2 = new System.Windows.Forms.Label();
            this.lbDataPeriod = new System.Windows.Forms.Label();
            this.lstDevice = new System.Windows.Forms.ListBox();
            this.lbDataColumn = new System.Windows.Forms.Label();
            this.lbDevice = new System.Windows.Forms.Label();
            this.lbSelectColumn = new System.Windows.Forms.Label();
            this.lblColor = new System.Windows.Forms.Label();
            this.lbColor = new System.Windows.Forms.Label();
            this.BtnStep = new System.Windows.Forms.Button();
            this.BtnFinish = new System.Windows.Forms.Button();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.gb_data = new System.Windows.Forms.GroupBox();
            this.chk_align_zero = new System.Windows.Forms.CheckBox();
            this.txtAxisMin = new System.Windows.Forms.TextBox();
            this.lbMinAxis = new System.Windows.Forms.Label();
            this.txtAxisMax = new System.Windows.Forms.TextBox();
            this.lbMaxAxis = new System.Windows.Forms.Label();
            this.rbY2 = new System.Windows.Forms.RadioButton();
            this.rbY1 = new System.Windows.Forms.RadioButton();
            this.lbAxis = new System.Windows.Forms.Label();
            this.lvChartDetail = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.lbChartName = new System.Windows.Forms.Label();
            this.txtChartName = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.gb_device.SuspendLayout();
            this.gb_data.SuspendLayout();
            this.SuspendLayout();
            // 
            // gb_device
            // 
            this.gb_device.BackColor = System.Drawing.Color.Silver;
            this.gb_device.Controls.Add(this.lblRange);
            this.gb_device.Controls.Add(this.lblTo);
            this.gb_device.Controls.Add(this.lblLatestDate);
            this.gb_device.Controls.Add(this.lblFrom);
            this.gb_device.Controls.Add(this.lblEarliestDate);
            this.gb_device.Controls.Add(this.lblLatestData);
            this.gb_device.Controls.Add(this.chkRealTime);
            this.gb_device.Controls.Add(this.lblEarliestData);
            this.gb_device.Controls.Add(this.dtpPeriodTo);
            this.gb_device.Controls.Add(this.dtpPeriodFrom);
            this.gb_device.Controls.Add(this.btnDel);
            this.gb_device.Controls.Add(this.btnAdd);
            this.gb_device.Controls.Add(this.lstSelectedColumn);
            this.gb_device.Controls.Add(this.lstColumn);
            this.gb_device.Controls.Add(this.lbSelectColumn2);
            this.gb_device.Controls.Add(this.lbDataPeriod);
            this.gb_device.Controls.Add(this.lstDevice);
            this.gb_device.Controls.Add(this.lbDataColumn);
            this.gb_device.Controls.Add(this.lbDevice);
            this.gb_device.Location = new System.Drawing.Point(20, 50);
            this.gb_device.Name = "gb_device";
            this.gb_device.Size = new System.Drawing.Size(742, 272);
            this.gb_device.TabIndex = 2;
            this.gb_device.TabStop = false;
            this.gb_device.Text = "Device and Measurement";
            // 
            // lblRange
            // 
            this.lblRange.Location = new System.Drawing.Point(137, 23);
            this.lblRange.Name = "lblRange";
            this.lblRange.Size = new System.Drawing.Size(96, 15);
            this.lblRange.TabIndex = 25;
            this.lblRange.Text = "PC storage range";
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTo.Location = new System.Drawing.Point(194, 51);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(26, 16);
            this.lblTo.TabIndex = 14;
            this.lblTo.Text = "To:";
            // 
            // lblLatestDate
            // 
            this.lblLatestDate.Location = new System.Drawing.Point(565, 26);
            this.lblLatestDate.Name = "lblLatestDate";
            this.lblLatestDate.Size = new System.Drawing.Size(162, 13);
            this.lblLatestDate.TabIndex = 23;
            this.lblLatestDate.Text = "N/A";
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFrom.Location = new System.Drawing.Point(10, 51);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(42, 16);
            this.lblFrom.TabIndex = 13;
            this.lblFrom.Text = "From:";
            // 
            // lblEarliestDate
            // 
            this.lblEarliestDate.Location = new System.Drawing.Point(321, 25);
            this.lblEarliestDate.Name = "lblEarliestDate";
            this.lblEarliestDate.Size = new System.Drawing.Size(157, 13);
            this.lblEarliestDate.TabIndex = 24;
            this.lblEarliestDate.Text = "N/A";
            // 
            // lblLatestData
            // 
            this.lblLatestData.AutoSize = true;
            this.lblLatestData.Location = new System.Drawing.Point(491, 25);
            this.lblLatestData.Name = "lblLatestData";
            this.lblLatestData.Size = new System.Drawing.Size(63, 13);
            this.lblLatestData.TabIndex = 21;
            this.lblLatestData.Text = "Latest data:";
            // 
            // chkRealTime
            // 
            this.chkRealTime.AutoSize = true;
            this.chkRealTime.Location = new System.Drawing.Point(363, 51);
            this.chkRealTime.Name = "chkRealTime";
            this.chkRealTime.Size = new System.Drawing.Size(100, 17);
            this.chkRealTime.TabIndex = 4;
            this.chkRealTime.Text = "Real Time Data";
            this.chkRealTime.UseVisualStyleBackColor = true;
            this.chkRealTime.Click += new System.EventHandler(this.chkRealTime_Click);
            this.chkRealTime.CheckedChanged += new System.EventHandler(this.chkRealTime_CheckedChanged);
            // 
            // lblEarliestData
            // 
            this.lblEarliestData.AutoSize = true;
            this.lblEarliestData.Location = new System.Drawing.Point(239, 24);
            this.lblEarliestData.Name = "lblEarliestData";
            this.lblEarliestData.Size = new System.Drawing.Size(68, 13);
            this.lblEarliestData.TabIndex = 22;
            this.lblEarliestData.Text = "Earliest data:";
            // 
            // dtpPeriodTo
            // 
            this.dtpPeriodTo.CustomFormat = "dd-MM-yyyy HH:mm";
            this.dtpPeriodTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpPeriodTo.Location = new System.Drawing.Point(222, 49);
            this.dtpPeriodTo.Name = "dtpPeriodTo";
            this.dtpPeriodTo.Size = new System.Drawing.Size(122, 20);
            this.dtpPeriodTo.TabIndex = 3;
            // 
            // dtpPeriodFrom
            // 
            this.dtpPeriodFrom.CustomFormat = "dd-MM-yyyy HH:mm";
            this.dtpPeriodFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpPeriodFrom.Location = new System.Drawing.Point(56, 49);
            this.dtpPeriodFrom.Name = "dtpPeriodFrom";
            this.dtpPeriodFrom.Size = new System.Drawing.Size(122, 20);
            this.dtpPeriodFrom.TabIndex = 1;
            this.dtpPeriodFrom.ValueChanged += new System.EventHandler(this.dtpPeriodFrom_ValueChanged);
            // 
            // btnDel
            // 
            this.btnDel.Location = new System.Drawing.Point(394, 190);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(84, 26);
            this.btnDel.TabIndex = 10;
            this.btnDel.Text = "<<";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(394, 144);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(84, 26);
            this.btnAdd.TabIndex = 9;
            this.btnAdd.Text = ">>";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // lstSelectedColumn
            // 
            this.lstSelectedColumn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lstSelectedColumn.FormattingEnabled = true;
            this.lstSelectedColumn.Location = new System.Drawing.Point(514, 110);
            this.lstSelectedColumn.Name = "lstSelectedColumn";
            this.lstSelectedColumn.Size = new System.Drawing.Size(211, 147);
            this.lstSelectedColumn.TabIndex = 12;
            // 
            // lstColumn
            // 
            this.lstColumn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lstColumn.FormattingEnabled = true;
            this.lstColumn.Location = new System.Drawing.Point(183, 110);
            this.lstColumn.Name = "lstColumn";
            this.lstColumn.Size = new System.Drawing.Size(149, 147);
            this.lstColumn.TabIndex = 8;
            // 
            // lbSelectColumn2
            // 
            this.lbSelectColumn2.AutoSize = true;
            this.lbSelectColumn2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSelectColumn2.Location = new System.Drawing.Point(511, 94);
            this.lbSelectColumn2.Name = "lbSelectColumn2";
            this.lbSelectColumn2.Size = new System.Drawing.Size(136, 13);
            this.lbSelectColumn2.TabIndex = 11;
            this.lbSelectColumn2.Text = "Selected Measurement";
            // 
            // lbDataPeriod
            // 
            this.lbDataPeriod.AutoSize = true;
            this.lbDataPeriod.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDataPeriod.Location = new System.Drawing.Point(7, 26);
            this.lbDataPeriod.Name = "lbDataPeriod";
            this.lbDataPeriod.Size = new System.Drawing.Size(74, 13);
            this.lbDataPeriod.TabIndex = 0;
            this.lbDataPeriod.Text = "Data Period";
            // 
            // lstDevice
            // 
            this.lstDevice.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lstDevice.FormattingEnabled = true;
            this.lstDevice.Location = new System.Drawing.Point(10, 110);
            this.lstDevice.Name = "lstDevice";
            this.lstDevice.Size = new System.Drawing.Size(149, 147);
            this.lstDevice.TabIndex = 6;
            this.lstDevice.SelectedIndexChanged += new System.EventHandler(this.lstDevice_SelectedIndexChanged);
            // 
            // lbDataColumn
            // 
            this.lbDataColumn.AutoSize = true;
            this.lbDataColumn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDataColumn.Location = new System.Drawing.Point(180, 94);
            this.lbDataColumn.Name = "lbDataColumn";
            this.lbDataColumn.Size = new System.Drawing.Size(82, 13);
            this.lbDataColumn.TabIndex = 7;
            this.lbDataColumn.Text = "Measurement";
            // 
            // lbDevice
            // 
            this.lbDevice.AutoSize = true;
            this.lbDevice.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDevice.Location = new System.Drawing.Point(7, 94);
            this.lbDevice.Name = "lbDevice";
            this.lbDevice.Size = new System.Drawing.Size(47, 13);
            this.lbDevice.TabIndex = 5;
            this.lbDevice.Text = "Device";
            // 
            // lbSelectColumn
            // 
            this.lbSelectColumn.AutoSize = true;
            this.lbSelectColumn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSelectColumn.Location = new System.Drawing.Point(13, 29);
            this.lbSelectColumn.Name = "lbSelectColumn";
            this.lbSelectColumn.Size = new System.Drawing.Size(136, 13);
            this.lbSelectColumn.TabIndex = 0;
            this.lbSelectColumn.Text = "Selected Measurement";
            // 
            // lblColor
            // 
            this.lblColor.BackColor = System.Drawing.Color.Red;
            this.lblColor.Location = new System.Drawing.Point(564, 233);
            this.lblColor.Name = "lblColor";
            this.lblColor.Size = new System.Drawing.Size(67, 20);
            this.lblColor.TabIndex = 9;
            this.lblColor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblColor.Click += new System.EventHandler(this.lblColor_Click);
            // 
            // lbColor
            // 
            this.lbColor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbColor.Location = new System.Drawing.Point(502, 237);
            this.lbColor.Name = "lbColor";
            this.lbColor.Size = new System.Drawing.Size(56, 13);
            this.lbColor.TabIndex = 8;
            this.lbColor.Text = "Color:";
            this.lbColor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbColor.Click += new System.EventHandler(this.lbColor_Click);
            // 
            // BtnStep
            // 
            this.BtnStep.Location = new System.Drawing.Point(442, 333);
            this.BtnStep.Name = "BtnStep";
            this.BtnStep.Size = new System.Drawing.Size(75, 23);
            this.BtnStep.TabIndex = 5;
            this.BtnStep.Text = "Next Step >";
            this.BtnStep.UseVisualStyleBackColor = true;
            this.BtnStep.Click += new System.EventHandler(this.BtnStep_Click);
            // 
            // BtnFinish
            // 
            this.BtnFinish.Location = new System.Drawing.Point(604, 333);
            this.BtnFinish.Name = "BtnFinish";
            this.BtnFinish.Size = new System.Drawing.Size(75, 23);
            this.BtnFinish.TabIndex = 7;
            this.BtnFinish.Text = "Finish";
            this.BtnFinish.UseVisualStyleBackColor = true;
            this.BtnFinish.Click += new System.EventHandler(this.BtnFinish_Click);
            // 
            // BtnCancel
            // 
            this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnCancel.Location = new System.Drawing.Point(685, 333);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(75, 23);
            this.BtnCancel.TabIndex = 0;
            this.BtnCancel.Text = "Cancel";
            this.BtnCancel.UseVisualStyleBackColor = true;
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // gb_data
            // 
            this.gb_data.BackColor = System.Drawing.Color.Silver;
            this.gb_data.Controls.Add(this.chk_align_zero);
            this.gb_data.Controls.Add(this.txtAxisMin);
            this.gb_data.Controls.Add(this.lbMinAxis);
            this.gb_data.Controls.Add(this.txtAxisMax);
            this.gb_data.Controls.Add(this.lbMaxAxis);
            this.gb_data.Controls.Add(this.rbY2);
            this.gb_data.Controls.Add(this.rbY1);
            this.gb_data.Controls.Add(this.lbAxis);
            this.gb_data.Controls.Add(this.lvChartDetail);
            this.gb_data.Controls.Add(this.lblColor);
            this.gb_data.Controls.Add(this.lbColor);
            this.gb_data.Controls.Add(this.lbSelectColumn);
            this.gb_data.Location = new System.Drawing.Point(21, 50);
            this.gb_data.Name = "gb_data";
            this.gb_data.Size = new System.Drawing.Size(742, 272);
            this.gb_data.TabIndex = 4;
            this.gb_data.TabStop = false;
            this.gb_data.Text = "Measurement Setting";
            this.gb_data.Visible = false;
            this.gb_data.Enter += new System.EventHandler(this.gb_data_Enter);
            // 
            // chk_align_zero
            // 
            this.chk_align_zero.AutoSize = true;
            this.chk_align_zero.Location = new System.Drawing.Point(649, 233);
            this.chk_align_zero.Name = "chk_align_zero";
            this.chk_align_zero.Size = new System.Drawing.Size(74, 17);
            this.chk_align_zero.TabIndex = 10;
            this.chk_align_zero.Text = "Align Zero";
            this.chk_align_zero.UseVisualStyleBackColor = true;
            // 
            // txtAxisMin
            // 
            this.txtAxisMin.Location = new System.Drawing.Point(419, 233);
            this.txtAxisMin.Name = "txtAxisMin";
            this.txtAxisMin.Size = new System.Drawing.Size(77, 20);
            this.txtAxisMin.TabIndex = 7;
            this.txtAxisMin.Text = "10";
            this.txtAxisMin.TextChanged += new System.EventHandler(this.txtAxisMin_TextChanged);
            // 
            // lbMinAxis
            // 
            this.lbMinAxis.AutoSize = true;
            this.lbMinAxis.Location = new System.Drawing.Point(337, 237);
            this.lbMinAxis.Name = "lbMinAxis";
            this.lbMinAxis.Size = new System.Drawing.Size(70, 13);
            this.lbMinAxis.TabIndex = 6;
            this.lbMinAxis.Text = "Axis Minimum";
            this.lbMinAxis.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbMinAxis.Click += new System.EventHandler(this.lbMinAxis_Click);
            // 
            // txtAxisMax
            // 
            this.txtAxisMax.Location = new System.Drawing.Point(243, 233);
            this.txtAxisMax.Name = "txtAxisMax";
            this.txtAxisMax.Size = new System.Drawing.Size(77, 20);
            this.txtAxisMax.TabIndex = 5;
            this.txtAxisMax.Text = "50";
            this.txtAxisMax.TextChanged += new System.EventHandler(this.txtAxisMax_TextChanged);
            // 
            // lbMaxAxis
            // 
            this.lbMaxAxis.AutoSize = true;
            this.lbMaxAxis.Location = new System.Drawing.Point(161, 237);
            this.lbMaxAxis.Name = "lbMaxAxis";
            this.lbMaxAxis.Size = new System.Drawing.Size(73, 13);
            this.lbMaxAxis.TabIndex = 4;
            this.lbMaxAxis.Text = "Axis Maximum";
            this.lbMaxAxis.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbMaxAxis.Click += new System.EventHandler(this.lbMaxAxis_Click);
            // 
            // rbY2
            // 
            this.rbY2.AutoSize = true;
            this.rbY2.Location = new System.Drawing.Point(101, 235);
            this.rbY2.Name = "rbY2";
            this.rbY2.Size = new System.Drawing.Size(38, 17);
            this.rbY2.TabIndex = 3;
            this.rbY2.Text = "Y2";
            this.rbY2.UseVisualStyleBackColor = true;
            this.rbY2.CheckedChanged += new System.EventHandler(this.rbY2_CheckedChanged);
            // 
            // rbY1
            // 
            this.rbY1.AutoSize = true;
            this.rbY1.Checked = true;
            this.rbY1.Location = new System.Drawing.Point(57, 235);
            this.rbY1.Name = "rbY1";
            this.rbY1.Size = new System.Drawing.Size(38, 17);
            this.rbY1.TabIndex = 2;
            this.rbY1.TabStop = true;
            this.rbY1.Text = "Y1";
            this.rbY1.UseVisualStyleBackColor = true;
            this.rbY1.CheckedChanged += new System.EventHandler(this.rbY1_CheckedChanged);
            // 
            // lbAxis
            // 
            this.lbAxis.AutoSize = true;
            this.lbAxis.Location = new System.Drawing.Point(13, 237);
            this.lbAxis.Name = "lbAxis";
            this.lbAxis.Size = new System.Drawing.Size(26, 13);
            this.lbAxis.TabIndex = 1;
            this.lbAxis.Text = "Axis";
            // 
            // lvChartDetail
            // 
            this.lvChartDetail.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9});
            this.lvChartDetail.FullRowSelect = true;
            this.lvChartDetail.HideSelection = false;
            this.lvChartDetail.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem4,
            listViewItem5,
            listViewItem6});
            this.lvChartDetail.Location = new System.Drawing.Point(16, 50);
            this.lvChartDetail.Name = "lvChartDetail";
            this.lvChartDetail.Size = new System.Drawing.Size(709, 165);
            this.lvChartDetail.TabIndex = 0;
            this.lvChartDetail.UseCompatibleStateImageBehavior = false;
            this.lvChartDetail.View = System.Windows.Forms.View.Details;
            this.lvChartDetail.SelectedIndexChanged += new System.EventHandler(this.lvChartDetail_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Device";
            this.columnHeader1.Width = 87;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Measurement";
            this.columnHeader2.Width = 132;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Data Max.";
            this.columnHeader3.Width = 75;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Data Min.";
            this.columnHeader4.Width = 74;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Axis";
            this.columnHeader5.Width = 41;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Axis Max.";
            this.columnHeader6.Width = 78;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Axis Min.";
            this.columnHeader7.Width = 76;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Color";
            this.columnHeader8.Width = 0;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "Align Zero";
            this.columnHeader9.Width = 66;
            // 
            // lbChartName
            // 
            this.lbChartName.Location = new System.Drawing.Point(17, 15);
            this.lbChartName.Name = "lbChartName";
            this.lbChartName.Size = new System.Drawing.Size(92, 13);
            this.lbChartName.TabIndex = 0;
            this.lbChartName.Text = "Graph Name";
            this.lbChartName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtChartName
            // 
            this.txtChartName.Location = new System.Drawing.Point(115, 12);
            this.txtChartName.Name = "txtChartName";
            this.txtChartName.Size = new System.Drawing.Size(249, 20);
            this.txtChartName.TabIndex = 1;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(523, 333);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // frm_custom_chart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.ClientSize = new System.Drawing.Size(777, 365);
            this.Controls.Add(this.txtChartName);
            this.Controls.Add(this.lbChartName);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.BtnFinish);
            this.Controls.Add(this.BtnStep);
            this.Controls.Add(this.gb_device);
            this.Controls.Add(this.gb_data);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frm_custom_chart";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Custom Graph Detail";
            this.Load += new System.EventHandler(this.frm_custom_chart_Load);
            this.gb_device.ResumeLayout(false);
            this.gb_device.PerformLayout();
            this.gb_data.ResumeLayout(false);
            this.gb_data.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox gb_device;
        private System.Windows.Forms.ListBox lstDevice;
        private System.Windows.Forms.Label lbDataColumn;
        private System.Windows.Forms.Label lbDevice;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.ListBox lstSelectedColumn;
        private System.Windows.Forms.ListBox lstColumn;
        private System.Windows.Forms.Label lbSelectColumn2;
        private System.Windows.Forms.Label lbSelectColumn;
        private System.Windows.Forms.Label lblColor;
        private System.Windows.Forms.Label lbColor;
        private System.Windows.Forms.Button BtnStep;
        private System.Windows.Forms.Button BtnFinish;
        private System.Windows.Forms.Button BtnCancel;
        private System.Windows.Forms.GroupBox gb_data;
        private System.Windows.Forms.Label lbDataPeriod;
        private System.Windows.Forms.ListView lvChartDetail;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Label lbChartName;
        private System.Windows.Forms.TextBox txtChartName;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.RadioButton rbY1;
        private System.Windows.Forms.Label lbAxis;
        private System.Windows.Forms.TextBox txtAxisMin;
        private System.Windows.Forms.Label lbMinAxis;
        private System.Windows.Forms.TextBox txtAxisMax;
        private System.Windows.Forms.Label lbMaxAxis;
        private System.Windows.Forms.RadioButton rbY2;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.DateTimePicker dtpPeriodTo;
        private System.Windows.Forms.DateTimePicker dtpPeriodFrom;
        private System.Windows.Forms.CheckBox chkRealTime;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.CheckBox chk_align_zero;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.Label lblRange;
        private System.Windows.Forms.Label lblLatestDate;
        private System.Windows.Forms.Label lblEarliestDate;
        private System.Windows.Forms.Label lblLatestData;
        private System.Windows.Forms.Label lblEarliestData;
    }
}
