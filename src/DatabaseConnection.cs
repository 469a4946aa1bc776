/*
 * Keeps the program's data in a SQLite file under the user's application data folder, and copies
 * rows to and from model objects by reflection. The constructor creates the folder and, in one
 * transaction, creates any missing table and adds the default vehicle type. Public methods build
 * SQL with positional parameters @p0, @p1 and pass it to query, execute or insert. Each of these
 * opens and disposes its own connection, so calls share only the connection string. The column
 * arrays drive both table creation and inserts, and query fills every property whose name matches
 * a result column.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace TSxpress
{
    /// <summary>
    /// The local SQLite database, at the path DataBackupRestore backs up, restores and wipes.
    /// Each table's columns carry the names of the model's properties; a string[] is stored comma separated.
    /// </summary>
    public class DatabaseConnection
    {
        /// <summary>
        /// Each entry is a column name, optionally followed by its SQLite type. The name must equal
        /// a model property for valuesOf and query to find it. Entries without a type store
        /// whatever type is bound, here mostly text. Order matters, because insert binds values in
        /// array order.
        /// </summary>
        private static readonly string[] VEHICLE_TYPE_COLUMNS = { "name", "colour", "image", "imageType" };
        private static readonly string[] VEHICLE_COLUMNS = { "vehicle_id", "friendlyName", "vehicleTypeID INTEGER", "dateCreated", "dateLastImport" };
        private static readonly string[] BELMERA_COLUMNS = { "unit_id", "friendlyName", "dateCreated", "dateLastImport" };
        private static readonly string[] JOURNEY_COLUMNS = { "vehicleID INTEGER", "belmeraID INTEGER", "dateStart", "timeStart", "dateEnd", "timeEnd", "dateImported", "actualFilename", "computedFilename", "numOfRecords INTEGER", "alarmFlag INTEGER", "validFlag INTEGER", "validHeader INTEGER" };
        /// <summary>
        /// journeyID must stay first: journeyHeaders_insertNew overwrites values[0] with it, and
        /// journeys_getAllByBelmeraAndVehicle skips it with Skip(1).
        /// </summary>
        private static readonly string[] JOURNEY_HEADER_COLUMNS = { "journeyID INTEGER", "version", "fw_revision", "language", "filename", "unit_id", "vehicle_id", "log_event_sequence_number", "file_start_date", "file_start_time", "file_start_raw_time", "file_stop_date", "file_stop_time", "file_stop_raw_time", "manufacturing_id", "calibration_value", "activation_setting", "arr_channel_enable", "arr_channel_name", "temp_units", "rec_period", "arr_switch_enable", "arr_switch_name", "arr_alarm_enable", "humidity_enable", "humidity_alarm_enable", "reason_code", "file_number", "crc_1", "crc_2", "fileCRC1", "fileCRC2", "config_space_crc", "start_address", "stop_address", "recording_active", "critical_config_crc", "external_alarm_control", "historic_config_crc", "ext_alarm_ctrl_name" };
        private static readonly string[] JOURNEY_RECORD_COLUMNS = { "journeyID INTEGER", "validRecord INTEGER", "record_date", "record_time", "arr_channel_data", "arr_switch_data", "arr_alarm_data", "humidity_data", "crc_1", "crc_2", "log_event_sequence_number", "day_record_index", "humidity_alarm_state", "general_alarm_flag", "log_event_raw_time" };
        private static readonly string[] EVENT_CONTAINER_COLUMNS = { "imported_date", "imported_filename", "crc_valid INTEGER", "file_version", "language", "file_name", "crc_1", "crc_2" };
        private static readonly string[] EVENT_RECORD_COLUMNS = { "event_log_container_id INTEGER", "imported_date", "crc_valid INTEGER", "log_event_sequence_number", "vehicle_id", "unit_id", "event_date", "event_time", "event_type", "event_info_1", "event_info_2", "event_info_3", "event_info_4", "crc_1", "crc_2" };

        // The journeys "Load most recent records only" lists.
        public const int RECENT_JOURNEY_LIMIT = 100;

        /// <summary>
        /// Pooling=False means disposing a connection closes the database file rather than keeping
        /// it open for reuse.
        /// </summary>
        private readonly string connectionString;

        public DatabaseConnection()
        {
            string folder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
            folder += "\\TSxpress";

            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }

            connectionString = "Data Source=" + folder + "\\tsxpress.db;Pooling=False";

            // The tables are created with IF NOT EXISTS, so a later run leaves existing tables and
            // their rows untouched. An existing table is also not altered to match a changed
            // column array.
            using (SQLiteConnection connection = open())
            using (SQLiteTransaction transaction = connection.BeginTransaction())
            {
                createTable(connection, "vehicle_types", VEHICLE_TYPE_COLUMNS);
                createTable(connection, "vehicles", VEHICLE_COLUMNS);
                createTable(connection, "belmeras", BELMERA_COLUMNS);
                createTable(connection, "journeys", JOURNEY_COLUMNS);
                createTable(connection, "journey_headers", JOURNEY_HEADER_COLUMNS);
                createTable(connection, "journey_records", JOURNEY_RECORD_COLUMNS);
                createTable(connection, "event_log_containers", EVENT_CONTAINER_COLUMNS);
                createTable(connection, "event_log_records", EVENT_RECORD_COLUMNS);
                // The explicit id 1 makes this a one-time insert: on later runs the primary key
                // conflict is ignored, so an edited default type keeps its edits.
                command(connection, "INSERT OR IGNORE INTO vehicle_types (id, name, colour, image, imageType) VALUES (1, 'Default', 'truck1_blue', '', '')").ExecuteNonQuery();
                transaction.Commit();
            }
        }

        public Belmera[] belmeras_getAll()
        {
            // unit_id holds bound strings, so the order is textual; "10" sorts before "9".
            return query<Belmera>("SELECT * FROM belmeras ORDER BY unit_id");
        }

        /// <summary>The Belmeras that have journeys of the vehicle with this database id.</summary>
        public Belmera[] belmeras_getByVehicleID(string vehicleID)
        {
            // The IN subquery lists each matching Belmera once, however many journeys it has.
            return query<Belmera>("SELECT * FROM belmeras WHERE id IN (SELECT belmeraID FROM journeys WHERE vehicleID = @p0) ORDER BY unit_id", vehicleID);
        }

        /// <summary>By database id when byDatabaseID, else by the unit id the device reports.</summary>
        public Belmera belmeras_getByID(bool byDatabaseID, string id)
        {
            // The column name is one of two fixed strings, and the id itself is bound. The result
            // is null when no row matches, or the first row returned when several share the value.
            return query<Belmera>("SELECT * FROM belmeras WHERE " + (byDatabaseID ? "id" : "unit_id") + " = @p0", id).FirstOrDefault();
        }

        public string belmeras_insertNew(string unit_id, string friendlyName)
        {
            // A local timestamp whose fixed-width fields sort correctly as text.
            string now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // Values bind in BELMERA_COLUMNS order, and both dates get the same time. The string
            // returned is the new row's id.
            return insert("belmeras", BELMERA_COLUMNS, unit_id, friendlyName, now, now);
        }

        /// <summary>All vehicles, or when byVehicleType only those of that vehicle type.</summary>
        public Vehicle[] vehicles_getAll(bool byVehicleType, string vehicleTypeID)
        {
            if (byVehicleType)
            {
                // Compared with the INTEGER column, a numeric text parameter such as "2" is
                // converted to 2 by SQLite, so string ids still match.
                return query<Vehicle>("SELECT * FROM vehicles WHERE vehicleTypeID = @p0 ORDER BY vehicle_id", vehicleTypeID);
            }
            return query<Vehicle>("SELECT * FROM vehicles ORDER BY vehicle_id");
        }

        /// <summary>The vehicles that have journeys recorded by the Belmera with this database id.</summary>
        public Vehicle[] vehicles_getByBelmeraID(string belmeraID)
        {
            return query<Vehicle>("SELECT * FROM vehicles WHERE id IN (SELECT vehicleID FROM journeys WHERE belmeraID = @p0) ORDER BY vehicle_id", belmeraID);
        }

        /// <summary>By database id when byDatabaseID, else by the vehicle id the device reports.</summary>
        public Vehicle vehicles_getByID(bool byDatabaseID, string id)
        {
            // id is the INTEGER PRIMARY KEY, so a numeric string such as "5" matches row 5 in the
            // same way.
            return query<Vehicle>("SELECT * FROM vehicles WHERE " + (byDatabaseID ? "id" : "vehicle_id") + " = @p0", id).FirstOrDefault();
        }

        public string vehicles_insertNew(string vehicle_id, string friendlyName, string vehicleTypeID)
        {
            string now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            return insert("vehicles", VEHICLE_COLUMNS, vehicle_id, friendlyName, vehicleTypeID, now, now);
        }

        public VehicleType[] vehicleTypes_getAll()
        {
            return query<VehicleType>("SELECT * FROM vehicle_types ORDER BY id");
        }

        public VehicleType vehicleTypes_getByID(string id)
        {
            return query<VehicleType>("SELECT * FROM vehicle_types WHERE id = @p0", id).FirstOrDefault();
        }

        public void vehicles_update(string id, string friendlyName, string vehicleTypeID)
        {
            execute("UPDATE vehicles SET friendlyName = @p0, vehicleTypeID = @p1 WHERE id = @p2", friendlyName, vehicleTypeID, id);
        }

        public void belmeras_update(string id, string friendlyName)
        {
            execute("UPDATE belmeras SET friendlyName = @p0 WHERE id = @p1", friendlyName, id);
        }

        public string vehicleTypes_insertNew(string name, string colour)
        {
            return insert("vehicle_types", VEHICLE_TYPE_COLUMNS, name, colour, "", "");
        }

        public void vehicleTypes_update(string id, string name, string colour)
        {
            execute("UPDATE vehicle_types SET name = @p0, colour = @p1 WHERE id = @p2", name, colour, id);
        }

        /// <summary>
        /// The journeys of this Belmera in this vehicle with their header fields, ascending by file number;
        /// when onlyRecent, the RECENT_JOURNEY_LIMIT highest file numbers only.
        /// </summary>
        public Journey[] journeys_getAllByBelmeraAndVehicle(Belmera belmera, Vehicle vehicle, bool onlyRecent)
        {
            // This selects every journeys column plus the header columns after journeyID, named by
            // table. Only journeys.id is then selected, so query does not let a header id
            // overwrite the journey's. The inner JOIN leaves out journeys with no header row.
            string sql = "SELECT journeys.*, " + string.Join(", ", columnNames(JOURNEY_HEADER_COLUMNS).Skip(1).Select(c => "journey_headers." + c)) +
                " FROM journeys JOIN journey_headers ON journey_headers.journeyID = journeys.id" +
                " WHERE journeys.belmeraID = @p0 AND journeys.vehicleID = @p1" +
                " ORDER BY CAST(journey_headers.file_number AS INTEGER) DESC, journeys.id DESC";

            if (onlyRecent)
            {
                sql += " LIMIT " + RECENT_JOURNEY_LIMIT;
            }

            Journey[] journeys = query<Journey>(sql, belmera.id, vehicle.id);
            // Reversal restores ascending order. For example, with file numbers 1 to 250 and
            // onlyRecent set, LIMIT returns 250 down to 151, and this yields 151 to 250.
            Array.Reverse(journeys);
            return journeys;
        }

        public bool journeys_checkJourneyExists(string computedFilename)
        {
            // Only the id is selected, since just the row count is needed.
            return query<Journey>("SELECT id FROM journeys WHERE computedFilename = @p0", computedFilename).Length > 0;
        }

        public string journeys_insertNew(Journey journey)
        {
            // A column whose property Journey lacks is bound as NULL.
            return insert("journeys", JOURNEY_COLUMNS, valuesOf(journey, JOURNEY_COLUMNS));
        }

        public string journeyHeaders_insertNew(Journey journey)
        {
            object[] values = valuesOf(journey, JOURNEY_HEADER_COLUMNS);
            // journey.id must already hold the row id of its journeys row, such as the value
            // journeys_insertNew returned. The join in journeys_getAllByBelmeraAndVehicle depends
            // on that link.
            values[0] = journey.id;
            return insert("journey_headers", JOURNEY_HEADER_COLUMNS, values);
        }

        public void journeyRecords_insertNew(List<JourneyRecord> records)
        {
            // All records share one connection and one transaction. If any insert throws, disposal
            // without Commit rolls the whole list back, so a journey never keeps only part of its
            // records. An empty list commits nothing.
            using (SQLiteConnection connection = open())
            using (SQLiteTransaction transaction = connection.BeginTransaction())
            {
                foreach (JourneyRecord record in records)
                {
                    insert(connection, "journey_records", JOURNEY_RECORD_COLUMNS, valuesOf(record, JOURNEY_RECORD_COLUMNS));
                }
                transaction.Commit();
            }
        }

        public List<JourneyRecord> journeyRecords_getByJourneyID(string journeyID)
        {
            // id is AUTOINCREMENT, so ordering by it returns records in the order they were
            // inserted.
            return query<JourneyRecord>("SELECT * FROM journey_records WHERE journeyID = @p0 ORDER BY id", journeyID).ToList();
        }

        public EventLogContainer eventContainer_getByFilename(string file_name)
        {
            return query<EventLogContainer>("SELECT * FROM event_log_containers WHERE file_name = @p0", file_name).FirstOrDefault();
        }

        public string eventContainer_insertNew(EventLogContainer container)
        {
            return insert("event_log_containers", EVENT_CONTAINER_COLUMNS, valuesOf(container, EVENT_CONTAINER_COLUMNS));
        }

        public bool eventRecords_checkExists(string vehicle_id, string unit_id, string log_event_sequence_number, string event_date, string event_time)
        {
            // All five fields must be equal for a match. A null argument binds NULL, and "= NULL"
            // is never true in SQL, so such a call returns false.
            return query<EventLogRecord>("SELECT id FROM event_log_records WHERE vehicle_id = @p0 AND unit_id = @p1 AND log_event_sequence_number = @p2 AND event_date = @p3 AND event_time = @p4",
                vehicle_id, unit_id, log_event_sequence_number, event_date, event_time).Length > 0;
        }

        public string eventRecords_insertNew(EventLogRecord record)
        {
            return insert("event_log_records", EVENT_RECORD_COLUMNS, valuesOf(record, EVENT_RECORD_COLUMNS));
        }

        /// <summary>The events of this vehicle and unit (null matches any), by event date and time.</summary>
        public EventLogRecord[] eventRecords_getAll(string vehicle_id, string unit_id)
        {
            // Each of @p0 and @p1 appears twice but is bound once. A null argument binds NULL,
            // making its IS NULL test true so that filter is skipped. id breaks ties between
            // events with the same date and time.
            return query<EventLogRecord>("SELECT * FROM event_log_records WHERE (@p0 IS NULL OR vehicle_id = @p0) AND (@p1 IS NULL OR unit_id = @p1) ORDER BY event_date, event_time, id",
                vehicle_id, unit_id);
        }

        private SQLiteConnection open()
        {
            SQLiteConnection connection = new SQLiteConnection(connectionString);
            connection.Open();
            return connection;
        }

        private static SQLiteCommand command(SQLiteConnection connection, string sql, params object[] parameters)
        {
            SQLiteCommand cmd = new SQLiteCommand(sql, connection);
            for (int i = 0; i < parameters.Length; i++)
            {
                // Parameters are named by position: the first argument becomes @p0. A null becomes
                // DBNull.Value so that SQL NULL is bound.
                cmd.Parameters.AddWithValue("@p" + i, parameters[i] ?? DBNull.Value);
            }
            return cmd;
        }

        private void execute(string sql, params object[] parameters)
        {
            using (SQLiteConnection connection = open())
            {
                command(connection, sql, parameters).ExecuteNonQuery();
            }
        }

        private static string[] columnNames(string[] columns)
        {
            // Drops the type from an entry, so "vehicleTypeID INTEGER" gives "vehicleTypeID".
            return columns.Select(c => c.Split(' ')[0]).ToArray();
        }

        private static void createTable(SQLiteConnection connection, string table, string[] columns)
        {
            // Every table gets an id primary key that is not in its column array. The full
            // entries, types included, become the column definitions.
            command(connection, "CREATE TABLE IF NOT EXISTS " + table + " (id INTEGER PRIMARY KEY AUTOINCREMENT, " + string.Join(", ", columns) + ")").ExecuteNonQuery();
        }

        private static object[] valuesOf(object item, string[] columns)
        {
            return columnNames(columns).Select(name =>
            {
                // GetProperty matches the public property name exactly, case included. If no
                // property is found, the value is null and stored as NULL.
                PropertyInfo property = item.GetType().GetProperty(name);
                object value = property == null ? null : property.GetValue(item);
                // A string[] is stored joined, so {"a","b"} becomes "a,b". query splits it again
                // when the target property is a string[].
                return value is string[] ? string.Join(",", (string[])value) : value;
            }).ToArray();
        }

        private string insert(string table, string[] columns, params object[] values)
        {
            using (SQLiteConnection connection = open())
            {
                // Uses its own connection, closed when the using block ends.
                return insert(connection, table, columns, values);
            }
        }

        private static string insert(SQLiteConnection connection, string table, string[] columns, object[] values)
        {
            string sql = "INSERT INTO " + table + " (" + string.Join(", ", columnNames(columns)) + ") VALUES (" +
                string.Join(", ", values.Select((v, i) => "@p" + i)) + ")";
            command(connection, sql, values).ExecuteNonQuery();
            // LastInsertRowId is per connection. This connection runs no other statement between
            // the insert and this read, so it is this insert's row id.
            return connection.LastInsertRowId.ToString();
        }

        private T[] query<T>(string sql, params object[] parameters) where T : new()
        {
            List<T> items = new List<T>();

            using (SQLiteConnection connection = open())
            using (SQLiteDataReader reader = command(connection, sql, parameters).ExecuteReader())
            {
                while (reader.Read())
                {
                    T item = new T();
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        // Result columns with no matching property are skipped, and so is a NULL
                        // value, which leaves the property at its default.
                        PropertyInfo property = typeof(T).GetProperty(reader.GetName(i));
                        if (property == null || reader.IsDBNull(i))
                        {
                            continue;
                        }

                        object value = reader.GetValue(i);
                        if (property.PropertyType == typeof(string[]))
                        {
                            // Stored text is split back at commas, so "a,b" becomes {"a","b"}.
                            property.SetValue(item, Convert.ToString(value, CultureInfo.InvariantCulture).Split(','));
                        }
                        else
                        {
                            // SQLite returns integers as Int64. The conversion turns 5 into "5"
                            // for a string property or 5 for an int property.
                            property.SetValue(item, Convert.ChangeType(value, property.PropertyType, CultureInfo.InvariantCulture));
                        }
                    }
                    items.Add(item);
                }
            }

            return items.ToArray();
        }
    }
}
