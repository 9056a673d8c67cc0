/*
 * A dialog that lets the user choose a plot colour for each of up to eight measurement columns of
 * one device. The constructor builds the controls, reads the device's column definition and stored
 * colours over a short-lived SQLite connection, and shows one name and colour-swatch row per named
 * column. Clicking a swatch opens a ColorDialog and changes only that label. Nothing is written to
 * the database until OK, which saves the colours read back from the swatch labels' Text and closes
 * the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using DMSShare.Data;
using DMSShare.Data.DAO;
using DMSShare.Data.VO;
using DMSShare.Util;
using DMSShare;
using log4net;
using System.Data.SQLite;

namespace DeviceClient {
    public class frm_color : Form{
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Row captions, filled in by init_color with the translated column names.
        /// </summary>
        private Label lblColumn6;
        private Label lblColumn4;
        private Label lblColumn5;
        private Label lblColumn3;
        private Label lblColumn2;
        private Label lblColumn1;
        private Label lblColor;
        private Label lblCol;

        private Button btnOK;
        private Button btnCancel;
        /// <summary>
        /// Clickable colour swatches; row n pairs lblColumnn with lblColorn, and save_color stores
        /// swatch n as column n's colour.
        /// </summary>
        private Label lblColor1;
        private Label lblColor2;
        private Label lblColor3;
        private Label lblColor4;
        private Label lblColor5;
        private Label lblColor6;
        private Label lblSelectColor;
        private ToolTip tpHint;
        private Label lblColor7;
        private Label lblColor8;
        private Label lblColumn7;
        private Label lblColumn8;

        /// <summary>
        /// Set once in the constructor; init_color reads Device_defination_id and Device_id from
        /// it, and save_color reads Device_id.
        /// </summary>
        private DeviceVO _deviceVO = null;

        /// <summary>
        /// Disposes the components container, which owns the tooltip, only on an explicit dispose
        /// and not from finalization.
        /// </summary>
        protected override void Dispose(Boolean disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays the rows out from y 46 to 273, each row hidden until init_color finds a name for
        /// its column, and wires all eight swatches to the one lblColor_Click handler.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.lblColumn6 = new System.Windows.Forms.Label();
            this.lblColumn4 = new System.Windows.Forms.Label();
            this.lblColumn5 = new System.Windows.Forms.Label();
            this.lblColumn3 = new System.Windows.Forms.Label();
            this.lblColumn2 = new System.Windows.Forms.Label();
            this.lblColumn1 = new System.Windows.Forms.Label();
            this.lblColor = new System.Windows.Forms.Label();
            this.lblCol = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblColor1 = new System.Windows.Forms.Label();
            this.lblColor2 = new System.Windows.Forms.Label();
            this.lblColor3 = new System.Windows.Forms.Label();
            this.lblColor4 = new System.Windows.Forms.Label();
            this.lblColor5 = new System.Windows.Forms.Label();
            this.lblColor6 = new System.Windows.Forms.Label();
            this.lblSelectColor = new System.Windows.Forms.Label();
            this.tpHint = new System.Windows.Forms.ToolTip(this.components);
            this.lblColor7 = new System.Windows.Forms.Label();
            this.lblColor8 = new System.Windows.Forms.Label();
            this.lblColumn7 = new System.Windows.Forms.Label();
            this.lblColumn8 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblColumn6
            // 
            this.lblColumn6.AutoSize = true;
            this.lblColumn6.Location = new System.Drawing.Point(21, 208);
            this.lblColumn6.Name = "lblColumn6";
            this.lblColumn6.Size = new System.Drawing.Size(42, 13);
            this.lblColumn6.TabIndex = 12;
            this.lblColumn6.Text = "Column";
            this.lblColumn6.Visible = false;
            // 
            // lblColumn4
            // 
            this.lblColumn4.AutoSize = true;
            this.lblColumn4.Location = new System.Drawing.Point(21, 145);
            this.lblColumn4.Name = "lblColumn4";
            this.lblColumn4.Size = new System.Drawing.Size(42, 13);
            this.lblColumn4.TabIndex = 8;
            this.lblColumn4.Text = "Column";
            this.lblColumn4.Visible = false;
            // 
            // lblColumn5
            // 
            this.lblColumn5.AutoSize = true;
            this.lblColumn5.Location = new System.Drawing.Point(21, 176);
            this.lblColumn5.Name = "lblColumn5";
            this.lblColumn5.Size = new System.Drawing.Size(42, 13);
            this.lblColumn5.TabIndex = 10;
            this.lblColumn5.Text = "Column";
            this.lblColumn5.Visible = false;
            // 
            // lblColumn3
            // 
            this.lblColumn3.AutoSize = true;
            this.lblColumn3.Location = new System.Drawing.Point(21, 113);
            this.lblColumn3.Name = "lblColumn3";
            this.lblColumn3.Size = new System.Drawing.Size(42, 13);
            this.lblColumn3.TabIndex = 6;
            this.lblColumn3.Text = "Column";
            this.lblColumn3.Visible = false;
            // 
            // lblColumn2
            // 
            this.lblColumn2.AutoSize = true;
            this.lblColumn2.Location = new System.Drawing.Point(21, 79);
            this.lblColumn2.Name = "lblColumn2";
            this.lblColumn2.Size = new System.Drawing.Size(42, 13);
            this.lblColumn2.TabIndex = 4;
            this.lblColumn2.Text = "Column";
            this.lblColumn2.Visible = false;
            // 
            // lblColumn1
            // 
            this.lblColumn1.AutoSize = true;
            this.lblColumn1.Location = new System.Drawing.Point(21, 46);
            this.lblColumn1.Name = "lblColumn1";
            this.lblColumn1.Size = new System.Drawing.Size(42, 13);
            this.lblColumn1.TabIndex = 2;
            this.lblColumn1.Text = "Column";
            this.lblColumn1.Visible = false;
            // 
            // lblColor
            // 
            this.lblColor.AutoSize = true;
            this.lblColor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblColor.Location = new System.Drawing.Point(146, 21);
            this.lblColor.Name = "lblColor";
            this.lblColor.Size = new System.Drawing.Size(36, 13);
            this.lblColor.TabIndex = 1;
            this.lblColor.Text = "Color";
            // 
            // lblCol
            // 
            this.lblCol.AutoSize = true;
            this.lblCol.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCol.Location = new System.Drawing.Point(21, 21);
            this.lblCol.Name = "lblCol";
            this.lblCol.Size = new System.Drawing.Size(82, 13);
            this.lblCol.TabIndex = 0;
            this.lblCol.Text = "Measurement";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(130, 333);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 14;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(211, 333);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblColor1
            // 
            this.lblColor1.BackColor = System.Drawing.Color.White;
            this.lblColor1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblColor1.Location = new System.Drawing.Point(146, 42);
            this.lblColor1.Name = "lblColor1";
            this.lblColor1.Size = new System.Drawing.Size(88, 20);
            this.lblColor1.TabIndex = 3;
            this.lblColor1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tpHint.SetToolTip(this.lblColor1, "Click on the colour label to change the colour");
            this.lblColor1.Visible = false;
            this.lblColor1.Click += new System.EventHandler(this.lblColor_Click);
            // 
            // lblColor2
            // 
            this.lblColor2.BackColor = System.Drawing.Color.White;
            this.lblColor2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblColor2.Location = new System.Drawing.Point(146, 75);
            this.lblColor2.Name = "lblColor2";
            this.lblColor2.Size = new System.Drawing.Size(88, 20);
            this.lblColor2.TabIndex = 5;
            this.lblColor2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblColor2.Visible = false;
            this.lblColor2.Click += new System.EventHandler(this.lblColor_Click);
            // 
            // lblColor3
            // 
            this.lblColor3.BackColor = System.Drawing.Color.White;
            this.lblColor3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblColor3.Location = new System.Drawing.Point(146, 109);
            this.lblColor3.Name = "lblColor3";
            this.lblColor3.Size = new System.Drawing.Size(88, 20);
            this.lblColor3.TabIndex = 7;
            this.lblColor3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblColor3.Visible = false;
            this.lblColor3.Click += new System.EventHandler(this.lblColor_Click);
            // 
            // lblColor4
            // 
            this.lblColor4.BackColor = System.Drawing.Color.White;
            this.lblColor4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblColor4.Location = new System.Drawing.Point(146, 141);
            this.lblColor4.Name = "lblColor4";
            this.lblColor4.Size = new System.Drawing.Size(88, 20);
            this.lblColor4.TabIndex = 9;
            this.lblColor4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblColor4.Visible = false;
            this.lblColor4.Click += new System.EventHandler(this.lblColor_Click);
            // 
            // lblColor5
            // 
            this.lblColor5.BackColor = System.Drawing.Color.White;
            this.lblColor5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblColor5.Location = new System.Drawing.Point(146, 172);
            this.lblColor5.Name = "lblColor5";
            this.lblColor5.Size = new System.Drawing.Size(88, 20);
            this.lblColor5.TabIndex = 11;
            this.lblColor5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblColor5.Visible = false;
            this.lblColor5.Click += new System.EventHandler(this.lblColor_Click);
            // 
            // lblColor6
            // 
            this.lblColor6.BackColor = System.Drawing.Color.White;
            this.lblColor6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblColor6.Location = new System.Drawing.Point(146, 204);
            this.lblColor6.Name = "lblColor6";
            this.lblColor6.Size = new System.Drawing.Size(88, 20);
            this.lblColor6.TabIndex = 13;
            this.lblColor6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblColor6.Visible = false;
            this.lblColor6.Click += new System.EventHandler(this.lblColor_Click);
            // 
            // lblSelectColor
            // 
            this.lblSelectColor.Location = new System.Drawing.Point(21, 306);
            this.lblSelectColor.Name = "lblSelectColor";
            this.lblSelectColor.Size = new System.Drawing.Size(254, 13);
            this.lblSelectColor.TabIndex = 2;
            this.lblSelectColor.Text = "Click to change the color";
            this.lblSelectColor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSelectColor.Visible = false;
            // 
            // lblColor7
            // 
            this.lblColor7.BackColor = System.Drawing.Color.White;
            this.lblColor7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblColor7.Location = new System.Drawing.Point(146, 237);
            this.lblColor7.Name = "lblColor7";
            this.lblColor7.Size = new System.Drawing.Size(88, 20);
            this.lblColor7.TabIndex = 11;
            this.lblColor7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblColor7.Visible = false;
            this.lblColor7.Click += new System.EventHandler(this.lblColor_Click);
            // 
            // lblColor8
            // 
            this.lblColor8.BackColor = System.Drawing.Color.White;
            this.lblColor8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblColor8.Location = new System.Drawing.Point(146, 269);
            this.lblColor8.Name = "lblColor8";
            this.lblColor8.Size = new System.Drawing.Size(88, 20);
            this.lblColor8.TabIndex = 13;
            this.lblColor8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblColor8.Visible = false;
            this.lblColor8.Click += new System.EventHandler(this.lblColor_Click);
            // 
            // lblColumn7
            // 
            this.lblColumn7.AutoSize = true;
            this.lblColumn7.Location = new System.Drawing.Point(21, 241);
            this.lblColumn7.Name = "lblColumn7";
            this.lblColumn7.Size = new System.Drawing.Size(42, 13);
            this.lblColumn7.TabIndex = 10;
            this.lblColumn7.Text = "Column";
            this.lblColumn7.Visible = false;
            // 
            // lblColumn8
            // 
            this.lblColumn8.AutoSize = true;
            this.lblColumn8.Location = new System.Drawing.Point(21, 273);
            this.lblColumn8.Name = "lblColumn8";
            this.lblColumn8.Size = new System.Drawing.Size(42, 13);
            this.lblColumn8.TabIndex = 12;
            this.lblColumn8.Text = "Column";
            this.lblColumn8.Visible = false;
            // 
            // frm_color
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.ClientSize = new System.Drawing.Size(301, 367);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblColumn8);
            this.Controls.Add(this.lblColumn6);
            this.Controls.Add(this.lblColumn4);
            this.Controls.Add(this.lblColumn7);
            this.Controls.Add(this.lblColumn5);
            this.Controls.Add(this.lblColumn3);
            this.Controls.Add(this.lblColumn2);
            this.Controls.Add(this.lblColor8);
            this.Controls.Add(this.lblColor7);
            this.Controls.Add(this.lblColor6);
            this.Controls.Add(this.lblColor5);
            this.Controls.Add(this.lblColor4);
            this.Controls.Add(this.lblColor3);
            this.Controls.Add(this.lblColor2);
            this.Controls.Add(this.lblColor1);
            this.Controls.Add(this.lblSelectColor);
            this.Controls.Add(this.lblColumn1);
            this.Controls.Add(this.lblColor);
            this.Controls.Add(this.lblCol);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "frm_color";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Plot Colour";
            this.Load += new System.EventHandler(this.frm_color_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// InitializeComponent must run first so every label exists before the language change,
        /// init_color and the swatch setup touch them.
        /// </summary>
        public frm_color(DeviceVO deviceVO) {
            InitializeComponent();
            this._deviceVO = deviceVO;

            // Runs before init_color, so the column names that init_color writes are the last text
            // set on those labels.
            Util.Culture.ChangeLanguage(this);
            // The connection is disposed as soon as init_color returns, so nothing loaded may keep
            // using it.
            using (SQLiteConnection dbConn = DBConnUtil.Instance().GetConn())
            {
                init_color(dbConn);
            }

            // Runs on all eight swatches after init_color has set their BackColor, hidden rows
            // included.
            GeneralHelper.checkColor(lblColor1);
            GeneralHelper.checkColor(lblColor2);
            GeneralHelper.checkColor(lblColor3);
            GeneralHelper.checkColor(lblColor4);
            GeneralHelper.checkColor(lblColor5);
            GeneralHelper.checkColor(lblColor6);
            GeneralHelper.checkColor(lblColor7);
            GeneralHelper.checkColor(lblColor8);

            // Replaces the designer's fixed English tooltip on lblColor1 and gives the other seven
            // swatches the same localized text.
            tpHint.SetToolTip(lblColor1, Util.Culture.GetText(this, "lblSelectColor"));
            tpHint.SetToolTip(lblColor2, Util.Culture.GetText(this, "lblSelectColor"));
            tpHint.SetToolTip(lblColor3, Util.Culture.GetText(this, "lblSelectColor"));
            tpHint.SetToolTip(lblColor4, Util.Culture.GetText(this, "lblSelectColor"));
            tpHint.SetToolTip(lblColor5, Util.Culture.GetText(this, "lblSelectColor"));
            tpHint.SetToolTip(lblColor6, Util.Culture.GetText(this, "lblSelectColor"));
            tpHint.SetToolTip(lblColor7, Util.Culture.GetText(this, "lblSelectColor"));
            tpHint.SetToolTip(lblColor8, Util.Culture.GetText(this, "lblSelectColor"));
        }

        /// <summary>
        /// Works in two passes on the shared connection. First, each column n whose Df_columnn_name
        /// is not empty gets its translated name and a visible row; if no definition is found,
        /// every row stays hidden. Second, the swatch colours are loaded.
        /// </summary>
        private void init_color(SQLiteConnection _conn) {
            Device_definationDAO device_definationDAO = new Device_definationDAO(_conn);
            Device_definationVO device_definationVO = device_definationDAO.Get(this._deviceVO.Device_defination_id);

            if (device_definationVO != null) {
                if (device_definationVO.Df_column1_name != "") {
                    lblColumn1.Text = Util.Culture.GetText(null, device_definationVO.Df_column1_name); 
                    lblColumn1.Visible = true;
                    lblColor1.Visible = true;
                }
                if (device_definationVO.Df_column2_name != "") {
                    lblColumn2.Text = Util.Culture.GetText(null, device_definationVO.Df_column2_name); 
                    lblColumn2.Visible = true;
                    lblColor2.Visible = true;
                }
                if (device_definationVO.Df_column3_name != "") {
                    lblColumn3.Text = Util.Culture.GetText(null, device_definationVO.Df_column3_name); 
                    lblColumn3.Visible = true;
                    lblColor3.Visible = true;
                }
                if (device_definationVO.Df_column4_name != "") {
                    lblColumn4.Text = Util.Culture.GetText(null, device_definationVO.Df_column4_name); 
                    lblColumn4.Visible = true;
                    lblColor4.Visible = true;
                }
                if (device_definationVO.Df_column5_name != "") {
                    lblColumn5.Text = Util.Culture.GetText(null, device_definationVO.Df_column5_name); 
                    lblColumn5.Visible = true;
                    lblColor5.Visible = true;
                }
                if (device_definationVO.Df_column6_name != "") {
                    lblColumn6.Text = Util.Culture.GetText(null, device_definationVO.Df_column6_name); 
                    lblColumn6.Visible = true;
                    lblColor6.Visible = true;
                }
                if (device_definationVO.Df_column7_name != "") {
                    lblColumn7.Text = Util.Culture.GetText(null, device_definationVO.Df_column7_name); 
                    lblColumn7.Visible = true;
                    lblColor7.Visible = true;
                }
                if (device_definationVO.Df_column8_name != "") {
                    lblColumn8.Text = Util.Culture.GetText(null, device_definationVO.Df_column8_name); 
                    lblColumn8.Visible = true;
                    lblColor8.Visible = true;
                }
            }

            // Looks up the device's own colour record first, then the record with id 0. If both
            // are missing, each swatch gets toColor(""). All eight swatches are coloured whether
            // their rows are visible or not.
            Device_colorDAO device_colorDAO = new Device_colorDAO(_conn);
            Device_colorVO device_colorVO = new Device_colorVO();

            device_colorVO = device_colorDAO.Get(this._deviceVO.Device_id);

            if (device_colorVO == null) {
                device_colorVO = device_colorDAO.Get(0); //default
            }

            if (device_colorVO != null) {
                lblColor1.BackColor = GeneralHelper.toColor(device_colorVO.Device_col1_color);
                lblColor2.BackColor = GeneralHelper.toColor(device_colorVO.Device_col2_color);
                lblColor3.BackColor = GeneralHelper.toColor(device_colorVO.Device_col3_color);
                lblColor4.BackColor = GeneralHelper.toColor(device_colorVO.Device_col4_color);
                lblColor5.BackColor = GeneralHelper.toColor(device_colorVO.Device_col5_color);
                lblColor6.BackColor = GeneralHelper.toColor(device_colorVO.Device_col6_color);
                lblColor7.BackColor = GeneralHelper.toColor(device_colorVO.Device_col7_color);
                lblColor8.BackColor = GeneralHelper.toColor(device_colorVO.Device_col8_color);
            }
            else{
                lblColor1.BackColor = GeneralHelper.toColor("");
                lblColor2.BackColor = GeneralHelper.toColor("");
                lblColor3.BackColor = GeneralHelper.toColor("");
                lblColor4.BackColor = GeneralHelper.toColor("");
                lblColor5.BackColor = GeneralHelper.toColor("");
                lblColor6.BackColor = GeneralHelper.toColor("");
                lblColor7.BackColor = GeneralHelper.toColor("");
                lblColor8.BackColor = GeneralHelper.toColor("");
            }



        }

        /// <summary>
        /// Starts from the device's stored record so that an existing row is updated rather than
        /// added; with no record it builds a new one.
        /// </summary>
        private void save_color(SQLiteConnection _conn) {
            Device_colorDAO device_colorDAO = new Device_colorDAO(_conn);
            Device_colorVO device_colorVO = new Device_colorVO();

            device_colorVO = device_colorDAO.Get(this._deviceVO.Device_id);

            if (device_colorVO == null) {
                device_colorVO = new Device_colorVO();
            }

            // Each colour is the swatch label's Text with its first character dropped, not its
            // BackColor. For example, Text "#1A2B3C" stores "1A2B3C". The Text must have at least
            // one character, or Substring(1) throws.
            device_colorVO.Device_col1_color = lblColor1.Text.Substring(1);
            device_colorVO.Device_col2_color = lblColor2.Text.Substring(1);
            device_colorVO.Device_col3_color = lblColor3.Text.Substring(1);
            device_colorVO.Device_col4_color = lblColor4.Text.Substring(1);
            device_colorVO.Device_col5_color = lblColor5.Text.Substring(1);
            device_colorVO.Device_col6_color = lblColor6.Text.Substring(1);
            device_colorVO.Device_col7_color = lblColor7.Text.Substring(1);
            device_colorVO.Device_col8_color = lblColor8.Text.Substring(1);

            // A Device_id of 0 is taken as a record not yet in the table: it is given this
            // device's id and created. Any other id updates the existing row.
            if (device_colorVO.Device_id == 0) {
                device_colorVO.Device_id = this._deviceVO.Device_id;
                device_colorDAO.Create(device_colorVO);
            }
            else {
                device_colorDAO.Update(device_colorVO);
            }
        }

        /// <summary>
        /// Closes without writing, so swatch changes made since opening are lost.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e) {
            this.Close();
        }

        /// <summary>
        /// Shared by all eight swatches; sender tells which one was clicked. The dialog opens on
        /// the swatch's current colour, and any result other than Cancel applies the pick and runs
        /// checkColor again on that label only.
        /// </summary>
        private void lblColor_Click(object sender, EventArgs e) {
            Label lblColor = (Label)sender;
            ColorDialog dlg = new ColorDialog();

            dlg.Color = lblColor.BackColor;

            if (dlg.ShowDialog() != DialogResult.Cancel) {
                lblColor.BackColor = dlg.Color;
                GeneralHelper.checkColor(lblColor);
            }

        }

        /// <summary>
        /// Saves over a fresh connection, then closes. If save_color throws, the using block still
        /// disposes the connection, but Close is skipped and the form stays open.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e) {
            using (SQLiteConnection dbConn = DBConnUtil.Instance().GetConn())
            {
                save_color(dbConn);
            }
            this.Close();
        }

        private void frm_color_Load(object sender, EventArgs e)
        {

        }
    }
}
