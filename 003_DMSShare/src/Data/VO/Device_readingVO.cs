/*
 * Carries one timed reading from a device: the device id, a record time with a separate decimal
 * microsecond part, a download time and sixty numbered double columns. Each column can be reached
 * in two ways: through its own ColN_reading property, or by number through getReading and
 * setReading, which switch on the column number to the same backing field. A write made one way is
 * therefore seen the other way. Clone builds a new instance from the current field values. Every
 * field is a value type, so the copy shares no state with the source.
 */
using System;
using DMSShare.Util;

namespace DMSShare.Data.VO
{
    /// <summary>
    /// No constructor is declared, so a new instance has device id 0, both times DateTime.MinValue,
    /// a microsecond part of 0 and every column 0.0 until it is set.
    /// </summary>
    public class Device_readingVO
    {
        /// <summary>
        /// Device id of the reading; 0 until set, and Clone carries it over as is.
        /// </summary>
        private long _device_id;
        /// <summary>
        /// Record time at whole DateTime precision; the finer part is kept in the separate decimal
        /// field, not folded into this value.
        /// </summary>
        private DateTime _record_time;
        /// <summary>
        /// Backing field spelled _record_time_mircosec while its property is Record_time_microsec,
        /// so search for both spellings when renaming. Being decimal, a fraction such as 12.5 is
        /// held exactly rather than as a binary approximation.
        /// </summary>
        private decimal _record_time_mircosec;
        /// <summary>
        /// Download time is independent of the record time; nothing here orders or compares the
        /// two.
        /// </summary>
        private DateTime _download_time;
        /// <summary>
        /// Column 1 has a second role: getReading returns this field for any column number outside
        /// 1–60.
        /// </summary>
        private double _col1_reading;
        /// <summary>
        /// Columns 2 to 60 are plain doubles numbered to match the switch cases in getReading and
        /// setReading. A column never written reads back 0.0, the same as a measured zero.
        /// </summary>
        private double _col2_reading;
        private double _col3_reading;
        private double _col4_reading;
        private double _col5_reading;
        private double _col6_reading;
        private double _col7_reading;
        private double _col8_reading;
        private double _col9_reading;
        private double _col10_reading;
        private double _col11_reading;
        private double _col12_reading;
        private double _col13_reading;
        private double _col14_reading;
        private double _col15_reading;
        private double _col16_reading;
        private double _col17_reading;
        private double _col18_reading;
        private double _col19_reading;
        /// <summary>
        /// Column 20 closes the second block of ten; the blocks only group the cases visually and
        /// change nothing.
        /// </summary>
        private double _col20_reading;
        private double _col21_reading;
        private double _col22_reading;
        private double _col23_reading;
        private double _col24_reading;
        private double _col25_reading;
        private double _col26_reading;
        private double _col27_reading;
        private double _col28_reading;
        private double _col29_reading;
        private double _col30_reading;
        private double _col31_reading;
        private double _col32_reading;
        private double _col33_reading;
        private double _col34_reading;
        private double _col35_reading;
        private double _col36_reading;
        private double _col37_reading;
        private double _col38_reading;
        private double _col39_reading;
        /// <summary>
        /// Like every column, this field is reached from four places: its property, its getReading
        /// case, its setReading case and its line in Clone.
        /// </summary>
        private double _col40_reading;
        private double _col41_reading;
        private double _col42_reading;
        private double _col43_reading;
        private double _col44_reading;
        private double _col45_reading;
        private double _col46_reading;
        private double _col47_reading;
        private double _col48_reading;
        private double _col49_reading;
        private double _col50_reading;
        private double _col51_reading;
        private double _col52_reading;
        private double _col53_reading;
        private double _col54_reading;
        private double _col55_reading;
        private double _col56_reading;
        private double _col57_reading;
        private double _col58_reading;
        private double _col59_reading;
        /// <summary>
        /// Highest column. Adding a 61st needs a new field, property, case in both switches and
        /// line in Clone; until then getReading(61) falls back to column 1 and setReading(61, v)
        /// does nothing.
        /// </summary>
        private double _col60_reading;




        /// <summary>
        /// Plain pass-through with no check; 0 or a negative id is stored as given.
        /// </summary>
        public long Device_id
        {
            get
            {
                return _device_id;
            }
            set
            {
                _device_id = value;
            }
        }

