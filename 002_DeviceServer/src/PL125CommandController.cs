/*
 * Carries out queued commands for a PL125Obj data logger. processDeviceCommand routes GET,
 * READINGSIZE, SET and POWEROFF to a handler. Each handler loads the device row by Device_id,
 * builds a PL125Obj on that row's Device_com_id, opens the port, does its work and closes the
 * port. Outcomes are recorded through the base class: UpdateCommand with a result text on success,
 * FailCommand otherwise. Downloaded readings are inserted together in one SQLite transaction.
 */
using System.Collections.Generic;
using System.Data.SQLite;
using System.Threading;
using Newtonsoft.Json;
using log4net;

using DMSShare.Util;
using DMSShare.Data.DAO;
using DMSShare.Data.VO;
using DMSShare.Device.DataLogger;
using DeviceServer.Util;

namespace DeviceServer
{
    public class PL125CommandController : CommandController
    {
        private ILog _logger = LoggerManager.Instance().GetLogger(typeof(PL125CommandController));

        public override void processDeviceCommand(SQLiteConnection conn, CommandVO command)
        {
            // Matching is exact and case-sensitive. POWEROFF is served by
            // processDeviceDeleteCommand, and any other type is ignored without updating or
            // failing the command.
            if (command.Command_type == "GET")
            {
                processDeviceGetCommand(conn, command);
            }
            else if (command.Command_type == "READINGSIZE")
            {
                processDeviceGetReadingSize(conn, command);
            }
            else if (command.Command_type == "SET")
            {
                processDeviceSetCommand(conn, command);
            }
            else if (command.Command_type == "POWEROFF")
            {
                processDeviceDeleteCommand(conn, command);
            }
        }


        /// <summary>
        /// Stores the count from DownloadSize in Return_val. Returns true either way; when the port
        /// cannot be opened, the command is neither updated nor failed.
        /// </summary>
        public bool processDeviceGetReadingSize(SQLiteConnection conn, CommandVO command)
        {
            _logger.Error("Process Device Get Reading Size Started. \r\n" + CommandController.LogCommandDetail(command) + "");

            DeviceDAO deviceDAO = new DeviceDAO(conn);
            DeviceVO deviceVO = deviceDAO.Get(command.Device_id);

            //Start PL125
            PL125Obj pl125 = new PL125Obj(deviceVO.Device_com_id, deviceVO);
            if (pl125.PortOpen())
            {
                int size = pl125.DownloadSize();
                pl125.PortClose();

                command.Return_val = size.ToString();
                UpdateCommand(command, conn);

                return (true);
            }
            _logger.Error("Process Device Get Reading Size Completed. \r\n");
            return (true);
        }

        public override bool processDeviceGetCommand(SQLiteConnection conn, CommandVO command)
        {
            bool result = false;

            _logger.Info("Process Device Get Command Started. \r\n" + CommandController.LogCommandDetail(command) + "");

            DeviceDAO deviceDAO = new DeviceDAO(conn);
            DeviceVO deviceVO = deviceDAO.Get(command.Device_id);

            //Start PL125
            PL125Obj pl125 = new PL125Obj(deviceVO.Device_com_id, deviceVO);

            if (pl125.PortOpen())
            {
                // The whole download is read and the port closed before any database work starts.
                List<Device_readingVO> vols = pl125.DownloadData();
                pl125.PortClose();

                if (vols != null)
                {
                    Device_readingDAO device_ReadingDAO = new Device_readingDAO(conn);

                    SQLiteTransaction dbTransation = null;

                    // All inserts are committed together in one transaction, then the command is
                    // updated with "1".
                    dbTransation = conn.BeginTransaction();

                    foreach (Device_readingVO vo in vols)
                    {
                        device_ReadingDAO.Create(vo);
                    }

                    dbTransation.Commit();

                    result = UpdateCommand(command, conn, "1");

                    return (true);
                }
            }

            // Reached when the port fails to open or DownloadData returns null, and the method
            // returns false.
            FailCommand(command, conn);
            return (result);
        }

        public override bool processDeviceSetCommand(SQLiteConnection conn, CommandVO command)
        {
            _logger.Info("Process Device Set Command Started. \r\n" + CommandController.LogCommandDetail(command) + "");

            // Command holds JSON for PL125Type. Its fields are cast to int before being sent.
            PL125Type typeVO = (PL125Type)JsonConvert.DeserializeObject(command.Command, typeof(PL125Type));

            DeviceDAO deviceDAO = new DeviceDAO(conn);
            DeviceVO deviceVO = deviceDAO.Get(command.Device_id);

            //Start PL125
            PL125Obj pl125 = new PL125Obj(deviceVO.Device_com_id, deviceVO);

            if (pl125.PortOpen())
            {
                // A one-second pause comes before each step: setting the sample rate, setting the
                // time and closing the port.
                Thread.Sleep(1000);
                pl125.SetSampleRate((int)typeVO.SampleRate);

                Thread.Sleep(1000);
                pl125.SetTime(
                    (int)typeVO.Year,
                    (int)typeVO.Month,
                    (int)typeVO.Day,
                    (int)typeVO.Hour,
                    (int)typeVO.Minute,
                    (int)typeVO.Second
                    );

                Thread.Sleep(1000);
                pl125.PortClose();

                // The command is marked successful with "1" once the settings have been sent.
                UpdateCommand(command, conn, "1");
            }
            else
            {
                FailCommand(command, conn);
            }

            // Returns true whether or not the port opened; the outcome is recorded only on the
            // command.
            return (true);
        }

        public bool processDeviceDeleteCommand(SQLiteConnection conn, CommandVO command)
        {
            _logger.Info("Process Device Delete Command Started. \r\n" + CommandController.LogCommandDetail(command) + "");

            DeviceDAO deviceDAO = new DeviceDAO(conn);
            DeviceVO deviceVO = deviceDAO.Get(command.Device_id);

            //Start PL125
            PL125Obj pl125 = new PL125Obj(deviceVO.Device_com_id, deviceVO);

            if (pl125.PortOpen())
            {
                Thread.Sleep(1000);
                // DeleteData's outcome is not checked, so the command is marked "1" once the call
                // returns.
                pl125.DeleteData();

                Thread.Sleep(1000);
                pl125.PortClose();

                UpdateCommand(command, conn, "1");
            }
            else
            {
                FailCommand(command, conn);
            }

            return (true);
        }
    }
}
