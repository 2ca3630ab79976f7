/*
 * Starts Security.exe under mono on a generated script and checks its exit code and log. It also
 * starts the program in-process on a plug-in folder to check file-name filtering and the
 * experiment-mode question.
 */
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using CaltaTor.MicomTool.RfpSetup;
using Xunit;

namespace Tests
{
    public class CommandLineTests
    {
        /// <summary>
        /// Runs the program on a script for a SIM-A project and returns its exit code and its log.
        /// </summary>
        private static int RunScript(out string log, params string[] commands)
        {
            string dir = Ui.NewFolder();
            Ui.Hex(Path.Combine(dir, "a.hex"), 0x100, 1, 2, 3);
            string script = Path.Combine(dir, "run.rsc");
            // The script holds a comment line, a quoted workspace line and a log line naming
            // run.log, then one command per line.
            File.WriteAllText(script, "// a script\nworkspace \"" + Ui.Workspace(dir, "SIM-A|a.hex") + "\"\nlog " + Path.Combine(dir, "run.log")
                + "\n" + string.Join("\n", commands) + "\n");
            Process process = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(Ui.ExeFolder, "Security.exe") + "\" \"" + script + "\"") { UseShellExecute = false });
            // Waits at most 60 000 ms and kills a hung run so that the test ends.
            if (!process.WaitForExit(60000))
            {
                process.Kill();
            }
            log = File.ReadAllText(Path.Combine(dir, "run.log"));
            return process.ExitCode;
        }

        [Fact]
        public void ScriptRunsEveryCommandLogsAndExitsWithZero()
        {
            string log;
            // VERIFY is written in upper case, so commands are expected to match regardless of
            // case.
            Assert.Equal(0, RunScript(out log, "connect", "program", "VERIFY", "disconnect"));
            Assert.Contains("free edition", log);
            Assert.Contains("3 bytes programmed.", log);
            Assert.Contains("Verify succeeded.", log);
            Assert.Contains("Disconnected from SIM-A.", log);
            Assert.Contains("Script succeeded.", log);
        }

        [Fact]
        public void FailedOrUnknownCommandStopsTheScriptWithOne()
        {
            string log;
            // Nothing has been programmed, so the simulated memory still reads 0xFF and verify is
            // expected to fail at 0x100.
            Assert.Equal(1, RunScript(out log, "connect", "verify", "disconnect"));
            Assert.Contains("Verify mismatch at 0x00000100", log);
            // Each command that runs is echoed after '> ', so a missing '> disconnect' shows that
            // the script stopped at the failing command.
            Assert.DoesNotContain("> disconnect", log);
            Assert.Equal(1, RunScript(out log, "connect", "execute", "disconnect"));
            Assert.Contains("Unknown command: execute", log);
            Assert.DoesNotContain("> disconnect", log);
        }

        [Fact]
        public void ExperimentModeLoadsOnlyTheFilteredPluginsAfterConfirmation()
        {
            string plugins = Path.Combine(Ui.NewFolder(), "plugins.rws");
            Directory.CreateDirectory(plugins);
            File.Copy(Path.Combine(Ui.ExeFolder, "Plugin", "FlashSim.dll"), Path.Combine(plugins, "FlashSim.dll"));
            File.Copy(Path.Combine(Ui.ExeFolder, "Plugin", "FlashSim.dll"), Path.Combine(plugins, "Other.dll"));
            Ui.Run(() =>
            {
                Assert.True(Ui.Start("", pluginPath: plugins, isForce: true, filter: "Flash*.dll"));
                Assert.Contains("Flash plug-in loaded: FlashSim.dll", Ui.Output);
                Assert.DoesNotContain("Other.dll", Ui.Output);
                Assert.Equal("SIM-A", Setup.deviceName);
            });
            Ui.Run(() =>
            {
                // Without isForce the experiment-mode question is asked, and answering No is
                // expected to stop the start.
                Ui.Answer = DialogResult.No;
                Assert.False(Ui.Start("", pluginPath: plugins));
                Assert.Contains("experiment mode", Ui.Messages[0]);
            });
            Ui.Run(() =>
            {
                // Neither FlashSim.dll nor Other.dll contains a lower-case 'sim', so the test
                // expects the filter to match case-sensitively and to find no plug-in.
                Assert.False(Ui.Start("", pluginPath: plugins, isForce: true, filter: "*sim*.dll"));
                Assert.Contains("No flash plug-in was found", Ui.Messages[0]);
            });
        }
    }
}