        /// <summary>
        /// Accepts any DateTime, including one with Kind Local or Utc; no conversion is made on the
        /// way in or out.
        /// </summary>
        public DateTime Record_time
        {
            get
            {
                return _record_time;
            }
            set
            {
                _record_time = value;
            }
        }

        /// <summary>
        /// Reads and writes _record_time_mircosec. No range is enforced, so a negative value or one
        /// past a second's worth of microseconds is kept as given.
        /// </summary>
        public decimal Record_time_microsec
        {
            get
            {
                return _record_time_mircosec;
            }
            set
            {
                _record_time_mircosec = value;
            }
        }

        /// <summary>
        /// Plain pass-through; when never set it stays DateTime.MinValue, and Clone copies that
        /// value too.
        /// </summary>
        public DateTime Download_time
        {
            get
            {
                return _download_time;
            }
            set
            {
                _download_time = value;
            }
        }

        /// <summary>
        /// Same storage as getReading(1) and setReading(1, v). It is also what getReading returns
        /// for out-of-range columns, so a value written here shows up, for example, for
        /// getReading(0).
        /// </summary>
        public double Col1_reading
        {
            get
            {
                return _col1_reading;
            }
            set
            {
                _col1_reading = value;
            }
        }

        /// <summary>
        /// Same storage as getReading(2) and setReading(2, v); each ColN_reading property below
        /// matches column N in the same way.
        /// </summary>
        public double Col2_reading
        {
            get
            {
                return _col2_reading;
            }
            set
            {
                _col2_reading = value;
            }
        }

        public double Col3_reading
        {
            get
            {
                return _col3_reading;
            }
            set
            {
                _col3_reading = value;
            }
        }

        public double Col4_reading
        {
            get
            {
                return _col4_reading;
            }
            set
            {
                _col4_reading = value;
            }
        }

        public double Col5_reading
        {
            get
            {
                return _col5_reading;
            }
            set
            {
                _col5_reading = value;
            }
        }

        public double Col6_reading
        {
            get
            {
                return _col6_reading;
            }
            set
            {
                _col6_reading = value;
            }
        }

        public double Col7_reading
        {
            get
            {
                return _col7_reading;
            }
            set
            {
                _col7_reading = value;
            }
        }

        public double Col8_reading
        {
            get
            {
                return _col8_reading;
            }
            set
            {
                _col8_reading = value;
            }
        }

        public double Col9_reading
        {
            get
            {
                return _col9_reading;
            }
            set
            {
                _col9_reading = value;
            }
        }

        /// <summary>
        /// Col10_reading is the last of the first block of ten cases; getReading(10) and this
        /// getter return the same field.
        /// </summary>
        public double Col10_reading
        {
            get
            {
                return _col10_reading;
            }
            set
            {
                _col10_reading = value;
            }
        }

        public double Col11_reading
        {
            get
            {
                return _col11_reading;
            }
            set
            {
                _col11_reading = value;
            }
        }

        public double Col12_reading
        {
            get
            {
                return _col12_reading;
            }
            set
            {
                _col12_reading = value;
            }
        }

        public double Col13_reading
        {
            get
            {
                return _col13_reading;
            }
            set
            {
                _col13_reading = value;
            }
        }

        public double Col14_reading
        {
            get
            {
                return _col14_reading;
            }
            set
            {
                _col14_reading = value;
            }
        }

        public double Col15_reading
        {
            get
            {
                return _col15_reading;
            }
            set
            {
                _col15_reading = value;
            }
        }

        public double Col16_reading
        {
            get
            {
                return _col16_reading;
            }
            set
            {
                _col16_reading = value;
            }
        }

        public double Col17_reading
        {
            get
            {
                return _col17_reading;
            }
            set
            {
                _col17_reading = value;
            }
        }

        public double Col18_reading
        {
            get
            {
                return _col18_reading;
            }
            set
            {
                _col18_reading = value;
            }
        }

        public double Col19_reading
        {
            get
            {
                return _col19_reading;
            }
            set
            {
                _col19_reading = value;
            }
        }

        /// <summary>
        /// Col20_reading maps to case 20, the end of the second visual block in both switches.
        /// </summary>
        public double Col20_reading
        {
            get
            {
                return _col20_reading;
            }
            set
            {
                _col20_reading = value;
            }
        }

