/*
 * Runs normal-mode live capture. Start sends the 0xF1 command, reads a six-byte reply, and starts
 * a timer at the configured sampling interval. Each tick checks the stop conditions, then sends
 * 0xF2 and reads one six-byte frame while holding sync. It decodes the frame into a reading with a
 * magnitude column and queues the reading in ReadingList. A background WriteData thread drains
 * ReadingList into SQLite, and a tick starts one only when none is running. Capture ends through
 * Stop, which saves the settings and disposes the timer, once SamplingCount readings are queued or
 * the device or mode changes.
 */
using System;
using System.Threading;
using IXDEBEX.Threading;
using DMSShare.Device.DataLogger;
using System.Collections;
using DMSShare.Data.VO;
using DMSShare.Data.DAO;
using Newtonsoft.Json;
using System.Runtime.InteropServices;
using DMSShare.Util;

namespace DL178A
{
    public class NormalRealtime : IRealtimeRunner
    {
        private TimerRefresher timer;
        private DL178AType DL178AData;
        private DeviceVO deviceVO;
        /// <summary>
        /// Readings queued by this runner, compared with SamplingCount to end capture.
        /// </summary>
        private int dataCount;
        private bool isRealTime;
        /// <summary>
        /// Null when no writer is running. WriteData resets it to null when it finishes so a later
        /// tick can start another writer.
        /// </summary>
        private Thread WriteDataThread;
        /// <summary>
        /// Shared queue: ticks append at the end and the writer removes from the front, each access
        /// under a lock on the list itself.
        /// </summary>
        private ArrayList ReadingList = new ArrayList();
        private int hUSBDevice = -1;

        private object sync = new object();

        public NormalRealtime(DL178AType DL178AData, DeviceVO deviceVO, int hUSBDevice)
        {
            this.DL178AData = DL178AData;
            this.deviceVO = deviceVO;
            this.hUSBDevice = hUSBDevice;
        }

        public void Start()
        {
            isRealTime = true;
            byte[] WBytes = new byte[3];
            int status = 0;
            int bytesWritten = 0, bytesRead = 0;
            WBytes[0] = 0xF1;
            WBytes[1] = 0;
            WBytes[2] = 0;

            // Wait for prev transaction
            Thread.Sleep(150);

            // status is never changed here, so the timer is always started.
            if (status == 0)
            {
                if (DeviceServer.SiUSBXpController.DeviceWrite(hUSBDevice, ref WBytes, 3, ref bytesWritten, 1000))
                {
                    Thread.Sleep(250);

                    // The status reply is read only when all three command bytes went out.
                    if (bytesWritten == 3)
                    {
                        byte[] RBytes = new byte[6];
                        DeviceServer.SiUSBXpController.DeviceRead(hUSBDevice, ref RBytes, 6, ref bytesRead);
                        Console.WriteLine("Setting Return Status: " + BitConverter.ToString(RBytes, 0));
                        Thread.Sleep(150);
                    }
                }

                // Set Timer Refresher
                timer = new TimerRefresher();
                // One tick per sample, so the tick interval sets the live sampling rate.
                timer.Interval = DL178AData.GetSamplingRateInMs();
                timer.TimerAction += new RefreshAction(timer_TimerAction);
                timer.Start();
            }
        }

