/*
 * Checks that an engine error, and at Debug level info and warning messages, reach the log file
 * next to the test assembly. Each test empties the file first, so only its own output is found.
 */
using System;
using System.IO;
using DORLELIO.ProjectorManagerCommon;
using DORLELIO.ProjectorManagerEngine;
using Xunit;

namespace DORLELIO.ProjectorManager.Tests
{
    public class LoggingTests : EngineTest
    {
        private static readonly string Log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DORLELIO.ProjectorManager.Tests.log");

        [Fact]
        public void EngineErrorsReachTheLogFileOfTheConfig()
        {
            File.WriteAllText(Log, "");

            // A group with no name is refused, and the log must then hold an ERROR entry with that
            // code.
            Assert.ThrowsAny<ArgumentException>(() => Engine.GroupManager.AddGroup(new ProjectorGroup()));

            string text = File.ReadAllText(Log);
            Assert.Contains("[ERROR]", text);
            Assert.Contains("21002", text);
        }

        [Fact]
        public void AtLevelDebugInfoAndWarnAreWrittenToo()
        {
            File.WriteAllText(Log, "");
            // Takes the logger's private config by reflection to raise its level for this test
            // only.
            LogConfig config = UiHarness.Get<LogConfig>(LogManager.GetLogger(), "m_config");
            try
            {
                config.Level = Level.Debug;
                LogManager.GetLogger().Info("an info");
                LogManager.GetLogger().Warn("a warning");
            }
            finally
            {
                // Puts the level back to Error even if a write throws, so later tests log at Error
                // again.
                config.Level = Level.Error;
            }

            string text = File.ReadAllText(Log);
            Assert.Contains("an info", text);
            Assert.Contains("a warning", text);
        }
    }
}