        public double Col21_reading
        {
            get
            {
                return _col21_reading;
            }
            set
            {
                _col21_reading = value;
            }
        }

        public double Col22_reading
        {
            get
            {
                return _col22_reading;
            }
            set
            {
                _col22_reading = value;
            }
        }

        public double Col23_reading
        {
            get
            {
                return _col23_reading;
            }
            set
            {
                _col23_reading = value;
            }
        }

        public double Col24_reading
        {
            get
            {
                return _col24_reading;
            }
            set
            {
                _col24_reading = value;
            }
        }

        public double Col25_reading
        {
            get
            {
                return _col25_reading;
            }
            set
            {
                _col25_reading = value;
            }
        }

        public double Col26_reading
        {
            get
            {
                return _col26_reading;
            }
            set
            {
                _col26_reading = value;
            }
        }

        public double Col27_reading
        {
            get
            {
                return _col27_reading;
            }
            set
            {
                _col27_reading = value;
            }
        }

        public double Col28_reading
        {
            get
            {
                return _col28_reading;
            }
            set
            {
                _col28_reading = value;
            }
        }

        public double Col29_reading
        {
            get
            {
                return _col29_reading;
            }
            set
            {
                _col29_reading = value;
            }
        }

        /// <summary>
        /// Col30_reading pairs with case 30; setReading(30, 4.2) followed by reading this property
        /// gives 4.2.
        /// </summary>
        public double Col30_reading
        {
            get
            {
                return _col30_reading;
            }
            set
            {
                _col30_reading = value;
            }
        }

        public double Col31_reading
        {
            get
            {
                return _col31_reading;
            }
            set
            {
                _col31_reading = value;
            }
        }

        public double Col32_reading
        {
            get
            {
                return _col32_reading;
            }
            set
            {
                _col32_reading = value;
            }
        }

        public double Col33_reading
        {
            get
            {
                return _col33_reading;
            }
            set
            {
                _col33_reading = value;
            }
        }

        public double Col34_reading
        {
            get
            {
                return _col34_reading;
            }
            set
            {
                _col34_reading = value;
            }
        }

        public double Col35_reading
        {
            get
            {
                return _col35_reading;
            }
            set
            {
                _col35_reading = value;
            }
        }

        public double Col36_reading
        {
            get
            {
                return _col36_reading;
            }
            set
            {
                _col36_reading = value;
            }
        }

        public double Col37_reading
        {
            get
            {
                return _col37_reading;
            }
            set
            {
                _col37_reading = value;
            }
        }

        public double Col38_reading
        {
            get
            {
                return _col38_reading;
            }
            set
            {
                _col38_reading = value;
            }
        }

        public double Col39_reading
        {
            get
            {
                return _col39_reading;
            }
            set
            {
                _col39_reading = value;
            }
        }

        /// <summary>
        /// Col40_reading ends the fourth block; it is copied by Clone with the others, so edits to
        /// a clone's column 40 leave this one unchanged.
        /// </summary>
        public double Col40_reading
        {
            get
            {
                return _col40_reading;
            }
            set
            {
                _col40_reading = value;
            }
        }

        public double Col41_reading
        {
            get
            {
                return _col41_reading;
            }
            set
            {
                _col41_reading = value;
            }
        }

        public double Col42_reading
        {
            get
            {
                return _col42_reading;
            }
            set
            {
                _col42_reading = value;
            }
        }

        public double Col43_reading
        {
            get
            {
                return _col43_reading;
            }
            set
            {
                _col43_reading = value;
            }
        }

        public double Col44_reading
        {
            get
            {
                return _col44_reading;
            }
            set
            {
                _col44_reading = value;
            }
        }

        public double Col45_reading
        {
            get
            {
                return _col45_reading;
            }
            set
            {
                _col45_reading = value;
            }
        }

        public double Col46_reading
        {
            get
            {
                return _col46_reading;
            }
            set
            {
                _col46_reading = value;
            }
        }

        public double Col47_reading
        {
            get
            {
                return _col47_reading;
            }
            set
            {
                _col47_reading = value;
            }
        }

        public double Col48_reading
        {
            get
            {
                return _col48_reading;
            }
            set
            {
                _col48_reading = value;
            }
        }

        public double Col49_reading
        {
            get
            {
                return _col49_reading;
            }
            set
            {
                _col49_reading = value;
            }
        }

