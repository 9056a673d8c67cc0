/*
 * Represents one DL178A data logger: it keeps the USB handle, the current settings and the active
 * realtime runner. The handle opens lazily, the first time hUSBDevice is read. StartRealTime reads
 * settings from a command's JSON and stops any earlier runner. It then starts NormalRealtime or
 * FFTRealtime, and StopRealTime and Dispose end that runner. The class also marshals settings to
 * and from packet bytes. It decodes downloaded log buffers into reading records, and DL178AData
 * decides whether those records are six-byte normal or nine-byte motion frames.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DMSShare.Data.VO;
using DMSShare.Data.DAO;
using IXDEBEX.Threading;
using DMSShare.Util;
using Newtonsoft.Json;
using System.Runtime.InteropServices;
using DMSShare.Device.DataLogger;
using DL178A;
using System.IO;
using DeviceServer;

namespace DMSShare.Device.DataLogger
{
    public class DL178AObj : BaseObj
    {
        private TimerRefresher timer;
        public DL178AType DL178AData { get; set; }
        public DeviceVO deviceVO { get; set; }
        private int dataCount;
        public bool isRealTime { get; set; }
        /// <summary>
        /// -1 means not yet opened. OpenDevice stores 0 when no device matches, and the getter then
        /// returns 0 without retrying.
        /// </summary>
        private int _hUSBDevice = -1;
        public int hUSBDevice
        {
            get
            {
                if (_hUSBDevice == -1)
                {
                    // Opening needs deviceVO to be set, because the device is matched by its
                    // hardware id.
                    OpenDevice();
                }
                return _hUSBDevice;
            }
            set
            {
                _hUSBDevice = value;
            }
        }
        private object syncObj = new object();
        private IRealtimeRunner runner;

        public DL178AObj()
            : base()
        {
            Object_Type = "DL178AType";
            isRealTime = false;
        }

        public void OpenDevice()
        {
            dataCount = 0;
            int status = 0;
            int numDevs = 0;
            // This local shadows the property and stays 0 unless a matching device opens.
            int hUSBDevice = 0;
            System.Text.StringBuilder desc = new System.Text.StringBuilder(255);
            status = SiUSBXpController.SI_GetNumDevices(ref numDevs);
            // Search USB List
            for (int i = 0; i <= numDevs - 1; i++)
            {
                // find device with description
                status = SiUSBXpController.SI_GetProductString(i, desc, 0);
                // The device whose product string equals Device_hardware_id is opened, and the
                // search stops there.
                if (status == 0 && desc.ToString() == deviceVO.Device_hardware_id)
                {
                    // open device
                    status = SiUSBXpController.SI_Open(i, ref hUSBDevice);
                    break;
                }

            }
            // Assigned through the property setter, so the getter will not call OpenDevice again.
            this.hUSBDevice = hUSBDevice;
        }

        public DL178AObj(DeviceVO device)
            : this()
        {
            this.deviceVO = device;
        }

        public byte[] ToPacketByte()
        {
            DL178ASettingStruct t1 = DL178AData.ToStruct();

            try
            {
                // StructureToPtr writes the struct's marshaled layout into this pinned buffer, so
                // that layout must fit in 22 bytes.
                byte[] arrTemp = new byte[22];
                GCHandle Handle = GCHandle.Alloc(arrTemp, GCHandleType.Pinned);
                Marshal.StructureToPtr(t1, Handle.AddrOfPinnedObject(), false);
                Handle.Free();

                return arrTemp;
            }
            catch (Exception se)
            {
                throw se;
            }
        }

        public bool StartRealTime(CommandVO command)
        {
            bool result = false;

            lock (syncObj)
            {
                // A second start while running returns true and keeps the current runner and
                // settings.
                if (isRealTime)
                    return true;
                else
                    isRealTime = true;

                dataCount = 0;
                try
                {
                    // JSON that deserializes to null falls back to default settings.
                    DL178AData = (DL178AType)JsonConvert.DeserializeObject(command.Command, typeof(DL178AType)) ?? new DL178AType();

                    try
                    {
                        if (runner != null)
                        {
                            GeneralHelper.LogInfo("Stop previuos DL178 Real Time First");
                            // The earlier runner is stopped with the new settings, so those are
                            // what it saves. Errors from it are ignored.
                            runner.Stop(DL178AData);
                        }
                    }
                    catch { }

                    // Any mode other than NORMAL_MODE selects the FFT runner.
                    if (DL178AData.RealtimeMode == DMSShare.Device.DataLogger.RealtimeMode.NORMAL_MODE)
                        runner = new NormalRealtime(DL178AData, deviceVO, hUSBDevice);
                    else
                        runner = new FFTRealtime(DL178AData, deviceVO, hUSBDevice);

                    // Start sleeps for several hundred milliseconds while syncObj is held, so
                    // concurrent StartRealTime calls wait.
                    runner.Start();

                    result = true;
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.Message);
                    Console.WriteLine(e.StackTrace);
                    // Clearing the flag lets a later StartRealTime try again.
                    isRealTime = false;
                    result = false;
                }
            }
            return result;
        }

        public void StopRealTime()
        {
            try
            {
                if (runner != null)
                {
                    isRealTime = false;
                    runner.Stop(DL178AData);
                    runner = null;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                Console.WriteLine(e.StackTrace);
            }
            finally
            {
                // The flag ends false even when the runner's Stop throws.
                isRealTime = false;
            }
        }

        public void Dispose()
        {
            StopRealTime();
            try
            {
                // Reading the property here runs OpenDevice first when the handle is still -1. A
                // handle of 0 from a failed open is not closed.
                if (hUSBDevice > 0)
                {
                    SiUSBXpController.SI_Close(hUSBDevice);
                    SiUSBXpController.SI_SetTimeouts(0, 0);
                    // Resetting to -1 makes the next access to hUSBDevice open the device again.
                    hUSBDevice = -1;
                }
            }
            catch { }
        }

        public List<Device_readingVO> GetDevice_readingVOs(byte[] m_LogBuf, DeviceVO deviceVO, int totalData, DL178ASettingStruct setting)
        {
            List<Device_readingVO> Device_reading_logVOs = new List<Device_readingVO>();

            // The first normal-mode record is stamped with the start time stored in the settings.
            DateTime readTime = new DateTime((int)setting.StartYear, (int)setting.StartMonth, (int)setting.StartDay, (int)setting.StartHour, (int)setting.StartMintue, (int)setting.StartSecond);

            MemoryStream stream = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(stream);
            writer.Write(m_LogBuf);
            writer.Flush();

            stream.Seek(0, SeekOrigin.Begin);

            // 6 bytes per normal record and 9 per motion record, matching NormalDataStruct and
            // MotionDataStruct. Mode comes from DL178AData, not from setting.
            int rawSize = DL178AData.IsNormalRecordMode ? 6 : 9;

            GeneralHelper.LogInfo("Open 187A Get Device Reading");
            GeneralHelper.LogInfo("Total data:" + totalData);
            for (int i = 0; i < totalData; i++)
            {
                // A fresh zeroed buffer per record means a read past the end of m_LogBuf decodes
                // as zeros.
                byte[] buffer = new byte[rawSize];

                stream.Read(buffer, 0, rawSize);

                Device_readingVO Device_readingVO = new Device_readingVO()
                {
                    Device_id = deviceVO.Device_id
                };

                if (DL178AData.IsNormalRecordMode)
                {
                    GCHandle handle = GCHandle.Alloc(buffer, GCHandleType.Pinned);
                    NormalDataStruct oReturn = (NormalDataStruct)Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(NormalDataStruct));
                    handle.Free();

                    Device_readingVO.Download_time = readTime;
                    Device_readingVO.Record_time = readTime;
                    Device_readingVO.Col1_reading = (double)GeneralHelper.TruncateDecimal(oReturn.XValue, 2);
                    Device_readingVO.Col2_reading = (double)GeneralHelper.TruncateDecimal(oReturn.YValue, 2);
                    Device_readingVO.Col3_reading = (double)GeneralHelper.TruncateDecimal(oReturn.ZValue, 2);
                    Device_readingVO.Col4_reading = (double)GeneralHelper.TruncateDecimal((decimal)Math.Sqrt((double)(oReturn.XValue * oReturn.XValue + oReturn.YValue * oReturn.YValue + oReturn.ZValue * oReturn.ZValue)), 2);
                    // Normal records are evenly spaced. For example, a 10:00:00 start with a 500
                    // ms interval gives 10:00:00, 10:00:00.5, 10:00:01.
                    readTime = readTime.AddMilliseconds(DL178AData.GetSamplingRateInMs());
                }
                else
                {
                    GCHandle handle = GCHandle.Alloc(buffer, GCHandleType.Pinned);
                    MotionDataStruct oReturn = (MotionDataStruct)Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(MotionDataStruct));
                    handle.Free();

                    // Each motion record is placed independently as CurrentTime plus interval
                    // times ModeCount. For example, 1000 ms and a count of 5 give CurrentTime + 5
                    // s.
                    readTime = DL178AData.CurrentTime.AddMilliseconds((DL178AData.GetSamplingRateInMs() * oReturn.ModeCount));

                    Device_readingVO.Download_time = readTime;
                    Device_readingVO.Record_time = readTime;
                    Device_readingVO.Col1_reading = (double)GeneralHelper.TruncateDecimal(oReturn.XValue, 2);
                    Device_readingVO.Col2_reading = (double)GeneralHelper.TruncateDecimal(oReturn.YValue, 2);
                    Device_readingVO.Col3_reading = (double)GeneralHelper.TruncateDecimal(oReturn.ZValue, 2);
                    Device_readingVO.Col4_reading = (double)GeneralHelper.TruncateDecimal((decimal)Math.Sqrt((double)(oReturn.XValue * oReturn.XValue + oReturn.YValue * oReturn.YValue + oReturn.ZValue * oReturn.ZValue)), 2);
                }

                Device_reading_logVOs.Add(Device_readingVO);
            }

            // Closing the BinaryWriter also closes the MemoryStream under it.
            writer.Close();
            return Device_reading_logVOs;
        }

        public DL178ASettingStruct GetStructFromData(byte[] data)
        {
            // data must hold at least the marshaled size of DL178ASettingStruct for the copy to
            // stay within the array.
            GCHandle handle = GCHandle.Alloc(data, GCHandleType.Pinned);
            DL178ASettingStruct FG = (DL178ASettingStruct)Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(DL178ASettingStruct));
            handle.Free();

            return FG;
        }
    }
}
