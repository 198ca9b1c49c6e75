/*
 * Checks the engine's group manager against the projectors PJ-1 to PJ-4 that Discover leaves:
 * which projectors each default group lists, how a user group is added, filled, emptied and
 * deleted, which names AddGroup refuses, and that removing a projector from All removes it from
 * the engine only while it is disconnected. Each test works on the Engine that the EngineTest base
 * holds.
 */
using System;
using DORLELIO.ProjectorManagerCommon;
using DORLELIO.ProjectorManagerEngine;
using Xunit;

namespace DORLELIO.ProjectorManager.Tests
{
    public class GroupTests : EngineTest
    {
        /// <summary>
        /// Each row pairs a default group with the comma-joined IDs that Ids returns for it. A
        /// projector can sit in several groups: PJ-3 is both in use and in warning.
        /// </summary>
        [Theory]
        [InlineData(DefaultGroupID.ALL, "PJ-1,PJ-2,PJ-3,PJ-4")]
        [InlineData(DefaultGroupID.USE, "PJ-1,PJ-3")]
        [InlineData(DefaultGroupID.NOUSE, "PJ-2")]
        [InlineData(DefaultGroupID.DISCONNECT, "PJ-4")]
        [InlineData(DefaultGroupID.WARNING, "PJ-3")]
        [InlineData(DefaultGroupID.REPLACELAMP, "PJ-1,PJ-2")]
        public void DefaultGroupListsItsProjectors(DefaultGroupID id, string ids)
        {
            Discover();
            Assert.Equal(ids, Ids(Group(id)));
        }

        [Fact]
        public void UserGroupIsAddedFilledEmptiedAndDeleted()
        {
            Discover();
            ProjectorGroup group = new ProjectorGroup();
            group.GroupName = "Floor 2";
            int id = Engine.GroupManager.AddGroup(group);
            // The first user group's ID follows the six default groups.
            Assert.Equal(6, id);
            Assert.Same(group, Engine.GroupManager.GetUserGroupList()[0]);

            Assert.True(group.AddProjectorInfo("PJ-2"));
            Assert.True(group.AddProjectorInfo("PJ-3"));
            Assert.True(group.DeleteProjectorInfo("PJ-3"));
            // PJ-2 stays after PJ-3 was added and removed again.
            Assert.Equal("PJ-2", Ids(Engine.GroupManager.GetGroup(id)));
            // Only the group lost it.
            Assert.NotNull(Engine.GetProjectorInfo("PJ-3"));

            Assert.True(Engine.GroupManager.DelGroup(id));
            Assert.Null(Engine.GroupManager.GetGroup(id));
        }

        [Theory]
        [InlineData("", typeof(ArgumentNullException))]
        [InlineData("Floor 2", typeof(ArgumentException))]
        public void GroupNameMustBeGivenAndUnique(string name, Type refusal)
        {
            ProjectorGroup first = new ProjectorGroup();
            first.GroupName = "Floor 2";
            Engine.GroupManager.AddGroup(first);

            ProjectorGroup group = new ProjectorGroup();
            group.GroupName = name;
            Assert.Throws(refusal, () => Engine.GroupManager.AddGroup(group));
            // The six default groups plus the accepted first group make seven, so the refused
            // group was not added.
            Assert.Equal(7, Engine.GroupManager.GetProjectorGroupList().Count);
        }

        [Theory]
        [InlineData("PJ-4", true)]
        [InlineData("PJ-1", false)]
        public void DeleteFromAllOnlyWhileDisconnected(string projectorID, bool deleted)
        {
            Discover();
            ProjectorGroup all = Group(DefaultGroupID.ALL);
            if (deleted)
            {
                Assert.True(all.DeleteProjectorInfo(projectorID));
            }
            else
            {
                Assert.Throws<InvalidOperationException>(() => all.DeleteProjectorInfo(projectorID));
            }
            // A deleted projector is gone from the engine, and a refused one is still there.
            Assert.Equal(!deleted, Engine.GetProjectorInfo(projectorID) != null);
        }
    }
}
