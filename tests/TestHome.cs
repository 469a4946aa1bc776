using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TSxpress.Tests
{
    /// <summary>A fresh temporary HOME and XDG_CONFIG_HOME, so each test has its own empty database.</summary>
    public class TestHome : IDisposable
    {
        /// <summary>
        /// Format "N" gives 32 hex digits without dashes, so each test gets its own folder.
        /// </summary>
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "tsxpress-" + Guid.NewGuid().ToString("N"));

        public TestHome()
        {
            // HOME is a folder inside Folder: the program's "\\" paths make siblings of HOME, and those stay inside Folder too.
            Directory.CreateDirectory(Path.Combine(Folder, "home"));
            // These variables apply to the whole process, which is why test parallelization is
            // turned off for the assembly.
            Environment.SetEnvironmentVariable("HOME", Path.Combine(Folder, "home"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Folder, "home", ".config"));
        }

        public static string DataFile(string name)
        {
            // Data files are looked up under "data" beside the test assembly.
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", name);
        }

        /// <summary>Runs the forms' message loop until the condition holds or ten seconds pass.</summary>
        public static bool WaitFor(Func<bool> condition)
        {
            DateTime until = DateTime.Now.AddSeconds(10);
            while (!condition() && DateTime.Now < until)
            {
                // DoEvents runs pending messages on this thread so that the forms can update while
                // the test waits.
                System.Windows.Forms.Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            // The condition is checked once more, so one that holds just as time runs out still
            // passes.
            return condition();
        }

        public void Dispose()
        {
            // A folder that cannot be deleted is left behind rather than failing the test.
            try { Directory.Delete(Folder, true); } catch { }
        }
    }
}
