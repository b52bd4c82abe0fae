/*
 * Sets up the work folder on first run: after a blocking message box, it creates the folder, then
 * creates or empties boomConfig.txt and writes a header line and six KEY=DEMO entries, each
 * followed by a blank line.
 */
using System;
using System.Windows.Forms;
using System.IO;


namespace DALRIRIA
{
    public class BoomFirstTimeRun
    {
        public static void FirstTimeInstall(string boomWorkPath)
        {
            MessageBox.Show("FIRST TIME RUN");

            // CREATE BITACORA WORK FOLDERS
            System.IO.Directory.CreateDirectory(boomWorkPath);

            // DEFINE THE FULL WHEREABOUTS OF BOOM CONFIG TEXT FILE
            string boomConfigFileName = boomWorkPath + "boomConfig.txt";

            // CREATE THE BOOM CONFIG FILE
            File.Create(boomConfigFileName).Dispose();

            // POPULATE BOOM CONFIG FILE
            using (StreamWriter sw = new StreamWriter(boomConfigFileName, true))
            {
                sw.WriteLine("## KEEP LINE BREAKS BETWEEN VALUES" + Environment.NewLine);
                sw.WriteLine("CONFIG_LIC=DEMO" + Environment.NewLine);
                sw.WriteLine("MYSQL_HOST=DEMO" + Environment.NewLine);
                sw.WriteLine("MYSQL_PORT=DEMO" + Environment.NewLine);
                sw.WriteLine("MYSQL_DB=DEMO" + Environment.NewLine);
                sw.WriteLine("MYSQL_USER=DEMO" + Environment.NewLine);
                sw.WriteLine("MYSQL_PASS=DEMO" + Environment.NewLine);
            }
        }
    }
}
