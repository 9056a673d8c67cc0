/*
 * Lets the user delete stored devices one at a time or all at once, and collects the deleted ones
 * for the caller. The list is reloaded from the database through DeviceDAO.SearchGroup when the
 * form is shown and after deletes. Each entry holds the device id as a string in Tag and the alias
 * in Text. Clicking an entry copies its id and alias into the shared deviceVO, which Remove then
 * deletes after a yes/no prompt. Every successful delete adds a copy to _deletedDevices, which
 * DeleteDevices exposes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using DeviceClient.Util;
using DMSShare.Data.VO;
using DMSShare.Data.DAO;
using DMSShare.Data;
using System.Data.SQLite;

using UserControl = DeviceClient.Util.UserControl;

namespace DeviceClient {
    /// <summary>
    /// Frame Devices
    /// </summary>
    public partial class frm_remove_device : Form {
		/// <summary>
		/// Written by lstDevice_Click and read by both remove handlers; it is not reset after a
		/// delete.
		/// </summary>
		DeviceVO deviceVO = new DeviceVO();
		/// <summary>
		/// Keyed by device id, so recording the same id twice keeps one entry holding the latest
		/// alias.
		/// </summary>
		Dictionary<long, DeviceVO> _deletedDevices = new Dictionary<long, DeviceVO>();

		public frm_remove_device()
        {
			InitializeComponent();
			Culture.ChangeLanguage(this);
		}

		private void frm_remove_device_Shown(object sender, EventArgs e) {
			lstDevice_Refresh();
		}

		private void lstDevice_Refresh() {
			lstDevice.Items.Clear();
			// An exception while loading is caught silently, leaving the list empty or only partly
			// filled.
			try {
                using (SQLiteConnection conn = DBConnUtil.Instance().GetConn()) {
                    DeviceDAO deviceDAO = new DeviceDAO(conn);

                    //get list of device
                    ArrayList alDevices = deviceDAO.SearchGroup();
                    if ((alDevices != null) && (alDevices.Count > 0)) {
                        UserControl userControl;

                        foreach (DeviceVO vo in alDevices) {
                            userControl = new UserControl();
                            userControl.Tag = Convert.ToString(vo.Device_id);
                            userControl.Text = vo.Device_alias;

                            lstDevice.Items.Add(userControl);
                        }
                    }//end if

                } 
            } catch (Exception) {
			}
		}

		private void lstDevice_Click(object sender, EventArgs e) { 
			long lngId = (long)0;
			String strId = "";
			string strName = "";

			try {
				// Id and alias are assigned only after long.Parse succeeds, so a Tag that fails to
				// parse leaves deviceVO unchanged.
				if (lstDevice.SelectedItems.Count == 0) return;

					UserControl userControl = new UserControl();
					userControl = (UserControl)lstDevice.SelectedItem;
					strId = userControl.Tag.ToString();
					strName = userControl.Text;
					lngId = long.Parse(strId);


					//Bind to DevicecVO
                    deviceVO.Device_id = lngId;
                    deviceVO.Device_alias = strName;

			} catch (Exception) {
			}
		}

		private void btnRemove_Click(object sender, EventArgs e) {
			bool boolResult = false;
            if (MessageBox.Show(Culture.GetText(this, "lblConfirmRemove"), Culture.GetText(null, "DMS"), MessageBoxButtons.YesNo) == DialogResult.No) {
                return;
            }
			boolResult = deleteAction(deviceVO.Device_id);
			if (boolResult) {
				lstDevice_Refresh();
				// Recorded after the refresh, from deviceVO, which still holds the id and alias of
				// the removed device.
				_deletedDevices[deviceVO.Device_id] = new DeviceVO { Device_id = deviceVO.Device_id, Device_alias = deviceVO.Device_alias };
                MessageBox.Show(Culture.GetText(this, "lblMessageRemoved"), Culture.GetText(null, "DMS"));
			}else{
                MessageBox.Show(Culture.GetText(this, "lblMessageFailed"), Culture.GetText(null, "DMS"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		public Dictionary<long, DeviceVO> DeleteDevices {
			get {
				return _deletedDevices;
			}
		}

		/// <summary>
		/// Opens one connection per call and disposes it once DeviceDAO.Delete has returned its
		/// result.
		/// </summary>
		private bool deleteAction(long lngId) {
			//Do update on database
			bool boolResult = false;

            using (SQLiteConnection conn = DBConnUtil.Instance().GetConn()) {
                boolResult = deleteDevice(conn, lngId);
            }

			return boolResult;
		}

		private bool deleteDevice(SQLiteConnection _conn, long lngId) {
			bool boolResult = false;
			DeviceDAO deviceDAO = new DeviceDAO(_conn);

            boolResult = deviceDAO.Delete(lngId);

			return boolResult;
		}

		private void btnClose_Click(object sender, EventArgs e) {
			this.Close();
		}

		private void btnRemoveAll_Click(object sender, System.EventArgs e) {
            if (MessageBox.Show(Culture.GetText(this, "removeall") + deviceVO.Device_alias + "'?", Culture.GetText(null, "DMS"), MessageBoxButtons.YesNo) == DialogResult.No) {
                return;
            }
			long lngId = (long)0;
			String strId = "";
			string strName = "";

			// Each entry is deleted on its own connection; a failed delete does not stop the loop,
			// and only successes are recorded. The list itself is not changed until the refresh
			// after the loop, so the indexes stay valid.
			for (int i = 0; i < lstDevice.Items.Count; i++) {
				UserControl userControl = new UserControl();
				userControl = (UserControl)lstDevice.Items[i];
				strId = userControl.Tag.ToString();
				strName = userControl.Text;
				lngId = long.Parse(strId);

				if (deleteAction(lngId)) {
					_deletedDevices[lngId] = new DeviceVO { Device_id = lngId, Device_alias = strName };
				}
			}
			lstDevice_Refresh();
			MessageBox.Show(Culture.GetText(this, "lblMessageRemoved"), Culture.GetText(null, "DMS"));
		}
    }
}
