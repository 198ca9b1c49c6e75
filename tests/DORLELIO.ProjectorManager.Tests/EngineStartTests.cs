using System;
using System.IO;
using System.Reflection;
using DORLELIO.ProjectorManagerEngine;
using DORLELIO.ProtocolPluginPlatform;
using Xunit;

namespace DORLELIO.ProjectorManager.Tests
{
    public class EngineStartTests
    {
        [Fact]
        public void EngineStartsWithTheStandInPlugin()
        {
            // The current directory is set to the test output folder before the engine starts, as
            // EngineTest also does.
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
                // Dispose is in finally so the engine singleton is released even when the
                // assertion fails.
                infoManager.Dispose();
            }
        }

        [Fact]
        public void APlugInNamesItsOwnFile()
        {
            Assembly file = Assembly.LoadFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "plugin", "StandInProjectorPlugin.dll"));
            // Picks the type whose direct base is DiscoveryPlugin and creates it without the
            // engine.
            Type main = Array.Find(file.GetTypes(), type => type.BaseType == typeof(DiscoveryPlugin));
            using (DiscoveryPlugin plugin = (DiscoveryPlugin)Activator.CreateInstance(main))
            {
                Assert.Equal("StandInProjectorPlugin.dll", plugin.PluginFileName);
            }
        }
    }
}
