/*
 * Parses a binary data-logger file into a list of measurement segments and derives a logger ID
 * from the file name. ProcessDataFile reads every byte into memory, then scans for a three-byte
 * header marker, five date/time bytes, and then five-byte voltage/current/power-factor records. A
 * segment ends at the next header or at a four-byte 0xFF terminator. Results are left in the
 * public DataSegments and LoggerID fields. Errors are reported through message boxes and a false
 * return.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

using DeviceClient.Util;

using log4net;

namespace DeviceClient.DataLogger.EL4000
{
    public class DataFileHandler
    {
        private ILog _logger = LoggerManager.Instance().GetLogger(typeof(DataFileHandler));

        /// <summary>
        /// Stays false in the shown code, so DebugMessage shows nothing unless this is changed.
        /// </summary>
        private bool bDebugMode = false;

        /// <summary>
        /// Emptied and refilled on each ProcessDataFile call once the logger ID check passes.
        /// </summary>
        public List<DataSegmentInfo> DataSegments = new List<DataSegmentInfo>();
        public int LoggerID = -1;

        public void DebugMessage( string s )
        {
            if( bDebugMode )
            {
                MessageBox.Show( s );
            }
        }

        public bool ProcessDataFile(string FileName)
        {
            _logger.Info("Filename = " + FileName);
            // A file name shorter than 12 characters makes Substring throw before any check runs.
            string str = FileName.Substring(FileName.Length - 12).ToLower();
            _logger.Info("str = " + str);
            // The letter 12 characters from the end maps to an index from 'a'; for example, a name
            // ending "c1234567.bin" gives 2. Digits and other characters below 'a' give a negative
            // value and are rejected.
            LoggerID = (char)str[0] - 'a';
            _logger.Info("Logger ID = " + LoggerID);
            if( LoggerID < 0 )
            {
                _logger.Info("ERROR!ERROR(#120)");
                MessageBox.Show( "ERROR!ERROR(#120)" );
                return false;
            }

            DataSegments.Clear();

            FileStream fs = new FileStream(FileName, FileMode.Open, FileAccess.Read);
            BinaryReader BRead = new BinaryReader(fs);
            List<int> data = new List<int>();
            bool FileError = false;

            int index = 0;
            long length = 0;
            DebugMessage(FileName);
            try
            {
                // BinaryReader.ReadByte returns a byte and throws at end of stream, so this loop
                // ends through the catch below.
                int FileElement = BRead.ReadByte();
                while (FileElement != -1)
                {
                    data.Add(FileElement);
                    FileElement = BRead.ReadByte();
                }
            }
            catch (EndOfStreamException)
            {
            }
            BRead.Close();
            fs.Close();

            length = data.Count;
            try
            {
                // An empty file skips this loop and returns true with no segments.
                while (index < length)
                {
                    int V8 = data[index];
                    // Near the end of the data these lookahead reads can run past the list and
                    // throw ArgumentOutOfRangeException, which is caught below and makes the
                    // method return false.
                    int V0 = data[index + 1];
                    int A8 = data[index + 2];
                    int A0 = data[index + 3];
                    if (V8 == 0xE0 && V0 == 0xC5 && A8 == 0xEA)
                    {
                        // Skips only the three marker bytes, so the fourth byte read above is
                        // taken as the month.
                        index += 3;
                        DataSegmentInfo DS = new DataSegmentInfo();
                        DS.Voltage.Clear();
                        DS.Current.Clear();
                        DS.PowerFactor.Clear();
                        DS.Month = data[index++];
                        DS.Day = data[index++];
                        DS.Year = 2000 + data[index++];
                        DS.Hour = data[index++];
                        DS.Minute = data[index++];

                        bool DataSegmentEnd = false;
                        while (!DataSegmentEnd)
                        {
                            V8 = data[index];
                            V0 = data[index + 1];
                            A8 = data[index + 2];
                            A0 = data[index + 3];
                            if (V8 == 0xE0 && V0 == 0xC5 && A8 == 0xEA)
                            {
                                // The index is not advanced, so the outer loop reads this same
                                // header again and starts the next segment from it.
                                DataSegments.Add(DS);
                                DataSegmentEnd = true;
                            }
                            else if (V8 == 0xFF && V0 == 0xFF && A8 == 0xFF && A0 == 0xFF)
                            {
                                DataSegments.Add(DS);
                                DataSegmentEnd = true;
                                index += 4;
                                if (index != length)
                                {
                                    // The terminator ends all parsing, and any bytes after it are
                                    // ignored.
                                    index = (int)length;
                                }
                            }
                            else
                            {
                                // The value is big-endian, tenths for voltage and thousandths for
                                // current. For example, bytes 08 FC give 2300/10 = 230.0, bytes 01
                                // F4 give 500/1000 = 0.5, and a power-factor byte of 95 gives
                                // 0.95.
                                double VO = ((V8 << 8) + V0) / 10.0;
                                double AM = ((A8 << 8) + A0) / 1000.0;
                                double PF = data[index + 4] / 100.0;
                                DS.Voltage.Add(VO);
                                DS.Current.Add(AM);
                                DS.PowerFactor.Add(PF);
                                index += 5;
                            }
                        }
                    }
                    else
                    {
                        // Data that does not start with a header stops the parse, but the method
                        // still returns true.
                        MessageBox.Show("ERROR!ERROR(#121)");
                        index = (int)length;
                    }
                }
            }
            catch (ArgumentOutOfRangeException ex)
            {
                MessageBox.Show("ERROR!ERROR(#122)" + ex.Message);
                FileError = true;
            }
            if (FileError)
            {
                return false;
            }
            return true;
        }
    }
}
