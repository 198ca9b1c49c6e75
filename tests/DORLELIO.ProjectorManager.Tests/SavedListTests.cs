/*
 * Checks the engine's saved lists across engine instances. The projectors, a comment, a user group
 * and a smart group written by one engine must be read back by a new one. A projector list file
 * that holds objects of other types must be refused while it is read. Each test ends the current
 * engine with FinalizeInstance and Dispose before GetProInfoManager builds another.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Windows.Forms;
using DORLELIO.ProjectorManagerCommon;
using DORLELIO.ProjectorManagerEngine;
using DORLELIO.ProtocolPluginPlatform;
using Xunit;

namespace DORLELIO.ProjectorManager.Tests
{
    public class SavedListTests : EngineTest
    {
        [Fact]
        public void ANewEngineReadsBackTheSavedProjectorsAndGroups()
        {
            Discover();
            Engine.GetProjectorInfo("PJ-1").Comment = "Ceiling mount";
            ProjectorGroup user = new ProjectorGroup();
            user.GroupName = "Floor 2";
            user.AddProjectorInfo("PJ-2");
            Engine.GroupManager.AddGroup(user);
            ProjectorGroup smart = new ProjectorGroup();
            smart.GroupName = "Lamps";
            smart.SetLampTime(true, 2900, CompareTypeEnum.UPPER);
            Engine.GroupManager.AddGroup(smart);

            // Ending this engine first lets GetProInfoManager build a new instance from the saved
            // files instead of returning this one.
            Engine.FinalizeInstance();
            Engine.Dispose();
            WriteProjectors();
            Engine = ProjectorInfoManager.GetProInfoManager();

            ProjectorInfoUpdater pj1 = (ProjectorInfoUpdater)Engine.GetProjectorInfo("PJ-1");
            // The reloaded projector keeps plug-in ID 901 and its comment.
            Assert.Equal(901, pj1.PluginID);
            Assert.Equal("Ceiling mount", pj1.Comment);
            Assert.Equal("PJ-1,PJ-2,PJ-3,PJ-4", Ids(Group(DefaultGroupID.ALL)));
            ProjectorGroup floor = Engine.GroupManager.GetUserGroupList()[0];
            Assert.Equal("Floor 2", floor.GroupName);
            Assert.Equal("PJ-2", Ids(floor));
            // The smart group was added second, after the user group, so it has ID 7.
            ProjectorGroup lamps = Engine.GroupManager.GetGroup(7);
            Assert.Equal("Lamps", lamps.GroupName);
            Assert.Equal(GroupTypeEnum.SMART, lamps.GetGroupTypeEnum());
            // Its lamp-time condition selects again after the reload, so the group lists PJ-1 and
            // PJ-2.
            Assert.Equal("PJ-1,PJ-2", Ids(lamps));
        }

        [Fact]
        public void ASavedListOfOtherTypesIsRefusedWhileItIsRead()
        {
            Engine.FinalizeInstance();
            Engine.Dispose();
            Engine = null;
            string list = Path.Combine(Application.CommonAppDataPath, "ProjectorList.dat");
            using (FileStream file = File.Create(list))
            {
                // A list of StringBuilder is valid BinaryFormatter data, but it is not a type the
                // engine accepts for its list.
                new BinaryFormatter().Serialize(file, new List<StringBuilder> { new StringBuilder("PJ-1") });
            }

            LoadProjectorListException refusal = Assert.Throws<LoadProjectorListException>(() => ProjectorInfoManager.GetProInfoManager());
            // The refusal wraps the SerializationException raised while the file is read.
            Assert.IsType<SerializationException>(refusal.InnerException);
            File.Delete(list);
            Engine = ProjectorInfoManager.GetProInfoManager();
            // the failed start counted a reference too
            Engine.Dispose();
        }
    }
}
