/*
 * XUNIT TESTS THAT DRIVE MYSQLDB AGAINST A LIVE DATABASE. BEFORE EACH TEST, THE CONSTRUCTOR RUNS
 * FIRST-TIME INSTALL, SWAPS THE DEMO SETTINGS FOR THE TEST DATABASE AND EMPTIES FIVE TABLES.
 * HELPERS ADD ORDERS, SCHEDULE THEM AND READ THEM BACK BY ID. A RAW SQL HELPER READS AND WRITES
 * RUN COLUMNS DIRECTLY. CALLS THAT POP MESSAGE BOXES GO THROUGH CLOSEBOXES, WHICH KEEPS THE TEST
 * FROM BLOCKING AND COUNTS THE BOXES SO TESTS CAN ASSERT ON THEM.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Xunit;

// ALL TESTS SHARE ONE SETTINGS FILE AND ONE DATABASE, SO THEY RUN ONE AT A TIME.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DALRIRIA.Tests
{
    public class MYSQLDBTests
    {
        // THE DATABASE AND USER THAT tests/run.sh CREATES ON ITS OWN MARIADB.
        static readonly List<string> TestDatabase = new List<string> { "127.0.0.1", "3307", "boomtest", "boomtest", "boomtest" };
        /// <summary>
        /// THE ASSIGNED DATE THE SCHEDULE TESTS FILTER ON. ONE TEST ADDS AN ORDER FOR THE DAY AFTER
        /// TO PROVE IT IS LEFT OUT.
        /// </summary>
        const string Day = "2026-12-15";

        public MYSQLDBTests()
        {
            // EACH TEST STARTS FROM A FIRST-RUN SETTINGS FILE POINTED AT THE TEST DATABASE, AND
            // FROM EMPTY TABLES.
            FirstTimeInstall();
            // THE INSTALL LEAVES DEMO IN EVERY MYSQL_ KEY, AS THE INSTALL TEST CHECKS. THAT IS WHY
            // A PLAIN TEXT REPLACE CAN REPOINT THE FILE.
            string text = File.ReadAllText(MYSQLDB.CONST_CONFIGFILE);
            string[] keys = { "MYSQL_HOST", "MYSQL_PORT", "MYSQL_DB", "MYSQL_USER", "MYSQL_PASS" };
            for (int i = 0; i < keys.Length; i++)
            {
                // THIS ONLY MATCHES A KEY STILL SET TO DEMO. FOR EXAMPLE, MYSQL_PORT=DEMO BECOMES
                // MYSQL_PORT=3307, WHILE A KEY WITH ANY OTHER VALUE IS LEFT AS IT IS.
                text = text.Replace(keys[i] + "=DEMO", keys[i] + "=" + TestDatabase[i]);
            }
            File.WriteAllText(MYSQLDB.CONST_CONFIGFILE, text);

            // THE FILE MUST BE WRITTEN FIRST, BECAUSE SQL CONNECTS THROUGH MYSQLDB.GETCONNECTION,
            // WHICH READS THESE SETTINGS. TESTS NEVER ASSUME ID VALUES AND READ EACH ID BACK AFTER
            // ADDING.
            foreach (string table in new[] { "WORKIN", "CHEMIST", "CONTAINER", "PRODUCT", "RUN" })
            {
                Sql("DELETE FROM " + table);
            }
        }

        /// <summary>
        /// RUNS A CALL THAT SHOWS MESSAGE BOXES, CLOSING EACH BOX AS IT OPENS. RETURNS HOW MANY
        /// WERE SHOWN.
        /// </summary>
        static int CloseBoxes(Action call)
        {
            int shown = 0;
            // A WINDOWS FORMS TIMER TICKS ON THIS THREAD ONLY WHILE A MESSAGE LOOP RUNS, SO THE
            // CLOSING HAPPENS WHILE THE CALL IS WAITING ON ITS MODAL BOX.
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // TOLIST COPIES THE OPEN FORMS FIRST, SINCE CLOSING ONE CHANGES
                    // APPLICATION.OPENFORMS WHILE THE LOOP WALKS IT.
                    foreach (Form box in Application.OpenForms.Cast<Form>().ToList())
                    {
                        box.Close();
                        shown++;
                    }
                };
                timer.Start();
                // IF THE CALL THROWS, THE USING BLOCK STILL DISPOSES THE TIMER AND THE EXCEPTION
                // REACHES THE TEST.
                call();
            }
            // A CALL THAT SHOWS NO BOX RETURNS 0.
            return shown;
        }

        /// <summary>
        /// RETURNS HOW MANY BOXES THE INSTALL SHOWED. THE INSTALL TEST EXPECTS EXACTLY ONE.
        /// </summary>
        static int FirstTimeInstall()
        {
            return CloseBoxes(() => BoomFirstTimeRun.FirstTimeInstall(@"c:\BOOMER\TBA\"));
        }

        static object Sql(string query, object id = null)
        {
            MySqlConnection connection = MYSQLDB.GetConnection();
            connection.Open();
            try
            {
                MySqlCommand cmd = new MySqlCommand(query, connection);
                cmd.Parameters.AddWithValue("@id", id);
                return cmd.ExecuteScalar();
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// ADDS AN ORDER WITH FIXED FIELDS AND THE GIVEN LMK NUMBER. ITS ID IS TAKEN AS THE LARGEST
        /// WORKINID AMONG ORDERS WITH THAT NUMBER, SO THIS RELIES ON A NEWER ORDER GETTING A LARGER
        /// ID.
        /// </summary>
        static string AddOrder(string lmkNum)
        {
            MYSQLDB.AddTbaOrder("2026-12-01", lmkNum, "CUST", "LAB1", "Acetone", "Water", "10", "2027-12-01",
                "2", "500", "Bottle", "new", "SH", "AB", "3", "RM");
            return MYSQLDB.GetAllOrders().Where(o => o.WORKINLMKNUM == lmkNum).Max(o => o.WORKINID).ToString();
        }

        /// <summary>
        /// ADDS AN ORDER, THEN SETS ITS INITIALS AND ASSIGNED DATE WITH EMPTY COMMENTS. ONE TEST
        /// PASSES EMPTY INITIALS AND AN EMPTY DATE TO KEEP THE ORDER UNASSIGNED.
        /// </summary>
        static string Scheduled(string lmkNum, string initials, string date)
        {
            string id = AddOrder(lmkNum);
            MYSQLDB.UpdateTbaSchedule(id, initials, "", date);
            return id;
        }

        /// <summary>
        /// SINGLE THROWS IF THE ID MATCHES NO ORDER OR SEVERAL, SO EVERY LOOKUP ALSO CHECKS THAT
        /// THE ID IS UNIQUE.
        /// </summary>
        static DbBoomVar Order(string id)
        {
            return MYSQLDB.GetOrderDetails(id).Single();
        }

        /// <summary>
        /// THE NUMBERS ARE SORTED SO ASSERTIONS DO NOT DEPEND ON THE ROW ORDER THE DATABASE
        /// RETURNS.
        /// </summary>
        static string[] Lmknums(List<DbBoomVar> orders)
        {
            return orders.Select(o => o.WORKINLMKNUM).OrderBy(n => n).ToArray();
        }

        [Fact]
        public void FirstTimeInstall_WritesDemoSettingsAfterItsMessage()
        {
            // DELETING THE FILE FIRST MAKES THE INSTALL TAKE THE PATH WHERE NO SETTINGS FILE
            // EXISTS.
            File.Delete(MYSQLDB.CONST_CONFIGFILE);

            Assert.Equal(1, FirstTimeInstall());

            Assert.True(Directory.Exists(@"c:\BOOMER\TBA\"));
            Assert.Contains("CONFIG_LIC=DEMO", File.ReadAllLines(MYSQLDB.CONST_CONFIGFILE));
            Assert.Equal(Enumerable.Repeat("DEMO", 5), MYSQLDB.ReadConfig());
        }

        [Fact]
        public void ReadConfig_AndGetConnection_ReachTheDatabaseInTheSettings()
        {
            // THIS IS THE LIST THE CONSTRUCTOR WROTE OVER THE DEMO VALUES.
            Assert.Equal(TestDatabase, MYSQLDB.ReadConfig());

            MySqlConnection connection = MYSQLDB.GetConnection();
            connection.Open();
            Assert.Equal("boomtest", connection.Database);
            connection.Close();
        }

        [Fact]
        public void UneditedDemoSettings_CannotConnect()
        {
            // RUNNING THE INSTALL AGAIN PUTS DEMO VALUES BACK OVER THE TEST SETTINGS. THE QUERY
            // THEN FAILS, AND ANY EXCEPTION TYPE IS ACCEPTED.
            FirstTimeInstall();

            Assert.ThrowsAny<Exception>(() => MYSQLDB.GetAllOrders());
        }

        [Fact]
        public void ReadConfig_KeepsAnEqualsSignInsideAValue()
        {
            // THE FILE HOLDS ONLY THE PASSWORD KEY, WHICH STILL LANDS AT INDEX 4. THE SPLIT MUST
            // STOP AT THE FIRST EQUALS SIGN, SO MYSQL_PASS=A=B GIVES A=B.
            File.WriteAllText(MYSQLDB.CONST_CONFIGFILE, "MYSQL_PASS=a=b" + Environment.NewLine);

            Assert.Equal("a=b", MYSQLDB.ReadConfig()[4]);
        }

        [Fact]
        public void AddTbaOrder_IsReadBackByGetAllOrdersAndGetOrderDetails()
        {
            string id = AddOrder("L100");

            // SINGLE ALSO PROVES THE CONSTRUCTOR LEFT NO OTHER ORDERS BEHIND.
            DbBoomVar listed = MYSQLDB.GetAllOrders().Single();
            Assert.Equal(id, listed.WORKINID.ToString());
            Assert.Equal("Acetone", listed.WORKINNAME);
            DbBoomVar order = Order(id);
            Assert.Equal("L100", order.WORKINLMKNUM);
            Assert.Equal("SH", order.WORKINCODE);
            Assert.Equal("AB", order.WORKINORDERED_BY);
            Assert.Equal("3", order.WORKINQUANTITY_REQUIRED);
            Assert.Equal("RM", order.WORKINRAWMAT);
            // A NEW ORDER HAS EMPTY INITIALS UNTIL IT IS SCHEDULED.
            Assert.Equal("", order.WORKININITIALS);
        }

        [Fact]
        public void UpdateTbaOrder_AndUpdateTbaComments_ChangeTheOrder()
        {
            string id = AddOrder("L100");

            // THE ARGUMENTS COME IN THE SAME ORDER AS ADDTBAORDER, WITH THE ID IN FRONT.
            MYSQLDB.UpdateTbaOrder(id, "2026-12-02", "L100", "CUST2", "LAB2", "Hexane", "Oil", "20", "2028-01-01",
                "4", "250", "Jar", "edited", "SX", "CD", "5", "RM2");
            DbBoomVar order = Order(id);
            Assert.Equal("2026-12-02", order.WORKINDATE);
            Assert.Equal("Hexane", order.WORKINNAME);
            Assert.Equal("Jar", order.WORKINCON_TYPE);
            Assert.Equal("SX", order.WORKINCODE);
            Assert.Equal("CD", order.WORKINORDERED_BY);
            Assert.Equal("RM2", order.WORKINRAWMAT);

            MYSQLDB.UpdateTbaComments(id, "call first");
            Assert.Equal("call first", Order(id).WORKINCOMMENTS);
        }

        [Fact]
        public void DeleteTbaOrder_RemovesOnlyThatOrder()
        {
            string id = AddOrder("L100");
            AddOrder("L200");

            // A SECOND ORDER EXISTS, SO THIS SHOWS THE DELETE IS LIMITED TO ONE ID.
            MYSQLDB.DeleteTbaOrder(id);

            Assert.Equal(new[] { "L200" }, Lmknums(MYSQLDB.GetAllOrders()));
        }

        [Fact]
        public void FindOrders_ByInitialLmknumAndAssignment()
        {
            // L100 IS ASSIGNED TO AB AND L200 HAS NO INITIALS, SO EACH QUERY BELOW SHOULD RETURN
            // EXACTLY ONE OF THE TWO.
            Scheduled("L100", "AB", Day);
            AddOrder("L200");

            Assert.Equal(new[] { "L100" }, Lmknums(MYSQLDB.GetOrdersByInitial("AB")));
            Assert.Equal(new[] { "L200" }, Lmknums(MYSQLDB.GetOrdersByLmkNum("L200")));
            Assert.Equal(new[] { "L100" }, Lmknums(MYSQLDB.GetAssignedOrders()));
            Assert.Equal(new[] { "L200" }, Lmknums(MYSQLDB.GetUnassignedOrders()));
        }

        [Fact]
        public void GetUnassignedOrders_TakesNullAndEmptyInitials()
        {
            AddOrder("L100");
            // NEITHER ORDER IS ASSIGNED. ONE WAS NEVER SCHEDULED, AND THE OTHER WAS SCHEDULED WITH
            // EMPTY INITIALS.
            Scheduled("L200", "", "");

            Assert.Equal(new[] { "L100", "L200" }, Lmknums(MYSQLDB.GetUnassignedOrders()));
            Assert.Empty(MYSQLDB.GetAssignedOrders());
        }

        [Fact]
        public void Schedule_AssignsAChemistAndADate()
        {
            string first = AddOrder("L100");
            string second = AddOrder("L200");
            string third = AddOrder("L300");

            // THE ORDERS ARE ASSIGNED THREE WAYS: BY UPDATING THE SCHEDULE, BY ADDING A SCHEDULE,
            // AND BY THE ADVANCED ORDER UPDATE.
            MYSQLDB.UpdateTbaSchedule(first, "AB", "rush", Day);
            MYSQLDB.AddTbaSchedule(second, "CD", "", Day);
            MYSQLDB.UpdateAdvancedTba(third, Day, "L300", "CUST", "LAB1", "Acetone", "Water", "10", "2027-12-01",
                "2", "500", "Bottle", "new", "SH", "EF", "3", "RM");

            DbBoomVar updated = Order(first);
            Assert.Equal(new[] { "AB", Day, "rush" }, new[] { updated.WORKININITIALS, updated.WORKINASSIGNED, updated.WORKINCOMMENTS });
            DbBoomVar added = Order(second);
            Assert.Equal(new[] { "CD", Day }, new[] { added.WORKININITIALS, added.WORKINASSIGNED });
            // THE ADVANCED UPDATE COPIES ORDERED-BY INTO THE INITIALS AND STORES ITS DATE ARGUMENT
            // AS THE ASSIGNED DATE. THE ORDER DATE STAYS AT 2026-12-01.
            DbBoomVar advanced = Order(third);
            Assert.Equal(new[] { "EF", "EF", Day, "2026-12-01" }, new[] { advanced.WORKININITIALS, advanced.WORKINORDERED_BY, advanced.WORKINASSIGNED, advanced.WORKINDATE });
        }

        [Fact]
        public void TbaReports_FilterByLmknumAndInitials()
        {
            // THERE ARE TWO ORDERS FOR L100 (AB AND CD) AND ONE FOR L200 (AB). THE LMK FILTERS
            // GIVE 2, THE INITIAL FILTER GIVES L100 AND L200, AND BOTH FILTERS TOGETHER GIVE ONE
            // ROW.
            Scheduled("L100", "AB", Day);
            Scheduled("L100", "CD", Day);
            Scheduled("L200", "AB", Day);

            Assert.Equal(2, MYSQLDB.GetTbaReport("L100").Count);
            Assert.Equal(2, MYSQLDB.GetTbaReportWithLmknum("L100").Count);
            Assert.Equal(new[] { "L100", "L200" }, Lmknums(MYSQLDB.GetTbaReportWithInitial("AB")));
            Assert.Equal("AB", MYSQLDB.GetTbaReportWithLmknumAndInitials("L100", "AB").Single().WORKININITIALS);
        }

        [Fact]
        public void ScheduleReports_AndBatchSheets_KeepToTheAssignedDate()
        {
            Scheduled("L100", "AB", Day);
            Scheduled("L100", "CD", Day);
            Scheduled("L200", "AB", Day);
            // THIS REPEATS AN EARLIER ORDER ON THE NEXT DAY, AND EVERY DATE-FILTERED QUERY MUST
            // LEAVE IT OUT, SO THE DAY HAS 3 ROWS, NOT 4.
            Scheduled("L100", "AB", "2026-12-16");

            Assert.Equal(3, MYSQLDB.GetScheduleReport(Day).Count);
            Assert.Equal(2, MYSQLDB.GetScheduleReportWithLmknum(Day, "L100").Count);
            Assert.Equal(new[] { "L100", "L200" }, Lmknums(MYSQLDB.GetScheduleReportWithInitial(Day, "AB")));
            Assert.Equal(Day, MYSQLDB.GetScheduleReportWithLmknumAndInitials(Day, "L100", "AB").Single().WORKINASSIGNED);
            Assert.Equal(new[] { "L100", "L200" }, Lmknums(MYSQLDB.GetBatchSheet(Day, "AB")));
            Assert.Equal(3, MYSQLDB.GetBatchSheetByDate(Day).Count);
        }

        [Fact]
        public void Containers_AddUpdateAndDelete()
        {
            MYSQLDB.AddTbaContainer("Jar");
            MYSQLDB.AddTbaContainer("Bottle");
            // CONTAINERS COME BACK AS BOTTLE THEN JAR, THE REVERSE OF INSERTION. BOTTLE IS
            // THEREFORE AT INDEX 0, AND IT IS THE ONE RENAMED AND THEN DELETED.
            Assert.Equal(new[] { "Bottle", "Jar" }, MYSQLDB.GetContainers().Select(c => c.CON_TYPE));
            string id = MYSQLDB.GetContainers()[0].CONTAINERID.ToString();

            MYSQLDB.UpdateTbaContainer("Vial", id);
            Assert.Equal("Vial", MYSQLDB.GetContainerDetails(id).Single().CON_TYPE);

            MYSQLDB.DeleteContainer(id);
            Assert.Equal(new[] { "Jar" }, MYSQLDB.GetContainers().Select(c => c.CON_TYPE));
        }

        [Fact]
        public void Chemists_AddUpdateAndDelete()
        {
            MYSQLDB.AddSchedChemist("AB", "Ann");
            MYSQLDB.AddOrdChemist("CD", "Carl");
            List<DbBoomVar> chemists = MYSQLDB.GetChemist().OrderBy(c => c.CHEMISTINITIALS).ToList();
            // A SCHEDULE CHEMIST GETS AN EMPTY ORD VALUE AND AN ORDER CHEMIST GETS YES. SORTING BY
            // INITIALS PUTS AB FIRST.
            Assert.Equal(new[] { "", "YES" }, chemists.Select(c => c.CHEMISTORD));
            string id = chemists[0].CHEMISTID.ToString();

            MYSQLDB.UpdateTbaChemist(id, "AX", "Anna");
            DbBoomVar chemist = MYSQLDB.GetChemistDetails(id).Single();
            Assert.Equal(new[] { "AX", "Anna" }, new[] { chemist.CHEMISTINITIALS, chemist.CHEMISTNAME });

            MYSQLDB.DeleteChemist(id);
            Assert.Equal("CD", MYSQLDB.GetChemist().Single().CHEMISTINITIALS);
        }

        [Fact]
        public void Products_AddUpdateAndDelete()
        {
            // ADDING A PRODUCT SHOWS ONE MESSAGE BOX EVEN WHEN IT SUCCEEDS.
            Assert.Equal(1, CloseBoxes(() => MYSQLDB.AddTbaProduct("L100", "Acetone", "Water", "2027", "10", "RM")));
            DbBoomVar listed = MYSQLDB.GetProducts().Single();
            Assert.Equal("Acetone", MYSQLDB.GetProductByLmkNum("L100").Single().PRODUCTNAME);
            string id = listed.PRODUCTID.ToString();

            MYSQLDB.UpdateTbaProduct(id, "L101", "Hexane", "Oil", "2028", "20", "RM2");
            DbBoomVar product = MYSQLDB.GetProductDetails(id).Single();
            Assert.Equal(new[] { "L101", "Hexane", "Oil", "RM2" }, new[] { product.PRODUCTLMKNUM, product.PRODUCTNAME, product.PRODUCTMATRIX, product.PRODUCTSpecInstr });

            MYSQLDB.DeleteProduct(id);
            Assert.Empty(MYSQLDB.GetProducts());
        }

        [Fact]
        public void AddTbaProduct_RefusesASecondProductWithTheSameLmknum()
        {
            CloseBoxes(() => MYSQLDB.AddTbaProduct("L100", "Acetone", "Water", "2027", "10", "RM"));

            // THE DUPLICATE ALSO SHOWS ONE BOX, AND THE FIRST PRODUCT IS KEPT UNCHANGED.
            Assert.Equal(1, CloseBoxes(() => MYSQLDB.AddTbaProduct("L100", "Other", "Oil", "2028", "20", "RM2")));

            Assert.Equal("Acetone", MYSQLDB.GetProducts().Single().PRODUCTNAME);
        }

        [Fact]
        public void ProductSearch_ByMatrixAndByMaterial()
        {
            CloseBoxes(() => MYSQLDB.AddTbaProduct("L100", "Acetone", "Water", "2027", "10", "Glass"));
            CloseBoxes(() => MYSQLDB.AddTbaProduct("L200", "Hexane", "Oil", "2027", "10", "Steel"));

            // BOTH SEARCHES MATCH PART OF A VALUE: ATE IS INSIDE WATER, AND TEE IS INSIDE STEEL.
            Assert.Equal("L100", MYSQLDB.GetProductByMatrix("ate").Single().PRODUCTLMKNUM);
            Assert.Equal("L200", MYSQLDB.GetProductByMaterial("tee").Single().PRODUCTLMKNUM);
        }

        [Fact]
        public void AddTbaShipping_AndUpdateTbaShipping_SetARunsLotNumber()
        {
            int before = MYSQLDB.GetShipping().Count;

            MYSQLDB.AddTbaShipping("X");

            List<DbBoomVar> runs = MYSQLDB.GetShipping();
            Assert.Equal(before + 1, runs.Count);
            // THE NEW RUN IS TAKEN AS THE LAST ONE LISTED. ITS LOTNUMBER IS READ WITH RAW SQL.
            Assert.Equal("X", Sql("SELECT LotNumber FROM RUN WHERE RUNID = @id", runs.Last().RUNID));

            // THE UPDATE FINDS RUNS THROUGH PRIKEYCUST, SO THE RUN FIRST GETS A KNOWN VALUE OF 7.
            Sql("UPDATE RUN SET PriKeyCust = 7 WHERE RUNID = @id", runs.Last().RUNID);
            MYSQLDB.UpdateTbaShipping("7", "Y");
            Assert.Equal("Y", Sql("SELECT LotNumber FROM RUN WHERE RUNID = @id", runs.Last().RUNID));
        }

        [Fact]
        public void UnknownIds_GiveEmptyLists()
        {
            // ONE REAL ORDER EXISTS, SO AN EMPTY RESULT COMES FROM THE ID FILTER AND NOT FROM AN
            // EMPTY TABLE.
            AddOrder("L100");

            Assert.Empty(MYSQLDB.GetOrderDetails("-1"));
            Assert.Empty(MYSQLDB.GetContainerDetails("-1"));
            Assert.Empty(MYSQLDB.GetChemistDetails("-1"));
            Assert.Empty(MYSQLDB.GetProductDetails("-1"));
        }
    }
}
