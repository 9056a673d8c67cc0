/*
 * Handles GET, READINGSIZE, SET and SETTIME commands for a DL140TH logger over a serial port. Each
 * command opens a new DL140SPController on the device's Device_com_id. GET reads the settings
 * packet and derives a record count from bytes 1 to 4. It then downloads that many bytes of
 * records, converts them to readings and inserts them in one transaction, unless a duplicate start
 * time meets a deleteExisting setting of "N". READINGSIZE returns only the derived count, and SET
 * or SETTIME write to the device, then mark the command and update the device row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using DMSShare.Device.DataLogger;
using DMSShare.Data.VO;
using DMSShare.Util;
using log4net;
using System.Data.SQLite;
using System.Collections;
using DMSShare.Data.DAO;

using System.Windows.Forms;
using System.Threading;

namespace DeviceServer
{
    /// <summary>
    /// Each method builds its own DL140THObj and port controller per call, so no device state is
    /// kept between commands.
    /// </summary>
    public class DL140THCommandController:CommandController
    {
        private ILog _logger = DeviceServer.Util.LoggerManager.Instance().GetLogger(typeof(DL140THCommandController));

        /// <summary>
        /// Command types other than the four listed are ignored, leaving the command record
        /// untouched.
        /// </summary>
        public override void processDeviceCommand(SQLiteConnection conn, CommandVO command)
        {
            Stop = false;
            
            if (command.Command_type == "GET")
            {
                 processDeviceGetCommand(conn, command);
            }
            else if(command.Command_type=="READINGSIZE")            
            {
                processDeviceGetReadingSize(conn, command);
            }
            else if (command.Command_type == "SET" || command.Command_type=="SETTIME")
            {
                processDeviceSetCommand(conn, command);
            }
        }

        /// <summary>
        /// Always returns true. When the port fails to open, the command is not updated. When the
        /// settings packet is empty, the command is still marked done but Return_val stays unset.
        /// </summary>
        public bool processDeviceGetReadingSize(SQLiteConnection conn, CommandVO command)
        {
            
            _logger.Error(String.Format("Process Device Get Reading Size Started. \r\n{0}", LogCommandDetail(command)));

            //Initialize  
            DL140THObj obj = new DL140THObj();
            DeviceVO deviceVO = null;
            DeviceDAO deviceDAO = new DeviceDAO(conn);
            DL140SPController serialPortController = new DL140SPController();

            //Get Device to config
            deviceVO = deviceDAO.Get(command.Device_id);
            serialPortController.Init(deviceVO.Device_com_id);

            if(serialPortController.Open())
            {
                    // Null here means the port returned no settings bytes.
                    byte[] devicePackageByte = GetDeviceSetting(serialPortController);                

                    if (devicePackageByte != null)
                    {
                            byte b1 = devicePackageByte[1];
                            byte b2 = devicePackageByte[2];
                            byte b3 = devicePackageByte[3];
                            byte b4 = devicePackageByte[4];

                            // Byte 3 is the highest byte, then byte 4, byte 1 and byte 2 as the
                            // lowest. For example, b1=1, b2=44 and b3=b4=0 give 300. A b3 of 128
                            // or more exceeds int range and, in the default unchecked context,
                            // wraps to a negative value.
                            int byteValue = b1 * 256 + b2 + b3 * 256 * 256 * 256 + b4 * 256 * 256;

                            command.Return_val=byteValue.ToString();
                         }
                serialPortController.Close();
                UpdateCommand(command, conn);
              }

        

            _logger.Error(String.Format("Process Device Get Reading Size Completed. \r\n"));
            
            return true;

        }

        /// <summary>
        /// Returns true only when readings were found and the command update succeeded. Every
        /// failure is logged and leaves the command as it was.
        /// </summary>
        public override bool processDeviceGetCommand(SQLiteConnection conn, CommandVO command)
        {
            
                _logger.Info(String.Format("Process Device Get Command Started. \r\n{0}", LogCommandDetail(command)));

                //Initialize                
                DL140THObj obj = new DL140THObj();
                DeviceVO deviceVO = null;
                DeviceDAO deviceDAO = new DeviceDAO(conn);
                DL140SPController serialPortController = new DL140SPController();


                bool isSuccessed = false;

                //Get Device to config
                deviceVO = deviceDAO.Get(command.Device_id);
                serialPortController.Init(deviceVO.Device_com_id);
                if (serialPortController.Open())
                {                                               

                    _logger.Info("Before get setting");
                    byte[] devicePackageByte = GetDeviceSetting(serialPortController);
                    _logger.Info("After get setting");
                    
                    if (devicePackageByte != null)
                    {
                        ColumnWrapper columnWrapper = new ColumnWrapper(deviceVO.Device_defination_id);
                        // With no stored setting, defaults are used. Otherwise the saved JSON
                        // supplies the fields that FromPacketByte doesn't overwrite.
                        if (String.IsNullOrEmpty(deviceVO.Device_setting))
                        {
                                obj.DL140THData = new DL140THType();
                        }
                        else
                        {                            
                            obj.DL140THData = JsonConvert.DeserializeObject<DL140THType>(deviceVO.Device_setting);
                        }

                        // The packet bytes overwrite the settings, so RecordDate, SampRate and the
                        // rate unit used below come from the device where the packet carries them.
                        obj.FromPacketByte(devicePackageByte);

                        byte b1 = devicePackageByte[1];
                        byte b2 = devicePackageByte[2];
                        byte b3 = devicePackageByte[3];
                        byte b4 = devicePackageByte[4];

                        // Same byte order as in processDeviceGetReadingSize; the result is passed
                        // on as the download size.
                        int byteValue = b1 * 256 + b2 + b3 * 256 * 256 * 256 + b4 * 256 * 256;

                        _logger.Info("before get data");
                        byte[] recordDataByte = GetDeviceData(byteValue, serialPortController);
                        _logger.Info("after get data");

                        if (recordDataByte != null)
                        {                               
                            //Get Device Logging Data
                            List<Device_readingVO> device_readingVOs = obj.GetDevice_readingVOs(recordDataByte, deviceVO, obj.DL140THData.RecordDate, (int)obj.DL140THData.SampRate, obj.DL140THData.StatusSampRateUnit);

                            // The readings' timestamps come from RecordDate stepped by SampRate in
                            // StatusSampRateUnit. A null or empty list leaves the command
                            // un-updated.
                            if (device_readingVOs != null && device_readingVOs.Count > 0)
                            {
                                _logger.Info(String. Format("{0} record retrived",device_readingVOs.Count));
                                //Create Entry For Device_reading
                                Device_readingDAO device_readingDAO = new Device_readingDAO(conn);

                                bool isValid=true;
                                // The record count goes to UpdateCommand as the result detail, or
                                // "-1" when the insert is skipped.
                                string reasonCode = device_readingVOs.Count.ToString();
                                
                                // Only the first reading's time is checked against stored rows.
                                if (device_readingDAO.RecordExist(deviceVO.Device_id, device_readingVOs[0].Record_time))
                                {
                                     // check if user wants to delete existing record
                                    SettingDAO settingDAO = new SettingDAO(conn);
                                    DMSShare.Data.VO.SettingVO vSetting=settingDAO.Get("deleteExisting");
                                    // Only an explicit "N" skips the insert; a missing setting or
                                    // any other value lets the insert go ahead.
                                    if ( vSetting!= null && vSetting.Setting_value == "N")
                                    {
                                        isValid = false;
                                        reasonCode = "-1";
                                    }
                                }

                                if (isValid)
                                { 
                                    
                                    // Start Transaction 
                                    SQLiteTransaction trans = null;
                                    // All rows are created inside one transaction and committed
                                    // together.
                                    trans = conn.BeginTransaction();

                                    foreach (var device_readingVO in device_readingVOs)
                                    {                                        
                                        device_readingDAO.Create(device_readingVO);
                                    }

                                    //Commit Entry                                    
                                    trans.Commit();
                                }

                                 _logger.Error(String.Format("after insert data"));
                                 System.Threading.Thread.Sleep(500);


                                 //Update Command 
                                isSuccessed =  UpdateCommand(command, conn, reasonCode);                        

                                //Log Process Result                    
                                if (isSuccessed)
                                {
                                    _logger.Info(String.Format("Process Device Get Command successed with '{0}' Device Reading Record(s) saved to database. \r\n{1}\r\n{2}", device_readingVOs.Count, LogCommandDetail(command), LogDeviceDetail(deviceVO)));
                                }
                                else
                                {
                                    _logger.Error(String.Format("Process Device Get Command failed. Device connection failed. <Total number of Device Connected : \r\n{0}>", LogDeviceDetail(deviceVO)));
                                }

                            }
                            else
                            {
                                // No readings: the count of 0 is logged as success, but the
                                // command isn't updated and false is returned.
                                _logger.Info(String.Format("Process Device Get Command successed with '{0}' Device Reading Record(s) saved to database. \r\n{1}\r\n{2}", 0, LogCommandDetail(command), LogDeviceDetail(deviceVO)));
                            }

                        } // if (recordDataByte != null)
                        else
                        {
                            _logger.Error(String.Format("Process Device Get Command failed. Device connection failed. <Total number of Device Connected : \r\n{0}>", LogDeviceDetail(deviceVO)));
                        }
                    }//devicePackageByte != null
                    else
                    {
                        _logger.Error(String.Format("Process Device Get Command failed. {0}", LogCommandDetail(command)));
                    }
                }// if (serialPortController.Open())
                else
                {
                    _logger.Error(String.Format("Process Device Get Command failed. Device connection failed while getting DataPacket. <Total number of Device Connected : \r\n{0}>", LogDeviceDetail(deviceVO)));
                }

                // Runs on every path, including when Open failed.
                serialPortController.Close();

                return isSuccessed;
            
        }

        /// <summary>
        /// Always returns true; the outcome shows only in the command record, the device row and
        /// the log.
        /// </summary>
        public override bool processDeviceSetCommand(SQLiteConnection conn, CommandVO command)
        {
            
                    _logger.Info(String.Format("Process Device Set Command Started. \r\n{0}", LogCommandDetail(command)));
                    
                    //Initialize    
                    bool isSuccessed =false;
                    DL140THObj obj = new DL140THObj();
                    DeviceVO deviceVO = null;
                    DeviceDAO deviceDAO = new DeviceDAO(conn);
                    DL140SPController serialPortController = new DL140SPController();
                    
                    //Get Device to config
                    deviceVO = deviceDAO.Get(command.Device_id);
                    serialPortController.Init(deviceVO.Device_com_id);
                    if (serialPortController.Open())
                    {

                        // just try to wait a while here because the daq device can still working when start saving data
                        System.Threading.Thread.Sleep(500);
                        // Windows Forms messages are pumped during the pause, so this must run
                        // where a message loop is allowed.
                        Application.DoEvents();
                        // Set Device Setting 
                        obj.DL140THData = JsonConvert.DeserializeObject<DL140THType>(command.Command);

                        // SET writes the full packet built from the settings; SETTIME sends only
                        // RecordDate.
                        if (command.Command_type == "SET")
                        {
                            isSuccessed = serialPortController.SetSetting(obj.ToPacketByte());
                        }
                        else
                        {
                            isSuccessed = serialPortController.SetTime(obj.DL140THData.RecordDate);
                        }
                        serialPortController.Close();

                        _logger.Info(String.Format("isValid = {0}", isSuccessed));
                        
                    }

                    //Log Process Result                    
                    if (isSuccessed)
                    {
                        // Update Command 
                        isSuccessed = UpdateCommand(command, conn);

                        // Update Device 
                        if (isSuccessed && !String.IsNullOrEmpty(command.Command))
                        {
                            // The device row is updated from the command JSON only after the
                            // command itself was marked done.
                            isSuccessed = UpdateDevice(command.Command, deviceVO.Device_alias, deviceVO, conn);                            

                            if (isSuccessed)
                            {
                                _logger.Info(String.Format("Process Device Set Command successed with Device Update successed. \r\n{0}\r\n{1}", LogCommandDetail(command), LogDeviceDetail(deviceVO)));
                            }
                            else
                            {
                                _logger.Error(String.Format("Process Device Set Command successed with Device Update failed. \r\n{0}\r\n{1}", LogCommandDetail(command), LogDeviceDetail(deviceVO)));
                            }
                        }
                        else
                        {
                            _logger.Error(String.Format("Process Device Set Command failed. \r\n{0}\r\n{1}", LogCommandDetail(command), LogDeviceDetail(deviceVO)));
                        }
                        
                    } // End if (isSuccessed)

                    else
                    {
                        // Reached both when the port failed to open and when the device rejected
                        // the write; the command stays un-updated.
                        _logger.Error(String.Format("Process Device Set Command failed. Device connection failed. <Total number of Device Connected : \r\n{0}>", LogDeviceDetail(deviceVO)));
                    }

                    return true;
                
            
        }
      
        
        #region Device Functions
        /// <summary>
        /// Copies the port's ArrayList into a byte array, converting each element with
        /// Convert.ToByte, which throws for values outside 0 to 255. A null or empty list returns
        /// null.
        /// </summary>
        private byte[] GetDeviceSetting(DL140SPController serialPortController)
        {
            ArrayList packetData = serialPortController.GetSetting();

            if (packetData != null && packetData.Count > 0)
            {
                byte[] data = new byte[packetData.Count];

                for (int i = 0; i <= packetData.Count - 1; i++)
                {
                    data[i] = Convert.ToByte(packetData[i]);
                }

                return data;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Same conversion as GetDeviceSetting for the record bytes; dataSize is the count derived
        /// from the settings packet.
        /// </summary>
        private byte[] GetDeviceData(int dataSize, DL140SPController serialPortController)
        {
            ArrayList packetData = serialPortController.GetDeviceData(dataSize);

            if (packetData != null && packetData.Count > 0)
            {
                byte[] data = new byte[packetData.Count];

                for (int i = 0; i <= packetData.Count - 1; i++)
                {
                    data[i] = Convert.ToByte(packetData[i]);
                }

                return data;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Acts only on a command whose Result is 0. It returns the written settings on success, or
        /// null when the write fails or the command was already handled.
        /// </summary>
        private DL140THType SetDeviceSetting(int hUSBDevice, CommandVO commandVO, DL140SPController serialPortController)
        {
            DL140THObj obj = new DL140THObj();

            if (commandVO.Result == 0)
            {
                byte[] data = null;
                bool isValid = false;

                //Read command Command and write into the device
                obj.DL140THData = JsonConvert.DeserializeObject<DL140THType>(commandVO.Command);
                data = obj.ToPacketByte();

                isValid = serialPortController.SetSetting(data);

                if (isValid == true)
                {
                    return obj.DL140THData;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }

           
        }

        #endregion
    }


}
