using System;
using System.IO;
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
    }
}
