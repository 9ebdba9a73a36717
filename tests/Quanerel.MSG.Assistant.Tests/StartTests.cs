/*
 * Checks the first start in an empty temp folder. SetSysConfig must still return a configuration
 * with non-null DbConfig and ServiceConfig but no customer, and that state sends the program to
 * the wizard.
 */
using System;
using System.IO;
using Quanerel.MSG.Business;
using Xunit;

namespace Quanerel.MSG.Assistant.Tests
{
    /// <summary>
    /// The start: with no SysCfg.config the configuration has empty parts and no HasConfig, so
    /// the setup wizard runs.
    /// </summary>
    public class StartTests : IDisposable
    {
        /// <summary>
        /// Kept so Dispose can give back the working directory the test runner started with.
        /// </summary>
        private readonly string oldDir = Environment.CurrentDirectory;
        private readonly string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        public StartTests()
        {
            Directory.CreateDirectory(dir);
            Environment.CurrentDirectory = dir;
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = oldDir;
            Directory.Delete(dir, true);
        }

        [Fact]
        public void WithoutConfigFileTheWizardIsNeeded()
        {
            // Runs without any database or platform; callers get non-null system parts and need no
            // null checks on them.
            var config = new BaseSysAdapterLogic().SetSysConfig();

            Assert.False(config.HasConfig);
            Assert.NotNull(config.SystemConfig.DbConfig);
            Assert.NotNull(config.SystemConfig.ServiceConfig);
            Assert.Null(config.CustomerConfig.Customer);
        }
    }
}
