/*
 * Runs the xUnit tests of this assembly in-process and counts passed and failed tests. Each result
 * is printed as it comes in, and a summary is printed at the end. The exit code is 0 only when at
 * least one test passed and none failed.
 */
using System;
using System.Threading;
using Xunit.Runners;

namespace SiWaWa.Tests
{
    /// <summary>
    /// Startet die Tests in diesem Prozess, damit Assembly.GetEntryAssembly() auf die Tests zeigt,
    /// die den Quellcode des Programms enthalten.
    /// </summary>
    static class Programm
    {
        [STAThread]
        static int Main()
        {
            int bestanden = 0, fehlgeschlagen = 0;
            // OnExecutionComplete sets this event, and Main blocks on it, so the counts are final
            // before the summary is printed.
            ManualResetEvent fertig = new ManualResetEvent(false);
            // The runner calls the callbacks from its own threads, so this lock guards both
            // counters and the console output.
            object sperre = new object();
            using (AssemblyRunner runner = AssemblyRunner.WithoutAppDomain(typeof(Programm).Assembly.Location))
            {
                runner.OnTestPassed = info => { lock (sperre) { bestanden++; Console.WriteLine("[OK]   " + info.TestDisplayName); } };
                runner.OnTestFailed = info =>
                {
                    lock (sperre)
                    {
                        fehlgeschlagen++;
                        Console.WriteLine("[FAIL] " + info.TestDisplayName + Environment.NewLine + info.ExceptionMessage + Environment.NewLine + info.ExceptionStackTrace);
                    }
                };
                runner.OnExecutionComplete = info => fertig.Set();
                runner.Start(parallel: false);
                fertig.WaitOne();
                // Execution completes before the runner reports Idle, so polling waits until it is
                // idle before the using block disposes it.
                while (runner.Status != AssemblyRunnerStatus.Idle)
                {
                    Thread.Sleep(50);
                }
            }
            Console.WriteLine(bestanden + " passed, " + fehlgeschlagen + " failed");
            // An empty run fails: 0 passed and 0 failed gives 1.
            return fehlgeschlagen == 0 && bestanden > 0 ? 0 : 1;
        }
    }
}
