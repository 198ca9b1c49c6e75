using System.Windows.Forms;
using DORLELIO.ProjectorManagerCommon;
using DORLELIO.ProjectorManagerUI;
using Xunit;

namespace DORLELIO.ProjectorManager.Tests
{
    [Collection("Engine")]
    public class MainWindowTests
    {
        [Fact]
        public void StartDiscoverExitAndStartAgainShowsTheSameProjectors()
        {
            UiHarness.DeleteSavedFiles();
            frmMain form = UiHarness.Start();
            ListView groups = UiHarness.Get<ListView>(form, "lvGroup");
            DataGridView grid = UiHarness.Get<DataGridView>(form, "dgvProjector");
            Assert.Equal(6, groups.Items.Count);

            UiHarness.Click(form, (int)MainMenuEnum.VIEW, (int)ViewMenuEnum.DISCOVERY_PROJECTORS);
            Assert.True(UiHarness.WaitFor(() => grid.Rows.Count == 3));
            UiHarness.Click(form, (int)MainMenuEnum.GROUP, (int)GroupMenuEnum.EXIT);
            Assert.True(UiHarness.WaitFor(() => form.IsDisposed));

            form = UiHarness.Start();
            grid = UiHarness.Get<DataGridView>(form, "dgvProjector");
            Assert.Equal(3, grid.Rows.Count);
            form.Close();
        }
    }
}
