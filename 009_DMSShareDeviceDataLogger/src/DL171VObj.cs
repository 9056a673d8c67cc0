/*
 * Turns logger settings into a fixed-layout byte packet, turns such a packet back into a struct,
 * and decodes a downloaded log buffer into timestamped reading records. Packing runs
 * DL171VData.ToStruct and then marshals the struct into a byte array, and unpacking does the
 * reverse. Decoding takes DL171VData's CurrentTime as the start time and its SampleRate to space
 * the records, so DL171VData must be set before calling ToPacketByte or GetDevice_readingVOs.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using DMSShare.Data.VO;
using System.IO;

namespace DMSShare.Device.DataLogger
{
    public class DL171VObj
    {
        public const string Object_Type = "DL171VType";
        private DL171VType _DL171VData;
        public DL171VType DL171VData
        {
            get { return _DL171VData; }
            set { _DL171VData = value; }
        }
        public byte[] ToPacketByte()
        {
            DL171VStruct tempStruct = DL171VData.ToStruct();
            try
            {
                // The array is sized to the marshalled struct and pinned so StructureToPtr can
                // write the struct's bytes straight into it; the handle is freed before returning.
                byte[] data = (byte[])(Array.CreateInstance(typeof(byte), Marshal.SizeOf(tempStruct)));
                GCHandle handle = GCHandle.Alloc(data, GCHandleType.Pinned);
                Marshal.StructureToPtr(tempStruct, handle.AddrOfPinnedObject(), false);
                handle.Free();
                return data;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public DL171VStruct GetStructFromData(byte[] data)
        {
            // Reads one struct's worth of bytes from the start of data, so data is expected to
            // hold at least that many bytes.
            GCHandle handle = GCHandle.Alloc(data, GCHandleType.Pinned);
            var m_DL171VStruct = (DL171VStruct)Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(DL171VStruct));
            handle.Free();
            return m_DL171VStruct;
        }
        public List<Device_readingVO> GetDevice_readingVOs(byte[] m_LogBuf ,DeviceVO deviceVO,int totalData)
        {
            var resultList = new List<Device_readingVO>();
            var currentTime = this.DL171VData.CurrentTime;

            MemoryStream streamData = new MemoryStream();
            BinaryWriter oBinaryWriter = new BinaryWriter(streamData);
            oBinaryWriter.Write(m_LogBuf);
            oBinaryWriter.Flush();

            streamData.Seek(0, SeekOrigin.Begin);
            int count = 0;
            Console.WriteLine("Total Record: " + totalData);
            for (int i = 0; i < totalData; i++)
            {
                byte[] tempBuffer = new byte[2];
                streamData.Read(tempBuffer, 0, 2);
                // In 2.5 ms mode, count holds elapsed microseconds: count/1000 gives whole
                // milliseconds and count%1000 the remainder, so the second record falls 2 ms plus
                // 500 microseconds after the start. With a nonzero SampleRate, count stays 0 and
                // currentTime itself moves on.
                var reading_time = currentTime.AddMilliseconds((double)(count / 1000));

                // Readings are little-endian unsigned 16-bit values scaled by 1/1000, so bytes
                // 0x10, 0x27 give 10000, stored as 10.0.
                var deviceReadingVO = new Device_readingVO
                {
                    Device_id = deviceVO.Device_id,
                    Download_time = currentTime,
                    Record_time = reading_time,
                    Record_time_microsec = (count % 1000),
                    Col1_reading = ((((int)tempBuffer[1] << 8) & 0xFF00) | (tempBuffer[0] & 0xff)) / 1000.0
                };
                resultList.Add(deviceReadingVO);
                if (this.DL171VData.SampleRate != 0)
                    currentTime = currentTime.AddSeconds(this.DL171VData.SampleRate);
                else
                    count += 2500;
            }
            oBinaryWriter.Close();

            return resultList;
        }
    }
}
