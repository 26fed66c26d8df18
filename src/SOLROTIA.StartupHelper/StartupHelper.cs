/*
 * Starts the program named by the first command-line argument, passes the remaining arguments to
 * it, and returns 0 without waiting for it to exit. If anything throws, it logs the error and the
 * arguments under the local application data folder and returns -1.
 */
using Microsoft.VisualBasic;
using System;
using System.Diagnostics;
using System.IO;
using Microsoft.VisualBasic.CompilerServices;

namespace SOLROTIA.StartupHelper
{
    [StandardModule]
    internal static class LaunchProgram
    {
        /// <summary>
        /// The trailing backslash lets LogFile be built by plain concatenation.
        /// </summary>
        public static readonly string APPDATA_PATH = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\DPS\StartupHelper\";
        private static readonly string LogFile = LaunchProgram.APPDATA_PATH + "SOLROTIA.StartupHelper.Log";

        [STAThread]
        public static int Main(string[] cmdLineArgs)
        {
            int exitCode;
            try
            {
                // With no arguments nothing is started and the exit code is still 0.
                if (cmdLineArgs.Length > 0)
                {
                    Process process = new Process();
                    process.StartInfo.FileName = cmdLineArgs[0];
                    // Index 1 skips the program path, and ArgumentList keeps each argument whole
                    // even when it contains spaces.
                    for (int index = 1; index < cmdLineArgs.Length; index++)
                        process.StartInfo.ArgumentList.Add(cmdLineArgs[index]);
                    process.Start();
                }
                exitCode = 0;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                if (!Directory.Exists(LaunchProgram.APPDATA_PATH))
                    Directory.CreateDirectory(LaunchProgram.APPDATA_PATH);
                // CreateText overwrites any existing log, so only the latest failure is kept.
                StreamWriter textWriter = File.CreateText(LaunchProgram.LogFile);
                string quotedArgs = "\"" + string.Join("\", \"", cmdLineArgs) + "\"";
                textWriter.WriteLine("[" + Conversions.ToString(DateAndTime.Now) + "] Error (with CommandLineArgs = " + quotedArgs + "):\r\n" + ex.ToString());
                textWriter.Close();
                exitCode = -1;
                ProjectData.ClearProjectError();
            }
            return exitCode;
        }        
    }
}
