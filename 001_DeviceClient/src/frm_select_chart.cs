/*
 * Lists the saved charts by name and lets the user open, create, edit or delete one. Each change
 * re-reads the list from the database through init_chart, opening a new connection per action.
 * ChartVO and ChartDetailList are set only on the paths that close the dialog with OK, either Open
 * or an edit that frm_custom_chart finishes with OK, so the caller should read them only after an
 * OK result.
 */
using System;
using System.Collections;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;
using DMSShare.Data;
using DMSShare.Data.DAO;
using DMSShare.Data.VO;
using DeviceClient.Util;

namespace DeviceClient
{
    /// <summary>
    /// Device Management > Custom Chart: lists the saved charts. New and Edit open frm_custom_chart;
    /// Open (or a chart finished in frm_custom_chart) closes with OK and hands ChartVO and
    /// ChartDetailList to frm_main, which shows the chart.
    /// </summary>
    public class frm_select_chart : Form
    {
        private ListBox lstChart;
        private Button btnOpen;
        private Button btnNew;
        private Button btnEdit;
        private Button btnDelete;

        public Custom_chartVO ChartVO { get; private set; }
        public ArrayList ChartDetailList { get; private set; }

        public frm_select_chart()
        {
            InitializeComponent();
            Culture.ChangeLanguage(this);
            init_chart();
        }

        private void init_chart()
        {
            // The list is rebuilt from scratch, sorted by chart_name; each item keeps its
            // Custom_chartVO with the name as text.
            lstChart.Items.Clear();
            using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                ArrayList charts = new Custom_chartDAO(conn).Search(new ArrayList(), "chart_name");
                if (charts != null)
                {
                    foreach (Custom_chartVO vo in charts)
                    {
                        lstChart.Items.Add(new ComboBoxItem(vo, vo.Chart_name));
                    }
                }
            }
        }

        private Custom_chartVO selected()
        {
            // Null when nothing is selected, which every button handler checks first.
            return lstChart.SelectedItem == null ? null : (Custom_chartVO)((ComboBoxItem)lstChart.SelectedItem).Value;
        }

        private void edit(Custom_chartVO vo)
        {
            frm_custom_chart frm = new frm_custom_chart(vo);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                ChartVO = frm.ChartVO;
                ChartDetailList = frm.ChartDetailList;
                // Setting DialogResult on a modal form closes it, so the finished chart goes
                // straight to the caller.
                this.DialogResult = DialogResult.OK;
                return;
            }
            // After a cancelled edit the list is reloaded, so it shows what the database now
            // holds.
            init_chart();
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                Custom_chartVO vo = new Custom_chartVO();
                vo.Chart_name = "";
                // The chart row is stored first with an empty name so frm_custom_chart edits a
                // stored record; a null from Create ends the click.
                vo = new Custom_chartDAO(conn).Create(vo);
                if (vo == null)
                {
                    return;
                }
                edit(vo);
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (selected() != null)
            {
                edit(selected());
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (selected() == null)
            {
                return;
            }
            using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                // The detail rows are removed by chart_id before the chart row itself.
                new Chart_detailDAO(conn).DeleteAll(selected().Chart_id);
                new Custom_chartDAO(conn).Delete(selected());
            }
            init_chart();
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            if (selected() == null)
            {
                return;
            }
            using (SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                ArrayList args = new ArrayList();
                args.Add("chart_id = @chart_id");
                // Details come ordered by line_number; ?? gives an empty list when the search
                // returns null, so an opened chart never carries a null ChartDetailList.
                ChartDetailList = new Chart_detailDAO(conn).Search(args, "line_number", new SQLiteParameter("@chart_id", selected().Chart_id)) ?? new ArrayList();
            }
            ChartVO = selected();
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.lstChart = new ListBox();
            this.btnOpen = new Button();
            this.btnNew = new Button();
            this.btnEdit = new Button();
            this.btnDelete = new Button();
            this.SuspendLayout();
            this.lstChart.Location = new Point(12, 12);
            this.lstChart.DisplayMember = "Text";
            this.lstChart.Name = "lstChart";
            this.lstChart.Size = new Size(260, 200);
            this.lstChart.DoubleClick += new EventHandler(this.btnOpen_Click);
            this.btnOpen.Location = new Point(285, 12);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new Size(90, 28);
            this.btnOpen.Text = "Open";
            this.btnOpen.Click += new EventHandler(this.btnOpen_Click);
            this.btnNew.Location = new Point(285, 50);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new Size(90, 28);
            this.btnNew.Text = "New";
            this.btnNew.Click += new EventHandler(this.btnNew_Click);
            this.btnEdit.Location = new Point(285, 88);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new Size(90, 28);
            this.btnEdit.Text = "Edit";
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            this.btnDelete.Location = new Point(285, 126);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(90, 28);
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            this.ClientSize = new Size(390, 225);
            this.Controls.Add(this.lstChart);
            this.Controls.Add(this.btnOpen);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnDelete);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_select_chart";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Custom Chart";
            this.ResumeLayout(false);
        }
    }
}