        /// <summary>
        /// Col50_reading pairs with case 50 in both switches.
        /// </summary>
        public double Col50_reading
        {
            get
            {
                return _col50_reading;
            }
            set
            {
                _col50_reading = value;
            }
        }

        public double Col51_reading
        {
            get
            {
                return _col51_reading;
            }
            set
            {
                _col51_reading = value;
            }
        }

        public double Col52_reading
        {
            get
            {
                return _col52_reading;
            }
            set
            {
                _col52_reading = value;
            }
        }

        public double Col53_reading
        {
            get
            {
                return _col53_reading;
            }
            set
            {
                _col53_reading = value;
            }
        }

        public double Col54_reading
        {
            get
            {
                return _col54_reading;
            }
            set
            {
                _col54_reading = value;
            }
        }

        public double Col55_reading
        {
            get
            {
                return _col55_reading;
            }
            set
            {
                _col55_reading = value;
            }
        }

        public double Col56_reading
        {
            get
            {
                return _col56_reading;
            }
            set
            {
                _col56_reading = value;
            }
        }

        public double Col57_reading
        {
            get
            {
                return _col57_reading;
            }
            set
            {
                _col57_reading = value;
            }
        }

        public double Col58_reading
        {
            get
            {
                return _col58_reading;
            }
            set
            {
                _col58_reading = value;
            }
        }

        public double Col59_reading
        {
            get
            {
                return _col59_reading;
            }
            set
            {
                _col59_reading = value;
            }
        }

        /// <summary>
        /// Highest numbered property; no property, field or case exists above 60.
        /// </summary>
        public double Col60_reading
        {
            get
            {
                return _col60_reading;
            }
            set
            {
                _col60_reading = value;
            }
        }

        /// <summary>
        /// Maps a column number to one backing field with a switch. For example, getReading(37)
        /// returns _col37_reading. Any number outside 1–60, such as 0, -5 or 61, falls to the
        /// default case and returns column 1's value, so a caller cannot tell an out-of-range
        /// request from a real column 1 reading by the result alone.
        /// </summary>
        public double getReading(int column)
        {
            // Each case returns directly, so no break is needed and no later case is reached.
            switch (column)
            {
                // Case numbers match the digits in the field names one for one; there is no
                // zero-based offset.
                case 1:
                    return _col1_reading;
                case 2:
                    return _col2_reading;
                case 3:
                    return _col3_reading;
                case 4:
                    return _col4_reading;
                case 5:
                    return _col5_reading;
                case 6:
                    return _col6_reading;
                case 7:
                    return _col7_reading;
                case 8:
                    return _col8_reading;
                case 9:
                    return _col9_reading;
                case 10:
                    return _col10_reading;

                // Cases 11–20 continue the same one-to-one mapping; the blank lines between groups
                // have no effect.
                case 11:
                    return _col11_reading;
                case 12:
                    return _col12_reading;
                case 13:
                    return _col13_reading;
                case 14:
                    return _col14_reading;
                case 15:
                    return _col15_reading;
                case 16:
                    return _col16_reading;
                case 17:
                    return _col17_reading;
                case 18:
                    return _col18_reading;
                case 19:
                    return _col19_reading;
                case 20:
                    return _col20_reading;


                // Cases 21–30.
                case 21:
                    return _col21_reading;
                case 22:
                    return _col22_reading;
                case 23:
                    return _col23_reading;
                case 24:
                    return _col24_reading;
                case 25:
                    return _col25_reading;
                case 26:
                    return _col26_reading;
                case 27:
                    return _col27_reading;
                case 28:
                    return _col28_reading;
                case 29:
                    return _col29_reading;
                case 30:
                    return _col30_reading;

                // Cases 31–40.
                case 31:
                    return _col31_reading;
                case 32:
                    return _col32_reading;
                case 33:
                    return _col33_reading;
                case 34:
                    return _col34_reading;
                case 35:
                    return _col35_reading;
                case 36:
                    return _col36_reading;
                case 37:
                    return _col37_reading;
                case 38:
                    return _col38_reading;
                case 39:
                    return _col39_reading;
                case 40:
                    return _col40_reading;


                // Cases 41–50.
                case 41:
                    return _col41_reading;
                case 42:
                    return _col42_reading;
                case 43:
                    return _col43_reading;
                case 44:
                    return _col44_reading;
                case 45:
                    return _col45_reading;
                case 46:
                    return _col46_reading;
                case 47:
                    return _col47_reading;
                case 48:
                    return _col48_reading;
                case 49:
                    return _col49_reading;
                case 50:
                    return _col50_reading;

                // Cases 51–60.
                case 51:
                    return _col51_reading;
                case 52:
                    return _col52_reading;
                case 53:
                    return _col53_reading;
                case 54:
                    return _col54_reading;
                case 55:
                    return _col55_reading;
                case 56:
                    return _col56_reading;
                case 57:
                    return _col57_reading;
                case 58:
                    return _col58_reading;
                case 59:
                    return _col59_reading;
                case 60:
                    return _col60_reading;
                // Fallback for every column outside 1–60: the result is column 1's value, not NaN
                // and not an exception.
                default:
                    return _col1_reading;


            }
        }


