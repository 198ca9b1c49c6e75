using System;
using System.IO;
using DORLELIO.ProjectorManagerCommon;
using DORLELIO.ProjectorManagerEngine;
using Xunit;

namespace DORLELIO.ProjectorManager.Tests
{
    public class LoggingTests : EngineTest
    {
        [Fact]
        public void EngineErrorsReachTheLogFileOfTheConfig()
        {
            string log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DORLELIO.ProjectorManager.Tests.log");
            File.WriteAllText(log, "");

            Assert.ThrowsAny<ArgumentException>(() => Engine.GroupManager.AddGroup(new ProjectorGroup()));

            string text = File.ReadAllText(log);
            Assert.Contains("[ERROR]", text);
            Assert.Contains("21002", text);
        }

        [Fact]
        public void AtLevelDebugInfoAndWarnAreWrittenToo()
        {
            string log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DORLELIO.ProjectorManager.Tests.log");
            File.WriteAllText(log, "");
            LogConfig config = UiHarness.Get<LogConfig>(LogManager.GetLogger(), "m_config");
            try
            {
                config.Level = Level.Debug;
                LogManager.GetLogger().Info("an info");
                LogManager.GetLogger().Warn("a warning");
            }
            finally
            {
                config.Level = Level.Error;
            }

            string text = File.ReadAllText(log);
            Assert.Contains("an info", text);
            Assert.Contains("a warning", text);
        }
    }
}
