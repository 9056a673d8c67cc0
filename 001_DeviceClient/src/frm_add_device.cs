/*
 * Shows a dialog that registers a device under an alias, backed by a SQLite database. On opening
 * it loads the device series, and picking a series fills the model list from device definitions.
 * Each combo box keeps its database rows in Tag, in the same order as its Items, so a selected
 * index maps straight back to a record. Add checks that the alias is non-empty and unused, then
 * either creates a device row or gives the alias and model to an unassigned record, setting
 * Created for the caller. Auto-Detect selects the series and model of the first matching unnamed
 * device, and each handler opens and disposes its own connection.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DMSShare.Data.VO;
using DMSShare.Data.DAO;
using System.Data.SQLite;
using DMSShare.Data;

namespace DeviceClient
{
    public class frm_add_device : System.Windows.Forms.Form
    {
        #region InitializeComponent
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lbSeries;
        private System.Windows.Forms.ComboBox combType;
        private System.Windows.Forms.Label lbModel;
        private System.Windows.Forms.ComboBox combModel;
        private System.Windows.Forms.Label lbAlias;
        private System.Windows.Forms.TextBox txtAlias;
        private System.Windows.Forms.Button btnAutoDetect;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnClose;
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_add_device));
            this.lbSeries = new System.Windows.Forms.Label();
            this.combType = new System.Windows.Forms.ComboBox();
            this.lbModel = new System.Windows.Forms.Label();
            this.combModel = new System.Windows.Forms.ComboBox();
            this.lbAlias = new System.Windows.Forms.Label();
            this.txtAlias = new System.Windows.Forms.TextBox();
            this.btnAutoDetect = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbSeries
            // 
            this.lbSeries.AutoSize = true;
            this.lbSeries.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSeries.Location = new System.Drawing.Point(27, 15);
            this.lbSeries.Name = "lbSeries";
            this.lbSeries.Size = new System.Drawing.Size(83, 15);
            this.lbSeries.TabIndex = 0;
            this.lbSeries.Text = "Device Series";
            // 
            // combType
            // 
            this.combType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.combType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combType.FormattingEnabled = true;
            this.combType.Items.AddRange(new object[] {
            "Data Logger",
            "DMM",
            "IR Gun",
            "Power Supply"});
            this.combType.Location = new System.Drawing.Point(129, 12);
            this.combType.Name = "combType";
            this.combType.Size = new System.Drawing.Size(200, 21);
            this.combType.TabIndex = 1;
            this.combType.SelectedIndexChanged += new System.EventHandler(this.combType_SelectedIndexChanged);
            // 
            // lbModel
            // 
            this.lbModel.AutoSize = true;
            this.lbModel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbModel.Location = new System.Drawing.Point(27, 54);
            this.lbModel.Name = "lbModel";
            this.lbModel.Size = new System.Drawing.Size(88, 15);
            this.lbModel.TabIndex = 2;
            this.lbModel.Text = "Model Number";
            // 
            // combModel
            // 
            this.combModel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.combModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combModel.FormattingEnabled = true;
            this.combModel.Location = new System.Drawing.Point(129, 51);
            this.combModel.Name = "combModel";
            this.combModel.Size = new System.Drawing.Size(200, 21);
            this.combModel.TabIndex = 3;
            this.combModel.SelectedIndexChanged += new System.EventHandler(this.combModel_SelectedIndexChanged);
            // 
            // lbAlias
            // 
            this.lbAlias.AutoSize = true;
            this.lbAlias.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAlias.Location = new System.Drawing.Point(27, 93);
            this.lbAlias.Name = "lbAlias";
            this.lbAlias.Size = new System.Drawing.Size(34, 15);
            this.lbAlias.TabIndex = 4;
            this.lbAlias.Text = "Alias";
            // 
            // txtAlias
            // 
            this.txtAlias.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.txtAlias.Location = new System.Drawing.Point(129, 90);
            this.txtAlias.MaxLength = 15;
            this.txtAlias.Name = "txtAlias";
            this.txtAlias.Size = new System.Drawing.Size(200, 20);
            this.txtAlias.TabIndex = 5;
            // 
            // btnAutoDetect
            // 
            this.btnAutoDetect.Location = new System.Drawing.Point(11, 146);
            this.btnAutoDetect.Name = "btnAutoDetect";
            this.btnAutoDetect.Size = new System.Drawing.Size(102, 23);
            this.btnAutoDetect.TabIndex = 6;
            this.btnAutoDetect.Text = "Auto-Detect";
            this.btnAutoDetect.UseVisualStyleBackColor = true;
            this.btnAutoDetect.Click += new System.EventHandler(this.btnAutoDetect_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(119, 146);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(102, 23);
            this.btnAdd.TabIndex = 7;
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(227, 146);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(102, 23);
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "Cancel";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frm_add_device
            // 
            this.AcceptButton = this.btnAdd;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.ClientSize = new System.Drawing.Size(348, 181);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnAutoDetect);
            this.Controls.Add(this.txtAlias);
            this.Controls.Add(this.lbAlias);
            this.Controls.Add(this.combModel);
            this.Controls.Add(this.lbModel);
            this.Controls.Add(this.combType);
            this.Controls.Add(this.lbSeries);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frm_add_device";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Add new device";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Device whose definition decides which series and model get preselected; stays null when
        /// none is passed, and Auto-Detect overwrites it.
        /// </summary>
        private DeviceVO _deviceVO = null;

        /// <summary>
        /// Turns true only after a successful create or update, so the caller can tell a real Add
        /// apart from Cancel or closing the window.
        /// </summary>
        public bool Created = false;

        public frm_add_device(DeviceVO deviceVO)
        {
            this.InitializeComponent();

            //Languange Apply
            DeviceClient.Util.Culture.ChangeLanguage(this);
            
            if (deviceVO != null)
            {
                _deviceVO = deviceVO;
            }

            // The connection lives only for the series load; later handlers each open their own.
            using (SQLiteConnection _conn = DBConnUtil.Instance().GetConn())
            {
                initDeviceSeries(_conn);
            }
        }

        /// <summary>
        /// Makes two searches with one condition list: first a subquery finds the series of
        /// _deviceVO's definition, then the cleared list fetches every series, sorted by the second
        /// Search argument.
        /// </summary>
        private void initDeviceSeries(SQLiteConnection _conn)
        {
            Device_typeDAO dao = new Device_typeDAO(_conn);
            ArrayList searchObj = new ArrayList();
            int id =-1;
            if (_deviceVO != null)
            {
                searchObj.Add("device_type_id in (select df_device_type from device_defination where df_id = " + _deviceVO.Device_defination_id + ")");
                ArrayList list = dao.Search(searchObj);
                if (list != null && list.Count > 0)
                {
                    Device_typeVO seriesVO = (Device_typeVO)list[0];
                    id = seriesVO.Device_type_id;
                }
            }
            // Cleared so the second search is unfiltered and the first condition does not leak
            // into it.
            searchObj.Clear();
            ArrayList result = dao.Search(searchObj, "device_type_name");
            if (result != null && result.Count > 0)
            {
                // Drops the fixed designer entries, so only database series appear, each with
                // localized display text.
                combType.Items.Clear();
                // Set before the loop because selecting an item below raises SelectedIndexChanged
                // at once, and that handler reads this Tag.
                combType.Tag = result;
                foreach (Device_typeVO t in result)
                {
                    combType.Items.Add(DeviceClient.Util.Culture.GetText(null,t.Device_type_name));
                    if (id == t.Device_type_id)
                    {
                        // Selecting here runs combType_SelectedIndexChanged immediately, which
                        // fills the model list and preselects _deviceVO's model.
                        combType.SelectedIndex = combType.Items.Count - 1; 
                    }
                }
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void combType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The index lines up with the rows stored by initDeviceSeries, since both were filled
            // in the same order.
            ArrayList result = (ArrayList)combType.Tag;
            Device_typeVO vo = (Device_typeVO)result[combType.SelectedIndex];
            // Clearing resets the model selection to -1, so Add cannot use a model from an earlier
            // series.
            combModel.Items.Clear();
            using (SQLiteConnection _conn = DBConnUtil.Instance().GetConn())
            {
                Device_definationDAO dao = new Device_definationDAO(_conn);
                ArrayList searchObj = new ArrayList();
                searchObj.Add("df_device_type = " + vo.Device_type_id);
                ArrayList list = dao.Search(searchObj, "df_device_name");
                if (list != null)
                {
                    foreach (Device_definationVO d in list)
                    {
                        combModel.Items.Add(d.Df_device_name);
                        if (_deviceVO != null && _deviceVO.Device_defination_id == d.Df_id)
                        {
                            combModel.SelectedIndex = combModel.Items.Count - 1;
                        }
                    }
                    // btnAdd_Click reads this list with combModel.SelectedIndex, relying on the
                    // same row order as Items.
                    combModel.Tag = list;
                }
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Only the exact empty string is rejected; an alias of spaces passes.
            if (txtAlias.Text == "")
            {
                MessageBox.Show(DeviceClient.Util.Culture.GetText(this, "lbInputDeviceMessage"), "Device Management System");
                return;
            }

            using (SQLiteConnection _conn = DBConnUtil.Instance().GetConn())
            {
                DeviceDAO dao = new DeviceDAO(_conn);
                ArrayList searchObj = new ArrayList();
                // Doubling apostrophes keeps the alias inside the SQL string literal, so O'Neil
                // becomes 'O''Neil'.
                searchObj.Add(string.Format("device_alias = '{0}'", txtAlias.Text.Replace("'", "''")));
                ArrayList result = dao.Search(searchObj);
                if (result != null && result.Count > 0)
                {
                    MessageBox.Show(DeviceClient.Util.Culture.GetText(this, "lbDeviceExistMessage"), "Device Management System");
                    return;
                }

                ArrayList _definations_result = (ArrayList)combModel.Tag;
                // With no model chosen the click does nothing and the dialog stays open.
                if (_definations_result == null || combModel.SelectedIndex < 0)
                {
                    return;
                }
                Device_definationVO _definations = (Device_definationVO)_definations_result[combModel.SelectedIndex];
                // Definition id 7 gets a brand-new device row whose hardware id is the alias;
                // every other model must claim a record already in the table.
                if (_definations.Df_id == 7)
                {
                    DeviceVO _devicevo = new DeviceVO();
                    _devicevo.Device_alias = txtAlias.Text;
                    _devicevo.Device_defination_id = _definations.Df_id;
                    _devicevo.Device_hardware_id = txtAlias.Text;

                    dao.Create(_devicevo);

                    Created = true;

                    this.Close();
                }
                else
                {

                    // When no unassigned record is returned, the user is told instead, and the
                    // dialog stays open.
                    DeviceVO vo = dao.GetUnAssign();

                    if (vo != null)
                    {
                        vo.Device_alias = txtAlias.Text;
                        vo.Device_defination_id = _definations.Df_id;
                        dao.Update(vo);

                        Created = true;
                        this.Close();
                    }
                    else
                    {
                        // The localized "no_device" text is a format string that receives the
                        // model name as {0}.
                        MessageBox.Show(string.Format(DeviceClient.Util.Culture.GetText(this, "no_device"), combModel.Text), DeviceClient.Util.Culture.GetText(null, "DMS"));
                        return;
                    }
                } 
           }
        }

        private void btnAutoDetect_Click(object sender, EventArgs e)
        {
            using (SQLiteConnection _conn = DBConnUtil.Instance().GetConn())
            {
                DeviceDAO dao = new DeviceDAO(_conn);
                Device_definationDAO definationDAO = new Device_definationDAO(_conn);
                ArrayList _searchCondition = new ArrayList();
                // Matches devices that have no alias yet and status 1; only the first row returned
                // is used.
                _searchCondition.Add("device_alias = '' and device_status = 1");
                ArrayList _searchResult = dao.Search(_searchCondition, "device_id");
                if (_searchResult != null && _searchResult.Count > 0)
                {
                    // Stored so the series change below preselects this device's model through
                    // combType_SelectedIndexChanged.
                    _deviceVO = (DeviceVO)_searchResult[0];
                    Device_definationVO definationvo = definationDAO.Get((_searchResult[0] as DeviceVO).Device_defination_id);
                    // The series list is sorted by name, so the detected type id is looked up in
                    // the list kept in Tag. Setting the index refills the model list at once,
                    // before the next line runs.
                    ArrayList types = (ArrayList)combType.Tag;
                    // Goes through ToString and int.Parse, so a non-numeric type value throws
                    // here.
                    int typeId = int.Parse(definationvo.Df_device_type.ToString());
                    for (int i = 0; types != null && i < types.Count; i++)
                    {
                        if (((Device_typeVO)types[i]).Device_type_id == typeId)
                        {
                            combType.SelectedIndex = i;
                            break;
                        }
                    }
                    // In a drop-down list, setting Text selects the item with that name, if one
                    // exists.
                    combModel.Text = definationvo.Df_device_name;
                }
            }
        }

        /// <summary>
        /// Auto-Detect is disabled only for the model named EL4000; any other selection turns it
        /// back on.
        /// </summary>
        private void combModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (combModel.Text == "EL4000")
            {
                btnAutoDetect.Enabled = false;
                return;
            }
            btnAutoDetect.Enabled = true;
           
        }
    }
}
