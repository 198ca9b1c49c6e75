using DORLELIO.ProjectorManagerCommon;
using DORLELIO.ProjectorManagerEngine;
using DORLELIO.ProtocolPluginPlatform;
using Xunit;
using Status = DORLELIO.ProjectorManagerEngine.ProjectorDiscovery.DiscoveryStatusEnum;

namespace DORLELIO.ProjectorManager.Tests
{
    public class EngineDiscoveryTests : EngineTest
    {
        [Fact]
        public void DiscoveryAddsTheDataFilesProjectorsOnceEach()
        {
            Discover();
            Assert.Equal("PJ-1,PJ-2,PJ-3,PJ-4", Ids(Group(DefaultGroupID.ALL)));
            Assert.Equal(901, ((ProjectorInfoUpdater)Engine.GetProjectorInfo("PJ-2")).PluginID);

            // A second discovery merges by ProjectorID into the projectors already known.
            WriteProjectors(PJ1.Replace("Hall A", "Hall B"), PJ2);
            Discover();
            Assert.Equal("PJ-1,PJ-2,PJ-3,PJ-4", Ids(Group(DefaultGroupID.ALL)));
            Assert.Equal("Hall B", Engine.GetProjectorInfo("PJ-1").ProjectorName);
        }

        [Fact]
        public void RefreshUpdatesKnownProjectorsOnly()
        {
            Discover();
            // PJ-1 now off, with more lamp hours and no place; PJ-2 gone.
            WriteProjectors("ProjectorID=PJ-1;Status=NOUSE;Lamp1UseTimeTotal=1300", PJ3, PJ4);
            // PJ-4 is deleted while the stand-in answers for it.
            Assert.Equal(Status.Complete, Run(Engine.ProjectorDiscovery.GetProjectorInfo,
                () => Group(DefaultGroupID.ALL).DeleteProjectorInfo("PJ-4")));

            ProjectorInfo pj1 = Engine.GetProjectorInfo("PJ-1");
            Assert.Equal(StatusEnum.NOUSE, pj1.Status);
            Assert.Equal("1300", pj1.Lamp1UseTimeTotal);
            Assert.Equal("", pj1.Place);
            // A projector that does not answer is disconnected and keeps what was known of it.
            ProjectorInfo pj2 = Engine.GetProjectorInfo("PJ-2");
            Assert.Equal(StatusEnum.DISCONNECT, pj2.Status);
            Assert.Equal("Room 201", pj2.ProjectorName);
            Assert.Null(Engine.GetProjectorInfo("PJ-4"));
        }

        [Fact]
        public void CancelledDiscoveryAddsNothingAndALaterRequestCompletes()
        {
            DiscoveryRequestHandle handle = Engine.ProjectorDiscovery.Discovery(delegate { });
            Engine.ProjectorDiscovery.Cancel(handle);

            // A refresh ends only when no request is left, so the cancelled one would have merged.
            Assert.Equal(Status.Complete, Run(Engine.ProjectorDiscovery.GetProjectorInfo));
            Assert.Equal("", Ids(Group(DefaultGroupID.ALL)));
        }
    }
}