        private void timer_TimerAction()
        {
            try
            {
                try
                {

                    // No longer in real time mode, then stop timer

                    if (deviceVO.Device_status == 0)
                    {
                        DL178AData.IsRealTime = false;
                        Stop(DL178AData);
                        return;
                    }

                    if (!isRealTime || DL178AData.RealtimeMode != DMSShare.Device.DataLogger.RealtimeMode.NORMAL_MODE)
                    {
                        DL178AData.IsRealTime = false;
                        Stop(DL178AData);
                        return;
                    }

                    GeneralHelper.LogInfo("Data Count = " + dataCount + ", Sample Count = " + DL178AData.SamplingCount);

                    // Example: with SamplingCount 100, ticks keep reading until dataCount reaches
                    // 100, and the next tick calls Stop.
                    if (dataCount >= DL178AData.SamplingCount)
                    {
                        DL178AData.IsRealTime = false;
                        Stop(DL178AData);
                        return;
                    }
                    if (!isRealTime || DL178AData.RealtimeMode != DMSShare.Device.DataLogger.RealtimeMode.NORMAL_MODE)
                        return;

                    byte[] WBytes = new byte[3];
                    int bytesWritten = 0, bytesRead = 0;
                    WBytes[0] = 0xF2;
                    WBytes[1] = 0;
                    WBytes[2] = 0;

                    // From here the lock is held across the write and read. It is released right
                    // after the read on success, or by the finally on an early return or
                    // exception.
                    Monitor.Enter(sync);
                    // Read Time
                    DateTime cTime = DateTime.Now;

                    if (!isRealTime || DL178AData.RealtimeMode != DMSShare.Device.DataLogger.RealtimeMode.NORMAL_MODE)
                        return;

                    GeneralHelper.LogInfo("Before Device Write");
                    if (DeviceServer.SiUSBXpController.DeviceWrite(hUSBDevice, ref WBytes, 3, ref bytesWritten, 1000))
                    {
                        GeneralHelper.LogInfo("After Device Write");
                        byte[] RBytes = new byte[6];
                        DeviceServer.SiUSBXpController.DeviceRead(hUSBDevice, ref RBytes, 6, ref bytesRead, 3000);

                        GeneralHelper.LogInfo("After Device Read");
                        Monitor.Exit(sync);
                        //Creating class
                        GCHandle handle = GCHandle.Alloc(RBytes, GCHandleType.Pinned);
                        RealtimeDataStruct oReturn = (RealtimeDataStruct)Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(RealtimeDataStruct));
                        handle.Free();
                        GeneralHelper.LogInfo("After oReturn");
                        Device_readingVO Device_readingVO = new Device_readingVO()
                        {
                            Device_id = deviceVO.Device_id,
                            Download_time = cTime,
                            Record_time = cTime,
                            Col1_reading = (double)GeneralHelper.TruncateDecimal(oReturn.XValue, 2),
                            Col2_reading = (double)GeneralHelper.TruncateDecimal(oReturn.YValue, 2),
                            Col3_reading = (double)GeneralHelper.TruncateDecimal(oReturn.ZValue, 2),
                            Col4_reading = (double)GeneralHelper.TruncateDecimal((decimal)Math.Sqrt((double)(oReturn.XValue * oReturn.XValue + oReturn.YValue * oReturn.YValue + oReturn.ZValue * oReturn.ZValue)), 2),
                        };
                        GeneralHelper.LogInfo("After Reading VO");
                        lock (ReadingList)
                        {
                            ReadingList.Add(Device_readingVO);
                            GeneralHelper.LogInfo("VO Inserted, time = " + Device_readingVO.Record_time.ToString("yyyy-MM-dd HH:mm:ss.fff"));
                        }

                        // A reading queued after a running writer's last Count check stays queued
                        // until a later tick starts a new writer.
                        if (WriteDataThread == null)
                        {
                            WriteDataThread = new Thread(new ThreadStart(WriteData));
                            WriteDataThread.Start();
                        }

                        dataCount++;
                    }
                    else
                    {
                        // A failed write halts the timer without calling Stop, so the settings are
                        // not saved on this path.
                        isRealTime = false;
                        timer.Stop();
                    }

                }
                catch (Exception e)
                {
                    GeneralHelper.LogError(e, e);
                }
            }
            finally
            {
                try
                {
                    // This also runs on paths where the lock was already released or never taken.
                    // There, Monitor.Exit throws SynchronizationLockException, which the empty
                    // catch absorbs.
                    Monitor.Exit(sync);
                }
                catch { }
            }
        }

        /// <summary>
        /// Drains the queue from the front in order; an item is removed only after its insert
        /// succeeds, so a failing insert stays queued and is retried by the next writer run.
        /// </summary>
        private void WriteData()
        {

            // With nothing queued the writer exits without clearing WriteDataThread.
            if (ReadingList.Count == 0)
                return;

            using (System.Data.SQLite.SQLiteConnection conn = DMSShare.Data.DBConnUtil.Instance().GetConn())
            {
                while (ReadingList.Count > 0)
                {
                    Device_readingVO Device_readingVO = null;

                    lock (ReadingList)
                    {
                        // The item is only read here. It is removed after its insert succeeds, so
                        // the lock is not held during database work.
                        Device_readingVO = (Device_readingVO)ReadingList[0];
                    }

                    bool reponse = false;
                    Device_readingDAO Device_readingDAO = new Device_readingDAO(conn);

                    // Microsecond sampling units go through CreateWithMicroSec. All other units
                    // use Create.
                    if (DL178AData.SampleUnit != SampleUnit.MicroSecond)
                        reponse = Device_readingDAO.Create(Device_readingVO, Device_readingVO.Download_time);
                    else
                        reponse = Device_readingDAO.CreateWithMicroSec(Device_readingVO, Device_readingVO.Download_time);

                    if (reponse)
                    {
                        lock (ReadingList)
                        {
                            ReadingList.RemoveAt(0);
                        }
                        GeneralHelper.LogInfo("Time: " + Device_readingVO.Record_time.ToString("yyyy-MM-dd hh:mm:ss.fff"));
                    }
                    else
                    {
                        // Ends this writer run and leaves the failed reading at the front of the
                        // queue.
                        break;
                    }
                }
                conn.Close();
            }

            WriteDataThread = null;
        }

        public void Stop(DL178AType DL178AData)
        {
            // The settings passed in, including IsRealTime set by the caller, are what gets saved
            // as JSON.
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
                // Waits for a tick that is mid-exchange before it disposes the timer.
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
