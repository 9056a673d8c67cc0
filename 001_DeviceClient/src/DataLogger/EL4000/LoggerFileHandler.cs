/*
 * Scans one folder for .txt and .bin files and sorts each file by its leading bytes: a three-byte
 * signature marks a data file and a five-byte signature marks an info file. Data files are parsed
 * by DataFileHandler and kept in ListDFH, ordered by the start time of their first segment. Info
 * files are parsed by InfoFileHandler and kept in ListIFH, ordered by LoggerID with no duplicate
 * IDs. ProcessFile clears both lists first, so they only ever hold the result of the last call.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

using System.Collections.Generic;
using Infragistics.Win.Misc;
using DMSShare.Device;
using DMSShare.Device.DataLogger;
using System.Data.SQLite;
using System.IO;

namespace DeviceClient.DataLogger.EL4000
{
    ////////////////////////////////////////////////////////////////
    //
    //讀取一個資料夾裡全部的Data File和Info File
    //
    ////////////////////////////////////////////////////////////////
    public class LoggerFileHandler
    {
        bool bDebugMode = true;

        //存放全部讀取後的Data
        public System.Collections.Generic.List<DataFileHandler> ListDFH = new System.Collections.Generic.List<DataFileHandler>(); //存放全部DataFileHandler
        //存放全部讀取後的Information
        public System.Collections.Generic.List<InfoFileHandler> ListIFH = new System.Collections.Generic.List<InfoFileHandler>(); //存放全部InfoFileHandler


        /// <summary>
        /// FileName is a folder path. The method returns true only when at least one file carried
        /// the info signature and no file hit an end-of-stream error. Any exception that the
        /// per-file catch does not handle makes the whole call return false, and the lists are left
        /// partly filled.
        /// </summary>
        public bool ProcessFile(string FileName)
        {
            try
            {

                //清除所有資料
                ListDFH.Clear();
                // Clearing here is what makes each call replace the earlier results instead of
                // adding to them.
                ListIFH.Clear();

                //取出在FileName路徑裡的所有檔案
                System.IO.DirectoryInfo DirInfo = new DirectoryInfo(FileName);
                FileInfo[] file_list = DirInfo.GetFiles("*.txt");
                FileInfo[] file_list_bin = DirInfo.GetFiles("*.bin");
                // The .txt files come first, then the .bin files. The extension only selects
                // candidates; the file's own bytes decide how it is treated.
                FileInfo[] file_list_sum = new FileInfo[file_list.Length + file_list_bin.Length];

                file_list.CopyTo(file_list_sum, 0);
                file_list_bin.CopyTo(file_list_sum, file_list.Length);

                bool tempbool = false;
                bool bHaveInformation = false;
                foreach (FileInfo file in file_list_sum)
                {
                    Boolean CanOpenFile = true;
                    // Errors are handled per file: an IOException skips just that file, and an
                    // EndOfStreamException is recorded so the final result becomes false.
                    try
                    {
                        FileStream FileStream = new FileStream(file.FullName, FileMode.Open, FileAccess.Read);
                        BinaryReader Reader = new BinaryReader(FileStream);
                        byte[] tempByte = new byte[5];
                        //try read first 3 byte
                        if (CanOpenFile && FileStream.Length > 3)
                        {
                            //try read first 3 byte
                            tempByte[0] = Reader.ReadByte();
                            tempByte[1] = Reader.ReadByte();
                            tempByte[2] = Reader.ReadByte();
                            if (tempByte[0] == 224 && tempByte[1] == 197 && tempByte[2] == 234)
                            {
                                // The file is closed before its handler reopens it by path.
                                Reader.Close();
                                FileStream.Close();

                                //This file is a data file
                                DataFileHandler ProcessResult = new DataFileHandler();
                                if (ProcessResult.ProcessDataFile(file.FullName))
                                {
                                    // This is an insertion sort on the first segment's start time,
                                    // to the minute. index counts the compared entries that are
                                    // not later than the new one. Example: existing starts 10:00
                                    // and 12:00, new 11:00: ic=0 gives index=1; ic=1 finds 11:00 <
                                    // 12:00, keeps index=1 and ends the loop, so the new entry
                                    // lands between them. An equal time goes after the existing
                                    // entry. Entries with no segments are not compared.
                                    int tempCompare = ListDFH.Count;
                                    int index = 0;
                                    for (int ic = 0; ic < tempCompare; ic++)
                                    {
                                        if (ListDFH[ic].DataSegments.Count != 0 && ProcessResult.DataSegments.Count != 0)
                                        {
                                            DataSegmentInfo info1 = ProcessResult.DataSegments[0];
                                            DataSegmentInfo info2 = ListDFH[ic].DataSegments[0];

                                            // An invalid date field makes this constructor throw.
                                            // That exception reaches the outer catch, and the
                                            // whole call returns false.
                                            DateTime dtime1 = new DateTime(info1.Year, info1.Month, info1.Day, info1.Hour, info1.Minute, 0);
                                            DateTime dtime2 = new DateTime(info2.Year, info2.Month, info2.Day, info2.Hour, info2.Minute, 0);

                                            if (dtime1 < dtime2)
                                            {
                                                index = ic;
                                                ic = tempCompare;
                                            }
                                            else
                                            {
                                                index++;
                                            }
                                        }
                                    }

                                    ListDFH.Insert(index, ProcessResult);
                                }
                            }
                            else if (FileStream.Length > 5)
                            {
                                tempByte[3] = Reader.ReadByte();
                                tempByte[4] = Reader.ReadByte();
                                if (tempByte[0] == 73 && tempByte[1] == 78 && tempByte[2] == 70 && tempByte[3] == 79 && tempByte[4] == 58)
                                {
                                    Reader.Close();
                                    FileStream.Close();

                                    //This file is a info file
                                    InfoFileHandler InfoProcessResult = new InfoFileHandler();
                                    if (InfoProcessResult.ProcessInfoFile(file.FullName))
                                    {
                                        // ListIFH is kept ascending by LoggerID. index starts at
                                        // the count, so by default the entry is appended. Example:
                                        // IDs 3 and 7, new 5: ic=1 sees 7 > 5, so index=1. A
                                        // repeated ID sets -1, which keeps the first file loaded
                                        // and drops the new one.
                                        int compareCount = ListIFH.Count;
                                        int index = compareCount;
                                        for (int ic = 0; ic < compareCount; ic++)
                                        {
                                            if (ListIFH[ic].LoggerID == InfoProcessResult.LoggerID)
                                            {
                                                index = -1;
                                                ic = compareCount;
                                            }
                                            else if (ListIFH[ic].LoggerID > InfoProcessResult.LoggerID)
                                            {
                                                index = ic;
                                                ic = compareCount;
                                            }
                                        }

                                        if (index != -1)
                                        {
                                            ListIFH.Insert(index, InfoProcessResult);
                                        }
                                    }

                                    // This is set on the signature alone, even when
                                    // ProcessInfoFile returned false.
                                    bHaveInformation = true;
                                }
                                else
                                {
                                    Reader.Close();
                                    FileStream.Close();
                                }
                            }
                        }
                    }
                    catch (System.IO.EndOfStreamException Ex)
                    {
                        tempbool = true;
                        MessageBox.Show("{0}ERROR!ERROR(#125)", Ex.GetType().Name);
                    }
                    catch (System.IO.IOException)
                    {
                        CanOpenFile = false;
                    }


                }



                // Data files alone are not enough; the folder must include an info file.
                if (bHaveInformation == false)
                {
                    return false;
                }
                if (tempbool)
                {

                    MessageBox.Show("ERROR!ERROR(#126)" + ListDFH.Count.ToString());
                    return false;
                }
            }
            catch
            {
                return false;
            }


            return true;
        }
    }
}
