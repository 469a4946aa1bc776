/*
 * Builds fixed-layout byte records from logger data and hashes them into four-digit hex CRC
 * strings. Each Compute method packs fields into a list of typed values in a set order, wraps it
 * in a CRCDataContainer, and passes it with the 32-bit key from getCRCKey to HashDataContainer.
 * The hash is a bitwise CRC-16 with polynomial 0x1021 and start value zero, run first over the
 * key's four bytes and then over the record bytes. Field order, value types and padding all decide
 * the result. Each Compute method returns an empty string when any step throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;


namespace TSxpress
{
    public class CRCHash
    {
        /// <summary>
        /// Seeds the CRC with the key, runs it over the container's bytes and returns the result as
        /// four uppercase hex digits.
        /// </summary>
        public string HashDataContainer(uint key, CRCDataContainer container)
        {
            ushort checksum = 0;
            // get the data as a byte array
            byte[] bytes = container.GetDataAsByteArray();

            // DEBUG: print the length of the byte array
            System.Diagnostics.Debug.WriteLine("BYTE ARRAY LENGTH: " + bytes.Length.ToString());

            // The length is narrowed with Convert.ToUInt16, so a byte stream longer than 65535
            // bytes throws OverflowException here.
            checksum = framing_calculate_crc_withInitial(key, bytes, Convert.ToUInt16(bytes.Length));

            // DEBUG: print the hash value
            System.Diagnostics.Debug.WriteLine("FINAL CRC VALUE: " + checksum.ToString("X"));

            return formatHex(checksum);
        }

        /// <summary>
        /// Key bytes go in least significant first: key 0x11223344 feeds 0x44, 0x33, 0x22, 0x11
        /// before any data byte. Only the first size bytes of b are read.
        /// </summary>
        private ushort framing_calculate_crc_withInitial(uint initial32, byte[] b, ushort size)
        {
            ushort crc = 0;
            ushort count = 0;          

            for (count = 0; count < 4; count++)
            {   
                crc = addToCRC(crc, (byte)(initial32 & 0x000000ff) );
                initial32 >>= 8;
            }

            for (count = 0; count < size; count++)
                crc = addToCRC(crc, b[count]);

            System.Threading.Thread.Sleep(1);

            return crc;
        }

        /// <summary>
        /// Feeds one byte most significant bit first: each bit is XORed into bit 15, then the
        /// register shifts left and is XORed with 0x1021 if bit 15 was set. From crc 0 and byte
        /// 0x80 the first bit gives 0x8000, and (0x8000 &lt;&lt; 1) ^ 0x1021 cut to 16 bits is
        /// 0x1021.
        /// </summary>
        private ushort addToCRC(ushort oldCRC, byte newValue)
        {
            ushort crc = oldCRC;

            for (byte i = 0; i < 8; i++)
            {
                // Replicate the next bit
                if ((newValue & (0x80 >> i)) != 0)
                    crc ^= 0x8000;

                // The ushort cast drops the bit shifted out of position 15.
                if ((crc & 0x8000) != 0)
                    crc = (ushort)((crc << 1) ^ 0x1021);
                else
                    crc <<= 1;
            }

            return crc;
        }

        /// <summary>
        /// "X4" pads to four uppercase digits, so 0x1A becomes "001A".
        /// </summary>
        private string formatHex(ushort value)
        {
            return value.ToString("X4");
        }

        /// <summary>
        /// Packs a 34-byte log record: sequence number, timestamp, day index, three flag bytes, one
        /// 0xFF byte, eight channel readings and humidity.
        /// </summary>
        public string ComputeLogRecordCRC(Journey journey, JourneyRecord record)
        {
            string return_value = "";
            try
            {
                // Create Data Container
                List<Object> data = new List<Object>();

                data.Add(Convert.ToUInt32(record.log_event_sequence_number)); // 4 bytes
                // Date and time are joined with a space and parsed with invariant culture; text
                // without an offset is read as UTC, so the stored seconds do not depend on the
                // PC's time zone.
                DateTimeOffset dateTimeOffsetRecord = DateTimeOffset.Parse(record.record_date + " " + record.record_time
                    , System.Globalization.CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal);
                data.Add(Convert.ToUInt32(dateTimeOffsetRecord.ToUnixTimeSeconds())); // 4 bytes
                // The day record index is hexadecimal text, so "1F" gives 31.
                data.Add(Convert.ToUInt32(record.day_record_index, 16)); // 4 bytes
                // Elements are joined from index 7 down to 0, making element 7 the most
                // significant bit; each must be "0" or "1", otherwise the parse throws and the
                // method returns an empty string.
                data.Add(BitStringToByte(record.arr_alarm_data[7] + record.arr_alarm_data[6] + record.arr_alarm_data[5]
                    + record.arr_alarm_data[4] + record.arr_alarm_data[3] + record.arr_alarm_data[2]
                    + record.arr_alarm_data[1] + record.arr_alarm_data[0]));
                // Seven zero bits put the humidity alarm state in the lowest bit.
                data.Add(BitStringToByte("0000000" + record.humidity_alarm_state));
                // Switches 6 to 0 fill bits 7 to 1, and the general alarm flag is the lowest bit.
                data.Add(BitStringToByte(record.arr_switch_data[6] + record.arr_switch_data[5] + record.arr_switch_data[4]
                    + record.arr_switch_data[3] + record.arr_switch_data[2] + record.arr_switch_data[1]
                    + record.arr_switch_data[0] + record.general_alarm_flag));
                data.Add((byte)0xff); //1 byte
                // Each reading is scaled by 100 into a signed 16-bit value, so "12.34" gives 1234;
                // Convert.ToInt16 rounds the product to the nearest integer.
                for (int i = 0; i < 8; i++)
                {
                    try
                    {
                        // A "++" or "--" marker, a null entry, a parse failure or a product
                        // outside the short range all store 0x7FFF (bytes FF 7F), so one bad
                        // channel does not fail the record.
                        if (!record.arr_channel_data[i].Contains("++")
                            && !record.arr_channel_data[i].Contains("--"))
                        {
                            data.Add(Convert.ToInt16(Convert.ToDouble(record.arr_channel_data[i],
                                 System.Globalization.NumberFormatInfo.InvariantInfo) * 100d));
                        }
                        else
                        {
                            data.Add((short)0x7fff); //2 bytes
                        }
                    }
                    catch
                    {
                        data.Add((short)0x7fff); //2 bytes
                    }
                }
                try
                {
                    // Humidity is read as a whole number without scaling; -1, the "++"/"--"
                    // markers and parse failures all map to the same 0x7FFF value.
                    if (!record.humidity_data.Contains("++")
                    && !record.humidity_data.Contains("--"))
                    {
                        if (Convert.ToInt16(record.humidity_data) != -1)
                        {
                            data.Add(Convert.ToInt16(record.humidity_data)); //2 bytes
                        }
                        else
                        {
                            data.Add((short)0x7fff); //2 bytes
                        }

                    }
                    else
                    {
                        data.Add((short)0x7fff); //2 bytes
                    }
                }
                catch
                {

                        data.Add((short)0x7fff); //2 bytes

                }

                // Create Data Container
                CRCDataContainer container = new CRCDataContainer(data);

                // Hash the Container
                string hash = this.HashDataContainer(this.getCRCKey(), container);

                // DEBUG: print the hash
                System.Diagnostics.Debug.WriteLine("RECORD CRC HASH RESULT: " + hash);

                return_value = hash;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("ERROR!!");
            }

            return return_value;
        }

        /// <summary>
        /// Packs a day record of 128 bytes, or 252 bytes for version 2, which also appends the file
        /// number and 120 0xFF bytes.
        /// </summary>
        public string ComputeDayRecordCRC(Journey journey)
        {
            string return_value = "";
            try
            {
                int journeyVersion = Convert.ToInt32(journey.version);
                // Create Data Container
                List<Object> data = new List<Object>();

                // Version 2 starts with the sequence number and moves the file number to the end;
                // version 1 and any other version start with the file number.
                if (journeyVersion == 1)
                {
                    data.Add(Convert.ToUInt32(journey.file_number)); // 4 bytes
                }
                else if (journeyVersion == 2)
                {
                    data.Add(Convert.ToUInt32(journey.log_event_sequence_number)); // 4 bytes
                }
                else
                {
                    data.Add(Convert.ToUInt32(journey.file_number)); // 4 bytes
                }

                DateTimeOffset dateTimeOffsetStart = DateTimeOffset.Parse(journey.file_start_date + " " + journey.file_start_time
                , System.Globalization.CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal);
                data.Add(Convert.ToUInt32(dateTimeOffsetStart.ToUnixTimeSeconds())); // 4 bytes
                DateTimeOffset dateTimeOffsetStop = DateTimeOffset.Parse(journey.file_stop_date + " " + journey.file_stop_time
                , System.Globalization.CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal);
                data.Add(Convert.ToUInt32(dateTimeOffsetStop.ToUnixTimeSeconds())); // 4 bytes
                // Addresses are hexadecimal text; a value above FFFFFFFF throws.
                data.Add(Convert.ToUInt32(journey.start_address, 16)); // 4 bytes
                data.Add(Convert.ToUInt32(journey.stop_address, 16)); // 4 bytes
                // Every "TA" is removed and the rest is parsed as decimal, so "TA1234" gives 1234.
                data.Add(Convert.ToUInt32(journey.unit_id.Replace("TA",""))); // 4 bytes
                // The vehicle id is cut or zero-padded to exactly 8 bytes; each char is cast to
                // byte, keeping only its low 8 bits.
                for (int i = 0; i < 8; i++)
                {
                    if (journey.vehicle_id.Length > i)
                    {
                        data.Add((byte)journey.vehicle_id[i]); //8X1 bytes
                    }
                    else
                    {
                        data.Add((byte)0); //1 bytes
                    }
                }
                
                // rec_period times 60 must fit in 16 bits, so values above 1092 throw
                // OverflowException.
                data.Add(Convert.ToUInt16(Convert.ToUInt16(journey.rec_period) * 60)); //2 bytes

                for (int i = 0; i < 3; i++)
                {
                    if (journey.fw_revision.Length > i)
                    {
                        data.Add((byte)journey.fw_revision[i]);
                    }
                    else
                    {
                        data.Add((byte)0);
                    }
                }
                
                // Any nonzero number becomes true and is stored as byte 1; zero is stored as 0.
                data.Add(Convert.ToBoolean(Convert.ToInt32(journey.recording_active))); 
                data.Add(Convert.ToBoolean(Convert.ToInt32(journey.humidity_enable)));
                // Only the exact text "ON" sets a bit; channel 7 is the most significant bit and
                // channel 0 the lowest.
                data.Add(BitStringToByte(OnOffToBin(journey.arr_channel_enable[7]) + OnOffToBin(journey.arr_channel_enable[6]) + OnOffToBin(journey.arr_channel_enable[5]) + OnOffToBin(journey.arr_channel_enable[4]) +
                    OnOffToBin(journey.arr_channel_enable[3]) + OnOffToBin(journey.arr_channel_enable[2]) + OnOffToBin(journey.arr_channel_enable[1]) + OnOffToBin(journey.arr_channel_enable[0])));       
                // Eight names, each cut or zero-padded to 8 bytes, give 64 bytes in channel order
                // 0 to 7.
                for (int j = 0; j < 8; j++)
                {
                    string tempChannelName = journey.arr_channel_name[j];
                    for (int i = 0; i < 8; i++)
                    {
                        if (tempChannelName.Length > i)
                        {
                            data.Add((byte)tempChannelName[i]); //8x8 bytes
                        }
                        else
                        {
                            data.Add((byte)0);
                        }
                    }
                }

                data.Add(Convert.ToUInt32(journey.manufacturing_id)); //4 bytes
                // The calibration value is signed, so -1 is stored as FF FF FF FF.
                data.Add(Convert.ToInt32(journey.calibration_value)); //4 bytes
                System.Diagnostics.Debug.WriteLine("JOURNEY CALIBRATION VALUE: " + Convert.ToInt32(journey.calibration_value).ToString());
                data.Add(Convert.ToUInt32(journey.activation_setting)); //4 bytes
                // CRC fields are hexadecimal text parsed into 16 bits, so a value above FFFF
                // throws.
                data.Add(Convert.ToUInt16(journey.critical_config_crc, 16)); //2 bytes

                data.Add((byte)0xff); //2x1 bytes
                data.Add((byte)0xff);


                // Switches 6 to 0 fill bits 7 to 1, and the external alarm control is the lowest
                // bit.
                data.Add(BitStringToByte(OnOffToBin(journey.arr_switch_enable[6]) + OnOffToBin(journey.arr_switch_enable[5]) + OnOffToBin(journey.arr_switch_enable[4]) + OnOffToBin(journey.arr_switch_enable[3])
                    + OnOffToBin(journey.arr_switch_enable[2]) + OnOffToBin(journey.arr_switch_enable[1])
                    + OnOffToBin(journey.arr_switch_enable[0]) + OnOffToBin(journey.external_alarm_control))); //1 byte

                data.Add((byte)0xff); //1 byte
                data.Add(Convert.ToUInt16(journey.historic_config_crc, 16)); //2 bytes
                data.Add(Convert.ToUInt32(journey.reason_code, 16)); //4 bytes

                // These 124 bytes are what make a version 2 record longer than the 128-byte
                // layout.
                if (journeyVersion == 2)
                {
                    data.Add(Convert.ToUInt32(journey.file_number)); //4 bytes
                    for (int i = 0; i < 120; i++)
                    {
                        data.Add((byte)0xff);
                    }
                }
                // Create Data Container
                CRCDataContainer container = new CRCDataContainer(data);

                // Hash the Container
                string hash = this.HashDataContainer(this.getCRCKey(), container);

                // DEBUG: print the hash
                System.Diagnostics.Debug.WriteLine("DAY RECORD CRC HASH RESULT: " + hash);

                return_value = hash;
            }
            catch(Exception e)
            {
                System.Diagnostics.Debug.WriteLine("ERROR: " + e.Message);
                System.Diagnostics.Debug.WriteLine(e.StackTrace);
            }

            return return_value;
        }

        /// <summary>
        /// Packs a 36-byte event record; unlike the day record, a short vehicle id is padded with
        /// 0xFF rather than zero.
        /// </summary>
        public string ComputeEventRecordCRC(EventLogRecord record)
        {
            string return_value = "";
            try
            {
                // Create Data Container
                List<Object> data = new List<Object>();

                data.Add(Convert.ToUInt32(record.log_event_sequence_number)); // 4 bytes

                for (int i = 0; i < 8; i++)
                {
                    if (record.vehicle_id.Length > i)
                        data.Add((byte)record.vehicle_id[i]); //8X1 bytes
                    else
                        data.Add((byte)(0xFF)); //1 bytes
                }
                
                DateTimeOffset dateTimeOffset = DateTimeOffset.Parse(record.event_date + " " + record.event_time
                , System.Globalization.CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal);
                data.Add(Convert.ToUInt32(dateTimeOffset.ToUnixTimeSeconds())); // 4 bytes

                // Only the exact type "Manual time" stores marker 1 followed by event_info_1
                // parsed as UTC seconds; other types store 0 and four 0xFF bytes, so both branches
                // add 8 bytes.
                if(record.event_type == "Manual time")
                {
                    data.Add(Convert.ToUInt32(1));
                    DateTimeOffset dateTimeOffset2 = DateTimeOffset.Parse(record.event_info_1, System.Globalization.CultureInfo.InvariantCulture
                        , DateTimeStyles.AssumeUniversal);
                    data.Add(Convert.ToUInt32(dateTimeOffset2.ToUnixTimeSeconds()));
                }
                else
                {
                    data.Add(Convert.ToUInt32(0)); // 4 bytes
                    for (int i = 0; i < 4; i++)
                    {
                        data.Add((byte)(0xFF));
                    }
                }


                // Twelve more 0xFF bytes close the record and keep its length fixed.
                for (int i = 0; i < 4; i++)
                {
                    data.Add((byte)(0xFF));
                }
                for (int i = 0; i < 4; i++)
                {
                    data.Add((byte)(0xFF));
                }
                for (int i = 0; i < 4; i++)
                {
                    data.Add((byte)(0xFF));
                }


                // Create Data Container
                CRCDataContainer container = new CRCDataContainer(data);

                // Hash the Container
                string hash = this.HashDataContainer(this.getCRCKey(), container);

                // DEBUG: print the hash
                System.Diagnostics.Debug.WriteLine("EVENT RECORD CRC HASH RESULT: " + hash);

                return_value = hash;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("ERROR!!");
            }

            return return_value;
        }

        /// <summary>
        /// Hashes each record's crc_1 in list order, parsed as hex into 2 little-endian bytes, so
        /// "1A2B" gives 2B 1A. Reordering records changes the result, and an empty list hashes only
        /// the key bytes.
        /// </summary>
        public string ComputeEventContainerCRC(EventLogContainer eventContainer)
        {
            string return_value = "";
            try
            {
                // Create Data Container
                List<Object> data = new List<Object>();

                for (int i = 0; i < eventContainer.list_records.Count; i++)
                {
                    data.Add(Convert.ToUInt16(eventContainer.list_records[i].crc_1, 16)); //2 bytes
                }

                // Create Data Container
                CRCDataContainer container = new CRCDataContainer(data);

                // Hash the Container
                string hash = this.HashDataContainer(this.getCRCKey(), container);

                // DEBUG: print the hash
                System.Diagnostics.Debug.WriteLine("EVENT CONTAINER CRC HASH RESULT: " + hash);

                return_value = hash;
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("ERROR!!");
            }

            return return_value;
        }

        /// <summary>
        /// The decrypted key text is read as hexadecimal into the 32-bit seed, and this happens
        /// again on every Compute call.
        /// </summary>
        public uint getCRCKey()
        {
            return Convert.ToUInt32(GlobalFunctions.getEncryptedCRCKey().decrypt(Extensions.md5Hex(GlobalFunctions.getCRCKeyPassphrase())),16);
        }

        /// <summary>
        /// The match is case-sensitive: only "ON" gives "1", and "on", any other text or null give
        /// "0".
        /// </summary>
        public string OnOffToBin(string value)
        {
            if (value == "ON")
            {
                return "1";
            }
            return "0";
        }

        /// <summary>
        /// Splits the text into 8-character groups, parses each as binary and returns only the
        /// first; a string shorter than eight leaves the array empty, so bytes[0] throws
        /// IndexOutOfRangeException.
        /// </summary>
        public static byte BitStringToByte(string bitString)
        {
            byte[] bytes = Enumerable.Range(0, bitString.Length / 8)
                    .Select(pos => Convert.ToByte(bitString.Substring(pos * 8, 8), 2))
                     .ToArray();
            return bytes[0];
        }
    }
}
