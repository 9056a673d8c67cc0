/*
 * Packs a DL171AType configuration into the fixed binary layout of DL171AStruct, unpacks such
 * bytes back into the structure, and turns a downloaded log buffer into timestamped reading
 * records. ToPacketByte calls DL171AType.ToStruct and then copies the structure into a pinned byte
 * array. GetStructFromData does the reverse copy. GetDevice_readingVOs needs DL171AData to be set
 * first, because it takes the start time and the sample spacing from it.
 */
using System;
using System.Collections.Generic;
using DMSShare;
using DMSShare.Data.VO;
using System.IO;
using System.Runtime.InteropServices;

namespace DMSShare.Device.DataLogger
{
    public class DL171AObj
    {
        public const string Object_Type = "DL171AType";
        private DL171AType dl171adata;
        public DL171AType DL171AData
        {
            get { return dl171adata; }
            set { dl171adata = value; }
        }

        /// <summary>
        /// The buffer length comes from Marshal.SizeOf, so it follows the marshalled layout of
        /// DL171AStruct, including its 16-byte name buffer. Pinning keeps the array in place while
        /// StructureToPtr writes into it.
        /// </summary>
        public byte[] ToPacketByte()
        {
            DL171AStruct data = this.DL171AData.ToStruct();
            try
            {
                byte[] packsBuf = new byte[Marshal.SizeOf(data)];
                System.Runtime.InteropServices.GCHandle gch = System.Runtime.InteropServices.GCHandle.Alloc(packsBuf, System.Runtime.InteropServices.GCHandleType.Pinned);
                Marshal.StructureToPtr(data, gch.AddrOfPinnedObject(), false);

                gch.Free();
                return packsBuf;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public DL171AStruct GetStructFromData(byte[] data)
        {
            // The array must hold at least Marshal.SizeOf(DL171AStruct) bytes, since the structure
            // is read straight from its pinned address.
            System.Runtime.InteropServices.GCHandle gch = System.Runtime.InteropServices.GCHandle.Alloc(data, System.Runtime.InteropServices.GCHandleType.Pinned);
            DL171AStruct theStruct = (DL171AStruct)Marshal.PtrToStructure(gch.AddrOfPinnedObject(), typeof(DL171AStruct));
            gch.Free();

            return theStruct;
        }

        public List<Device_readingVO> GetDevice_readingVOs(byte[] m_LogBuf, DeviceVO deviceVO, int totalData)
        {

            List<Device_readingVO> vos = new List<Device_readingVO>();
            DateTime now = this.DL171AData.CurrentTime;
            MemoryStream ms = new MemoryStream();
            BinaryWriter bw = new BinaryWriter(ms);
            bw.Write(m_LogBuf);
            bw.Flush();
            ms.Seek(0, SeekOrigin.Begin);

            // Each sample takes two bytes, low byte first, read as an unsigned value and divided
            // by 1000: bytes 0x10, 0x27 give 10000, so 10.0. The first sample is stamped with
            // CurrentTime and each next one SampleRate seconds later. If the buffer runs short,
            // Read leaves the unfilled bytes at zero.
            for (int i = 0; i < totalData; i++)
            {
                byte[] data = new byte[2];
                ms.Read(data, 0, 2);
                Device_readingVO vo = new Device_readingVO() { Device_id = deviceVO.Device_id, Download_time = now, Record_time = now, Col1_reading = ((data[1] << 8) & 0xFF00 | (data[0] & 0xFF))/(double)1000};
                vos.Add(vo);
                now = now.AddSeconds(DL171AData.SampleRate);
            }
            bw.Close();
            return vos;
        }

    }

    /// <summary>
    /// The field order and sizes here set the packet layout used by ToPacketByte and
    /// GetStructFromData. The fixed name buffer is why the struct is unsafe.
    /// </summary>
    public unsafe struct DL171AStruct
    {

        public System.Int32 PacketHead; // 206
        public System.Int32 sample_num_total; // sample total number;  30, 50, 100, 500, 1000, 2000, 4000, 6000, 8000, 10000, 12000, 14000, 16000, 18000, 32000  ≤ 32000
        public System.Int32 sample_num_current; // sample current number
        public System.Int32 sample_interval; // 1~3600s
      
        public System.Int32 year; // 2013-2100
        public System.Single low_alarm1; // -40000~40000 ℃ or ℉ 
        public System.Single high_alarm1; // -40000~40000 ℃ or ℉ 

        public byte month; // 1~12
        public byte day; // 1~31
        public byte hour; // 0-23
        public byte minute; // 0-59
        public byte second; // 0-59
        public byte logging_type; // 0:Post configurated, 1:Instant
        /// <summary>
        /// Holds the LED settings packed by ToStruct: the flash cycle in bits 0 to 4, a sample-rate
        /// step in bits 5 and 6, and flashing on or off in bit 7.
        /// </summary>
        public byte PacketType;
        public fixed byte logging_name[16]; // logging_name
        /// <summary>
        /// Carries the mode: ToStruct writes 0x01 for Manual and 0x02 for Instant.
        /// </summary>
        public byte notused;
      
        public System.Single low_alarm2; // -40000~40000 ℃ or ℉ 
        public System.Single high_alarm2; // -40000~40000 ℃ or ℉ 

        public System.Int32 PacketEnd; // 206
    }
}
