/*
 * Reads a target directory, alarmer, alarm text and severity from the command line, then passes
 * them to AlarmWriter to write one alarm file, printing a message if arguments are missing, the
 * directory is absent or writing fails.
 */
using System;
using Giraffe;

namespace AlarmWriter_exec_dotNET
{
	class AlarmProgram
	{
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length < 4) {
                Console.WriteLine("USAGE: AlarmWriter directory alarmer alarmtext severity");
                return; 
            }

            if (System.IO.Directory.Exists(args[0])) {
                AlarmWriter aw = new AlarmWriter(args[0]);
                // The writer takes alarmer, severity and text in that order, so args[3] (severity)
                // goes before args[2] (text).
                if (!aw.writeAlarm(args[1],args[3],args[2]))
                    Console.WriteLine("Could not write the alarm");
            }
            else {
                Console.WriteLine("Directory does not exist");
            }
        }
	}
}
