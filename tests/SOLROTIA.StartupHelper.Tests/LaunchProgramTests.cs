/*
 * Calls LaunchProgram.Main with argument arrays and checks its return code: 0 when it starts the
 * first argument as a program with the rest as its arguments, 0 with no arguments, and -1 with a
 * logged quoted argument list when starting fails.
 */
using System.IO;
using System.Threading;
using Xunit;

namespace SOLROTIA.StartupHelper.Tests
{
    public class LaunchProgramTests
    {
        [Fact]
        public void StartsTheProgramWithTheOtherArguments()
        {
            string source = Path.GetTempFileName();
            // The space in the target path checks that each argument reaches cp whole.
            string target = source + " copy";
            File.WriteAllText(source, "launched");
            Assert.Equal(0, LaunchProgram.Main(new[] { "cp", source, target }));
            // Main may return before cp finishes, so this polls for at most 100 × 50 ms, or five
            // seconds.
            for (int i = 0; i < 100 && !(File.Exists(target) && File.ReadAllText(target) == "launched"); i++)
                Thread.Sleep(50);
            Assert.Equal("launched", File.ReadAllText(target));
        }

        [Fact]
        public void LogsTheArgumentsWhenTheStartFails()
        {
            Assert.Equal(-1, LaunchProgram.Main(new[] { "no-such-program-here", "a b" }));
            // The log file name is appended directly, so APPDATA_PATH must end with a separator.
            string log = File.ReadAllText(LaunchProgram.APPDATA_PATH + "SOLROTIA.StartupHelper.Log");
            Assert.Contains("Error (with CommandLineArgs = \"no-such-program-here\", \"a b\"):", log);
        }

        [Fact]
        public void StartsNothingWithoutArguments()
        {
            Assert.Equal(0, LaunchProgram.Main(new string[0]));
        }
    }
}
