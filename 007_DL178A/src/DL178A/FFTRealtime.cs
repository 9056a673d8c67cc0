/*
 * Runs FFT-mode live capture: Start sends the 0xF3 command and then schedules a tick every 2000
 * ms. Each tick holds sync while it asks for seven chunks with 0xF3 0 i and appends whatever was
 * read to one buffer. It then decodes the buffer as six-byte frames. It writes each frame as a
 * JSON point in one SQLite transaction, with timestamps stepping 1/256 s from the tick's whole
 * second. Stop first saves the settings to the device row and then disposes the timer under the
 * same lock, so it waits for a device exchange in progress.
 */
using System;
using System.Threading;
using IXDEBEX.Threading;
using DMSShare.Device.DataLogger;
using DMSShare.Data.VO;
using DMSShare.Data.DAO;
using Newtonsoft.Json;
using System.Runtime.InteropServices;
using DMSShare.Util;
using System.IO;
using DeviceServer;

namespace DL178A
{
    public class FFTRealtime : IRealtimeRunner
    {
        private TimerRefresher timer;
        private DL178AType DL178AData;
        private DeviceVO deviceVO;
        private bool isRealTime;
        private int hUSBDevice = -1;
        /// <summary>
        /// Guards the USB exchange in a tick against Stop disposing the timer.
        /// </summary>
        private object sync = new object();

        public FFTRealtime(DL178AType DL178AData, DeviceVO deviceVO, int hUSBDevice)
        {
            this.DL178AData = DL178AData;
            this.deviceVO = deviceVO;
            this.hUSBDevice = hUSBDevice;
        }

        public void Start()
        {
            // status is never changed here, so the block below always runs.
            int status = 0;
            isRealTime = true;
            byte[] WBytes = new byte[3];
            int bytesWritten = 0;
            WBytes[0] = 0xF3;
            WBytes[1] = 0;
            WBytes[2] = 0x0;

            Thread.Sleep(150);

            if (status == 0)
            {
                // The timer is started whether or not this write succeeds.
                if (SiUSBXpController.DeviceWrite(hUSBDevice, ref WBytes, 3, ref bytesWritten, 1000) == true)
                {
                    Thread.Sleep(250);
                }

                // Set Timer Refresher
                timer = new TimerRefresher();
                timer.Interval = 2000;
                timer.TimerAction += new RefreshAction(timer_FFTAction);
                timer.Start();
            }
        }

        private void timer_FFTAction()
        {
            try
            {
                GeneralHelper.LogInfo("Inside FFT");

                // Ticks do nothing once Stop has cleared isRealTime or the settings have left FFT
                // mode.
                if (!isRealTime || DL178AData.RealtimeMode != DMSShare.Device.DataLogger.RealtimeMode.FFT_MODE)
                    return;


                // Drops fractional seconds, so a tick's first frame is stamped at the whole
                // second.
                DateTime cTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);

                MemoryStream data = new MemoryStream();

                byte[] WBytes = new byte[3];
                int bytesWritten = 0, bytesRead = 0;

                GeneralHelper.LogInfo("Step 1");
                lock (sync)
                {
                    try
                    {

                        // Requests 1 to 6 return 252 bytes each and request 7 returns 24 bytes,
                        // 1536 in all. That is 256 frames of six bytes, and at 1/256 s each they
                        // span exactly one second.
                        for (int i = 1; i <= 7; i++)
                        {
                            WBytes[0] = 0xF3;
                            WBytes[1] = 0;
                            WBytes[2] = (byte)i;
                            if (SiUSBXpController.DeviceWrite(hUSBDevice, ref WBytes, 3, ref bytesWritten, 1000) == true)
                            {
                                Thread.Sleep(100);

                                int lastResult = i == 7 ? 24 : 252;

                                byte[] RBytes = new byte[lastResult];

                                SiUSBXpController.DeviceRead(hUSBDevice, ref RBytes, lastResult, ref bytesRead, 3000);
                                // Only the bytes actually read are appended, so a short read
                                // shrinks the buffer rather than padding it.
                                data.Write(RBytes, 0, bytesRead);
                            }
                        }
                    }
                    catch { }
                }
                GeneralHelper.LogInfo("Step 2");
                // write data to DB
                data.Seek(0, System.IO.SeekOrigin.Begin);

                using (System.Data.SQLite.SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
                {
                    System.Data.SQLite.SQLiteTransaction trans = conn.BeginTransaction();
                    Device_display_readingDAO Device_display_readingDAO = new Device_display_readingDAO(conn);
                    WBytes = new byte[6];
                    // Reads one frame per pass and stops when the stream returns no bytes.
                    while (data.Read(WBytes, 0, 6) > 0)
                    {
                        // The array is pinned so PtrToStructure can read the frame from a fixed
                        // address. The handle is freed straight after the copy.
                        GCHandle handle = GCHandle.Alloc(WBytes, GCHandleType.Pinned);
                        RealtimeDataStruct oReturn = (RealtimeDataStruct)Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(RealtimeDataStruct));
                        handle.Free();

                        Device_display_readingVO Device_display_readingVO = new Device_display_readingVO()
                        {
                            Data = JsonConvert.SerializeObject(new DL178APoint
                            {
                                X = oReturn.XValue,
                                Y = oReturn.YValue,
                                Z = oReturn.ZValue
                            }),
                            Device_id = deviceVO.Device_id,
                            Record_time = cTime
                        };

                        Device_display_readingDAO.CreateWithMs(Device_display_readingVO, trans);
                        // 0.00390625 s is 1/256 s, so frame n is stamped n/256 s after the tick's
                        // second.
                        cTime = cTime.AddSeconds(0.00390625);
                    }
                    // A single commit stores all frames of the tick together.
                    trans.Commit();
                    conn.Close();
                }
                GeneralHelper.LogInfo("Step 3");
                data.Dispose();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                Console.WriteLine(e.StackTrace);
                GeneralHelper.LogError(e, e);
            }
        }

        public void Stop(DL178AType DL178AData)
        {
            // The settings passed in replace the stored ones and are serialized into
            // Device_setting.
            this.DL178AData = DL178AData;
            isRealTime = false;

            // Update setting to device
            using (System.Data.SQLite.SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
            {
                deviceVO.Device_setting = JsonConvert.SerializeObject(DL178AData);
                DeviceDAO DeviceDAO = new DeviceDAO(conn);
                DeviceDAO.Update(deviceVO);
                conn.Close();
            }

            try
            {
                // Blocks until a tick's device loop releases sync, so the timer is not disposed in
                // the middle of an exchange.
                Monitor.Enter(sync);
                // Stop timer
                if (timer != null)
                {
                    timer.Dispose();
                    timer = null;
                }
                Monitor.Exit(sync);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                Console.WriteLine(e.StackTrace);
            }
        }

        
    }
}
