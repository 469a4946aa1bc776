/*
 * Reads CSV files from a folder and imports them into the database through DatabaseConnection.
 * There are two kinds of file: journey files, which have Config and Data sections, and event
 * files, which have Config, Events and Summary sections. For each kind, a search method lists the
 * files whose config section has the expected number of fields. An import method then parses one
 * file again, checks its layout and passes the split-out text to an importNew method. That method
 * builds the model objects, checks their CRCs with CRCHash and writes the rows. Each import
 * returns a string array whose first element is a numeric status code; the file also holds the
 * event container model and string helpers for password-based decryption and MD5 hex digests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Data.SQLite;
using System.Diagnostics;
using System.Text;
using System.Security.Cryptography;

namespace TSxpress
{
    /// <summary>
    /// Holds no fields. Each import call creates its own DatabaseConnection, so separate calls
    /// share state only through the database.
    /// </summary>
    public class DataImporter
    {
        /// <summary>
        /// Never throws. A file that cannot be read or parsed is skipped, and if the folder cannot
        /// be listed the method returns the list built so far, which is then empty.
        /// </summary>
        public List<String> searchDirectoryForData(String directory)
        {
            List<String> returnList = new List<String>();

            try
            {
                // Only files directly in the folder are checked, not subfolders.
                String[] allFilePaths = Directory.GetFiles(directory, "*.csv", SearchOption.TopDirectoryOnly);

                for (int y = 0; y < allFilePaths.Length; y++)
                {
                    try
                    {
                        String fileContents = File.ReadAllText(allFilePaths[y]);

                        // Check if the file has both the Config record type, and the Data record type.
                        if (fileContents.Contains("Config") == true && fileContents.Contains("Data") == true)
                        {
                            // These normalisation steps must stay the same as in
                            // importDataFromFile, or a file listed here could parse differently on
                            // import. Turning every CRLF into a comma flattens the whole file into
                            // one comma-separated list. The longer placeholders "##.##" and "##.#"
                            // are replaced before the bare "##"; the other order would turn them
                            // into partial digits.
                            fileContents = fileContents.Replace("File\r\n", "");
                            fileContents = fileContents.Replace("\r\n", ",");
                            fileContents = fileContents.Replace("##.##", "++");
                            fileContents = fileContents.Replace("##.#", "++");
                            fileContents = fileContents.Replace("##", "0");

                            // The config text is everything before the first ",Data". If that
                            // marker is missing, IndexOf returns -1 and Remove throws, so the file
                            // is skipped.
                            String config = fileContents.Remove(fileContents.IndexOf(",Data"));
                            // Removing the config text and its trailing comma leaves text that
                            // starts with the "Data" token, which is why importNewData reads its
                            // records from index 1.
                            String data = fileContents.Replace(config + ",", "");

                            String[] configArgs = config.Split(',');
                            Debug.WriteLine("FOUND FILE LENGTH: " + configArgs.Length);
                            // Stays at 70 for any numeric version other than 1 or 2. A version
                            // that is not numeric makes Convert.ToInt32 throw, and the file is
                            // skipped.
                            int requiredSegmentCount = 70;

                            // Check the version number.
                            if (Convert.ToInt32(configArgs[1]) == 1)
                            {
                                requiredSegmentCount = 70;
                            }
                            else if (Convert.ToInt32(configArgs[1]) == 2)
                            {
                                requiredSegmentCount = 71;
                            }

                            // Index 27 is the field that importNewData stores as file_stop_date. A
                            // file whose stop field contains "current file" is never listed.
                            if (configArgs.Length == requiredSegmentCount)
                            {
                                // Check for current file.
                                if (configArgs[27].Contains("current file") == false)
                                {
                                    // Add the file to the output list.
                                    returnList.Add(allFilePaths[y]);
                                }
                            }
                            else if (configArgs.Length > requiredSegmentCount)
                            {
                                // check for ,, instead of , -> bug fix in some V1 or V2 devices.
                                config = config.Replace(",,", ",");
                                // For example, a version 2 config that splits into 72 parts
                                // because of one doubled comma collapses to 71 parts and is
                                // accepted. A config with fewer parts than required matches
                                // neither branch and is not listed.
                                configArgs = config.Split(',');

                                if (configArgs.Length == requiredSegmentCount)
                                {
                                    // Check for current file.
                                    if (configArgs[27].Contains("current file") == false)
                                    {
                                        // Add the file to the output list.
                                        returnList.Add(allFilePaths[y]);
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Just skip the file.
                    }
                }

                // The list keeps the order that Directory.GetFiles returned.
                return returnList;
            }
            catch (Exception ex)
            {
                // Reached when the folder itself cannot be listed, for example when it does not
                // exist.
                return returnList;
            }
        }

        /// <summary>
        /// Returns [code, startDate, endDate, vehicle id, unit id]. Code 98 means the file failed
        /// its own layout checks; any other code comes from importNewData. The backup and delete
        /// steps run only for codes 1 and 2, and their failures are ignored.
        /// </summary>
        public String[] importDataFromFile(String filename, bool shouldBackupFile, bool shouldDeleteOriginal)
        {
            // These placeholder strings are overwritten on every path before the return.
            String[] returnArray = { "resultCode", "startDate", "endDate", "vehicle_id", "belmera_id" };
            
            try
            {
                String fileContents = File.ReadAllText(filename);

                if (fileContents.Contains("Config") == true && fileContents.Contains("Data") == true)
                {
                    // Same normalisation as searchDirectoryForData, so both methods split the
                    // config and data sections identically.
                    fileContents = fileContents.Replace("File\r\n", "");
                    fileContents = fileContents.Replace("\r\n", ",");
                    fileContents = fileContents.Replace("##.##", "++");
                    fileContents = fileContents.Replace("##.#", "++");
                    fileContents = fileContents.Replace("##", "0");

                    String config = fileContents.Remove(fileContents.IndexOf(",Data"));
                    String data = fileContents.Replace(config + ",", "");

                    String[] configArgs = config.Split(',');

                    int requiredSegmentCount = 70;

                    // Check the version number.
                    if (Convert.ToInt32(configArgs[1]) == 1)
                    {
                        requiredSegmentCount = 70;
                    }
                    else if (Convert.ToInt32(configArgs[1]) == 2)
                    {
                        requiredSegmentCount = 71;
                    }

                    // Unlike the search method, this throws instead of skipping: a config with too
                    // few segments goes to the else branch, and one that still has the wrong count
                    // after collapsing goes to the inner throw.
                    if (configArgs.Length >= requiredSegmentCount)
                    {
                        if (configArgs.Length > requiredSegmentCount)
                        {
                            // check for ,, instead of , -> bug fix in some V1 or V2 devices.
                            config = config.Replace(",,", ",");
                            configArgs = config.Split(',');

                            if (configArgs.Length != requiredSegmentCount)
                            {
                                // Every throw in this method is caught below and turned into code
                                // 98.
                                throw new Exception();
                            }
                        }

                        // Check for current file.
                        if (configArgs[27].Contains("current file") == true)
                        {
                            // Rejects a file whose stop field (index 27) contains "current file",
                            // matching the filter in searchDirectoryForData.
                            throw new Exception();
                        }

                        // The data text still starts with its "Data" section token, and
                        // importNewData skips that token.
                        String[] resultArray = importNewData(data, configArgs);

                        // Codes 1 and 2 both mean a journey was written; 2 means some CRCs did not
                        // match.
                        if (resultArray[0] == "1" || resultArray[0] == "2")
                        {
                            returnArray[0] = resultArray[0];
                            returnArray[1] = resultArray[1];
                            returnArray[2] = resultArray[2];
                            // Indices 33 and 32 are the fields that importNewData maps to
                            // vehicle_id and unit_id.
                            returnArray[3] = configArgs[33];
                            returnArray[4] = configArgs[32];

                            if (shouldBackupFile == true)
                            {
                                // try make backup of the csv file.
                                try
                                {
                                    // backupCSVFile already swallows its own exceptions, so this
                                    // try only guards against failures outside its body.
                                    backupCSVFile(filename);
                                }
                                catch
                                {

                                }
                            }

                            if (shouldDeleteOriginal == true)
                            {
                                // try delete the file.
                                try
                                {
                                    // Runs after the backup, so the copy is taken before the
                                    // original is removed.
                                    File.Delete(filename);
                                }
                                catch
                                {

                                }
                            }
                        }
                        else
                        {
                            // Codes 3, 4 and 99 from importNewData pass through unchanged, with
                            // the other fields set to ERROR.
                            returnArray[0] = resultArray[0];
                            returnArray[1] = "ERROR";
                            returnArray[2] = "ERROR";
                            returnArray[3] = "ERROR";
                            returnArray[4] = "ERROR";
                        }
                    }
                    else
                    {
                        throw new Exception();
                    }
                }
                else
                {
                    throw new Exception();
                }
            }
            catch (Exception ex)
            {
                // Covers read failures, missing sections, a non-numeric version, wrong segment
                // counts and the "current file" case.
                returnArray[0] = "98";
                returnArray[1] = "ERROR";
                returnArray[2] = "ERROR";
                returnArray[3] = "ERROR";
                returnArray[4] = "ERROR";
            }

            return returnArray;
        }

        /// <summary>
        /// Builds a Journey from the config fields and JourneyRecords from the data text. It
        /// rejects an empty or already imported journey, checks each record CRC and the header CRC,
        /// makes sure the vehicle and unit rows exist, and then inserts the journey, its header and
        /// its records. Returns [code, dateStart, dateEnd]: 1 means every CRC matched, 2 means the
        /// data was written with CRC mismatches, 3 a duplicate, 4 no records, and 99 an exception
        /// or a vehicle or unit row that could not be created. The dates are set only for codes 1
        /// and 2.
        /// </summary>
        public String[] importNewData(String all_records, String[] configArgs)
        {
            String[] returnArray = { "resultCode", "dateStart", "dateEnd" };

            try
            {
                // Created before parsing starts, so any failure from here on, including a bad
                // index into configArgs, ends in code 99.
                DatabaseConnection connection = new DatabaseConnection();

                // Build the data models.
                Journey newJourney = new Journey();
                newJourney.version = configArgs[1];
                newJourney.language = configArgs[2];
                // Removes only an all-lowercase or all-uppercase extension; a mixed-case one such
                // as ".Csv" stays in the name.
                newJourney.filename = configArgs[3].Replace(".csv", "").Replace(".CSV", "");
                newJourney.temp_units = configArgs[4];
                newJourney.ext_alarm_ctrl_name = configArgs[5];
                // Config indices 6–12 hold the seven switch names and indices 13–20 the eight
                // alarm-enable flags.
                newJourney.arr_switch_name = new String[7] { configArgs[6], configArgs[7], configArgs[8], configArgs[9], configArgs[10], configArgs[11], configArgs[12] };
                newJourney.arr_alarm_enable = new String[8] { configArgs[13], configArgs[14], configArgs[15], configArgs[16], configArgs[17], configArgs[18], configArgs[19], configArgs[20] };
                newJourney.humidity_alarm_enable = configArgs[21];
                newJourney.config_space_crc = configArgs[22];
                newJourney.file_start_date = configArgs[24];
                newJourney.file_start_time = configArgs[25];
                newJourney.file_start_raw_time = configArgs[26];
                // Index 27 is the field that the import methods test for "current file".
                newJourney.file_stop_date = configArgs[27];
                newJourney.file_stop_time = configArgs[28];
                newJourney.file_stop_raw_time = configArgs[29];
                newJourney.start_address = configArgs[30];
                newJourney.stop_address = configArgs[31];
                newJourney.unit_id = configArgs[32];
                newJourney.vehicle_id = configArgs[33];
                newJourney.rec_period = configArgs[34];
                newJourney.fw_revision = configArgs[35];
                newJourney.recording_active = configArgs[36];
                newJourney.humidity_enable = configArgs[37];
                newJourney.arr_channel_enable = new String[8] { configArgs[38], configArgs[39], configArgs[40], configArgs[41], configArgs[42], configArgs[43], configArgs[44], configArgs[45] };
                newJourney.arr_channel_name = new String[8] { configArgs[46], configArgs[47], configArgs[48], configArgs[49], configArgs[50], configArgs[51], configArgs[52], configArgs[53] };
                newJourney.manufacturing_id = configArgs[54];
                newJourney.calibration_value = configArgs[55];
                newJourney.activation_setting = configArgs[56];
                newJourney.critical_config_crc = configArgs[57];
                newJourney.external_alarm_control = configArgs[58];
                newJourney.arr_switch_enable = new String[7] { configArgs[59], configArgs[60], configArgs[61], configArgs[62], configArgs[63], configArgs[64], configArgs[65] };
                newJourney.historic_config_crc = configArgs[66];
                newJourney.reason_code = configArgs[67];

                // The layout of indices 23 and 68–70 depends on the version. Version 1 keeps the
                // file number at 23 and the CRCs at 68 and 69. Version 2 moves the file number to
                // 68, puts the sequence number at 23 and has the CRCs at 69 and 70. Any other
                // version is read with the version 1 layout.
                if (Convert.ToInt32(newJourney.version) == 1)
                {
                    newJourney.file_number = configArgs[23];
                    // Version 1 headers carry no sequence number field, so the fixed value -1 is
                    // stored.
                    newJourney.log_event_sequence_number = "-1";
                    // fileCRC1/2 and crc_1/2 receive the same two config values.
                    newJourney.fileCRC1 = configArgs[68];
                    newJourney.fileCRC2 = configArgs[69];
                    newJourney.crc_1 = configArgs[68];
                    newJourney.crc_2 = configArgs[69];
                }
                else if (Convert.ToInt32(newJourney.version) == 2)
                {
                    newJourney.file_number = configArgs[68];
                    newJourney.log_event_sequence_number = configArgs[23];
                    newJourney.fileCRC1 = configArgs[69];
                    newJourney.fileCRC2 = configArgs[70];
                    newJourney.crc_1 = configArgs[69];
                    newJourney.crc_2 = configArgs[70];
                }
                else
                {
                    // unknown version.
                    newJourney.file_number = configArgs[23];
                    newJourney.log_event_sequence_number = "-1";
                    newJourney.fileCRC1 = configArgs[68];
                    newJourney.fileCRC2 = configArgs[69];
                    newJourney.crc_1 = configArgs[68];
                    newJourney.crc_2 = configArgs[69];
                }

                // Create a string array of all data.
                List<JourneyRecord> all_data = new List<JourneyRecord>();
                // Becomes true if any record raises an enabled alarm, and is later stored as the
                // journey's alarmFlag.
                bool alarmOccurred = false;

                // args[0] is the "Data" section token, and records start at index 1.
                String[] args = all_records.Split(',');

                // Each record takes 33 consecutive tokens. The condition requires args[i + 32] to
                // exist, so a trailing partial record is ignored. Example: with 67 tokens, records
                // start at 1 and 34; at i = 67 the test is 66 - 67 >= 32, which is false, so the
                // loop stops.
                for (int i = 1; (args.Length - 1 - i) >= 32; i += 33)
                {
                    JourneyRecord newRecord = new JourneyRecord();

                    newRecord.log_event_sequence_number = args[i];
                    newRecord.record_date = args[i + 1];
                    newRecord.record_time = args[i + 2];
                    newRecord.log_event_raw_time = args[i + 3];
                    newRecord.day_record_index = args[i + 4];
                    newRecord.arr_alarm_data = new String[8]
                        {
                            args[i + 5], args[i + 6], args[i + 7], args[i + 8], args[i + 9], args[i + 10], args[i + 11], args[i + 12]
                        };
                    newRecord.humidity_alarm_state = args[i + 13];
                    newRecord.general_alarm_flag = args[i + 14];
                    newRecord.arr_switch_data = new String[7]
                        {
                            args[i + 15], args[i + 16], args[i + 17], args[i + 18], args[i + 19], args[i + 20], args[i + 21]
                        };
                    newRecord.arr_channel_data = new String[8]
                        {
                            args[i + 22], args[i + 23], args[i + 24], args[i + 25], args[i + 26], args[i + 27], args[i + 28], args[i + 29]
                        };
                    newRecord.humidity_data = args[i + 30];
                    newRecord.crc_1 = args[i + 31];
                    newRecord.crc_2 = args[i + 32];

                    all_data.Add(newRecord);

                    // Alarm channels are numbered 1–8 in both getAlarmData and isAlarmEnabled. A
                    // channel counts only when the record's state is "1" and the journey enables
                    // that channel.
                    for (int y = 0; y < 8; y++)
                    {
                        if (newRecord.getAlarmData(y + 1) == "1")
                        {
                            if (newJourney.isAlarmEnabled(y + 1) == true)
                            {
                                alarmOccurred = true;
                            }
                        }
                    }

                    // The humidity alarm enable is accepted as either "ON" or "1".
                    if (newJourney.humidity_alarm_enable == "ON" || newJourney.humidity_alarm_enable == "1")
                    {
                        if (newRecord.humidity_alarm_state == "1")
                        {
                            alarmOccurred = true;
                        }
                    }
                }


                // Ensure some records exist.
                if (all_data.Count <= 0)
                {
                    // Code 4: the data section held no complete record, and nothing has been
                    // written.
                    returnArray[0] = "4";
                    return returnArray;
                }

                // Ensure the file will have a unique date/time when recorded, and does not yet exist in the db.
                String[] dateParts = all_data[0].record_date.Split('-');

                // The name is the unit id, the first record's date with its three dash-separated
                // parts in reverse order, and the file number. Example: unit U7, date "a-b-c" and
                // file 12 give "U7_c-b-a_12". A date with fewer than three parts makes
                // dateParts[2] throw, which gives code 99.
                String finalFilename = newJourney.unit_id + "_" + dateParts[2] + "-" + dateParts[1] + "-" + dateParts[0] + "_" + newJourney.file_number; 

                // CHECK THE DATE/TIME.
                bool fileExists = connection.journeys_checkJourneyExists(finalFilename);

                if (fileExists == true)
                {
                    // Code 3 is returned before any vehicle, unit or journey row is touched.
                    returnArray[0] = "3";
                    return returnArray;
                }

                bool recordCRCFailure = false;

                // FIRST THE INDIVIDUAL RECORDS.
                for (int i = 0; i < all_data.Count; i++)
                {
                    // The stored CRC has its "0x" prefix removed and is compared to the computed
                    // one as an exact string, so the letter case must match CRCHash's output.
                    CRCHash hasher = new CRCHash();
                    String result = hasher.ComputeLogRecordCRC(newJourney, all_data[i]);

                    System.Diagnostics.Debug.WriteLine("CRC RESULT: " + all_data[i].crc_1 + " / " + result);

                    if (result == all_data[i].crc_1.Replace("0x", ""))
                    {
                        // Records that fail the check are still inserted, with validRecord set to
                        // 0.
                        all_data[i].validRecord = 1;
                    }
                    else
                    {
                        all_data[i].validRecord = 0;
                        recordCRCFailure = true;
                    }
                }

                // Then check the main file.
                bool fileCRCFailure = false;

                CRCHash fileHasher = new CRCHash();
                // The header CRC is computed from the Journey fields filled above, so it must run
                // after the config mapping.
                String fileResult = fileHasher.ComputeDayRecordCRC(newJourney);

                System.Diagnostics.Debug.WriteLine("FILE CRC RESULT: " + newJourney.crc_1 + " / " + fileResult);

                if (fileResult == newJourney.crc_1.Replace("0x", ""))
                {
                    fileCRCFailure = false; 
                }
                else
                {
                    fileCRCFailure = true;
                }

                Vehicle targetVehicle = null;

                // check for the vehicle.
                targetVehicle = connection.vehicles_getByID(false, newJourney.vehicle_id);

                // if the vehicle doesn't exist, create it.
                if (targetVehicle == null)
                {
                    // Passes the device's vehicle id as both of the first two arguments. The
                    // vehicle is then fetched again to obtain its database id.
                    connection.vehicles_insertNew(newJourney.vehicle_id, newJourney.vehicle_id, "1");

                    // Fetch the new vehicle.
                    targetVehicle = connection.vehicles_getByID(false, newJourney.vehicle_id);

                    if (targetVehicle == null)
                    {
                        // Returned before the journey is inserted.
                        returnArray[0] = "99";
                        return returnArray;
                    }
                }

                Belmera targetBelmera = null;

                // Check for the belmera.
                targetBelmera = connection.belmeras_getByID(false, newJourney.unit_id);

                // if the belmera does not exist, create it.
                if (targetBelmera == null)
                {
                    // Passes the unit id for both arguments, then fetches the row again to get its
                    // id.
                    connection.belmeras_insertNew(newJourney.unit_id, newJourney.unit_id);

                    // Fetch the new belmera.
                    targetBelmera = connection.belmeras_getByID(false, newJourney.unit_id);

                    if (targetBelmera == null)
                    {
                        returnArray[0] = "99";
                        return returnArray;
                    }
                }

                // Compute the filename, compute dates/time, compute the stats.
                newJourney.actualFilename = newJourney.filename;
                newJourney.computedFilename = finalFilename;
                // The start and end come from the first and last records in file order; the
                // records are not sorted.
                newJourney.dateStart = all_data[0].record_date;
                newJourney.timeStart = all_data[0].record_time;
                newJourney.dateEnd = all_data[all_data.Count - 1].record_date;
                newJourney.timeEnd = all_data[all_data.Count - 1].record_time;
                newJourney.numOfRecords = all_data.Count;

                // Attach the vehicle/belmera IDs.
                newJourney.vehicleID = targetVehicle.id;
                newJourney.belmeraID = targetBelmera.id;

                // Compute the upload datetime.
                DateTime currentDateTime = DateTime.Now;
                // Uses local time, in the same format as the event importer's timestamp.
                newJourney.dateImported = currentDateTime.ToString("yyyy-MM-dd HH:mm:ss");

                if (alarmOccurred == true)
                {
                    newJourney.alarmFlag = 1;
                }
                else
                {
                    newJourney.alarmFlag = 0;
                }

                if (recordCRCFailure == true || fileCRCFailure == true)
                {
                    // validFlag covers both record and header failures, while validHeader below
                    // reflects the header check only.
                    newJourney.validFlag = 0;
                }
                else
                {
                    newJourney.validFlag = 1;
                }

                if (fileCRCFailure == true)
                {
                    newJourney.validHeader = 0;
                }
                else
                {
                    newJourney.validHeader = 1;
                }

                // Insert the journey to the database.
                String recordID = connection.journeys_insertNew(newJourney);
                // The journey must be inserted first, because its returned id is the key that the
                // records reference.
                newJourney.id = recordID;

                // Insert the journey headers to the database.
                String headerRecordID = connection.journeyHeaders_insertNew(newJourney);

                // Update the journey records with the journeyID.
                for (int i = 0; i < all_data.Count; i++)
                {
                    // Must run before journeyRecords_insertNew so that every record row points to
                    // this journey.
                    all_data[i].journeyID = newJourney.id;
                }

                // Insert the journey records to the database.
                connection.journeyRecords_insertNew(all_data);

                // Update the result code depending on if records were skipped.
                if (recordCRCFailure == true || fileCRCFailure == true)
                {
                    // Code 2 still means every record was written, including those whose CRC did
                    // not match.
                    returnArray[0] = "2";
                }
                else
                {
                    returnArray[0] = "1";
                }
                
                returnArray[1] = newJourney.dateStart;
                returnArray[2] = newJourney.dateEnd;

                // return the result.
                return returnArray;
            }
            catch (Exception ex)
            {
                // Any exception after the connection is created is reported as 99, with the dates
                // left as placeholders.
                returnArray[0] = "99";

                return returnArray;
            }
        }

        /// <summary>
        /// Copies the file into TSxpress\CSV Backup under the user's Personal (Documents) folder,
        /// creating both folders if needed. File.Copy with overwrite set to false throws when a
        /// backup with the same name exists; that exception is swallowed, so the earlier backup is
        /// kept.
        /// </summary>
        void backupCSVFile(String filename)
        {
            try
            {
                String appFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                appFolder += "\\TSxpress";

                if (!Directory.Exists(appFolder))
                {
                    Directory.CreateDirectory(appFolder);
                }

                appFolder += "\\CSV Backup";

                if (!Directory.Exists(appFolder))
                {
                    Directory.CreateDirectory(appFolder);
                }

                string destinationFile = System.IO.Path.Combine(appFolder, System.IO.Path.GetFileName(filename));

                System.IO.File.Copy(filename, destinationFile, false);
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Lists top-level files ending in "_Evnts.csv" that contain Config and Events sections and
        /// whose config splits into exactly four fields. Unreadable or malformed files are skipped,
        /// and a folder that cannot be listed yields an empty list.
        /// </summary>
        public List<String> searchDirectoryForEventData(String directory)
        {
            List<String> returnList = new List<String>();

            try
            {
                String[] allFilePaths = Directory.GetFiles(directory, "*_Evnts.csv", SearchOption.TopDirectoryOnly);

                for (int y = 0; y < allFilePaths.Length; y++)
                {
                    try
                    {
                        String fileContents = File.ReadAllText(allFilePaths[y]);

                        // Check if the file has the required record types.
                        if (fileContents.Contains("Config") == true && fileContents.Contains("Events") == true)
                        {
                            // Unlike the journey path, the "File" line is not removed first; the
                            // rest of the normalisation is the same.
                            fileContents = fileContents.Replace("\r\n", ",");
                            fileContents = fileContents.Replace("##.##", "++");
                            fileContents = fileContents.Replace("##.#", "++");
                            fileContents = fileContents.Replace("##", "0");

                            // The config text is everything before the first ",Events".
                            String config = fileContents.Remove(fileContents.IndexOf(",Events"));

                            String events = fileContents.Replace(config + ",", "");
                            // Cuts the events text off before ",Summary". If that marker is
                            // missing, Remove(-1) throws and the file is skipped.
                            events = events.Remove(events.IndexOf(",Summary"));

                            // Removing the config and events text leaves the text from "Summary"
                            // onward, and ",EndOfFile," is then removed. Example:
                            // "Summary,X,Y,EndOfFile," becomes "Summary,X,Y".
                            String summary = fileContents.Replace(config + ",", "").Replace(events + ",", "");
                            summary = summary.Replace(",EndOfFile,", "");


                            String[] configArgs = config.Split(',');
                            // Both branches give 4, so the version test only rejects files whose
                            // version is not numeric.
                            int requiredSegmentCount = 4;

                            // Check the version number.
                            if (Convert.ToInt32(configArgs[1]) == 1)
                            {
                                requiredSegmentCount = 4;
                            }

                            // Four fields are expected: the Config token, version, language and
                            // file name.
                            if (configArgs.Length == requiredSegmentCount)
                            {
                                returnList.Add(allFilePaths[y]);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Just skip the file.
                    }
                }

                return returnList;
            }
            catch (Exception ex)
            {
                return returnList;
            }
        }

        /// <summary>
        /// Returns a one-element array [code]: 98 for a file-level failure, otherwise
        /// importNewEventsData's code. Backup and delete run only for code 1, so a file imported
        /// with CRC mismatches (code 2) stays in place.
        /// </summary>
        public String[] importEventsDataFromFile(String filename, bool shouldBackupFile, bool shouldDeleteOriginal)
        {
            String[] returnArray = { "resultCode" };

            try
            {
                String fileContents = File.ReadAllText(filename);

                if (fileContents.Contains("Config") == true && fileContents.Contains("Events") == true)
                {
                    fileContents = fileContents.Replace("\r\n", ",");
                    fileContents = fileContents.Replace("##.##", "++");
                    fileContents = fileContents.Replace("##.#", "++");
                    fileContents = fileContents.Replace("##", "0");
                    String config = fileContents.Remove(fileContents.IndexOf(",Events"));

                    String events = fileContents.Replace(config + ",", "");
                    events = events.Remove(events.IndexOf(",Summary"));

                    String summary = fileContents.Replace(config + ",", "").Replace(events + ",", "");
                    summary = summary.Replace(",EndOfFile,", "");

                    String[] configArgs = config.Split(',');

                    int requiredSegmentCount = 4;

                    // Check the version number.
                    if (Convert.ToInt32(configArgs[1]) == 1)
                    {
                        requiredSegmentCount = 4;
                    }

                    if (configArgs.Length == requiredSegmentCount)
                    {
                        // Passes only the part of the path after the last backslash, which becomes
                        // the container's imported_filename.
                        String[] resultArray = importNewEventsData(events, configArgs, summary, filename.Remove(0, filename.LastIndexOf("\\") + 1));

                        if (resultArray[0] == "1")
                        {
                            returnArray[0] = resultArray[0];

                            if (shouldBackupFile == true)
                            {
                                // try make backup of the csv file.
                                try
                                {
                                    backupCSVFile(filename);
                                }
                                catch
                                {

                                }
                            }

                            if (shouldDeleteOriginal == true)
                            {
                                // try delete the file.
                                try
                                {
                                    File.Delete(filename);
                                }
                                catch
                                {

                                }
                            }
                        }
                        else
                        {
                            // failed for return code
                            returnArray[0] = resultArray[0];
                        }
                    }
                    else
                    {
                        throw new Exception();
                    }
                }
                else
                {
                    throw new Exception();
                }
            }
            catch (Exception ex)
            {
                // Covers read failures, missing sections, a bad version or segment count, and any
                // other exception in this method.
                returnArray[0] = "98";
            }

            return returnArray;
        }

        /// <summary>
        /// Builds one EventLogContainer from the config and summary, and one EventLogRecord per
        /// event, then checks each event's CRC and the container's CRC. It inserts the container
        /// only if none with the same file_name exists, reuses the stored container's id for the
        /// events and inserts each event that is not already stored. Returns code 1 if all CRCs
        /// matched, 2 if any did not, 3 if there were no events and 99 on any exception.
        /// </summary>
        public String[] importNewEventsData(String all_records, String[] configArgs, String summaryData, String filename)
        {
            String[] returnArray = { "resultCode" };
            // Starts as true and is set to false by any record or container CRC mismatch; it
            // decides between codes 1 and 2.
            bool crcPassed = true;

            try
            {
                DatabaseConnection connection = new DatabaseConnection();

                // One timestamp is shared by the container and all of its events.
                String timestamp = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                // Setup the summary data.
                String[] summaryArgs = summaryData.Split(',');

                EventLogContainer container = new EventLogContainer();
                container.imported_date = timestamp;
                container.imported_filename = filename;
                container.crc_valid = 0;
                container.file_version = configArgs[1];
                container.language = configArgs[2];
                container.file_name = configArgs[3];
                // summaryArgs[0] is the "Summary" token, so the two CRC values sit at indices 1
                // and 2.
                container.crc_1 = summaryArgs[1];
                container.crc_2 = summaryArgs[2];

                // Create a string array of all data.
                List<EventLogRecord> individualEvents = new List<EventLogRecord>();

                String[] args = all_records.Split(',');

                // Starts after the "Events" token. The step depends on the event type, so i
                // advances inside the body. The condition requires args[i + 10] to exist.
                for (int i = 1; (args.Length - 1 - i) >= 10;)
                {
                    EventLogRecord newEventLog = new EventLogRecord();
                    newEventLog.event_log_container_id = "-1";
                    newEventLog.imported_date = timestamp;
                    newEventLog.crc_valid = 0;
                    newEventLog.log_event_sequence_number = args[i];
                    newEventLog.vehicle_id = args[i + 1];
                    // The unit id is config file_name up to its first underscore. A name without
                    // "_" makes Remove(-1) throw, which gives code 99.
                    newEventLog.unit_id = container.file_name.Remove(container.file_name.IndexOf("_"));
                    newEventLog.event_date = args[i + 2];
                    newEventLog.event_time = args[i + 3];
                    newEventLog.event_type = args[i + 4];

                    // A "Manual time" event spans one extra token: tokens i+5 and i+6 are joined
                    // with a space into event_info_1, which shifts the later fields by one.
                    // Example: a manual-time event at i = 1 moves the next event to i = 13; any
                    // other type moves it to 12.
                    if (newEventLog.event_type == "Manual time")
                    {
                        newEventLog.event_info_1 = args[i + 5] + " " + args[i + 6];
                        newEventLog.event_info_2 = args[i + 7];
                        newEventLog.event_info_3 = args[i + 8];
                        newEventLog.event_info_4 = args[i + 9];
                        newEventLog.crc_1 = args[i + 10];
                        newEventLog.crc_2 = args[i + 11];

                        i += 12;
                    }
                    else
                    {
                        newEventLog.event_info_1 = args[i + 5];
                        newEventLog.event_info_2 = args[i + 6];
                        newEventLog.event_info_3 = args[i + 7];
                        newEventLog.event_info_4 = args[i + 8];
                        newEventLog.crc_1 = args[i + 9];
                        newEventLog.crc_2 = args[i + 10];

                        i += 11;
                    }

                    individualEvents.Add(newEventLog);
                }

                // Ensure some events exist.
                if (individualEvents.Count <= 0)
                {
                    // Code 3: no complete event was found, and nothing has been written.
                    returnArray[0] = "3";
                    return returnArray;
                }

                // FIRST THE INDIVIDUAL RECORDS.

                // INITIALIZE THE CRC HASHER.
                CRCHash hasher = new CRCHash();

                // RECORDS.
                for (int i = 0; i < individualEvents.Count; i++)
                {
                    // One CRCHash instance is reused for all events and for the container.
                    EventLogRecord record = individualEvents[i];

                    String result = hasher.ComputeEventRecordCRC(record);

                    Debug.WriteLine("FILE CRC RESULT: " + record.crc_1 + " / " + result);

                    // Strips the "0x" prefix and compares exact strings. A failure marks only this
                    // event invalid; it is still inserted.
                    if (result == record.crc_1.Replace("0x", ""))
                    {
                        Debug.WriteLine("RECORD PASSED VALIDATION!");
                        record.crc_valid = 1;
                    }
                    else
                    {
                        Debug.WriteLine("RECORD FAILED VALIDATION!");
                        record.crc_valid = 0;
                        crcPassed = false;
                    }
                }

                // Then check the container.
                container.list_records = new List<EventLogRecord>();
                // The container's CRC is computed over its event list, so the list must be filled
                // first.
                container.list_records.AddRange(individualEvents);

                String containerResult = hasher.ComputeEventContainerCRC(container);

                Debug.WriteLine("FILE CRC RESULT: " + container.crc_1 + " / " + containerResult);

                // Same prefix-stripped comparison as for the events. The result sets crc_valid on
                // the container before it is inserted.
                if (containerResult == container.crc_1.Replace("0x", ""))
                {
                    Debug.WriteLine("EVENT CONTAINER PASSED VALIDATION!");
                    container.crc_valid = 1;
                }
                else
                {
                    Debug.WriteLine("EVENT CONTAINER FAILED VALIDATION!");
                    container.crc_valid = 0;
                    crcPassed = false;
                }
                
                // Connect to the database, insert the container.
                EventLogContainer existingContainer = connection.eventContainer_getByFilename(container.file_name);

                // Containers are matched by file_name. If one already exists, it is kept as stored
                // and this container's crc_valid is not written.
                if (existingContainer == null)
                {
                    connection.eventContainer_insertNew(container);

                    Debug.WriteLine("INSERTED EVENT CONTAINER TO DB");
                }
                else
                {
                    Debug.WriteLine("SKIPPED INSERTING CONTAINER AS ALREADY EXISTS IN DB");
                }

                // Then fetch this new container.
                EventLogContainer addedContainer = connection.eventContainer_getByFilename(container.file_name);

                // The second lookup supplies the container's database id, whether it was just
                // inserted or already existed.
                if (addedContainer == null)
                {
                    // this should not occur as the record was just added.
                    Debug.WriteLine("ERROR: Failed to find the event container in db.");
                    throw new Exception();
                }

                // Update the container ids of the event records accordingly.
                for (int i = 0; i < container.list_records.Count; i++)
                {
                    // Every event is linked to the stored container, including one that existed
                    // before this import.
                    container.list_records[i].event_log_container_id = addedContainer.id;
                }

                // Insert all event records into the database.
                for (int i = 0; i < container.list_records.Count; i++)
                {
                    EventLogRecord record = container.list_records[i];

                    // check for duplicates
                    bool exists = connection.eventRecords_checkExists(record.vehicle_id, record.unit_id, record.log_event_sequence_number, record.event_date, record.event_time);

                    // An event is a duplicate when vehicle, unit, sequence number, date and time
                    // all match. Duplicates are skipped without changing the result code.
                    if (exists == false)
                    {
                        connection.eventRecords_insertNew(record);

                        Debug.WriteLine("INSERTED EVENT RECORD TO DB");
                    }
                    else
                    {
                        Debug.WriteLine("SKIPPED INSERTING RECORD AS ALREADY EXISTS IN DB");
                    }
                }

                // return the result.
                if (crcPassed == false)
                {
                    // Code 2 is returned even though all non-duplicate events were inserted.
                    returnArray[0] = "2";
                }
                else
                {
                    returnArray[0] = "1";
                }

                return returnArray;
            }
            catch (Exception ex)
            {
                // Code 99 hides the exception's cause.
                returnArray[0] = "99";

                return returnArray;
            }
        }
    }

    /// <summary>
    /// Holds one imported events file and is written as one container row. Its id links the
    /// EventLogRecord rows to it.
    /// </summary>
    public class EventLogContainer
    {
        /// <summary>
        /// Stays null on a newly built container; it is filled when the container is read back from
        /// the database.
        /// </summary>
        public String id { get; set; }
        public String imported_date { get; set; }
        public String imported_filename { get; set; }
        /// <summary>
        /// 1 when the summary CRC matches the CRC computed over list_records, otherwise 0.
        /// </summary>
        public int crc_valid { get; set; }
        public String file_version { get; set; }
        public String language { get; set; }
        public String file_name { get; set; }
        public String crc_1 { get; set; }
        public String crc_2 { get; set; }
        /// <summary>
        /// Must hold the parsed events before ComputeEventContainerCRC is called.
        /// </summary>
        public List<EventLogRecord> list_records { get; set; }
    }

    /// <summary>
    /// Static string helpers: decrypt is an extension method on String, and md5Hex is an ordinary
    /// static method.
    /// </summary>
    public static class Extensions
    {
        /// <summary>
        /// 256 bits sets both the derived key length (32 bytes) and the Rijndael block size, which
        /// is also why the IV is 32 bytes.
        /// </summary>
        private const int Keysize = 256;
        /// <summary>
        /// The number of PBKDF2 iterations; encryption must use the same count to derive the same
        /// key.
        /// </summary>
        private const int DerivationIterations = 1000;
        //Level of Encryption

        public static String decrypt(this String cipherText, String password)
        {
            // Get the complete stream of bytes that represent:
            // [32 bytes of Salt] + [32 bytes of IV] + [n bytes of CipherText]
            byte[] allBytes = Convert.FromBase64String(cipherText);

            // Seperate Salt, IV and Actual Cipher:
            // [32 bytes of Salt] + [32 bytes of IV] + [n bytes of CipherText]
            byte[] salt = allBytes.Take(32).ToArray();
            // The IV is the second 32 bytes, one full 256-bit block.
            byte[] iv = allBytes.Skip(32).Take(32).ToArray();
            // Takes everything after the first 64 bytes as the ciphertext.
            byte[] cipherTextBytes = allBytes.Skip(64).Take(allBytes.Length - 64).ToArray();

            //Process for decryption
            using (Rfc2898DeriveBytes derivedBytes = new Rfc2898DeriveBytes(password, salt, DerivationIterations))
            {
                // Rfc2898DeriveBytes is PBKDF2, which uses HMAC-SHA1 by default. The same
                // password, salt and iteration count always give the same 32-byte key.
                byte[] key = derivedBytes.GetBytes(Keysize / 8);

                //Represents a collection of keys with cryptographic services
                using (RijndaelManaged rijndael = new RijndaelManaged())
                {
                    // A 256-bit block is larger than AES's fixed 128 bits, so the encrypting side
                    // must also use Rijndael with a 256-bit block, CBC and PKCS7.
                    rijndael.BlockSize = Keysize;
                    rijndael.Mode = CipherMode.CBC;
                    rijndael.Padding = PaddingMode.PKCS7;

                    using (ICryptoTransform decryptor = rijndael.CreateDecryptor(key, iv))
                    {
                        using (MemoryStream memoryStream = new MemoryStream(cipherTextBytes))
                        {
                            using (CryptoStream cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read))
                            {
                                // With PKCS7 the plaintext is never longer than the ciphertext, so
                                // a buffer of the ciphertext's length is large enough.
                                byte[] plainTextBytes = new byte[cipherTextBytes.Length];
                                int decryptedByteCount = cryptoStream.Read(plainTextBytes, 0, plainTextBytes.Length);

                                memoryStream.Close();
                                cryptoStream.Close();

                                // Decodes only the bytes actually read, so the unused end of the
                                // buffer is not part of the string.
                                return Encoding.UTF8.GetString(plainTextBytes, 0, decryptedByteCount);
                            }
                        }
                    }
                }
            }
        }


        // This is used for a random 32 bytes.
        private static byte[] random32Bytes()
        {
            // Fills 32 bytes from the platform's cryptographic random number generator, the same
            // size as the salt and IV blocks that decrypt reads.
            byte[] buffer = new byte[32];
            using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider())
            {
                rng.GetBytes(buffer);
            }
            return buffer;
        }

        /// <summary>
        /// Hashes the ASCII bytes of the string, where Encoding.ASCII turns non-ASCII characters
        /// into '?'. The 16-byte digest becomes a 32-character lowercase hex string.
        /// </summary>
        public static string md5Hex(string s)
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] inputBytes = Encoding.ASCII.GetBytes(s);
                byte[] hashBytes = md5.ComputeHash(inputBytes);

                // Build the lowercase hex string of the hash
                StringBuilder hex = new StringBuilder();
                for (int i = 0; i < hashBytes.Length; i++)
                {
                    // "X2" gives two zero-padded hex digits per byte, which are then lowercased.
                    // Example: byte 10 becomes "0A" and then "0a".
                    hex.Append(hashBytes[i].ToString("X2").ToLower());
                }

                return hex.ToString();
            }
        }
    }

}
