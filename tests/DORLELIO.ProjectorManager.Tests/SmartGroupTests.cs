/*
 * Checks smart groups. Each condition setter on ProjectorGroup makes the group smart and selects
 * the discovered projectors that meet the condition. When several conditions are on, all must
 * hold. Turning off the last one makes the group a user group again. A group serialized and read
 * back still selects. Conditions supplies the theory cases, each as an expected ID list and an
 * action that sets one condition.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using DORLELIO.ProjectorManagerCommon;
using DORLELIO.ProjectorManagerEngine;
using Xunit;

namespace DORLELIO.ProjectorManager.Tests
{
    public class SmartGroupTests : EngineTest
    {
        public static IEnumerable<object[]> Conditions()
        {
            // The text conditions take several space-separated words. "hall Entrance" lists the
            // same two projectors as "Hall Lobby".
            yield return Case("PJ-1,PJ-4", g => g.SetProjectorNames(true, "Hall Lobby"));
            yield return Case("PJ-2,PJ-3", g => g.SetProductNames(true, "DL-3000"));
            yield return Case("PJ-1,PJ-4", g => g.SetPlaces(true, "hall Entrance"));
            yield return Case("PJ-2", g => g.SetStatus(true, StatusEnum.NOUSE));
            yield return Case("PJ-3", g => g.SetErrorType(true, ErrorTypeConditionEnum.ERROR));
            // NORMAL lists every projector except PJ-3, the one that ERROR lists.
            yield return Case("PJ-1,PJ-2,PJ-4", g => g.SetErrorType(true, ErrorTypeConditionEnum.NORMAL));
            yield return Case("PJ-2", g => g.SetLampStatus(true, LampStatusEnum.REPLACE));
            // OBTORREPLACE widens REPLACE, so PJ-1 joins PJ-2.
            yield return Case("PJ-1,PJ-2", g => g.SetLampStatus(true, LampStatusEnum.OBTORREPLACE));
            // Hours at or above (the larger lamp counts), or below.
            yield return Case("PJ-1,PJ-2", g => g.SetLampTime(true, 2900, CompareTypeEnum.UPPER));
            yield return Case("PJ-3,PJ-4", g => g.SetLampTime(true, 1200, CompareTypeEnum.DOWNER));
            yield return Case("PJ-2", g => g.SetFilterStatus(true, FilterStatusEnum.CLEANING));
            // CLEANORREPLACE widens CLEANING, so PJ-3 joins PJ-2.
            yield return Case("PJ-2,PJ-3", g => g.SetFilterStatus(true, FilterStatusEnum.CLEANORREPLACE));
            yield return Case("PJ-1,PJ-2", g => g.SetFilterTime(true, 300, CompareTypeEnum.UPPER));
            // Both filter cases use 300: UPPER gives PJ-1 and PJ-2, DOWNER gives the other two,
            // and no projector falls in both.
            yield return Case("PJ-3,PJ-4", g => g.SetFilterTime(true, 300, CompareTypeEnum.DOWNER));
        }

        private static object[] Case(string ids, Action<ProjectorGroup> condition)
        {
            return new object[] { ids, condition };
        }

        [Theory]
        [MemberData(nameof(Conditions))]
        public void ConditionSelectsItsProjectorsAndMakesTheGroupSmart(string ids, Action<ProjectorGroup> condition)
        {
            Discover();
            ProjectorGroup group = new ProjectorGroup();
            group.GroupName = "Smart";
            // PJ-3 is added by hand first, yet the NOUSE case expects only PJ-2, so the condition
            // alone decides membership.
            group.AddProjectorInfo("PJ-3");
            condition(group);
            Engine.GroupManager.AddGroup(group);

            Assert.Equal(GroupTypeEnum.SMART, group.GetGroupTypeEnum());
            // The group is the only smart group, so it is first in GetSmartGroupList.
            Assert.Same(group, Engine.GroupManager.GetSmartGroupList()[0]);
            Assert.Equal(ids, Ids(group));
        }

        [Fact]
        public void ConditionsMustAllHoldAndTheLastOneOffMakesTheGroupAUserGroup()
        {
            Discover();
            ProjectorGroup group = new ProjectorGroup();
            group.GroupName = "Smart";
            // Here the group is registered before any condition is set, so the setters must also
            // work on a group already added.
            Engine.GroupManager.AddGroup(group);
            group.SetProductNames(true, "DL-3000");
            group.SetStatus(true, StatusEnum.USE);
            // DL-3000 matches PJ-2 and PJ-3, and adding USE leaves only PJ-3.
            Assert.Equal("PJ-3", Ids(group));

            // Turning off one of two conditions keeps the group smart, now filtered by product
            // only.
            group.SetStatus(false, StatusEnum.USE);
            Assert.Equal(GroupTypeEnum.SMART, group.GetGroupTypeEnum());
            Assert.Equal("PJ-2,PJ-3", Ids(group));

            // Back to a user group, it keeps the projectors it last listed.
            group.SetProductNames(false, "");
            // The group moves from the smart list to the user list.
            Assert.Equal(GroupTypeEnum.USER, group.GetGroupTypeEnum());
            Assert.Same(group, Engine.GroupManager.GetUserGroupList()[0]);
            Assert.Equal("PJ-2,PJ-3", Ids(group));
        }

        [Fact]
        public void AGroupReadBackFromItsSavedFormStillSelects()
        {
            Discover();
            ProjectorGroup group = new ProjectorGroup();
            group.GroupName = "Smart";
            group.SetPlaces(true, "Main hall");
            using (MemoryStream saved = new MemoryStream())
            {
                // A BinaryFormatter round trip; the copy must still apply its place condition.
                new BinaryFormatter().Serialize(saved, group);
                saved.Position = 0;
                group = (ProjectorGroup)new BinaryFormatter().Deserialize(saved);
            }
            // Only PJ-1 matches "Main hall" after the round trip.
            Assert.Equal("PJ-1", Ids(group));
        }
    }
}
