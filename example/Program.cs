/*
 * PRINTS EVERY ORDER AS A TAB-SEPARATED LINE OF ID, LMK NUMBER AND NAME. IF THE SETTINGS FILE IS
 * ABSENT, IT RUNS FIRST-TIME INSTALL AND EXITS INSTEAD.
 */
using System;
using System.IO;
using DALRIRIA;

namespace Example
{
    class Program
    {
        static void Main()
        {
            if (!File.Exists(MYSQLDB.CONST_CONFIGFILE))
            {
                BoomFirstTimeRun.FirstTimeInstall(@"c:\BOOMER\TBA\");
                Console.WriteLine("Edit the MYSQL_ values in " + MYSQLDB.CONST_CONFIGFILE + ", then run again.");
                // STOPS BEFORE ANY QUERY, BECAUSE A NEW SETTINGS FILE HOLDS ONLY DEMO VALUES, AND
                // THOSE CANNOT CONNECT.
                return;
            }

            foreach (DbBoomVar order in MYSQLDB.GetAllOrders())
            {
                Console.WriteLine(order.WORKINID + "\t" + order.WORKINLMKNUM + "\t" + order.WORKINNAME);
            }
        }
    }
}
