/*
 * Main window with a single button. Clicking it asks for a command file and runs DBUpdate.Execute
 * on it synchronously on the UI thread, so the window does not respond until the update ends.
 */
using System;
using System.Windows.Forms;
using log4net;
using DMSUpdater.Util;
using System.Data.SQLite;
using DMSUpdater.Data;
using DMSUpdater.Data.VO;
using DMSUpdater.Data.DAO;

namespace DMSUpdater
{
    public partial class frm_main : Form
    {
        private ILog _logger = LoggerManager.Instance().GetLogger(typeof(frm_main));

        public frm_main()
        {
            InitializeComponent();
        }


        private void btnRun_Click(object sender, EventArgs e)
        {
            _logger.Info("begin Execute");
            OpenFileDialog fd = new OpenFileDialog();

            // Cancelling the dialog ends the click with nothing run.
            if (fd.ShowDialog() != DialogResult.OK) { return; }

            string filename = fd.FileName;
            _logger.Debug("filename=" + filename);

            DBUpdate p = new DBUpdate();
            p.Execute(filename);

        }
    }
}
