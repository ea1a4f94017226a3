/*
 * Runs every xUnit test in this assembly in this same process, one after another, and prints each
 * failure with its message and stack trace, then a passed and failed count. The exit code is 0
 * when no test failed and 1 otherwise.
 */
using System;
using System.Threading;
using Xunit.Runners;

namespace WMAMagicTests
{
    /// <summary>
    /// Runs this assembly's tests in-process with no command-line arguments, because the window
    /// reads its own arguments at Load.
    /// </summary>
    static class Program
    {
        static int Main()
        {
            int passed = 0;
            int failed = 0;
            ManualResetEvent done = new ManualResetEvent(false);
            using (AssemblyRunner runner = AssemblyRunner.WithoutAppDomain(typeof(Program).Assembly.Location))
            {
                runner.OnTestPassed = info => passed++;
                runner.OnTestFailed = info =>
                {
                    failed++;
                    Console.WriteLine("FAIL " + info.TestDisplayName + ": " + info.ExceptionMessage + "\n" + info.ExceptionStackTrace);
                };
                runner.OnExecutionComplete = info => done.Set();
                // Serial, because the tests share the clipboard and the application's list of open
                // forms.
                runner.Start(parallel: false);
                done.WaitOne();
                // After the completion callback fires, the runner is given time to reach Idle
                // before the using block disposes it.
                while (runner.Status != AssemblyRunnerStatus.Idle)
                {
                    Thread.Sleep(50);
                }
            }
            Console.WriteLine(passed + " passed, " + failed + " failed");
            return failed == 0 ? 0 : 1;
        }
    }
}