        /// <summary>
        /// Writes reading into the field for the given column, using the same numbering as
        /// getReading. Unlike getReading, an out-of-range column is not redirected to column 1:
        /// setReading(61, 5.0) stores nothing, and a following getReading(61) returns column 1's
        /// value rather than 5.0. No exception is raised in either case.
        /// </summary>
        public void setReading(int column, double reading)
        {
            // Each case ends with break; removing one would fall through and is a compile error in
            // C#.
            switch (column)
            {
                // Column 1 here is written only for column number 1; other numbers never reach
                // this field.
                case 1:
                    _col1_reading = reading;
                    break;
                case 2:
                    _col2_reading = reading;
                    break;
                case 3:
                    _col3_reading = reading;
                    break;
                case 4:
                    _col4_reading = reading;
                    break;
                case 5:
                    _col5_reading = reading;
                    break;
                case 6:
                    _col6_reading = reading;
                    break;
                case 7:
                    _col7_reading = reading;
                    break;
                case 8:
                    _col8_reading = reading;
                    break;
                case 9:
                    _col9_reading = reading;
                    break;
                case 10:
                    _col10_reading = reading;
                    break;
                case 11:
                    _col11_reading = reading;
                    break;
                case 12:
                    _col12_reading = reading;
                    break;
                case 13:
                    _col13_reading = reading;
                    break;
                case 14:
                    _col14_reading = reading;
                    break;
                case 15:
                    _col15_reading = reading;
                    break;
                case 16:
                    _col16_reading = reading;
                    break;
                case 17:
                    _col17_reading = reading;
                    break;
                case 18:
                    _col18_reading = reading;
                    break;
                case 19:
                    _col19_reading = reading;
                    break;
                case 20:
                    _col20_reading = reading;
                    break;

                // Cases 21–30 follow the same pattern as the earlier ones.
                case 21:
                    _col21_reading = reading;
                    break;
                case 22:
                    _col22_reading = reading;
                    break;
                case 23:
                    _col23_reading = reading;
                    break;
                case 24:
                    _col24_reading = reading;
                    break;
                case 25:
                    _col25_reading = reading;
                    break;
                case 26:
                    _col26_reading = reading;
                    break;
                case 27:
                    _col27_reading = reading;
                    break;
                case 28:
                    _col28_reading = reading;
                    break;
                case 29:
                    _col29_reading = reading;
                    break;
                case 30:
                    _col30_reading = reading;
                    break;

                // Cases 31–40.
                case 31:
                    _col31_reading = reading;
                    break;
                case 32:
                    _col32_reading = reading;
                    break;
                case 33:
                    _col33_reading = reading;
                    break;
                case 34:
                    _col34_reading = reading;
                    break;
                case 35:
                    _col35_reading = reading;
                    break;
                case 36:
                    _col36_reading = reading;
                    break;
                case 37:
                    _col37_reading = reading;
                    break;
                case 38:
                    _col38_reading = reading;
                    break;
                case 39:
                    _col39_reading = reading;
                    break;
                case 40:
                    _col40_reading = reading;
                    break;

                // Cases 41–50.
                case 41:
                    _col41_reading = reading;
                    break;
                case 42:
                    _col42_reading = reading;
                    break;
                case 43:
                    _col43_reading = reading;
                    break;
                case 44:
                    _col44_reading = reading;
                    break;
                case 45:
                    _col45_reading = reading;
                    break;
                case 46:
                    _col46_reading = reading;
                    break;
                case 47:
                    _col47_reading = reading;
                    break;
                case 48:
                    _col48_reading = reading;
                    break;
                case 49:
                    _col49_reading = reading;
                    break;
                case 50:
                    _col50_reading = reading;
                    break;

                // Cases 51–60.
                case 51:
                    _col51_reading = reading;
                    break;
                case 52:
                    _col52_reading = reading;
                    break;
                case 53:
                    _col53_reading = reading;
                    break;
                case 54:
                    _col54_reading = reading;
                    break;
                case 55:
                    _col55_reading = reading;
                    break;
                case 56:
                    _col56_reading = reading;
                    break;
                case 57:
                    _col57_reading = reading;
                    break;
                case 58:
                    _col58_reading = reading;
                    break;
                case 59:
                    _col59_reading = reading;
                    break;
                case 60:
                    _col60_reading = reading;
                    break;
                // Out-of-range columns end here and leave every field unchanged.
                default:
                    break;


            }
        }

