using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DORLELIO.ProjectorManagerCommon;
using DORLELIO.ProjectorManagerEngine;
using Xunit;
using Status = DORLELIO.ProjectorManagerEngine.ProjectorDiscovery.DiscoveryStatusEnum;

namespace DORLELIO.ProjectorManager.Tests
{
    /// <summary>
    /// The engine is a process-wide counted singleton: its tests run one at a time, after the others.
    /// </summary>
    [CollectionDefinition("Engine", DisableParallelization = true)]
    public class EngineCollection
    {
    }

    /// <summary>
    /// Starts the engine as the program does, with no saved lists and the stand-in plug-in playing
    /// the projectors written by the test; releases it and restores the data file at the end.
    /// </summary>
    [Collection("Engine")]
    public abstract class EngineTest : IDisposable
    {
        // USE, second lamp to obtain; NOUSE, lamp to replace, filter to clean;
        // USE with a fan error, filter to replace; DISCONNECT.
        protected const string PJ1 = "ProjectorID=PJ-1;ProjectorName=Hall A;ProductName=DL-5000;Place=Main hall;IPAddress=192.0.2.11;Status=USE;Lamp1Status=NORMAL;Lamp1UseTimeTotal=1200;Lamp2Status=OBTAIN;Lamp2UseTimeTotal=2900;FilterStatus=NORMAL;FilterUseTime=300;ErrorType=NONE";
        protected const string PJ2 = "ProjectorID=PJ-2;ProjectorName=Room 201;ProductName=DL-3000;Place=Second floor;IPAddress=192.0.2.12;Status=NOUSE;Lamp1Status=REPLACE;Lamp1UseTimeTotal=4100;FilterStatus=CLEANING;FilterUseTime=2100;ErrorType=NONE";
        protected const string PJ3 = "ProjectorID=PJ-3;ProjectorName=Room 305;ProductName=DL-3000;Place=Third floor;IPAddress=192.0.2.13;Status=USE;Lamp1Status=ERROR;Lamp1UseTimeTotal=800;FilterStatus=REPLACE;FilterUseTime=100;ErrorType=FANERR";
        protected const string PJ4 = "ProjectorID=PJ-4;ProjectorName=Lobby;ProductName=DL-1000;Place=Entrance;IPAddress=192.0.2.14;Status=DISCONNECT;Lamp1Status=NORMAL;Lamp1UseTimeTotal=50;FilterStatus=NORMAL;FilterUseTime=10;ErrorType=NONE";

        private static readonly string DataFile =
            Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "plugin", "StandInProjectors.txt");

        private readonly string m_SavedData;

        protected ProjectorInfoManager Engine;

        protected EngineTest()
        {
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            m_SavedData = File.ReadAllText(DataFile);
            DeleteSavedLists();
            WriteProjectors(PJ1, PJ2, PJ3, PJ4);
            Engine = ProjectorInfoManager.GetProInfoManager();
        }

        public void Dispose()
        {
            try
            {
                if (Engine != null)
                {
                    Engine.FinalizeInstance();
                }
            }
            finally
            {
                if (Engine != null)
                {
                    Engine.Dispose();
                }
                File.WriteAllText(DataFile, m_SavedData);
                DeleteSavedLists();
            }
        }

        /// <summary>The saved lists are shared by every run on the machine: start without them.</summary>
        protected static void DeleteSavedLists()
        {
            File.Delete(Path.Combine(Application.CommonAppDataPath, "ProjectorList.dat"));
            File.Delete(Path.Combine(Application.CommonAppDataPath, "GroupList.dat"));
        }

        /// <summary>The projectors of the network from now on; only while no request runs.</summary>
        protected static void WriteProjectors(params string[] lines)
        {
            File.WriteAllLines(DataFile, lines);
        }

        /// <summary>Starts a discovery or refresh, does what goes on meanwhile and waits for its last callback.</summary>
        protected static Status Run(Func<ProjectorDiscovery.UpdateDelegate, DiscoveryRequestHandle> start,
            Action meanwhile = null)
        {
            Status last = Status.Processing;
            using (ManualResetEvent done = new ManualResetEvent(false))
            {
                start(delegate(Status status)
                {
                    if (status != Status.Processing)
                    {
                        last = status;
                        done.Set();
                    }
                });
                if (meanwhile != null)
                {
                    meanwhile();
                }
                Assert.True(done.WaitOne(15000), "no end of the request");
            }
            return last;
        }

        protected void Discover()
        {
            Assert.Equal(Status.Complete, Run(Engine.ProjectorDiscovery.Discovery));
        }

        protected ProjectorGroup Group(DefaultGroupID id)
        {
            return Engine.GroupManager.GetGroup((int)id);
        }

        /// <summary>The group's projector IDs, sorted, comma-separated.</summary>
        protected static string Ids(ProjectorGroup group)
        {
            List<string> ids = group.GetProjectorInfoList().ConvertAll(p => p.ProjectorID);
            ids.Sort(StringComparer.Ordinal);
            return string.Join(",", ids);
        }
    }
}
