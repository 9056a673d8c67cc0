using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using DMSShare.Data;
using DMSShare.Data.DAO;
using DMSShare.Data.VO;
using DMSShare.Device.DataLogger;
using DMSShare.Util;
using IXDEBEX.Threading;
using log4net;
using Newtonsoft.Json;

namespace IXDEBEX
{
    /// <summary>
    /// IXDEBEX / DL8878A thermometer on a USB-to-serial cable (port in Device_com_id). The port is
    /// opened only by StartRecording or StartDownloadLogger, so the client can hold one as a
    /// settings holder. While recording, a timer takes one reading per sampling interval and holds
    /// it as LatestReading; RecordData stores a reading as the live display reading and, unless
    /// displayOnly, as a device_reading row (col1..5 = IR C, IR F, EMS, TK C, TK F).
    /// The instrument's byte protocol (request frames, reading and memory layouts) is not in the
    /// project's sources: ReadReading and ReadLogger are the two places that need it, and report
    /// nothing until it is known.
    /// </summary>
    public class DL8878Obj : BaseObj, IDisposable
    {
        private static ILog logger = LoggerManager.Instance().GetLogger(typeof(DL8878Obj));

        private DeviceVO deviceVO;
        private SerialPort serialPort;
        private TimerRefresher timer;
        private DL8878DataModel latestReading;
        private object sync = new object();

        public bool IsDownloadData { get; set; }
        public DL8878Type DL8878Data { get; set; }
        public int DownloadedDataCnt { get; set; }

        /// <summary>
        /// The reading taken since the last call, or null when there is none.
        /// </summary>
        public DL8878DataModel LatestReading
        {
            get
            {
                lock (sync)
                {
                    DL8878DataModel reading = latestReading;
                    latestReading = null;
                    return reading;
                }
            }
        }

        public DL8878Obj(DeviceVO deviceVO)
        {
            this.deviceVO = deviceVO;
            Device_id = deviceVO.Device_id;
            Hardware_id = deviceVO.Device_hardware_id;
            Device_defination_id = deviceVO.Device_defination_id;
            Object_Type = BaseObj.IXDEBEX;
            DL8878Data = new DL8878Type();
        }

        /// <summary>
        /// Stores the reading as the live display reading and, unless displayOnly, as a reading row.
        /// </summary>
        public void RecordData(DL8878DataModel data, bool displayOnly)
        {
            using (System.Data.SQLite.SQLiteConnection conn = DBConnUtil.Instance().GetConn())
            {
                new Device_display_readingDAO(conn).Create(new Device_display_readingVO { Device_id = Device_id, Record_time = data.RecordTime, Data = JsonConvert.SerializeObject(data) });
                if (!displayOnly)
                {
                    new Device_readingDAO(conn).Create(new Device_readingVO
                    {
                        Device_id = Device_id,
                        Record_time = data.RecordTime,
                        Col1_reading = data.IRTempC,
                        Col2_reading = data.IRTempF,
                        Col3_reading = data.EMS,
                        Col4_reading = data.TKTempC,
                        Col5_reading = data.TKTempF,
                    }, DateTime.Now);
                }
                conn.Close();
            }
        }

        /// <summary>
        /// Opens the port and starts taking readings at DL8878Data's sampling interval.
        /// </summary>
        public bool StartRecording()
        {
            try
            {
                OpenPort();
                DownloadedDataCnt = 0;
                IsDownloadData = true;
                int seconds = DL8878Data.SampleRate * (DL8878Data.Unit == UnitType.Hour ? 3600 : DL8878Data.Unit == UnitType.Min ? 60 : 1);
                timer = new TimerRefresher();
                timer.Interval = Math.Max(seconds, 1) * 1000;
                timer.TimerAction += new RefreshAction(timer_TimerAction);
                timer.Start();
                return true;
            }
            catch (Exception ex)
            {
                logger.Error("Start recording error", ex);
                return false;
            }
        }

        public bool StopRecording()
        {
            try
            {
                IsDownloadData = false;
                if (timer != null)
                {
                    timer.Dispose();
                    timer = null;
                }
                ClosePort();
                return true;
            }
            catch (Exception ex)
            {
                logger.Error("Stop recording error", ex);
                return false;
            }
        }

        /// <summary>
        /// Reads the instrument's memory on a thread, writes the readings with BinaryFormatter to
        /// DL8878Data.LoggerFilePath and marks the command done (1), or failed (2) when nothing
        /// could be read.
        /// </summary>
        public void StartDownloadLogger(CommandVO command)
        {
            new Thread(new ThreadStart(() =>
            {
                List<DL8878DataModel> readings = null;
                try
                {
                    OpenPort();
                    readings = ReadLogger();
                    if (readings != null)
                    {
                        using (FileStream fileStream = new FileStream(DL8878Data.LoggerFilePath, FileMode.Create))
                        {
                            new BinaryFormatter().Serialize(fileStream, readings);
                        }
                    }
                }
                catch (Exception ex)
                {
                    logger.Error("Download logger error", ex);
                    readings = null;
                }
                finally
                {
                    ClosePort();
                }
                using (System.Data.SQLite.SQLiteConnection conn = DBConnUtil.Instance().GetConn())
                {
                    command.Result = readings != null ? 1 : 2;
                    new CommandDAO(conn).Update(command);
                    conn.Close();
                }
            })).Start();
        }

        public void Dispose()
        {
            StopRecording();
        }

        private void timer_TimerAction()
        {
            DL8878DataModel reading = ReadReading();
            if (reading == null)
                return;
            lock (sync)
            {
                latestReading = reading;
            }
        }

        private void OpenPort()
        {
            if (serialPort == null)
                serialPort = new SerialPort(deviceVO.Device_com_id);
            if (!serialPort.IsOpen)
                serialPort.Open();
        }

        private void ClosePort()
        {
            if (serialPort != null && serialPort.IsOpen)
                serialPort.Close();
        }

        /// <summary>
        /// One live reading from the port. The request and answer bytes are not known.
        /// </summary>
        private DL8878DataModel ReadReading()
        {
            return null;
        }

        /// <summary>
        /// The readings held in the instrument's memory. The memory layout is not known.
        /// </summary>
        private List<DL8878DataModel> ReadLogger()
        {
            return null;
        }
    }
}
