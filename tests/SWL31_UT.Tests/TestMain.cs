using System;
using System.Threading;
using System.Windows.Forms;
using Xunit.Runners;

namespace SWL31_UT.Tests
{
    public static class TestMain
    {
        /// <summary>
        /// Without arguments: runs every test of this assembly, one at a time, and returns the
        /// number of failures. With a settings file: starts the utility as Program does and prints
        /// the sheet name and the group number it shows after start.
        /// </summary>
        public static int Main(string[] args)
        {
            if (0 < args.Length)
            {
                Form1 form = new Form1();
                form.Shown += (sender, e) =>
                {
                    Console.WriteLine(((TabControl)form.Controls["tabControl1"]).TabPages[0].Text);
                    Console.WriteLine(((TabControl)form.Controls["tabControl1"]).TabPages[0].Controls["comboBox1"].Text);
                    form.Close();
                };
                Application.Run(form);
                return 0;
            }

            int iFailed = 0;
            using (ManualResetEvent done = new ManualResetEvent(false))
            using (AssemblyRunner runner = AssemblyRunner.WithoutAppDomain(typeof(TestMain).Assembly.Location))
            {
                runner.OnTestPassed = info => Console.WriteLine("[PASS] " + info.TestDisplayName);
                runner.OnTestFailed = info =>
                {
                    iFailed++;
                    Console.WriteLine("[FAIL] " + info.TestDisplayName + Environment.NewLine + info.ExceptionMessage + Environment.NewLine + info.ExceptionStackTrace);
                };
                runner.OnErrorMessage = info =>
                {
                    iFailed++;
                    Console.WriteLine("[ERROR] " + info.ExceptionMessage + Environment.NewLine + info.ExceptionStackTrace);
                };
                runner.OnExecutionComplete = info =>
                {
                    Console.WriteLine(info.TotalTests + " tests, " + info.TestsFailed + " failed");
                    done.Set();
                };
                runner.Start(parallel: false);
                done.WaitOne();
                while (AssemblyRunnerStatus.Idle != runner.Status)
                {
                    Thread.Sleep(100);
                }
            }
            return iFailed;
        }
    }
}
