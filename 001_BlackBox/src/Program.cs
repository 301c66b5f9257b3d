/*
 * Reads command-line options for a save directory, help and auto-start, and shows the option
 * descriptions and exits if the arguments are bad or help is asked for. A named mutex allows only
 * one instance. That instance runs RunApplication under top-level exception logging.
 * RunApplication creates the save directory if needed, sends task output there, routes the shared
 * exception hooks through the same handler and runs the main form until it closes.
 */
using System;
using BlackBox.Core;
using BlackBox.Gui;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using BlackBox.Core.Tasks;
using BlackBox.Utilities;
using BlackBox.Utilities.ExceptionHandling;

namespace BlackBox
{
    public class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            string logDirectory = null;
            bool showHelp = false;
            bool autoStart = false;

            // Each option's Action writes into the locals above, so they hold parsed values only
            // after Process runs. AutoStart becomes true only for a case-insensitive "true" value,
            // and Help becomes true for any non-null value.
            CommandLineOptions options = new CommandLineOptions(new[]
            {
                new CommandLineOptions.Option
                {
                    Parameter = "s|SavePath",
                    Description = "Defines the full path to the directory in which the NWZ files are saved.",
                    Action = v => { logDirectory = v; }
                },
                new CommandLineOptions.Option
                {
                    Parameter = "h|Help",
                    Description = "Shows the help text.",
                    Action = v => { showHelp = v != null; }
                },
                new CommandLineOptions.Option
                {
                    Parameter = "a|AutoStart",
                    Description = "Auto start application when launched.",
                    Action = v => { autoStart = string.Compare(v, "true", true) == 0; }
                }
            });

            // Any exception from parsing counts as bad arguments: the descriptions are shown and
            // the program exits without starting.
            try
            {
                options.Process(args);
            }
            catch (Exception)

            {
                string helpText = "Incorrect command line arguments provided. Try using one of the following commands:";
                helpText += Environment.NewLine;
                helpText += options.WriteDescriptions();
                MessageBox.Show(helpText);
                return;
            }

            if (showHelp)
            {
                string helpText = options.WriteDescriptions();
                MessageBox.Show(helpText);
                return;
            }

            bool firstRun;
            // Passing true asks for initial ownership, and firstRun is false when another process
            // already created this named mutex. The using block holds the mutex for the whole run,
            // so later launches still find it.
            using (Mutex mutex = new Mutex(true, "{17CCE827-D5E3-40D5-87ED-43E5F28C6619}", out firstRun))
            {
                if (!firstRun)
                {
                    MessageBox.Show("Blackbox is already running.", "Blackbox is already running",
                     MessageBoxButtons.OK, MessageBoxIcon.Hand);

                    return;
                }
                
                TopLevelExceptionHandler.RunWithExceptionLogging(() => RunApplication(logDirectory, autoStart), logDirectory: logDirectory);
            }
        }

        static void RunApplication(string logDirectory, bool autoStart)
        {
            // An empty or missing path leaves TaskCommon.FileOutputPath unchanged.
            if (!string.IsNullOrEmpty(logDirectory))
            {
                if (!Directory.Exists(logDirectory))
                {
                    Directory.CreateDirectory(logDirectory);
                }

                TaskCommon.FileOutputPath = logDirectory;
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Both hooks capture logDirectory, so exceptions passed to them later go to the same
            // directory as the wrapper in Main.
            ExceptionHandlers.SetExceptionLogger(a => TopLevelExceptionHandler.RunWithExceptionLogging(a, logDirectory: logDirectory));
            ExceptionHandlers.SetExceptionHandler(
                (a, h) => TopLevelExceptionHandler.RunWithExceptionHandling(a, h, logDirectory: logDirectory));
                
            ExecutionEnvironment executionEnvironment = new ExecutionEnvironment(null);
            MainForm mainformInstance = new MainForm(executionEnvironment, autoStart);
            Application.Run(mainformInstance);
        }
    }
}
