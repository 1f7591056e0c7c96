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
        /// number of failures. With a settings file: starts the utility as a user does, with the
        /// file on the command line, writes the master to a stand-in unit when PROBE_WRITE_MASTER
        /// is set, and prints the sheet name, the group number, the title and the messages shown.
        /// </summary>
        public static int Main(string[] args)
        {
            if (0 < args.Length)
            {
                using (Sheet sheet = new Sheet())
                {
                    if (null != Environment.GetEnvironmentVariable("PROBE_WRITE_MASTER"))
                    {
                        using (RadioUnit.RadioUnit unit = new RadioUnit.RadioUnit(SerialTests.Port))
                        {
                            sheet.Call("OnTick_FormsTimer", null, EventArgs.Empty);
                            sheet.Get<ComboBox>("comboBox9").SelectedItem = SerialTests.Port;
                            sheet.Get<Button>("button4").PerformClick();
                        }
                    }
                    Console.WriteLine(sheet.Get<TabControl>("tabControl1").TabPages[0].Text);
                    Console.WriteLine(sheet.Get<ComboBox>("comboBox1").Text);
                    Console.WriteLine(sheet.Form.Text);
                    sheet.Messages.ForEach(Console.WriteLine);
                }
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
