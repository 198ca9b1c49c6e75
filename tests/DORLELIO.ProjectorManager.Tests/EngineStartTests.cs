using System;
using System.IO;
using DORLELIO.ProjectorManagerEngine;
using Xunit;

namespace DORLELIO.ProjectorManager.Tests
{
    public class EngineStartTests
    {
        [Fact]
        public void EngineStartsWithTheStandInPlugin()
        {
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            ProjectorInfoManager infoManager = ProjectorInfoManager.GetProInfoManager();
            try
            {
                Assert.Contains(infoManager.ProtocolPluginManager.GetProtocolPluginList(),
                    plugin => plugin.PluginName == "Stand-in projectors");
                infoManager.FinalizeInstance();
            }
            finally
            {
                infoManager.Dispose();
            }
        }
    }
}