        /// <summary>
        /// Copies the device id, both times, Record_time_microsec and columns 1–60.
        /// </summary>
        public Device_readingVO Clone()
        {
            // Runs the parameterless constructor and then assigns each value through its property
            // setter. Because every copied member is a long, DateTime, decimal or double, the new
            // object shares nothing with this one. For example, calling setReading(5, 9.0) on the
            // clone leaves this instance's column 5 as it was.
            return new Device_readingVO()
            {
                Device_id = this._device_id,
                Download_time = this._download_time,
                Record_time = this._record_time,
                Record_time_microsec = this._record_time_mircosec,
               
                Col1_reading = this._col1_reading,
                Col2_reading = this._col2_reading,
                Col3_reading = this._col3_reading,
                Col4_reading = this._col4_reading,
                Col5_reading = this._col5_reading,
                Col6_reading = this._col6_reading,
                Col7_reading = this._col7_reading,
                Col8_reading = this._col8_reading,
                Col9_reading = this._col9_reading,
                Col10_reading = this._col10_reading,
                Col11_reading = this._col11_reading,
                Col12_reading = this._col12_reading,
                Col13_reading = this._col13_reading,
                Col14_reading = this._col14_reading,
                Col15_reading = this._col15_reading,
                Col16_reading = this._col16_reading,
                Col17_reading = this._col17_reading,
                Col18_reading = this._col18_reading,
                Col19_reading = this._col19_reading,
                Col20_reading = this._col20_reading,
                Col21_reading = this._col21_reading,
                Col22_reading = this._col22_reading,
                Col23_reading = this._col23_reading,
                Col24_reading = this._col24_reading,
                Col25_reading = this._col25_reading,
                Col26_reading = this._col26_reading,
                Col27_reading = this._col27_reading,
                Col28_reading = this._col28_reading,
                Col29_reading = this._col29_reading,
                Col30_reading = this._col30_reading,
                Col31_reading = this._col31_reading,
                Col32_reading = this._col32_reading,
                Col33_reading = this._col33_reading,
                Col34_reading = this._col34_reading,
                Col35_reading = this._col35_reading,
                Col36_reading = this._col36_reading,
                Col37_reading = this._col37_reading,
                Col38_reading = this._col38_reading,
                Col39_reading = this._col39_reading,
                Col40_reading = this._col40_reading,
                Col41_reading = this._col41_reading,
                Col42_reading = this._col42_reading,
                Col43_reading = this._col43_reading,
                Col44_reading = this._col44_reading,
                Col45_reading = this._col45_reading,
                Col46_reading = this._col46_reading,
                Col47_reading = this._col47_reading,
                Col48_reading = this._col48_reading,
                Col49_reading = this._col49_reading,
                Col50_reading = this._col50_reading,
                Col51_reading = this._col51_reading,
                Col52_reading = this._col52_reading,
                Col53_reading = this._col53_reading,
                Col54_reading = this._col54_reading,
                Col55_reading = this._col55_reading,
                Col56_reading = this._col56_reading,
                Col57_reading = this._col57_reading,
                Col58_reading = this._col58_reading,
                Col59_reading = this._col59_reading,
                Col60_reading = this._col60_reading
               
            };
        }






   
    }
}
