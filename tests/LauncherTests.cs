/*
 * Runs the launcher against a settings file that names a folder next to the launcher's assembly
 * and an exe in that folder. A copy of ExitCodeChild sits there, and its exit code shows what the
 * launcher returns with and without /wait. A missing settings file or exe makes Run throw with a
 * message for the user.
 */
using System;
using System.IO;
using GarvaZa;
using Xunit;

namespace Legal.Tests
{
    public class LauncherTests
    {
        // The launcher looks for <its own folder>\<AppFolderName>\<exe>.
        private static string PlaceChild(string folderName)
        {
            var launcherDir = Path.GetDirectoryName(typeof(AppStartup).Assembly.Location);
            var dir = Path.Combine(launcherDir, folderName);
            Directory.CreateDirectory(dir);
            // Overwrites any copy left by an earlier run, so the child is always the current
            // build.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ExitCodeChild.exe"), Path.Combine(dir, "child.exe"), true);
            var config = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            File.WriteAllText(config, "<AppStartup><AppFolderName>" + folderName + "</AppFolderName><AppExeName>child.exe</AppExeName></AppStartup>");
            return config;
        }

        [Fact]
        public void LaunchWithWaitReturnsTheChildsExitCode()
        {
            var config = PlaceChild("LauncherTestApp");
            // With /wait, Run returns the child's exit code, 7; without it, Run returns 0.
            Assert.Equal(7, new AppStartup().Run(new[] { "/config=" + config, "/cmd=7", "/wait" }));
            Assert.Equal(0, new AppStartup().Run(new[] { "/config=" + config, "/cmd=7" }));
        }

        [Fact]
        public void MissingSettingsFileOrProgramIsReportedToTheUser()
        {
            var missing = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            var ex = Assert.Throws<Exception>(() => new AppStartup().Run(new[] { "/config=" + missing }));
            Assert.Equal(string.Format("Startup用ファイル({0})が存在しません", missing), ex.Message);

            var config = PlaceChild("LauncherTestApp2");
            // The settings file exists, so the error comes from /exe naming a program missing from
            // the folder.
            ex = Assert.Throws<Exception>(() => new AppStartup().Run(new[] { "/config=" + config, "/exe=nothere.exe" }));
            Assert.EndsWith("nothere.exe" + "が存在しないので、実行できません", ex.Message);
        }
    }
}
