/*
 * Reads MySQL connection settings from a fixed text file and runs each database operation of the
 * program as a static method that opens its own connection. Each method calls GetConnection, which
 * re-reads the file through ReadConfig on every call and builds a connection string. Query methods
 * open the connection inside try, turn each row into a new DbBoomVar, and close the connection in
 * finally, so no connection is shared between calls. Update, add and delete methods follow the
 * same open, execute and close sequence and return an empty list. Caller values always reach the
 * SQL as bound parameters, never spliced into the query text.
 */
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace DALRIRIA
{
    /// <summary>
    /// Static methods only; the class keeps no fields besides the path constant. Methods can be
    /// called in any order, and nothing carries over between calls except what is stored in the
    /// database.
    /// </summary>
    public class MYSQLDB
    {
        /// <summary>
        /// Every connection depends on this file. It must exist and be readable before any database
        /// method runs, or File.ReadAllLines throws and the calling method fails before a
        /// connection is built.
        /// </summary>
        public const string CONST_CONFIGFILE = @"c:\BOOMER\TBA\boomConfig.txt";
        /// <summary>
        /// Scans each line of the settings file for five exact keys and returns their values as a
        /// five-element list in a fixed order: host, port, database, user, password. GetConnection
        /// reads the list by position, so this order is a contract between the two methods. A key
        /// that never appears leaves an empty string in its slot. A key that appears more than once
        /// keeps the value from its last line, because later matches overwrite earlier ones.
        /// </summary>
        public static List<string> ReadConfig()
        {

            // Each slot starts empty, so a missing key yields "" rather than null and the returned
            // list always holds five entries.
            string boomFileMYSqlHost = "";
            string boomFileMYSqlPort = "";
            string boomFileMYSqlDB = "";
            string boomFileMYSqlUID = "";
            string boomFileMYSqlPass = "";

            // Reads the whole file at once. A missing file or folder throws here, and the
            // exception leaves both ReadConfig and GetConnection, since neither method has a try
            // block.
            string[] lines = File.ReadAllLines(CONST_CONFIGFILE);

            foreach (string line in lines)
            {
                // The line is split at its first '=' only, so a value may itself contain '='.
                // For example, "MYSQL_PASS=a=b" gives "a=b". Keys and values are not trimmed, so
                // "MYSQL_HOST = x" matches no key.
                string[] words = line.Split(new[] { '=' }, 2);

                // Key matching is exact and case-sensitive. A line holding only a key name with no
                // '=', such as "MYSQL_HOST", splits into one element, so words[1] throws
                // IndexOutOfRangeException. Other lines without '=' match no key and are skipped.
                // A blank line gives a single empty element and is skipped too.
                if (words[0] == "MYSQL_HOST")
                {
                    boomFileMYSqlHost = words[1];
                }
                if (words[0] == "MYSQL_PORT")
                {
                    boomFileMYSqlPort = words[1];
                }
                if (words[0] == "MYSQL_DB")
                {
                    boomFileMYSqlDB = words[1];
                }
                if (words[0] == "MYSQL_USER")
                {
                    boomFileMYSqlUID = words[1];
                }
                if (words[0] == "MYSQL_PASS")
                {
                    boomFileMYSqlPass = words[1];
                }

            }

            // Values are added in the order GetConnection unpacks them: index 0 host, 1 port, 2
            // database, 3 user, 4 password.
            List<string> boomMYSQL = new List<string>();

            boomMYSQL.Add(boomFileMYSqlHost);
            boomMYSQL.Add(boomFileMYSqlPort);
            boomMYSQL.Add(boomFileMYSqlDB);
            boomMYSQL.Add(boomFileMYSqlUID);
            boomMYSQL.Add(boomFileMYSqlPass);

            return boomMYSQL;

        }


        /// <summary>
        /// Builds a new, unopened MySqlConnection from the current contents of the settings file.
        /// Every call re-reads the file, so an edit takes effect on the next database call. The
        /// caller owns the connection: each method here opens it inside its try block and closes it
        /// in finally.
        /// </summary>
        public static MySqlConnection GetConnection()
        {
            List<string> boomFileMYSQL = ReadConfig();

            string boomFileMYSqlHost = boomFileMYSQL[0];
            string boomFileMYSqlPort = boomFileMYSQL[1];
            string boomFileMYSqlDB = boomFileMYSQL[2];
            string boomFileMYSqlUID = boomFileMYSQL[3];
            string boomFileMYSqlPass = boomFileMYSQL[4];

            // Example: with host db1, port 3306, database lab and user app, the string begins
            // "datasource=db1;Port=3306;Database=lab;Uid=app;", followed by the password and the
            // zero-date option. With "convert zero datetime=True", the connector returns
            // DateTime.MinValue for disallowed all-zero date values instead of throwing when they
            // are read.
            string myconnectionstring = "datasource=" + boomFileMYSqlHost + ";" + "Port=" + boomFileMYSqlPort + ";" + "Database=" + boomFileMYSqlDB + ";" + "Uid=" + boomFileMYSqlUID + ";" + "password=" + boomFileMYSqlPass + ";" + "convert zero datetime=True";

            // Constructing the connection does not contact the server. A wrong host, port or
            // password shows up only when a caller calls Open.
            MySqlConnection connection = new MySqlConnection(myconnectionstring);
            return connection;
        }

        /// <summary>
        /// Lists every WORKIN row with only WORKINID, LMKNUM and NAME filled, sorted by LMKNUM. The
        /// other DbBoomVar fields are not set. GetOrderDetails fetches the full row for one id.
        /// </summary>
        public static List<DbBoomVar> GetAllOrders()
        {

            // The list is created before the try block and returned at the end, so a successful
            // call always returns a list, possibly empty, never null.
            List<DbBoomVar> boomOrders = new List<DbBoomVar>();
           

            var connection = GetConnection();

        
            string query = "SELECT WORKINID, LMKNUM, NAME FROM WORKIN ORDER BY LMKNUM;";
       
            // The command is bound to the connection while it is still closed. Open happens inside
            // try, so the finally block calls Close on every path, including when Open itself
            // throws.
            MySqlCommand cmd = new MySqlCommand(query, connection);

            try
            {

                connection.Open();
                // The open reader occupies the connection until it is closed, so no other command
                // can run on this connection before rdr.Close.
                MySqlDataReader rdr = cmd.ExecuteReader();

                // One DbBoomVar is built per row. An empty result set skips the loop, and the
                // method returns the empty list.
                while (rdr.Read())
                {

                    DbBoomVar boomVar = new DbBoomVar();

                    // The cast unboxes the column value, so WORKINID must come back as a 32-bit
                    // integer. A NULL or another numeric type throws InvalidCastException, which
                    // the MySqlException catch does not handle; it leaves the method after finally
                    // closes the connection.
                    boomVar.WORKINID = (int)rdr["WORKINID"];
                    // A NULL column is returned by the reader as DBNull.Value, whose ToString is
                    // an empty string. Missing text fields therefore arrive as "" rather than
                    // null.
                    boomVar.WORKINLMKNUM = rdr["LMKNUM"].ToString();
                    boomVar.WORKINNAME = rdr["NAME"].ToString();

                    boomOrders.Add(boomVar);

                }

                // Reached only when every row was read without error. On any exception, control
                // goes straight to catch or finally.
                rdr.Close();



            }
            catch (MySqlException ex)
            {

                // Rethrows the same MySqlException, such as a failed login or bad SQL, to the
                // caller. The finally block still closes the connection while the exception
                // propagates.
                throw ex;

            }
            finally
            {

                // Runs on success and failure alike. Each call has its own connection, so nothing
                // stays open between calls.
                connection.Close();

            }

            // return list to be displayed  
            return boomOrders;

        }

        /// <summary>
        /// Fetches the full WORKIN row for one id and maps twenty columns, including SHIPPING_DATE,
        /// which no other query here reads. The list is empty when no row has that id. ORDER BY
        /// LMKNUM only decides the order if more than one row matches.
        /// </summary>
        public static List<DbBoomVar> GetOrderDetails(string boomPassWorkinKey)
        {

            List<DbBoomVar> boomOrderDetails = new List<DbBoomVar>();


            var connection = GetConnection();


            // With SELECT *, every column named in the mapping below must exist in WORKIN. A
            // renamed or dropped column makes the rdr["..."] lookup throw once the first row is
            // read.
            string query = "SELECT * FROM WORKIN WHERE WORKINID = @WorkinKey ORDER BY LMKNUM;";

            MySqlCommand cmd = new MySqlCommand(query, connection);

            // The id string is sent as a parameter value separate from the SQL text, so characters
            // in it, such as quotes, cannot alter the statement.
            cmd.Parameters.AddWithValue("@WorkinKey", boomPassWorkinKey);

            try
            {

                connection.Open();
                MySqlDataReader rdr = cmd.ExecuteReader();

                while (rdr.Read())
                {

                    DbBoomVar boomVar = new DbBoomVar();

                    boomVar.WORKINID = (int)rdr["WORKINID"];
                    // If DATE is a date-typed column, ToString formats it with the current
                    // culture. A zero date read as DateTime.MinValue becomes that minimum date's
                    // text rather than an empty string.
                    boomVar.WORKINDATE = rdr["DATE"].ToString();
                    boomVar.WORKINLMKNUM = rdr["LMKNUM"].ToString();
                    boomVar.WORKINCUSTCODE = rdr["CUSTCODE"].ToString();
                    boomVar.WORKINLAB = rdr["LAB"].ToString();
                    boomVar.WORKINNAME = rdr["NAME"].ToString();
                    boomVar.WORKINMATRIX = rdr["MATRIX"].ToString();
                    boomVar.WORKINTARGET = rdr["TARGET"].ToString();
                    boomVar.WORKINEXPIRES = rdr["EXPIRES"].ToString();
                    // Numeric columns such as QTY are also turned into text, so callers receive
                    // strings. A NULL quantity arrives as "" rather than 0.
                    boomVar.WORKINQTY = rdr["QTY"].ToString();
                    boomVar.WORKINSIZE = rdr["SIZE"].ToString();
                    boomVar.WORKINCON_TYPE = rdr["CON_TYPE"].ToString();
                    boomVar.WORKINCOMMENTS = rdr["COMMENTS"].ToString();
                    boomVar.WORKININITIALS = rdr["INITIALS"].ToString();
                    boomVar.WORKINCODE = rdr["CODE"].ToString();
                    boomVar.WORKINASSIGNED = rdr["ASSIGNED"].ToString();
                    boomVar.WORKINORDERED_BY = rdr["ORDERED_BY"].ToString();
                    boomVar.WORKINQUANTITY_REQUIRED = rdr["QUANTITY_REQUIRED"].ToString();
                    boomVar.WORKINSHIPPING_DATE = rdr["SHIPPING_DATE"].ToString();
                    boomVar.WORKINRAWMAT = rdr["RAWMAT"].ToString();

                    boomOrderDetails.Add(boomVar);

                }

                rdr.Close();



            }
            catch (MySqlException ex)
            {

                throw ex;

            }
            finally
            {

                connection.Close();

            }

            // return list to be displayed  
            return boomOrderDetails;

        }

        /// <summary>
        /// Lists orders whose INITIALS exactly equal the given value, sorted by LMKNUM, with only
        /// id, LMKNUM and NAME filled. Whether case is ignored depends on the column's collation on
        /// the server. An empty string matches rows with empty initials but not rows where INITIALS
        /// is NULL, because an equality test against NULL is never true in SQL.
        /// </summary>
        public static List<DbBoomVar> GetOrdersByInitial(string boomPassInitial)
        {

            List<DbBoomVar> boomOrders = new List<DbBoomVar>();


            var connection = GetConnection();


            string query = "SELECT * FROM WORKIN WHERE INITIALS  = @initial ORDER BY LMKNUM;";

            MySqlCommand cmd = new MySqlCommand(query, connection);

            cmd.Parameters.AddWithValue("@initial", boomPassInitial);

            try
            {

                connection.Open();
                MySqlDataReader rdr = cmd.ExecuteReader();

                while (rdr.Read())
                {

                    DbBoomVar boomVar = new DbBoomVar();

                    boomVar.WORKINID = (int)rdr["WORKINID"];
                    boomVar.WORKINLMKNUM = rdr["LMKNUM"].ToString();
                    boomVar.WORKINNAME = rdr["NAME"].ToString();

                    boomOrders.Add(boomVar);

                }

                rdr.Close();



            }
            catch (MySqlException ex)
            {

                throw ex;

            }
            finally
            {

                connection.Close();

            }

            // return list to be displayed  
            return boomOrders;

        }

        /// <summary>
        /// Returns at most 100 orders for one LMKNUM, newest DATE first. Thirteen fields are
        /// filled. QUANTITY_REQUIRED, ORDERED_BY, TARGET, EXPIRES, MATRIX and RAWMAT are not,
        /// unlike in the report methods.
        /// </summary>
        public static List<DbBoomVar> GetOrdersByLmkNum(string boomPassLmkNum)
        {

            List<DbBoomVar> boomOrders = new List<DbBoomVar>();


            var connection = GetConnection();

            // Example: if 130 rows share the LMKNUM, ORDER BY DATE DESC sorts them newest first
            // and LIMIT 100 keeps the first 100, dropping the 30 oldest. Rows with equal DATE have
            // no further sort key, so their relative order is up to the server.
            string query = "SELECT * FROM WORKIN WHERE LMKNUM  = @Lmknum ORDER BY DATE DESC LIMIT 100;";

            MySqlCommand cmd = new MySqlCommand(query, connection);

            cmd.Parameters.AddWithValue("@Lmknum", boomPassLmkNum);

            try
            {

                connection.Open();
                MySqlDataReader rdr = cmd.ExecuteReader();

                while (rdr.Read())
                {

                    DbBoomVar boomVar = new DbBoomVar();

                    boomVar.WORKINID = (int)rdr["WORKINID"];
                    boomVar.WORKINDATE = rdr["DATE"].ToString();
                    boomVar.WORKINLMKNUM = rdr["LMKNUM"].ToString();
                    boomVar.WORKINNAME = rdr["NAME"].ToString();
                    boomVar.WORKINCUSTCODE = rdr["CUSTCODE"].ToString();
                    boomVar.WORKINLAB = rdr["LAB"].ToString();
                    boomVar.WORKINQTY = rdr["QTY"].ToString();
                    boomVar.WORKINSIZE = rdr["SIZE"].ToString();
                    boomVar.WORKINCON_TYPE = rdr["CON_TYPE"].ToString();
                    boomVar.WORKINCODE = rdr["CODE"].ToString();
                    boomVar.WORKININITIALS = rdr["INITIALS"].ToString();
                    boomVar.WORKINASSIGNED = rdr["ASSIGNED"].ToString();
                    boomVar.WORKINCOMMENTS = rdr["COMMENTS"].ToString();

                    boomOrders.Add(boomVar);

                }

                rdr.Close();



            }
            catch (MySqlException ex)
            {

                throw ex;

            }
            finally
            {

                connection.Close();

            }

            // return list to be displayed  
            return boomOrders;

        }


        /// <summary>
        /// Returns every order with no initials, treating NULL and empty string alike, sorted by
        /// LMKNUM and with no row limit. Its filter is the exact complement of the filter in
        /// GetAssignedOrders, so each WORKIN row satisfies one of the two. GetAssignedOrders,
        /// however, returns only 50 of its matches.
        /// </summary>
        public static List<DbBoomVar> GetUnassignedOrders()
        {

            List<DbBoomVar> boomOrders = new List<DbBoomVar>();


            var connection = GetConnection();


            // Both tests are needed. INITIALS = '' alone would miss NULL rows, and IS NULL alone
            // would miss rows saved with an empty string, such as a schedule update given blank
            // initials.
            string query = "SELECT * FROM WORKIN WHERE INITIALS IS NULL or INITIALS = '' ORDER BY LMKNUM;";

            MySqlCommand cmd = new MySqlCommand(query, connection);

            try
            {

                connection.Open();
                MySqlDataReader rdr = cmd.ExecuteReader();

                while (rdr.Read())
                {

                    DbBoomVar boomVar = new DbBoomVar();

                    boomVar.WORKINID = (int)rdr["WORKINID"];
                    boomVar.WORKINDATE = rdr["DATE"].ToString();
                    boomVar.WORKINLMKNUM = rdr["LMKNUM"].ToString();
                    boomVar.WORKINNAME = rdr["NAME"].ToString();
                    boomVar.WORKINCUSTCODE = rdr["CUSTCODE"].ToString();
                    boomVar.WORKINLAB = rdr["LAB"].ToString();
                    boomVar.WORKINQTY = rdr["QTY"].ToString();
                    boomVar.WORKINSIZE = rdr["SIZE"].ToString();
                    boomVar.WORKINCON_TYPE = rdr["CON_TYPE"].ToString();
                    boomVar.WORKINCOMMENTS = rdr["COMMENTS"].ToString();
                    boomVar.WORKINCODE = rdr["CODE"].ToString();
                    boomVar.WORKININITIALS = rdr["INITIALS"].ToString();
                    boomVar.WORKINASSIGNED = rdr["ASSIGNED"].ToString();

                    boomOrders.Add(boomVar);

                }

                rdr.Close();



            }
            catch (MySqlException ex)
            {

                throw ex;

            }
            finally
            {

                connection.Close();

            }

            // return list to be displayed  
            return boomOrders;

        }

        /// <summary>
        /// Returns at most 50 orders that have non-empty initials, with only id, DATE, LMKNUM and
        /// NAME filled. The descending sort runs before the limit, so the rows with the highest
        /// LMKNUM values are the ones kept.
        /// </summary>
        public static List<DbBoomVar> GetAssignedOrders()
        {

            List<DbBoomVar> boomOrders = new List<DbBoomVar>();


            var connection = GetConnection();


            // Example: with 80 assigned rows, the sort puts the highest LMKNUM first and LIMIT
            // keeps 50, leaving out the 30 lowest. If LMKNUM is a text column, the sort is by
            // characters, so "9" ranks above "10".
            string query = "SELECT * FROM WORKIN WHERE INITIALS IS NOT NULL AND INITIALS != '' ORDER BY LMKNUM DESC LIMIT 50;";

            MySqlCommand cmd = new MySqlCommand(query, connection);

            try
            {

                connection.Open();
                MySqlDataReader rdr = cmd.ExecuteReader();

                while (rdr.Read())
                {

                    DbBoomVar boomVar = new DbBoomVar();

                    boomVar.WORKINID = (int)rdr["WORKINID"];
                    boomVar.WORKINDATE = rdr["DATE"].ToString();
                    boomVar.WORKINLMKNUM = rdr["LMKNUM"].ToString();
                    boomVar.WORKINNAME = rdr["NAME"].ToString();


                    boomOrders.Add(boomVar);

                }

                rdr.Close();



            }
            catch (MySqlException ex)
            {

                throw ex;

            }
            finally
            {

                connection.Close();

            }

            // return list to be displayed  
            return boomOrders;

        }

        // reports
        // tba report
        public static List<DbBoomVar> GetTbaReport(string boomPassLmkNum)
        {

            // Runs the same query as GetOrdersByLmkNum (at most 100 rows for one LMKNUM, newest
            // DATE first) but fills nineteen fields: everything GetOrderDetails reads except
            // SHIPPING_DATE. The same nineteen-field mapping is repeated in each report and
            // batch-sheet method below, so a column added to one copy is not picked up by the
            // others.
            List<DbBoomVar> boomReports = new List<DbBoomVar>();


            var connection = GetConnection();

            // Same text as the query in GetOrdersByLmkNum, so for the same LMKNUM both methods
            // select the same rows in the same order. Only the fields filled on each DbBoomVar
            // differ.
            string query = "SELECT * FROM WORKIN WHERE LMKNUM  = @Lmknum ORDER BY DATE DESC LIMIT 100;";

            MySqlCommand cmd = new MySqlCommand(query, connection);

            cmd.Parameters.AddWithValue("@Lmknum", boomPassLmkNum);

            try
            {

                connection.Open();
                MySqlDataReader rdr = cmd.ExecuteReader();

                while (rdr.Read())
                {

                    DbBoomVar boomVar = new DbBoomVar();


                    boomVar.WORKINID = (int)rdr["WORKINID"];
                    boomVar.WORKINDATE = rdr["DATE"].ToString();
                    boomVar.WORKINLMKNUM = rdr["LMKNUM"].ToString();
                    boomVar.WORKINCUSTCODE = rdr["CUSTCODE"].ToString();
                    boomVar.WORKINASSIGNED = rdr["ASSIGNED"].ToString();
                    boomVar.WORKINLAB = rdr["LAB"].ToString();
                    boomVar.WORKINQTY = rdr["QTY"].ToString();
                    boomVar.WORKINQUANTITY_REQUIRED = rdr["QUANTITY_REQUIRED"].ToString();
                    boomVar.WORKINSIZE = rdr["SIZE"].ToString();
                    boomVar.WORKINCON_TYPE = rdr["CON_TYPE"].ToString();
                    boomVar.WORKINORDERED_BY = rdr["ORDERED_BY"].ToString();
                    boomVar.WORKINCODE = rdr["CODE"].ToString();
                    boomVar.WORKINTARGET = rdr["TARGET"].ToString();
                    boomVar.WORKINEXPIRES = rdr["EXPIRES"].ToString();
                    boomVar.WORKINMATRIX = rdr["MATRIX"].ToString();
                    boomVar.WORKINCOMMENTS = rdr["COMMENTS"].ToString();
                    boomVar.WORKININITIALS = rdr["INITIALS"].ToString();
                    boomVar.WORKINNAME = rdr["NAME"].ToString();
                    boomVar.WORKINRAWMAT = rdr["RAWMAT"].ToString();

                    boomReports.Add(boomVar);

                }

                rdr.Close();



            }
            catch (MySqlException ex)
            {

                throw ex;

            }
            finally
            {

                connection.Close();

            }

            // return list to be displayed  
            return boomReports;

        }

        // lmkNum only
        public static List<DbBoomVar> GetTbaReportWithLmknum(string boomPassLmkNum)
        {

            // Same filter and newest-first order as GetTbaReport but without LIMIT, so it returns
            // every order for the LMKNUM. For a heavily used LMKNUM, this list can be far longer
            // than 100 rows.
            List<DbBoomVar> boomReports = new List<DbBoomVar>();


            var connection = GetConnection();

            string query = "SELECT * FROM WORKIN WHERE LMKNUM = @Lmknum ORDER BY DATE DESC;";

            MySqlCommand cmd = new MySqlCommand(query, connection);

            cmd.Parameters.AddWithValue("@Lmknum", boomPassLmkNum);

            try
            {

                connection.Open();
                MySqlDataReader rdr = cmd.ExecuteReader();

                while (rdr.Read())
                {

                    DbBoomVar boomVar = new DbBoomVar();


                    boomVar.WORKINID = (int)rdr["WORKINID"];
                    boomVar.WORKINDATE = rdr["DATE"].ToString();
                    boomVar.WORKINLMKNUM = rdr["LMKNUM"].ToString();
                    boomVar.WORKINCUSTCODE = rdr["CUSTCODE"].ToString();
                    boomVar.WORKINASSIGNED = rdr["ASSIGNED"].ToString();
                    boomVar.WORKINLAB = rdr["LAB"].ToString();
                    boomVar.WORKINQTY = rdr["QTY"].ToString();
                    boomVar.WORKINQUANTITY_REQUIRED = rdr["QUANTITY_REQUIRED"].ToString();
                    boomVar.WORKINSIZE = rdr["SIZE"].ToString();
                    boomVar.WORKINCON_TYPE = rdr["CON_TYPE"].ToString();
                    boomVar.WORKINORDERED_BY = rdr["ORDERED_BY"].ToString();
                    boomVar.WORKINCODE = rdr["CODE"].ToString();
                    boomVar.WORKINTARGET = rdr["TARGET"].ToString();
                    boomVar.WORKINEXPIRES = rdr["EXPIRES"].ToString();
                    boomVar.WORKINMATRIX = rdr["MATRIX"].ToString();
                    boomVar.WORKINCOMMENTS = rdr["COMMENTS"].ToString();
                    boomVar.WORKININITIALS = rdr["INITIALS"].ToString();
                    boomVar.WORKINNAME = rdr["NAME"].ToString();
                    boomVar.WORKINRAWMAT = rdr["RAWMAT"].ToString();

                    boomReports.Add(boomVar);

                }

                rdr.Close();



            }
            catch (MySqlException ex)
            {

                throw ex;

            }
            finally
            {

                connection.Close();

            }

            // return list to be displayed  
            return boomReports;

        }


        // initial only
        public static List<DbBoomVar> GetTbaReportWithInitial(string boomPassInitial)
        {

            // Returns up to 100 orders with exactly the given initials. They are sorted by LMKNUM
            // ascending rather than by date, so the cut at 100 keeps the lowest LMKNUM values, not
            // the newest orders.
            List<DbBoomVar> boomReports = new List<DbBoomVar>();


            var connection = GetConnection();

            string query = "SELECT * FROM WORKIN WHERE INITIALS = @initial ORDER BY LMKNUM LIMIT 100;";

            MySqlCommand cmd = new MySqlCommand(query, connection);

            cmd.Parameters.AddWithValue("@initial", boomPassInitial);

            try
            {

                connection.Open();
                MySqlDataReader rdr = cmd.ExecuteReader();

                while (rdr.Read())
                {

                    DbBoomVar boomVar = new DbBoomVar();


                    boomVar.WORKINID = (int)rdr["WORKINID"];
                    boomVar.WORKINDATE = rdr["DATE"].ToString();
                    boomVar.WORKINLMKNUM = rdr["LMKNUM"].ToString();
                    boomVar.WORKINCUSTCODE = rdr["CUSTCODE"].ToString();
                    boomVar.WORKINASSIGNED = rdr["ASSIGNED"].ToString();
                    boomVar.WORKINLAB = rdr["LAB"].ToString();
                    boomVar.WORKINQTY = rdr["QTY"].ToString();
                    boomVar.WORKINQUANTITY_REQUIRED = rdr["QUANTITY_REQUIRED"].ToString();
                    boomVar.WORKINSIZE = rdr["SIZE"].ToString();
                    boomVar.WORKINCON_TYPE = rdr["CON_TYPE"].ToString();
                    boomVar.WORKINORDERED_BY = rdr["ORDERED_BY"].ToString();
                    boomVar.WORKINCODE = rdr["CODE"].ToString();
                    boomVar.WORKINTARGET = rdr["TARGET"].ToString();
                    boomVar.WORKINEXPIRES = rdr["EXPIRES"].ToString();
                    boomVar.WORKINMATRIX = rdr["MATRIX"].ToString();
                    boomVar.WORKINCOMMENTS = rdr["COMMENTS"].ToString();
                    boomVar.WORKININITIALS = rdr["INITIALS"].ToString();
                    boomVar.WORKINNAME = rdr["NAME"].ToString();
                    boomVar.WORKINRAWMAT = rdr["RAWMAT"].ToString();

                    boomReports.Add(boomVar);

                }

                rdr.Close();



            }
            catch (MySqlException ex)
            {

                throw ex;

            }
            finally
            {

                connection.Close();

            }

            // return list to be displayed  
            return boomReports;

        }

        /// <summary>
        /// Both conditions must hold: the result is the newest 100 orders for that LMKNUM that
        /// carry those initials. An empty result means no row has both values at once.
        /// </summary>
        public static List<DbBoomVar> GetTbaReportWithLmknumAndInitials(string boomPassLmkNum, string boomPassInitial)
        {

            List<DbBoomVar> boomReports = new List<DbBoomVar>();


            var connection = GetConnection();

            string query = "SELECT * FROM WORKIN WHERE LMKNUM = @Lmknum AND INITIALS = @initial ORDER BY DATE DESC LIMIT 100;";

            MySqlCommand cmd = new MySqlCommand(query, connection);

            // Parameters are bound by name, so adding @initial before @Lmknum is fine even though
            // the SQL names them in the other order.
            cmd.Parameters.AddWithValue("@initial", boomPassInitial);
            cmd.Parameters.AddWithValue("@Lmknum", boomPassLmkNum);

            try
            {

                connection.Open();
                MySqlDataReader rdr = cmd.ExecuteReader();

                while (rdr.Read())
                {

                    DbBoomVar boomVar = new DbBoomVar();

                    boomVar.WORKINID = (int)rdr["WORKINID"];
                    boomVar.WORKINDATE = rdr["DATE"].ToString();
                    boomVar.WORKINLMKNUM = rdr["LMKNUM"].ToString();
                    boomVar.WORKINCUSTCODE = rdr["CUSTCODE"].ToString();
                    boomVar.WORKINASSIGNED = rdr["ASSIGNED"].ToString();
                    boomVar.WORKINLAB = rdr["LAB"].ToString();
                    boomVar.WORKINQTY = rdr["QTY"].ToString();
                    boomVar.WORKINQUANTITY_REQUIRED = rdr["QUANTITY_REQUIRED"].ToString();
                    boomVar.WORKINSIZE = rdr["SIZE"].ToString();
                    boomVar.WORKINCON_TYPE = rdr["CON_TYPE"].ToString();
                    boomVar.WORKINORDERED_BY = rdr["ORDERED_BY"].ToString();
                    boomVar.WORKINCODE = rdr["CODE"].ToString();
                    boomVar.WORKINTARGET = rdr["TARGET"].ToString();
                    boomVar.WORKINEXPIRES = rdr["EXPIRES"].ToString();
                    boomVar.WORKINMATRIX = rdr["MATRIX"].ToString();
                    boomVar.WORKINCOMMENTS = rdr["COMMENTS"].ToString();
                    boomVar.WORKININITIALS = rdr["INITIALS"].ToString();
                    boomVar.WORKINNAME = rdr["NAME"].ToString();
                    boomVar.WORKINRAWMAT = rdr["RAWMAT"].ToString();

                    boomReports.Add(boomVar);

                }

                rdr.Close();



            }
            catch (MySqlException ex)
            {

                throw ex;

            }
            finally
            {

                connection.Close();

            }

            // return list to be displayed  
            return boomReports;

        }

        // schedule report
        public static List<DbBoomVar> GetScheduleReport(string boomPassStartDate)
        {

            // The filter is an exact equality on ASSIGNED, not a range: only rows whose ASSIGNED
            // compares equal to the passed string are returned. The caller must pass the value in
            // the same form that UpdateTbaSchedule, AddTbaSchedule or UpdateAdvancedTba stored
            // there. No LIMIT applies.
            List<DbBoomVar> boomReports = new List<DbBoomVar>();


            var connection = GetConnection();

            // ASSIGNED is filled from the date argument of UpdateAdvancedTba and of both schedule
            // methods, so this query finds rows given that value by any of those paths.
            string query = "SELECT * FROM WORKIN WHERE ASSIGNED = @dateFrom ORDER BY LMKNUM;";

            MySqlCommand cmd = new MySqlCommand(query, connection);

            cmd.Parameters.AddWithValue("@dateFrom", boomPassStartDate);


            try
            {

                connection.Open();
                MySqlDataReader rdr = cmd.ExecuteReader();

                while (rdr.Read())
                {

                    DbBoomVar boomVar = new DbBoomVar();

                    boomVar.WORKINID = (int)rdr["WORKINID"];
                    boomVar.WORKINDATE = rdr["DATE"].ToString();
                    boomVar.WORKINLMKNUM = rdr["LMKNUM"].ToString();
                    boomVar.WORKINCUSTCODE = rdr["CUSTCODE"].ToString();
                    boomVar.WORKINASSIGNED = rdr["ASSIGNED"].ToString();
                    boomVar.WORKINLAB = rdr["LAB"].ToString();
                    boomVar.WORKINQTY = rdr["QTY"].ToString();
                    boomVar.WORKINQUANTITY_REQUIRED = rdr["QUANTITY_REQUIRED"].ToString();
                    boomVar.WORKINSIZE = rdr["SIZE"].ToString();
                    boomVar.WORKINCON_TYPE = rdr["CON_TYPE"].ToString();
                    boomVar.WORKINORDERED_BY = rdr["ORDERED_BY"].ToString();
                    boomVar.WORKINCODE = rdr["CODE"].ToString();
                    boomVar.WORKINTARGET = rdr["TARGET"].ToString();
                    boomVar.WORKINEXPIRES = rdr["EXPIRES"].ToString();
                    boomVar.WORKINMATRIX = rdr["MATRIX"].ToString();
                    boomVar.WORKINCOMMENTS = rdr["COMMENTS"].ToString();
                    boomVar.WORKININITIALS = rdr["INITIALS"].ToString();
                    boomVar.WORKINNAME = rdr["NAME"].ToString();
                    boomVar.WORKINRAWMAT = rdr["RAWMAT"].ToString();

                    boomReports.Add(boomVar);

                }

                rdr.Close();



            }
            catch (MySqlException ex)
            {

                throw ex;

            }
            finally
            {

                connection.Close();

            }

            // return list to be displayed  
            return boomReports;

        }

        /// <summary>
        /// Adds an LMKNUM condition to the ASSIGNED equality used by GetScheduleReport. Every
        /// returned row has the same LMKNUM, so ORDER BY LMKNUM sets no useful order, and rows come
        /// back in whatever order the server produces.
        /// </summary>
        public static List<DbBoomVar> GetScheduleReportWithLmknum(string boomPassStartDate, string boomPassLmkNum)
        {

            List<DbBoomVar> boomReports = new List<DbBoomVar>();


            var connection = GetConnection();

            string query = "SELECT * FROM WORKIN WHERE LMKNUM = @Lmknum AND ASSIGNED = @dateFrom ORDER BY LMKNUM;";

            MySqlCommand cmd = new MySqlCommand(query, connection);

            cmd.Parameters.AddWithValue("@dateFrom", boomPassStartDate);
            cmd.Parameters.AddWithValue("@Lmknum", boomPassLmkNum);


            try
            {

                connection.Open();
                MySqlDataReader rdr = cmd.ExecuteReader();

                while (rdr.Read())
                {

                    DbBoomVar boomVar = new DbBoomVar();

                    boomVar.WORKINID = (int)rdr["WORKINID"];
                    boomVar.WORKINDATE = rdr["DATE"].ToString();
                    boomVar.WORKINLMKNUM = rdr["LMKNUM"].ToString();
                    boomVar.WORKINCUSTCODE = rdr["CUSTCODE"].ToString();
                    boomVar.WORKINASSIGNED = rdr["ASSIGNED"].ToString();
                    boomVar.WORKINLAB = rdr["LAB"].ToString();
                    boomVar.WORKINQTY = rdr["QTY"].ToString();
                    boomVar.WORKINQUANTITY_REQUIRED = rdr["QUANTITY_REQUIRED"].ToString();
                    boomVar.WORKINSIZE = rdr["SIZE"].ToString();
                    boomVar.WORKINCON_TYPE = rdr["CON_TYPE"].ToString();
                    boomVar.WORKINORDERED_BY = rdr["ORDERED_BY"].ToString();
                    boomVar.WORKINCODE = rdr["CODE"].ToString();
                    boomVar.WORKINTARGET = rdr["TARGET"].ToString();
                    boomVar.WORKINEXPIRES = rdr["EXPIRES"].ToString();
                    boomVar.WORKINMATRIX = rdr["MATRIX"].ToString();
                    boomVar.WORKINCOMMENTS = rdr["COMMENTS"].ToString();
                    boomVar.WORKININITIALS = rdr["INITIALS"].ToString();
                    boomVar.WORKINNAME = rdr["NAME"].ToString();
                    boomVar.WORKINRAWMAT = rdr["RAWMAT"].ToString();

                    boomReports.Add(boomVar);

                }

                rdr.Close();



            }
            catch (MySqlException ex)
            {

                throw ex;

            }
            finally
            {

                connection.Close();

            }

            // return list to be displayed  
            return boomReports;

        }

        /// <summary>
        /// Orders whose ASSIGNED equals the given value and whose initials match exactly, sorted by
        /// LMKNUM with no limit. The SQL, parameters and field mapping are identical to those of
        /// GetBatchSheet, so both return the same list for the same arguments.
        /// </summary>
        public static List<DbBoomVar> GetScheduleReportWithInitial(string boomPassStartDate, string boomPassInitial)
        {

            List<DbBoomVar> boomReports = new List<DbBoomVar>();


            var connection = GetConnection();

            string query = "SELECT * FROM WORKIN WHERE INITIALS = @initial AND ASSIGNED = @dateFrom ORDER BY LMKNUM;";

            MySqlCommand cmd = new MySqlCommand(query, connection);

            cmd.Parameters.AddWithValue("@dateFrom", boomPassStartDate);
            cmd.Parameters.AddWithValue("@initial", boomPassInitial);

            try
            {

                connection.Open();
                MySqlDataReader rdr = cmd.ExecuteReader();

                while (rdr.Read())
                {

                    DbBoomVar boomVar = new DbBoomVar();

                    boomVar.WORKINID = (int)rdr["WORKINID"];
                    boomVar.WORKINDATE = rdr["DATE"].ToString();
                    boomVar.WORKINLMKNUM = rdr["LMKNUM"].ToString();
                    boomVar.WORKINCUSTCODE = rdr["CUSTCODE"].ToString();
                    boomVar.WORKINASSIGNED = rdr["ASSIGNED"].ToString();
                    boomVar.WORKINLAB = rdr["LAB"].ToString();
                    boomVar.WORKINQTY = rdr["QTY"].ToString();
                    boomVar.WORKINQUANTITY_REQUIRED = rdr["QUANTITY_REQUIRED"].ToString();
                    boomVar.WORKINSIZE = rdr["SIZE"].ToString();
                    boomVar.WORKINCON_TYPE = rdr["CON_TYPE"].ToString();
                    boomVar.WORKINORDERED_BY = rdr["ORDERED_BY"].ToString();
                    boomVar.WORKINCODE = rdr["CODE"].ToString();
                    boomVar.WORKINTARGET = rdr["TARGET"].ToString();
                    boomVar.WORKINEXPIRES = rdr["EXPIRES"].ToString();
                    boomVar.WORKINMATRIX = rdr["MATRIX"].ToString();
                    boomVar.WORKINCOMMENTS = rdr["COMMENTS"].ToString();
                    boomVar.WORKININITIALS = rdr["INITIALS"].ToString();
                    boomVar.WORKINNAME = rdr["NAME"].ToString();
                    boomVar.WORKINRAWMAT = rdr["RAWMAT"].ToString();

                    boomReports.Add(boomVar);

                }

                rdr.Close();



            }
            catch (MySqlException ex)
            {

                throw ex;

            }
            finally
            {

                connection.Close();

            }

            // return list to be displayed  
            return boomReports;

        }

        /// <summary>
        /// The narrowest schedule filter: LMKNUM, INITIALS and ASSIGNED must all match exactly. Any
        /// empty argument matches only rows holding an empty string in that column, never NULL.
        /// </summary>
        public static List<DbBoomVar> GetScheduleReportWithLmknumAndInitials(string boomPassStartDate, string boomPassLmkNum, string boomPassInitial)
        {

            List<DbBoomVar> boomReports = new List<DbBoomVar>();


            var connection = GetConnection();

            string query = "SELECT * FROM WORKIN WHERE LMKNUM = @Lmknum AND INITIALS = @initial AND ASSIGNED = @dateFrom ORDER BY LMKNUM;";

            MySqlCommand cmd = new MySqlCommand(query, connection);

            // The three AddWithValue calls can come in any order, because each value is bound to
            // the marker of the same name.
            cmd.Parameters.AddWithValue("@dateFrom", boomPassStartDate);
            cmd.Parameters.AddWithValue("@initial", boomPassInitial);
            cmd.Parameters.AddWithValue("@Lmknum", boomPassLmkNum);

            try
            {

                connection.Open();
                MySqlDataReader rdr = cmd.ExecuteReader();

                while (rdr.Read())
                {

                    DbBoomVar boomVar = new DbBoomVar();

                    boomVar.WORKINID = (int)rdr["WORKINID"];
                    boomVar.WORKINDATE = rdr["DATE"].ToString();
                    boomVar.WORKINLMKNUM = rdr["LMKNUM"].ToString();
                    boomVar.WORKINCUSTCODE = rdr["CUSTCODE"].ToString();
                    boomVar.WORKINASSIGNED = rdr["ASSIGNED"].ToString();
                    boomVar.WORKINLAB = rdr["LAB"].ToString();
                    boomVar.WORKINQTY = rdr["QTY"].ToString();
                    boomVar.WORKINQUANTITY_REQUIRED = rdr["QUANTITY_REQUIRED"].ToString();
                    boomVar.WORKINSIZE = rdr["SIZE"].ToString();
                    boomVar.WORKINCON_TYPE = rdr["CON_TYPE"].ToString();
                    boomVar.WORKINORDERED_BY = rdr["ORDERED_BY"].ToString();
                    boomVar.WORKINCODE = rdr["CODE"].ToString();
                    boomVar.WORKINTARGET = rdr["TARGET"].ToString();
                    boomVar.WORKINEXPIRES = rdr["EXPIRES"].ToString();
                    boomVar.WORKINMATRIX = rdr["MATRIX"].ToString();
                    boomVar.WORKINCOMMENTS = rdr["COMMENTS"].ToString();
                    boomVar.WORKININITIALS = rdr["INITIALS"].ToString();
                    boomVar.WORKINNAME = rdr["NAME"].ToString();
                    boomVar.WORKINRAWMAT = rdr["RAWMAT"].ToString();

                    boomReports.Add(boomVar);

                }

                rdr.Close();



            }
            catch (MySqlException ex)
            {

                throw ex;

            }
            finally
            {

                connection.Close();

            }

            // return list to be displayed  
            return boomReports;

        }


        // batch sheet
        public static List<DbBoomVar> GetBatchSheet(string boomPassStartDate, string boomPassInitial)
        {

            // Same query and mapping as GetScheduleReportWithInitial: all orders for one set of
            // initials whose ASSIGNED equals the passed value, sorted by LMKNUM with no limit. An
            // empty result means no row has both values; it is not an error.
            List<DbBoomVar> boomReports = new List<DbBoomVar>();


            var connection = GetConnection();

            string query = "SELECT * FROM WORKIN WHERE INITIALS = @initial AND ASSIGNED = @dateFrom ORDER BY LMKNUM;";

            MySqlCommand cmd = new MySqlCommand(query, connection);

            cmd.Parameters.AddWithValue("@dateFrom", boomPassStartDate);
            cmd.Parameters.AddWithValue("@initial", boomPassInitial);

            try
            {

                connection.Open();
                MySqlDataReader rdr = cmd.ExecuteReader();

                while (rdr.Read())
                {

                    DbBoomVar boomVar = new DbBoomVar();

                    boomVar.WORKINID = (int)rdr["WORKINID"];
                    boomVar.WORKINDATE = rdr["DATE"].ToString();
                    boomVar.WORKINLMKNUM = rdr["LMKNUM"].ToString();
                    boomVar.WORKINCUSTCODE = rdr["CUSTCODE"].ToString();
                    boomVar.WORKINASSIGNED = rdr["ASSIGNED"].ToString();
                    boomVar.WORKINLAB = rdr["LAB"].ToString();
                    boomVar.WORKINQTY = rdr["QTY"].ToString();
                    boomVar.WORKINQUANTITY_REQUIRED = rdr["QUANTITY_REQUIRED"].ToString();
                    boomVar.WORKINSIZE = rdr["SIZE"].ToString();
                    boomVar.WORKINCON_TYPE = rdr["CON_TYPE"].ToString();
                    boomVar.WORKINORDERED_BY = rdr["ORDERED_BY"].ToString();
                    boomVar.WORKINCODE = rdr["CODE"].ToString();
                    boomVar.WORKINTARGET = rdr["TARGET"].ToString();
                    boomVar.WORKINEXPIRES = rdr["EXPIRES"].ToString();
                    boomVar.WORKINMATRIX = rdr["MATRIX"].ToString();
                    boomVar.WORKINCOMMENTS = rdr["COMMENTS"].ToString();
                    boomVar.WORKININITIALS = rdr["INITIALS"].ToString();
                    boomVar.WORKINNAME = rdr["NAME"].ToString();
                    boomVar.WORKINRAWMAT = rdr["RAWMAT"].ToString();

                    boomReports.Add(boomVar);

                }

                rdr.Close();



            }
            catch (MySqlException ex)
            {

                throw ex;

            }
            finally
            {

                connection.Close();

            }

            // return list to be displayed  
            return boomReports;

        }




        /// <summary>
        /// Identical in SQL and mapping to GetScheduleReport: every order whose ASSIGNED equals the
        /// given value, across all initials, sorted by LMKNUM.
        /// </summary>
        public static List<DbBoomVar> GetBatchSheetByDate(string boomPassStartDate)
        {

            List<DbBoomVar> boomReports = new List<DbBoomVar>();


            var connection = GetConnection();

            string query = "SELECT * FROM WORKIN WHERE ASSIGNED = @dateFrom ORDER BY LMKNUM;";

            MySqlCommand cmd = new MySqlCommand(query, connection);

            cmd.Parameters.AddWithValue("@dateFrom", boomPassStartDate);


            try
            {

                connection.Open();
                MySqlDataReader rdr = cmd.ExecuteReader();

                while (rdr.Read())
                {

                    DbBoomVar boomVar = new DbBoomVar();

                    boomVar.WORKINID = (int)rdr["WORKINID"];
                    boomVar.WORKINDATE = rdr["DATE"].ToString();
                    boomVar.WORKINLMKNUM = rdr["LMKNUM"].ToString();
                    boomVar.WORKINCUSTCODE = rdr["CUSTCODE"].ToString();
                    boomVar.WORKINASSIGNED = rdr["ASSIGNED"].ToString();
                    boomVar.WORKINLAB = rdr["LAB"].ToString();
                    boomVar.WORKINQTY = rdr["QTY"].ToString();
                    boomVar.WORKINQUANTITY_REQUIRED = rdr["QUANTITY_REQUIRED"].ToString();
                    boomVar.WORKINSIZE = rdr["SIZE"].ToString();
                    boomVar.WORKINCON_TYPE = rdr["CON_TYPE"].ToString();
                    boomVar.WORKINORDERED_BY = rdr["ORDERED_BY"].ToString();
                    boomVar.WORKINCODE = rdr["CODE"].ToString();
                    boomVar.WORKINTARGET = rdr["TARGET"].ToString();
                    boomVar.WORKINEXPIRES = rdr["EXPIRES"].ToString();
                    boomVar.WORKINMATRIX = rdr["MATRIX"].ToString();
                    boomVar.WORKINCOMMENTS = rdr["COMMENTS"].ToString();
                    boomVar.WORKININITIALS = rdr["INITIALS"].ToString();
                    boomVar.WORKINNAME = rdr["NAME"].ToString();
                    boomVar.WORKINRAWMAT = rdr["RAWMAT"].ToString();

                    boomReports.Add(boomVar);

                }

                rdr.Close();



            }
            catch (MySqlException ex)
            {

                throw ex;

            }
            finally
            {

                connection.Close();

            }

            // return list to be displayed  
            return boomReports;

        }


        // containers
        public static List<DbBoomVar> GetContainers()
        {

            // Lists every CONTAINER row sorted by CON_TYPE. Only CONTAINERID and CON_TYPE are
            // filled on each DbBoomVar, which here carries container fields rather than order
            // fields.
            List<DbBoomVar> boomContainers = new List<DbBoomVar>();


            var connection = GetConnection();

            
            string query = "SELECT * FROM CONTAINER ORDER BY CON_TYPE;";
        
            MySqlCommand cmd = new MySqlCommand(query, connection);

            try
            {

                connection.Open();
                MySqlDataReader rdr = cmd.ExecuteReader();

                while (rdr.Read())
                {

                    DbBoomVar boomVar = new DbBoomVar();

                    // As with WORKINID, the unboxing cast needs CONTAINERID to arrive as a 32-bit
                    // integer.
                    boomVar.CONTAINERID = (int)rdr["CONTAINERID"];
                    boomVar.CON_TYPE = rdr["CON_TYPE"].ToString();

                    boomContainers.Add(boomVar);

                }

                rdr.Close();

            }
            catch (MySqlException ex)
            {

                throw ex;

            }
            finally
            {

                connection.Close();

            }

            // return list to be displayed  
            return boomContainers;

        }


        /// <summary>
        /// Looks up one container by its id, passed as text, and returns an empty list when no row
        /// has that id. It reads the same two fields as GetContainers, so its result differs only
        /// in being filtered.
        /// </summary>
        public static List<DbBoomVar> GetContainerDetails(string boomPassContainerKey)
        {

            List<DbBoomVar> boomContainerDetails = new List<DbBoomVar>();


            var connection = GetConnection();


            string query = "SELECT * FROM CONTAINER WHERE CONTAINERID = @ContainerKey ORDER BY CON_TYPE ;";

            MySqlCommand cmd = new MySqlCommand(query, connection);

            cmd.Parameters.AddWithValue("@ContainerKey", boomPassContainerKey);

            try
            {

                connection.Open();
                MySqlDataReader rdr = cmd.ExecuteReader();

                while (rdr.Read())
                {

                    DbBoomVar boomVar = new DbBoomVar();

                    boomVar.CONTAINERID = (int)rdr["CONTAINERID"];
                    boomVar.CON_TYPE = rdr["CON_TYPE"].ToString();

                    boomContainerDetails.Add(boomVar);

                }

                rdr.Close();



            }
            catch (MySqlException ex)
            {

                throw ex;

            }
            finally
            {

                connection.Close();

            }

            // return list to be displayed  
            return boomContainerDetails;

        }


        // chemist
        public static List<DbBoomVar> GetChemist()
        {

            // Returns every CHEMIST row with no ORDER BY, so the order is whatever the server
            // yields and may differ between calls. ORDINPUT is copied into CHEMISTORD:
            // AddOrdChemist stores "YES" there and AddSchedChemist stores an empty string. A NULL
            // value also reads back as an empty string.
            List<DbBoomVar> boomChemists = new List<DbBoomVar>();


            var connection = GetConnection();
            string query = "SELECT * FROM CHEMIST;";
        
            MySqlCommand cmd = new MySqlCommand(query, connection);

            try
            {

                connection.Open();
                MySqlDataReader rdr = cmd.ExecuteReader();

                while (rdr.Read())
                {
                    DbBoomVar boomVar = new DbBoomVar();
                    // The CHEMIST table's INITIALS and NAME columns go into the CHEMIST-prefixed
                    // fields, not the WORKIN-prefixed ones used for orders.
                    boomVar.CHEMISTID = (int)rdr["CHEMISTID"];
                    boomVar.CHEMISTINITIALS = rdr["INITIALS"].ToString();
                    boomVar.CHEMISTNAME = rdr["NAME"].ToString();
                    boomVar.CHEMISTORD = rdr["ORDINPUT"].ToString();
                    boomChemists.Add(boomVar);
                }

                rdr.Close();

            }
            catch (MySqlException ex)
            {

                throw ex;

            }
            finally
            {

                connection.Close();

            }

            // return list to be displayed  
            return boomChemists;

        }

        /// <summary>
        /// Fetches one chemist by id with INITIALS and NAME. Unlike GetChemist, it does not read
        /// ORDINPUT, so CHEMISTORD is not filled on these results. The list is empty when the id
        /// matches no row.
        /// </summary>
        public static List<DbBoomVar> GetChemistDetails(string boomPassChemistKey)
        {

            List<DbBoomVar> boomChemistDetails = new List<DbBoomVar>();


            var connection = GetConnection();

           
            string query = "SELECT * FROM CHEMIST WHERE CHEMISTID = @ChemistKey ORDER BY NAME;";
        
            MySqlCommand cmd = new MySqlCommand(query, connection);

            cmd.Parameters.AddWithValue("@ChemistKey", boomPassChemistKey);

            try
            {

                connection.Open();
                MySqlDataReader rdr = cmd.ExecuteReader();
                while (rdr.Read())
                {
                    DbBoomVar boomVar = new DbBoomVar();
                    boomVar.CHEMISTID = (int)rdr["CHEMISTID"];
                    boomVar.CHEMISTINITIALS = rdr["INITIALS"].ToString();
                    boomVar.CHEMISTNAME = rdr["NAME"].ToString();
                    boomChemistDetails.Add(boomVar);
                }

                rdr.Close();



            }
            catch (MySqlException ex)
            {

                throw ex;

            }
            finally
            {

                connection.Close();

            }

            // return list to be displayed  
            return boomChemistDetails;

        }

        // shipping
        public static List<DbBoomVar> GetShipping()
        {

            // Reads every RUN row, unsorted, into RUNID, RUNCODE (from the CODE column) and RUN.
            // The LotNumber column written by UpdateTbaShipping and AddTbaShipping is not read
            // here.
            List<DbBoomVar> boomRuns = new List<DbBoomVar>();


            var connection = GetConnection();

            string query = "SELECT * FROM RUN;";
        
            MySqlCommand cmd = new MySqlCommand(query, connection);

            try
            {

                connection.Open();
                MySqlDataReader rdr = cmd.ExecuteReader();

                while (rdr.Read())
                {

                    DbBoomVar boomVar = new DbBoomVar();

                    // RUNID goes through the same unboxing cast as the other ids, so the column
                    // must arrive as a 32-bit integer.
                    boomVar.RUNID = (int)rdr["RUNID"];
                    boomVar.RUNCODE = rdr["CODE"].ToString();
                    boomVar.RUN = rdr["RUN"].ToString();


                    boomRuns.Add(boomVar);

                }

                rdr.Close();

            }
            catch (MySqlException ex)
            {

                throw ex;

            }
            finally
            {

                connection.Close();

            }

            // return list to be displayed  
            return boomRuns;

        }



        // products
        public static List<DbBoomVar> GetProducts()
        {

            // Lists all products sorted by LMKNUM, with only id, LMKNUM, NAME and MATRIX filled.
            // The SELECT names its four columns, so columns added to PRODUCT do not change what
            // this query returns.
            List<DbBoomVar> boomProducts = new List<DbBoomVar>();


            var connection = GetConnection();

            string query = "SELECT PRODUCTID, LMKNUM, NAME, MATRIX FROM PRODUCT ORDER BY LMKNUM;";
        
            MySqlCommand cmd = new MySqlCommand(query, connection);

            try
            {

                connection.Open();
                MySqlDataReader rdr = cmd.ExecuteReader();

                while (rdr.Read())
                {

                    DbBoomVar boomVar = new DbBoomVar();

                    boomVar.PRODUCTID = (int)rdr["PRODUCTID"];
                    boomVar.PRODUCTLMKNUM = rdr["LMKNUM"].ToString();
                    boomVar.PRODUCTNAME = rdr["NAME"].ToString();
                    boomVar.PRODUCTMATRIX = rdr["MATRIX"].ToString();


                    boomProducts.Add(boomVar);

                }

                rdr.Close();



            }
            catch (MySqlException ex)
            {

                throw ex;

            }
            finally
            {

                connection.Close();

            }

            // return list to be displayed  
            return boomProducts;

        }

        /// <summary>
        /// Fetches one product by id and fills seventeen fields. It is the only product query that
        /// reads UNNUM, HEALTH, FIRE, REACTIVE, CONTACT, WARNING, FACTOR, HISPEC, STOCK and
        /// LOCATION. Each of those columns must exist in PRODUCT, or the name lookup throws on the
        /// first row.
        /// </summary>
        public static List<DbBoomVar> GetProductDetails(string boomPassProductKey)
        {

            List<DbBoomVar> boomProductDetails = new List<DbBoomVar>();


            var connection = GetConnection();

            string query = "SELECT * FROM PRODUCT WHERE PRODUCTID = @ProductKey ORDER BY NAME;";

            MySqlCommand cmd = new MySqlCommand(query, connection);

            cmd.Parameters.AddWithValue("@ProductKey", boomPassProductKey);

            try
            {

                connection.Open();
                MySqlDataReader rdr = cmd.ExecuteReader();

                while (rdr.Read())
                {

                    DbBoomVar boomVar = new DbBoomVar();

                    boomVar.PRODUCTID = (int)rdr["PRODUCTID"];
                    boomVar.PRODUCTLMKNUM = rdr["LMKNUM"].ToString();
                    boomVar.PRODUCTNAME = rdr["NAME"].ToString();
                    boomVar.PRODUCTMATRIX = rdr["MATRIX"].ToString();
                    boomVar.PRODUCTUNNUM = rdr["UNNUM"].ToString();
                    boomVar.PRODUCTHEALTH = rdr["HEALTH"].ToString();
                    boomVar.PRODUCTFIRE = rdr["FIRE"].ToString();
                    boomVar.PRODUCTREACTIVE = rdr["REACTIVE"].ToString();
                    boomVar.PRODUCTCONTACT = rdr["CONTACT"].ToString();
                    boomVar.PRODUCTWARNING = rdr["WARNING"].ToString();
                    boomVar.PRODUCTEXPIRES = rdr["EXPIRES"].ToString();
                    boomVar.PRODUCTTARGET = rdr["TARGET"].ToString();
                    boomVar.PRODUCTFACTOR = rdr["FACTOR"].ToString();
                    boomVar.PRODUCTHISPEC = rdr["HISPEC"].ToString();
                    boomVar.PRODUCTSTOCK = rdr["STOCK"].ToString();
                    boomVar.PRODUCTLOCATION = rdr["LOCATION"].ToString();
                    boomVar.PRODUCTSpecInstr = rdr["SpecInstr"].ToString();

                    boomProductDetails.Add(boomVar);

                }

                rdr.Close();



            }
            catch (MySqlException ex)
            {

                throw ex;

            }
            finally
            {

                connection.Close();

            }

            // return list to be displayed  
            return boomProductDetails;

        }

        /// <summary>
        /// Returns at most one product for an LMKNUM. ORDER BY NAME followed by LIMIT 1 keeps the
        /// first name in sort order when several products share the number. An unknown LMKNUM gives
        /// an empty list, not an exception, so callers must check Count before indexing.
        /// </summary>
        public static List<DbBoomVar> GetProductByLmkNum(string boomPassLmkNum)
        {

            List<DbBoomVar> boomProducts = new List<DbBoomVar>();


            var connection = GetConnection();

            string query = "SELECT * FROM PRODUCT WHERE LMKNUM = @Lmknum ORDER BY NAME LIMIT 1;";

            MySqlCommand cmd = new MySqlCommand(query, connection);

            cmd.Parameters.AddWithValue("@Lmknum", boomPassLmkNum);

            try
            {

                connection.Open();
                MySqlDataReader rdr = cmd.ExecuteReader();

                while (rdr.Read())
                {

                    DbBoomVar boomVar = new DbBoomVar();

                    boomVar.PRODUCTID = (int)rdr["PRODUCTID"];
                    boomVar.PRODUCTLMKNUM = rdr["LMKNUM"].ToString();
                    boomVar.PRODUCTNAME = rdr["NAME"].ToString();
                    boomVar.PRODUCTMATRIX = rdr["MATRIX"].ToString();
                    boomVar.PRODUCTEXPIRES = rdr["EXPIRES"].ToString();
                    boomVar.PRODUCTTARGET = rdr["TARGET"].ToString();
                    boomVar.PRODUCTSpecInstr = rdr["SpecInstr"].ToString();

                    boomProducts.Add(boomVar);

                }

                rdr.Close();



            }
            catch (MySqlException ex)
            {

                throw ex;

            }
            finally
            {

                connection.Close();

            }

            // return list to be displayed  
            return boomProducts;

        }

        /// <summary>
        /// Substring search on MATRIX, sorted by LMKNUM and with no limit. Seven fields are filled,
        /// the same set as in GetProductByLmkNum.
        /// </summary>
        public static List<DbBoomVar> GetProductByMatrix(string boomPassSearchMatrix)
        {

            List<DbBoomVar> boomProducts = new List<DbBoomVar>();


            var connection = GetConnection();

           
            string query = "SELECT * FROM PRODUCT WHERE MATRIX LIKE @SearchMatrix ORDER BY LMKNUM;";

            MySqlCommand cmd = new MySqlCommand(query, connection);

            // The input is wrapped as "%" + text + "%", so "soil" becomes "%soil%" and matches any
            // matrix containing it. An empty input gives "%%", which matches every row with a
            // non-NULL MATRIX. A % or _ in the input acts as a LIKE wildcard.
            cmd.Parameters.AddWithValue("@SearchMatrix",  "%" + boomPassSearchMatrix + "%");

            try
            {

                connection.Open();
                MySqlDataReader rdr = cmd.ExecuteReader();

                while (rdr.Read())
                {

                    DbBoomVar boomVar = new DbBoomVar();

                    boomVar.PRODUCTID = (int)rdr["PRODUCTID"];
                    boomVar.PRODUCTLMKNUM = rdr["LMKNUM"].ToString();
                    boomVar.PRODUCTNAME = rdr["NAME"].ToString();
                    boomVar.PRODUCTMATRIX = rdr["MATRIX"].ToString();
                    boomVar.PRODUCTEXPIRES = rdr["EXPIRES"].ToString();
                    boomVar.PRODUCTTARGET = rdr["TARGET"].ToString();
                    boomVar.PRODUCTSpecInstr = rdr["SpecInstr"].ToString();

                    boomProducts.Add(boomVar);

                }

                rdr.Close();



            }
            catch (MySqlException ex)
            {

                throw ex;

            }
            finally
            {

                connection.Close();

            }

            // return list to be displayed  
            return boomProducts;

        }


        /// <summary>
        /// Same substring search, sort and mapping as GetProductByMatrix, applied to SpecInstr.
        /// UpdateTbaProduct and AddTbaProduct fill that column from their raw-material arguments.
        /// </summary>
        public static List<DbBoomVar> GetProductByMaterial(string boomPassSearchMaterial)
        {

            List<DbBoomVar> boomProducts = new List<DbBoomVar>();


            var connection = GetConnection();

       
            string query = "SELECT * FROM PRODUCT WHERE SpecInstr LIKE @SearchMaterial ORDER BY LMKNUM;";
        
            MySqlCommand cmd = new MySqlCommand(query, connection);

            cmd.Parameters.AddWithValue("@SearchMaterial", "%" + boomPassSearchMaterial + "%");

            try
            {

                connection.Open();
                MySqlDataReader rdr = cmd.ExecuteReader();

                while (rdr.Read())
                {

                    DbBoomVar boomVar = new DbBoomVar();

                    boomVar.PRODUCTID = (int)rdr["PRODUCTID"];
                    boomVar.PRODUCTLMKNUM = rdr["LMKNUM"].ToString();
                    boomVar.PRODUCTNAME = rdr["NAME"].ToString();
                    boomVar.PRODUCTMATRIX = rdr["MATRIX"].ToString();
                    boomVar.PRODUCTEXPIRES = rdr["EXPIRES"].ToString();
                    boomVar.PRODUCTTARGET = rdr["TARGET"].ToString();
                    boomVar.PRODUCTSpecInstr = rdr["SpecInstr"].ToString();

                    boomProducts.Add(boomVar);

                }

                rdr.Close();



            }
            catch (MySqlException ex)
            {

                throw ex;

            }
            finally
            {

                connection.Close();

            }

            // return list to be displayed  
            return boomProducts;

        }

        // update records
        public static List<DbBoomVar> UpdateTbaOrder(
            string boomPassWorkinId,
            string boomPassDate,
            string boomPassLmkNum,
            string boomPassCustCode,
            string boomPassLab,
            string boomPassProductName,
            string boomPassMatrix,
            string boomPassTarget,
            string boomPassExpires,
            string boomPassQty,
            string boomPassSize,
            string boomContainer,
            string boomPassComments,
            string boomPassShippingInitials,
            string boomPassInitials,
            string boomPassQtyOrdered,
            string boomPassRawMat
            )
        {

            // Rewrites fifteen columns of the WORKIN row with the given WORKINID and returns an
            // empty list. Pairing of arguments to columns: boomPassShippingInitials goes to CODE
            // and boomPassInitials goes to ORDERED_BY. LMKNUM, INITIALS and ASSIGNED are not in
            // the SET list, so this edit leaves them as stored.
            var connection = GetConnection();

            List<DbBoomVar> boomVar = new List<DbBoomVar>();

            try
            {

               
                    // Every column in the SET list is overwritten. Callers must pass the current
                    // values for fields they do not mean to change.
                    string query = "UPDATE WORKIN SET DATE=@DATE, CUSTCODE=@CUSTCODE, LAB=@LAB, NAME=@NAME, MATRIX=@MATRIX, TARGET=@TARGET, EXPIRES=@EXPIRES, QTY=@QTY, SIZE=@SIZE, CON_TYPE=@CON_TYPE, COMMENTS=@COMMENTS, CODE=@CODE, ORDERED_BY=@ORDERED_BY, QUANTITY_REQUIRED=@QUANTITY_REQUIRED, RAWMAT=@RAWMAT WHERE WORKINID=@WORKINID";

                    connection.Open();

                    // The command is created without a connection and attached just before
                    // ExecuteNonQuery. By then Open has already run, so the statement executes on
                    // the opened connection.
                    MySqlCommand cmd1 = new MySqlCommand();
                    cmd1.CommandText = query;

                    cmd1.Parameters.AddWithValue("@WORKINID", boomPassWorkinId);
                    cmd1.Parameters.AddWithValue("@DATE", boomPassDate);
                    cmd1.Parameters.AddWithValue("@CUSTCODE", boomPassCustCode);
                    cmd1.Parameters.AddWithValue("@LAB", boomPassLab);
                    cmd1.Parameters.AddWithValue("@NAME", boomPassProductName);
                    cmd1.Parameters.AddWithValue("@MATRIX", boomPassMatrix);
                    cmd1.Parameters.AddWithValue("@TARGET", boomPassTarget);
                    cmd1.Parameters.AddWithValue("@EXPIRES", boomPassExpires);
                    cmd1.Parameters.AddWithValue("@QTY", boomPassQty);
                    cmd1.Parameters.AddWithValue("@SIZE", boomPassSize);
                    cmd1.Parameters.AddWithValue("@CON_TYPE", boomContainer);
                    cmd1.Parameters.AddWithValue("@COMMENTS", boomPassComments);
                    cmd1.Parameters.AddWithValue("@CODE", boomPassShippingInitials);
                    cmd1.Parameters.AddWithValue("@ORDERED_BY", boomPassInitials);
                    cmd1.Parameters.AddWithValue("@QUANTITY_REQUIRED", boomPassQtyOrdered);
                    cmd1.Parameters.AddWithValue("@RAWMAT", boomPassRawMat);
                
                    cmd1.Connection = connection;
                    // The affected-row count is discarded. An id that matches no row changes
                    // nothing and raises no error.
                    cmd1.ExecuteNonQuery();
               

            }
            catch (MySqlException ex)
            {

                throw ex;

            }
            finally
            {

                connection.Close();

            }

            // return list to be displayed  
            return boomVar;

        }


        /// <summary>
        /// Like UpdateTbaOrder but also sets INITIALS and ASSIGNED, sixteen columns in all, and
        /// leaves DATE alone. Note the pairings: boomPassDate is written to ASSIGNED, not DATE, and
        /// boomPassInitials is bound to both INITIALS and ORDERED_BY, so after this call those two
        /// columns hold the same value.
        /// </summary>
        public static List<DbBoomVar> UpdateAdvancedTba(
           string boomPassWorkinId,
           string boomPassDate,
           string boomPassLmkNum,
           string boomPassCustCode,
           string boomPassLab,
           string boomPassProductName,
           string boomPassMatrix,
           string boomPassTarget,
           string boomPassExpires,
           string boomPassQty,
           string boomPassSize,
           string boomContainer,
           string boomPassComments,
           string boomPassShippingInitials,
           string boomPassInitials,
           string boomPassQtyOrdered,
           string boomPassRawMat
           )
        {

            var connection = GetConnection();

            List<DbBoomVar> boomVar = new List<DbBoomVar>();

            try
            {

                
                    string query = "UPDATE WORKIN SET CUSTCODE=@CUSTCODE, LAB=@LAB, NAME=@NAME, MATRIX=@MATRIX, TARGET=@TARGET, EXPIRES=@EXPIRES, QTY=@QTY, SIZE=@SIZE, CON_TYPE=@CON_TYPE, COMMENTS=@COMMENTS, CODE=@CODE, INITIALS=@INITIALS, ASSIGNED=@ASSIGNED, ORDERED_BY=@ORDERED_BY, QUANTITY_REQUIRED=@QUANTITY_REQUIRED, RAWMAT=@RAWMAT WHERE WORKINID=@WORKINID";

                    connection.Open();

                    MySqlCommand cmd1 = new MySqlCommand();
                    cmd1.CommandText = query;


                    cmd1.Parameters.AddWithValue("@WORKINID", boomPassWorkinId);
                    cmd1.Parameters.AddWithValue("@CUSTCODE", boomPassCustCode);
                    cmd1.Parameters.AddWithValue("@LAB", boomPassLab);
                    cmd1.Parameters.AddWithValue("@NAME", boomPassProductName);
                    cmd1.Parameters.AddWithValue("@MATRIX", boomPassMatrix);
                    cmd1.Parameters.AddWithValue("@TARGET", boomPassTarget);
                    cmd1.Parameters.AddWithValue("@EXPIRES", boomPassExpires);
                    cmd1.Parameters.AddWithValue("@QTY", boomPassQty);
                    cmd1.Parameters.AddWithValue("@SIZE", boomPassSize);
                    cmd1.Parameters.AddWithValue("@CON_TYPE", boomContainer);
                    cmd1.Parameters.AddWithValue("@COMMENTS", boomPassComments);
                    cmd1.Parameters.AddWithValue("@INITIALS", boomPassInitials);
                    cmd1.Parameters.AddWithValue("@CODE", boomPassShippingInitials);
                    // This value is what the schedule and batch-sheet queries compare ASSIGNED
                    // against, so the form it is written in decides which later queries find the
                    // row.
                    cmd1.Parameters.AddWithValue("@ASSIGNED", boomPassDate);
                    cmd1.Parameters.AddWithValue("@ORDERED_BY", boomPassInitials);
                    cmd1.Parameters.AddWithValue("@QUANTITY_REQUIRED", boomPassQtyOrdered);
                    cmd1.Parameters.AddWithValue("@RAWMAT", boomPassRawMat);

                    cmd1.Connection = connection;
                    cmd1.ExecuteNonQuery();
              

            }
            catch (MySqlException ex)
            {

                throw ex;

            }
            finally
            {

                connection.Close();

            }

            // return list to be displayed  
            return boomVar;

        }

        /// <summary>
        /// Overwrites only COMMENTS on one order, replacing the old text rather than appending to
        /// it. Other columns are untouched, so unlike UpdateTbaOrder it needs no other current
        /// values.
        /// </summary>
        public static List<DbBoomVar> UpdateTbaComments(
           string boomPassWorkinId,
           string boomPassComments
           )
        {
            var connection = GetConnection();

            List<DbBoomVar> boomVar = new List<DbBoomVar>();

            try
            {

               

                    string query = "UPDATE WORKIN SET COMMENTS=@COMMENTS WHERE WORKINID=@WORKINID";

                    connection.Open();

                    MySqlCommand cmd1 = new MySqlCommand();
                    cmd1.CommandText = query;

                    cmd1.Parameters.AddWithValue("@WORKINID", boomPassWorkinId);
                    cmd1.Parameters.AddWithValue("@COMMENTS", boomPassComments);
                  
                    cmd1.Connection = connection;
                    cmd1.ExecuteNonQuery();
                

            }
            catch (MySqlException ex)
            {

                throw ex;

            }
            finally
            {

                connection.Close();

            }

            // return list to be displayed  
            return boomVar;

        }

        /// <summary>
        /// Sets ASSIGNED, INITIALS and COMMENTS on one order in a single statement. Non-empty
        /// initials move the row from the GetUnassignedOrders filter to the GetAssignedOrders
        /// filter; an empty string moves it back. AddTbaSchedule runs the same UPDATE.
        /// </summary>
        public static List<DbBoomVar> UpdateTbaSchedule(
            string boomPassWorkinId,
            string boomPassInitials,
            string boomPassComments,
            string boomPassDate
           )
        {
            var connection = GetConnection();

            List<DbBoomVar> boomVar = new List<DbBoomVar>();

            try
            {

             

                    string query = "UPDATE WORKIN SET ASSIGNED=@ASSIGNED, INITIALS=@INITIALS, COMMENTS=@COMMENTS WHERE WORKINID=@WORKINID";

                    connection.Open();

                    MySqlCommand cmd1 = new MySqlCommand();
                    cmd1.CommandText = query;

                    cmd1.Parameters.AddWithValue("@WORKINID", boomPassWorkinId);
                    // ASSIGNED receives the date argument. The schedule and batch-sheet queries
                    // later match it by equality.
                    cmd1.Parameters.AddWithValue("@ASSIGNED", boomPassDate);
                    cmd1.Parameters.AddWithValue("@INITIALS", boomPassInitials);
                    cmd1.Parameters.AddWithValue("@COMMENTS", boomPassComments);

                    cmd1.Connection = connection;
                    cmd1.ExecuteNonQuery();
              

            }
            catch (MySqlException ex)
            {

                throw ex;

            }
            finally
            {

                connection.Close();

            }

            // return list to be displayed  
            return boomVar;

        }


        /// <summary>
        /// Changes one chemist's INITIALS and NAME by CHEMISTID. ORDINPUT is not in the SET list,
        /// so the chemist keeps the value it was given when added. WORKIN rows are not touched
        /// here, so orders keep the initials they already store.
        /// </summary>
        public static List<DbBoomVar> UpdateTbaChemist(
          string boomPassChemistId,
          string boomPassChemistInitials,
          string boomPassChemistName
          )
        {
            var connection = GetConnection();

            List<DbBoomVar> boomVar = new List<DbBoomVar>();

            try
            {

              

                    string query = "UPDATE CHEMIST SET INITIALS=@INITIALS, NAME=@NAME WHERE CHEMISTID=@CHEMISTID";

                    connection.Open();

                    MySqlCommand cmd1 = new MySqlCommand();
                    cmd1.CommandText = query;

                    cmd1.Parameters.AddWithValue("@CHEMISTID", boomPassChemistId);
                    cmd1.Parameters.AddWithValue("@INITIALS", boomPassChemistInitials);
                    cmd1.Parameters.AddWithValue("@NAME", boomPassChemistName);

                    cmd1.Connection = connection;
                    cmd1.ExecuteNonQuery();
             

            }
            catch (MySqlException ex)
            {

                throw ex;

            }
            finally
            {

                connection.Close();

            }

            // return list to be displayed  
            return boomVar;

        }

        /// <summary>
        /// Argument order is new type first, id second, the reverse of the key-first order of the
        /// other update methods. This statement touches only CONTAINER; WORKIN rows carry their own
        /// CON_TYPE column, which AddTbaOrder fills from its container argument.
        /// </summary>
        public static List<DbBoomVar> UpdateTbaContainer(
         string passCON_TYPE,
         string passCONTAINERID
         )
        {
            var connection = GetConnection();

            List<DbBoomVar> boomVar = new List<DbBoomVar>();

            try
            {

              

                    string query = "UPDATE CONTAINER SET CON_TYPE=@CON_TYPE WHERE CONTAINERID=@CONTAINERID";

                    connection.Open();

                    MySqlCommand cmd1 = new MySqlCommand();
                    cmd1.CommandText = query;

                    cmd1.Parameters.AddWithValue("@CONTAINERID", passCONTAINERID);
                    cmd1.Parameters.AddWithValue("@CON_TYPE", passCON_TYPE);

                    cmd1.Connection = connection;
                    cmd1.ExecuteNonQuery();
              

            }
            catch (MySqlException ex)
            {

                throw ex;

            }
            finally
            {

                connection.Close();

            }

            // return list to be displayed  
            return boomVar;

        }

        /// <summary>
        /// Rewrites six PRODUCT columns by PRODUCTID. boomPassRawMaterials is stored in SpecInstr,
        /// the column GetProductByMaterial searches. Other columns read by GetProductDetails, such
        /// as UNNUM, STOCK and LOCATION, are not in the SET list and keep their values.
        /// </summary>
        public static List<DbBoomVar> UpdateTbaProduct(
         string boomPassProductId,
         string boomPassLmkNum,
         string boomPassName,
         string boomPassMatrix,
         string boomPassExpires,
         string boomPassTarget,
         string boomPassRawMaterials
         )
        {
            var connection = GetConnection();

            List<DbBoomVar> boomVar = new List<DbBoomVar>();

            try
            {

              

                    string query = "UPDATE PRODUCT SET LMKNUM=@LMKNUM, NAME=@NAME, MATRIX=@MATRIX, EXPIRES=@EXPIRES, TARGET=@TARGET, SpecInstr=@SpecInstr WHERE PRODUCTID=@PRODUCTID";

                    connection.Open();

                    MySqlCommand cmd1 = new MySqlCommand();
                    cmd1.CommandText = query;

                    // Binding is by name, so the order of these calls need not follow the SET
                    // list.
                    cmd1.Parameters.AddWithValue("@PRODUCTID", boomPassProductId);
                    cmd1.Parameters.AddWithValue("@NAME", boomPassName);
                    cmd1.Parameters.AddWithValue("@LMKNUM", boomPassLmkNum);
                    cmd1.Parameters.AddWithValue("@MATRIX", boomPassMatrix);
                    cmd1.Parameters.AddWithValue("@EXPIRES", boomPassExpires);
                    cmd1.Parameters.AddWithValue("@TARGET", boomPassTarget);
                    cmd1.Parameters.AddWithValue("@SpecInstr", boomPassRawMaterials);

                    cmd1.Connection = connection;
                    cmd1.ExecuteNonQuery();
               

            }
            catch (MySqlException ex)
            {

                throw ex;

            }
            finally
            {

                connection.Close();

            }

            // return list to be displayed  
            return boomVar;

        }


        /// <summary>
        /// Sets LotNumber on the RUN rows whose PriKeyCust equals the key. The match is on
        /// PriKeyCust rather than RUNID, so every row sharing that value is updated, not just one.
        /// </summary>
        public static List<DbBoomVar> UpdateTbaShipping(
            string passPriKeyId,
            string passLotNumber
            )
        {
            var connection = GetConnection();

            List<DbBoomVar> boomVar = new List<DbBoomVar>();

            try
            {

             

                    // The marker @PriKeyId is bound to passPriKeyId below. The column it is
                    // compared with is PriKeyCust.
                    string query = "UPDATE RUN SET LotNumber=@LotNumber WHERE PriKeyCust=@PriKeyId";

                    connection.Open();

                    MySqlCommand cmd1 = new MySqlCommand();
                    cmd1.CommandText = query;


                    cmd1.Parameters.AddWithValue("@LotNumber", passLotNumber);
                    cmd1.Parameters.AddWithValue("@PriKeyId", passPriKeyId);

                    cmd1.Connection = connection;
                    cmd1.ExecuteNonQuery();
                
            }
            catch (MySqlException ex)
            {

                throw ex;

            }
            finally
            {

                connection.Close();

            }

            // return list to be displayed  
            return boomVar;

        }







        // add records
        public static List<DbBoomVar> AddTbaChemist(
            string boomPassVar1)
        {
            var connection = GetConnection();

            List<DbBoomVar> boomVar = new List<DbBoomVar>();

            try
            {

                MySqlCommand cmd;
                string query = "";
                cmd = new MySqlCommand(query, connection);

                connection.Open();

                MySqlCommand cmd1 = new MySqlCommand();
                cmd1.CommandText = query;

                cmd1.CommandText = "INSERT INTO CHEMIST(LotNumber) VALUES(?LotNumber)";
                cmd1.Parameters.AddWithValue("@LotNumber", boomPassVar1);

             


            }
            catch (MySqlException ex)
            {

                throw ex;

            }
            finally
            {

                connection.Close();

            }

            // return list to be displayed  
            return boomVar;

        }

        /// <summary>
        /// Inserts one CONTAINER row with the given type and returns an empty list. No duplicate
        /// check is made, so adding an existing type creates another row unless the table itself
        /// refuses it.
        /// </summary>
        public static List<DbBoomVar> AddTbaContainer(
            string passCON_TYPE)
        {
            var connection = GetConnection();

            List<DbBoomVar> boomVar = new List<DbBoomVar>();

            try
            {

                connection.Open();

                MySqlCommand cmd1 = new MySqlCommand();

                // The ?CON_TYPE marker and the @CON_TYPE parameter carry the same value: the MySQL
                // connector accepts either ? or @ as the parameter prefix and matches names
                // without it.
                cmd1.CommandText = "INSERT INTO CONTAINER(CON_TYPE) VALUES(?CON_TYPE)";

                cmd1.Parameters.AddWithValue("@CON_TYPE", passCON_TYPE);
  
                cmd1.Connection = connection;
                cmd1.ExecuteNonQuery();
               

            }
            catch (MySqlException ex)
            {

                throw ex;

            }
            finally
            {

                connection.Close();

            }

            // return list to be displayed  
            return boomVar;

        }

        /// <summary>
        /// Inserts a product only when no PRODUCT row already has the same LMKNUM. The outcome is
        /// reported in a message box rather than through the return value, which is an empty list
        /// either way. The count query and the insert run one after the other on the same opened
        /// connection.
        /// </summary>
        public static List<DbBoomVar> AddTbaProduct(
            string passLmkNum,
            string passName,
            string passMatrix,
            string passExpires,
            string passTarget,
            string passRawMat)
        {
            var connection = GetConnection();

            List<DbBoomVar> boomVar = new List<DbBoomVar>();

            try
            {
                // Example: if two products already have LMKNUM "A100", COUNT(*) returns 2, the
                // test 2 > 0 is true, "Duplicate Found" is shown and nothing is inserted. For an
                // unused number the count is 0 and the insert runs.
                string queryCheck = "SELECT COUNT(*) FROM PRODUCT WHERE LMKNUM = @CheckLmknum;";

                MySqlCommand cmd1 = new MySqlCommand();

                // The insert command is prepared before the connection opens. It gets its
                // connection only in the else branch just before it runs, so on the duplicate path
                // it is never attached or executed.
                cmd1.CommandText = "INSERT INTO PRODUCT(LMKNUM, NAME, MATRIX, EXPIRES, TARGET, SpecInstr) VALUES(?LMKNUM, ?NAME, ?MATRIX, ?EXPIRES, ?TARGET, ?SpecInstr)";
                cmd1.Parameters.AddWithValue("@LMKNUM", passLmkNum);
                cmd1.Parameters.AddWithValue("@NAME", passName);
                cmd1.Parameters.AddWithValue("@MATRIX", passMatrix);
                cmd1.Parameters.AddWithValue("@EXPIRES", passExpires);
                cmd1.Parameters.AddWithValue("@TARGET", passTarget);
                cmd1.Parameters.AddWithValue("@SpecInstr", passRawMat);

                MySqlCommand cmd2 = new MySqlCommand(queryCheck, connection);
                cmd2.Parameters.AddWithValue("@CheckLmknum", passLmkNum);

              
                    connection.Open();


                // ExecuteScalar returns the count as a boxed 64-bit value; Convert.ToInt32 turns
                // it into an int for the comparison.
                if (Convert.ToInt32(cmd2.ExecuteScalar()) > 0)
                {
                    // MessageBox.Show blocks until the user closes it. The connection stays open
                    // meanwhile, because finally runs only after the dialog returns.
                    MessageBox.Show("Duplicate Found");
                }
                else
                {
                    cmd1.Connection = connection;
                    cmd1.ExecuteNonQuery();
                    MessageBox.Show("Product Added");
                }

            }
            catch (MySqlException ex)
            {

                throw ex;

            }
            finally
            {

                connection.Close();

            }

            // return list to be displayed  
            return boomVar;

        }

        /// <summary>
        /// Inserts a RUN row that sets only LotNumber. Every other column, including the PriKeyCust
        /// value that UpdateTbaShipping matches on, is left to the table's defaults.
        /// </summary>
        public static List<DbBoomVar> AddTbaShipping(
           string boomPassVar1)
        {
            var connection = GetConnection();

            List<DbBoomVar> boomVar = new List<DbBoomVar>();

            try
            {

                connection.Open();

                MySqlCommand cmd1 = new MySqlCommand();

                cmd1.CommandText = "INSERT INTO RUN(LotNumber) VALUES(?LotNumber)";

                cmd1.Parameters.AddWithValue("@LotNumber", boomPassVar1);
                cmd1.Connection = connection;
                cmd1.ExecuteNonQuery();


            }
            catch (MySqlException ex)
            {

                throw ex;

            }
            finally
            {

                connection.Close();

            }

            // return list to be displayed  
            return boomVar;

        }


        /// <summary>
        /// Inserts one new WORKIN row with sixteen columns and returns an empty list. INITIALS,
        /// ASSIGNED and SHIPPING_DATE are not in the column list, so they take the table defaults.
        /// If that default is NULL or empty, the new order appears in GetUnassignedOrders.
        /// </summary>
        public static List<DbBoomVar> AddTbaOrder(
            string boomPassDate,
            string boomPassLmkNum,
            string boomPassCustCode,
            string boomPassLab,
            string boomPassProductName,
            string boomPassMatrix,
            string boomPassTarget,
            string boomPassExpires,
            string boomPassQty,
            string boomPassSize,
            string boomContainer,
            string boomPassComments,
            string boomPassShippingInitials,
            string boomPassInitials,
            string boomPassQtyOrdered,
            string boomPassRawMat
            )
        {
            var connection = GetConnection();

            List<DbBoomVar> boomVar = new List<DbBoomVar>();
            string boomBlank = "";
            try
            {


                connection.Open();

                MySqlCommand cmd1 = new MySqlCommand();

                // Argument-to-column pairing matches UpdateTbaOrder: boomPassShippingInitials
                // fills CODE and boomPassInitials fills ORDERED_BY. Rows written here can be
                // edited by that method without remapping.
                cmd1.CommandText = "INSERT INTO WORKIN(DATE, LMKNUM, CUSTCODE, LAB, NAME, MATRIX, TARGET, EXPIRES, QTY, SIZE, CON_TYPE, COMMENTS, CODE, ORDERED_BY, QUANTITY_REQUIRED, RAWMAT) VALUES(?DATE, ?LMKNUM, ?CUSTCODE, ?LAB, ?NAME, ?MATRIX, ?TARGET, ?EXPIRES, ?QTY, ?SIZE, ?CON_TYPE, ?COMMENTS, ?CODE, ?ORDERED_BY, ?QUANTITY_REQUIRED, ?RAWMAT)";
                cmd1.Parameters.AddWithValue("@DATE", boomPassDate);
                cmd1.Parameters.AddWithValue("@LMKNUM", boomPassLmkNum);
                cmd1.Parameters.AddWithValue("@CUSTCODE", boomPassCustCode);
                cmd1.Parameters.AddWithValue("@LAB", boomPassLab);
                cmd1.Parameters.AddWithValue("@NAME", boomPassProductName);
                cmd1.Parameters.AddWithValue("@MATRIX", boomPassMatrix);
                cmd1.Parameters.AddWithValue("@TARGET", boomPassTarget);
                cmd1.Parameters.AddWithValue("@EXPIRES", boomPassExpires);
                cmd1.Parameters.AddWithValue("@QTY", boomPassQty);
                cmd1.Parameters.AddWithValue("@SIZE", boomPassSize);
                cmd1.Parameters.AddWithValue("@CON_TYPE", boomContainer);
                cmd1.Parameters.AddWithValue("@COMMENTS", boomPassComments);
                cmd1.Parameters.AddWithValue("@INITIALS", boomBlank);
                cmd1.Parameters.AddWithValue("@CODE", boomPassShippingInitials);
                cmd1.Parameters.AddWithValue("@ASSIGNED", boomBlank);
                cmd1.Parameters.AddWithValue("@ORDERED_BY", boomPassInitials);
                cmd1.Parameters.AddWithValue("@QUANTITY_REQUIRED", boomPassQtyOrdered);
                cmd1.Parameters.AddWithValue("@SHIPPING_DATE", boomBlank);
                cmd1.Parameters.AddWithValue("@RAWMAT", boomPassRawMat);

               
                    cmd1.Connection = connection;
                    // The new row's WORKINID is not read back, so a caller needing it must query
                    // for the row afterwards.
                    cmd1.ExecuteNonQuery();
               

            }
            catch (MySqlException ex)
            {

                throw ex;

            }
            finally
            {

                connection.Close();

            }

            // return list to be displayed  
            return boomVar;

        }

        /// <summary>
        /// Creates no row. It runs the same UPDATE as UpdateTbaSchedule, setting ASSIGNED, INITIALS
        /// and COMMENTS on an existing order, so the id must belong to a row that already exists.
        /// An id matching nothing changes nothing and raises no error.
        /// </summary>
        public static List<DbBoomVar> AddTbaSchedule(
            string boomPassWorkinId,
            string boomPassInitials,
            string boomPassComments,
            string boomPassDate
           )
        {
            var connection = GetConnection();

            List<DbBoomVar> boomVar = new List<DbBoomVar>();

            try
            {

     
                string query = "UPDATE WORKIN SET ASSIGNED=@ASSIGNED, INITIALS=@INITIALS, COMMENTS=@COMMENTS WHERE WORKINID=@WORKINID";

                connection.Open();

                MySqlCommand cmd1 = new MySqlCommand();
                cmd1.CommandText = query;

                cmd1.Parameters.AddWithValue("@WORKINID", boomPassWorkinId);
                cmd1.Parameters.AddWithValue("@ASSIGNED", boomPassDate);
                cmd1.Parameters.AddWithValue("@INITIALS", boomPassInitials);
                cmd1.Parameters.AddWithValue("@COMMENTS", boomPassComments);
                
                cmd1.Connection = connection;
                cmd1.ExecuteNonQuery();
                

            }
            catch (MySqlException ex)
            {

                throw ex;

            }
            finally
            {

                connection.Close();

            }

            // return list to be displayed  
            return boomVar;

        }

        /// <summary>
        /// Adds a chemist with ORDINPUT set to an empty string; AddOrdChemist differs only in
        /// storing "YES". GetChemist exposes the column as CHEMISTORD, so callers can tell the two
        /// kinds apart by comparing it with "YES".
        /// </summary>
        public static List<DbBoomVar> AddSchedChemist(
           string boomPassInitials,
           string boomPassName 
          )
        {

            // schedule chemist do not record orders
            string boomOrdInput = "";

            var connection = GetConnection();

            List<DbBoomVar> boomVar = new List<DbBoomVar>();

            try
            {

                string query = "INSERT INTO CHEMIST(INITIALS, NAME, ORDINPUT) VALUES(?INITIALS, ?NAME, ?ORDINPUT)";

                connection.Open();

                MySqlCommand cmd1 = new MySqlCommand();
                cmd1.CommandText = query;

                cmd1.Parameters.AddWithValue("@INITIALS", boomPassInitials);
                cmd1.Parameters.AddWithValue("@NAME", boomPassName);
                // The empty string is stored as a value, not as NULL, but both read back as ""
                // through ToString in GetChemist.
                cmd1.Parameters.AddWithValue("@ORDINPUT", boomOrdInput);


                cmd1.Connection = connection;
                cmd1.ExecuteNonQuery();
                

            }
            catch (MySqlException ex)
            {

                throw ex;

            }
            finally
            {

                connection.Close();

            }

            // return list to be displayed  
            return boomVar;

        }


        /// <summary>
        /// Same insert as AddSchedChemist except that ORDINPUT is "YES". Code comparing CHEMISTORD
        /// depends on this exact text; changing its spelling or case here would leave rows already
        /// stored with the old text.
        /// </summary>
        public static List<DbBoomVar> AddOrdChemist(
          string boomPassInitials,
          string boomPassName
           )
        {

            // order chemist do record orders
            string boomOrdInput = "YES";

            var connection = GetConnection();

            List<DbBoomVar> boomVar = new List<DbBoomVar>();

            try
            {

                string query = "INSERT INTO CHEMIST(INITIALS, NAME, ORDINPUT) VALUES(?INITIALS, ?NAME, ?ORDINPUT)";

                connection.Open();

                MySqlCommand cmd1 = new MySqlCommand();
                cmd1.CommandText = query;

                cmd1.Parameters.AddWithValue("@INITIALS", boomPassInitials);
                cmd1.Parameters.AddWithValue("@NAME", boomPassName);
                cmd1.Parameters.AddWithValue("@ORDINPUT", boomOrdInput);

                cmd1.Connection = connection;
                cmd1.ExecuteNonQuery();


            }
            catch (MySqlException ex)
            {

                throw ex;

            }
            finally
            {

                connection.Close();

            }

            // return list to be displayed  
            return boomVar;

        }


        // delete
        public static List<DbBoomVar> DeleteTbaOrder(string boomPassWorkinId)
        {

            // Removes the WORKIN row with the given id and returns an empty list. No confirmation
            // happens here, so any prompt must come before the call. An unknown id deletes nothing
            // and raises no error.
            var connection = GetConnection();

            List<DbBoomVar> boomVar = new List<DbBoomVar>();

            try
            {

                string query = "DELETE FROM WORKIN WHERE WORKINID=@WORKINID";

                connection.Open();

                MySqlCommand cmd1 = new MySqlCommand();
                cmd1.CommandText = query;
                cmd1.Parameters.AddWithValue("@WORKINID", boomPassWorkinId);
              
                cmd1.Connection = connection;
                cmd1.ExecuteNonQuery();
               

            }
            catch (MySqlException ex)
            {

                throw ex;

            }
            finally
            {

                connection.Close();

            }

            // return list to be displayed  
            return boomVar;

        }

        /// <summary>
        /// Deletes one CHEMIST row by id and returns an empty list. Only CHEMIST is touched, so
        /// orders keep any initials they store.
        /// </summary>
        public static List<DbBoomVar> DeleteChemist(string boomPassChemistId)
        {

            var connection = GetConnection();

            List<DbBoomVar> boomVar = new List<DbBoomVar>();

            try
            {

                // The marker is spelled @CHEMSITID here and in the AddWithValue call. The two must
                // stay identical for the value to bind; renaming it in only one place leaves the
                // marker without a value, and the command fails.
                string query = "DELETE FROM CHEMIST WHERE CHEMISTID=@CHEMSITID";

                connection.Open();

                MySqlCommand cmd1 = new MySqlCommand();
                cmd1.CommandText = query;
                cmd1.Parameters.AddWithValue("@CHEMSITID", boomPassChemistId);
              
                cmd1.Connection = connection;
                cmd1.ExecuteNonQuery();
               

            }

            catch (MySqlException ex)
            {

                throw ex;

            }
            finally
            {

                connection.Close();

            }

            // return list to be displayed  
            return boomVar;

        }


        /// <summary>
        /// Deletes one PRODUCT row by id. Only PRODUCT is touched; WORKIN rows hold their own
        /// LMKNUM, NAME and MATRIX values, as written by AddTbaOrder.
        /// </summary>
        public static List<DbBoomVar> DeleteProduct(string boomPassProductId)
        {

            var connection = GetConnection();

            List<DbBoomVar> boomVar = new List<DbBoomVar>();

            try
            {

                string query = "DELETE FROM PRODUCT WHERE PRODUCTID=@PRODUCTID";

                connection.Open();

                MySqlCommand cmd1 = new MySqlCommand();
                cmd1.CommandText = query;
                cmd1.Parameters.AddWithValue("@PRODUCTID", boomPassProductId);
              
                cmd1.Connection = connection;
                cmd1.ExecuteNonQuery();
                

            }
            catch (MySqlException ex)
            {

                throw ex;

            }
            finally
            {

                connection.Close();

            }

            // return list to be displayed  
            return boomVar;

        }

        /// <summary>
        /// Deletes one CONTAINER row by the CONTAINERID that GetContainers returns, passed as text.
        /// Orders that stored this container's CON_TYPE text through AddTbaOrder keep it.
        /// </summary>
        public static List<DbBoomVar> DeleteContainer(string boomPassContainerId)
        {

            var connection = GetConnection();

            List<DbBoomVar> boomVar = new List<DbBoomVar>();

            try
            {

                string query = "DELETE FROM CONTAINER WHERE CONTAINERID=@CONTAINERID";

                connection.Open();

                MySqlCommand cmd1 = new MySqlCommand();
                cmd1.CommandText = query;
                cmd1.Parameters.AddWithValue("@CONTAINERID", boomPassContainerId);

                cmd1.Connection = connection;
                cmd1.ExecuteNonQuery();
              

            }
            catch (MySqlException ex)
            {

                throw ex;

            }
            finally
            {

                connection.Close();

            }

            // return list to be displayed  
            return boomVar;

        }

    }
}
