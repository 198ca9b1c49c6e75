/*
 * Drives the main window through its menus to check the projector information dialog, comment
 * editing, the web link item and deletion. Each test starts the window through UiHarness, selects
 * a projector by ID, then asserts on the grid, a menu item or the text taken from a dialog. A
 * dialog handler is always registered before the click that opens that dialog. The test that
 * rewrites the projector file keeps its text first and writes it back in a finally block. The
 * class is in the "Engine" collection, whose definition disables parallel runs.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DORLELIO.ProjectorManagerCommon;
using DORLELIO.ProjectorManagerEngine;
using DORLELIO.ProjectorManagerUI;
using Xunit;

namespace DORLELIO.ProjectorManager.Tests
{
    /// <summary>Projector information (frmDetail), comment, web link and delete, through the main window.</summary>
    [Collection("Engine")]
    public class DetailUiTests
    {
        /// <summary>
        /// Position of the Projector menu in the main menu strip, passed to UiHarness.Click with a
        /// ProjectorMenuEnum item.
        /// </summary>
        private const int PROJECTOR = (int)MainMenuEnum.PROJECTOR;

        private static string CommentOf(DataGridView grid, int row)
        {
            // The cast throws if the comment cell holds anything but a string or null.
            return (string)grid.Rows[row].Cells[(int)ProjectorHeaderEnum.COMMENT].Value;
        }

        [Fact]
        public void ProjectorInformationShowsAllDataOfTheSelectedProjector()
        {
            frmMain form = UiHarness.StartDiscovered();
            UiHarness.Select(form, "PJ-0001");
            // The handler only closes the dialog; shown() gives the text that is checked below.
            Func<string> shown = UiHarness.OnDialog(dialog => dialog.Close());
            UiHarness.Click(form, PROJECTOR, (int)ProjectorMenuEnum.PROJECTOR_INFORMATION);
            // Each expected value is checked on its own, so a failure names the missing one.
            foreach (string text in new[] { "Hall A", "DL-5000", "Main hall", "Power on(HDMI1)", "Lamp 2", "Obtain a replacement",
                "2900H", "Normal(35 °C)", "192.0.2.11", "255.255.255.0", "192.0.2.1", "00:00:5E:00:53:11", "http://192.0.2.11/" })
            {
                Assert.Contains(text, shown());
            }
            form.Close();
        }

        [Fact]
        public void CommentSavedWithOkShowsInTheGridAndAfterEachRestart()
        {
            frmMain form = UiHarness.StartDiscovered();
            DataGridView grid = UiHarness.Get<DataGridView>(form, "dgvProjector");
            // The comma-separated IDs returned by Select are split and searched for the projector,
            // and that position is used as its grid row.
            int row = Array.IndexOf(UiHarness.Select(form, "PJ-0001").Split(','), "PJ-0001");
            UiHarness.OnDialog(dialog =>
            {
                // The typed comment ends with a space, yet the grid and SetComment both expect
                // "Front row", so the saved comment is checked trimmed.
                UiHarness.Get<TextBox>(dialog, "txtComment").Text = "Front row ";
                UiHarness.Get<Button>(dialog, "btnOK").PerformClick();
            });
            // a double click on the row, as the grid raises it
            typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs((int)ProjectorHeaderEnum.NAME, row) });
            Assert.Equal("Front row", CommentOf(grid, row));
            Assert.True(UiHarness.Get<UI_ProjectorManager>(form, "m_UI_ProjectorManager").SetComment("PJ-0001", "Front row"));

            // Two rounds of Exit and Start, so the comment is checked after each restart, not only
            // after the first.
            for (int restart = 0; restart < 2; restart++)
            {
                UiHarness.Click(form, (int)MainMenuEnum.GROUP, (int)GroupMenuEnum.EXIT);
                // The next window starts only once the old form is disposed.
                Assert.True(UiHarness.WaitFor(() => form.IsDisposed));
                form = UiHarness.Start();
                grid = UiHarness.Get<DataGridView>(form, "dgvProjector");
                // The row is looked up again on the new window's grid.
                row = Array.IndexOf(UiHarness.Select(form).Split(','), "PJ-0001");
                Assert.Equal("Front row", CommentOf(grid, row));
            }
            form.Close();
        }

        /// <summary>Only enabling is tested: Process.Start of a link would look for a browser.</summary>
        [Fact]
        public void WebLinkIsEnabledOnlyForAProjectorWithALink()
        {
            frmMain form = UiHarness.StartDiscovered();
            ToolStripMenuItem menu = UiHarness.Get<ToolStripMenuItem>(form, "mnuProjector");
            UiHarness.Select(form, "PJ-0001");
            menu.ShowDropDown();
            // PJ-0001 shows a link in its information, PJ-0002 does not; the drop-down is opened
            // before each check and closed after it.
            Assert.True(menu.DropDownItems[(int)ProjectorMenuEnum.WEB_LINK].Enabled);
            menu.HideDropDown();
            UiHarness.Select(form, "PJ-0002");
            menu.ShowDropDown();
            Assert.False(menu.DropDownItems[(int)ProjectorMenuEnum.WEB_LINK].Enabled);
            menu.HideDropDown();

            Func<string> shown = UiHarness.OnDialog(dialog => dialog.Close());
            UiHarness.Click(form, PROJECTOR, (int)ProjectorMenuEnum.PROJECTOR_INFORMATION);
            // PJ-0002 is still selected, so its information must hold no link text.
            Assert.DoesNotContain("http", shown());
            form.Close();
        }

        [Fact]
        public void DeleteInAUserGroupTakesTheProjectorOutOfThatGroupOnly()
        {
            frmMain form = UiHarness.StartDiscovered();
            UI_GroupManager groups = UiHarness.Get<UI_GroupManager>(form, "m_UI_GroupManager");
            ProjectorGroup group = new ProjectorGroup();
            group.GroupName = "Team";
            // The group is created and filled through UI_GroupManager directly, not through the
            // Group menu.
            groups.AddGroup(group);
            groups.AddProjectorInfo(group.GroupID, "PJ-0001");
            groups.AddProjectorInfo(group.GroupID, "PJ-0002");
            // the group list shows the new group after a restart (Group > New is GroupUiTests')
            form.Close();
            form = UiHarness.Start();

            UiHarness.SelectGroup(form, "Team");
            UiHarness.Select(form, "PJ-0001");
            UiHarness.Click(form, PROJECTOR, (int)ProjectorMenuEnum.DELETE);
            // Only PJ-0002 is left in Team.
            Assert.Equal("PJ-0002", UiHarness.Select(form));
            UiHarness.SelectGroup(form, "All");
            // The All group still lists three projectors, PJ-0001 among them, so the delete only
            // took it out of Team.
            Assert.Equal(3, UiHarness.Select(form).Split(',').Length);
            form.Close();
        }

        [Fact]
        public void DeleteInTheAllGroupRefusesAConnectedProjectorAndDeletesADisconnectedOne()
        {
            // The test rewrites the projector file, so its text is kept and restored in finally.
            string data = File.ReadAllText(UiHarness.ProjectorFile);
            try
            {
                frmMain form = UiHarness.StartDiscovered();
                UiHarness.Select(form, "PJ-0002");
                Func<string> shown = UiHarness.OnMessage();
                UiHarness.Click(form, PROJECTOR, (int)ProjectorMenuEnum.DELETE);
                // PJ-0002 is not disconnected, so the delete is refused with this message and the
                // projector stays.
                Assert.Contains("Only a disconnected projector can be deleted.", shown());
                Assert.Contains("PJ-0002", UiHarness.Select(form));

                // Every Status=NOUSE entry becomes DISCONNECT, which the next refresh reports.
                File.WriteAllText(UiHarness.ProjectorFile, data.Replace("Status=NOUSE", "Status=DISCONNECT"));
                UiHarness.Click(form, (int)MainMenuEnum.VIEW, (int)ViewMenuEnum.REFRESH_PROJECTORS_STATUS);
                ToolStripItem refresh = UiHarness.Get<ToolStripMenuItem>(form, "mnuView").DropDownItems[(int)ViewMenuEnum.REFRESH_PROJECTORS_STATUS];
                // The Refresh item is disabled while a request runs, so waiting for it to be
                // enabled waits for the refresh to end.
                Assert.True(UiHarness.WaitFor(() => refresh.Enabled));
                UiHarness.Select(form, "PJ-0002");
                UiHarness.Click(form, PROJECTOR, (int)ProjectorMenuEnum.DELETE);
                Assert.DoesNotContain("PJ-0002", UiHarness.Select(form));
                form.Close();
            }
            finally
            {
                // Restores the file and removes saved files even when an assertion fails, so later
                // tests start from the shared data.
                File.WriteAllText(UiHarness.ProjectorFile, data);
                UiHarness.DeleteSavedFiles();
            }
        }
    }
}
