/*
 * Checks that the main window keeps a hidden column, a column width, the sort order and its size
 * over Exit and a restart, and that the sort survives a status refresh. Also checks that a
 * TextAndImageColumn image can be set back to null, and what the two Help menu entries show.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DORLELIO.ProjectorManagerCommon;
using DORLELIO.ProjectorManagerUI;
using Xunit;

namespace DORLELIO.ProjectorManager.Tests
{
    /// <summary>Column layout, sort and window size kept over a restart; Help and About.</summary>
    [Collection("Engine")]
    public class LayoutUiTests
    {
        /// <summary>A click on a column header, as the grid raises it.</summary>
        private static void ClickHeader(DataGridView grid, ProjectorHeaderEnum column, MouseButtons button)
        {
            // Invokes the grid's protected header-click handler by reflection, with row index -1
            // for the header and the given mouse button, so the form's handlers react as they
            // would to a real click.
            typeof(DataGridView).GetMethod("OnColumnHeaderMouseClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid,
                new object[] { new DataGridViewCellMouseEventArgs((int)column, -1, 5, 5, new MouseEventArgs(button, 1, 5, 5, 0)) });
        }

        [Fact]
        public void ColumnsSortAndWindowSizeAreKeptOverARestartAndARefresh()
        {
            frmMain form = UiHarness.StartDiscovered();
            DataGridView grid = UiHarness.Get<DataGridView>(form, "dgvProjector");
            ContextMenuStrip header = UiHarness.Get<ContextMenuStrip>(form, "ctxHeader");
            header.Show(grid, 5, 5);
            // Clicking the STATUS item in the header menu hides that column, which is checked
            // after the restart.
            header.Items[(int)ProjectorHeaderEnum.STATUS].PerformClick();
            header.Close();
            grid.Columns[(int)ProjectorHeaderEnum.NAME].Width = 180;
            // ascending, descending, ascending: HDMI1, VGA, none (Mono sorts a missing value last)
            ClickHeader(grid, ProjectorHeaderEnum.INPUT, MouseButtons.Left);
            ClickHeader(grid, ProjectorHeaderEnum.INPUT, MouseButtons.Left);
            ClickHeader(grid, ProjectorHeaderEnum.INPUT, MouseButtons.Left);
            // the right click that opens ctxHeader does not sort
            ClickHeader(grid, ProjectorHeaderEnum.NAME, MouseButtons.Right);
            form.Size = new Size(900, 600);

            // Exit saves the layout, and the new window must read it back.
            UiHarness.Click(form, (int)MainMenuEnum.GROUP, (int)GroupMenuEnum.EXIT);
            Assert.True(UiHarness.WaitFor(() => form.IsDisposed));
            form = UiHarness.Start();
            grid = UiHarness.Get<DataGridView>(form, "dgvProjector");
            Assert.False(grid.Columns[(int)ProjectorHeaderEnum.STATUS].Visible);
            Assert.Equal(180, grid.Columns[(int)ProjectorHeaderEnum.NAME].Width);
            Assert.Equal(new Size(900, 600), form.Size);
            // The three input-column clicks left the rows sorted by input rather than by ID.
            Assert.Equal("PJ-0001,PJ-0003,PJ-0002", UiHarness.Select(form));
            // The test waits for the refresh item to be enabled again, which marks the end of the
            // refresh, and then checks that the order still holds.
            UiHarness.Click(form, (int)MainMenuEnum.VIEW, (int)ViewMenuEnum.REFRESH_PROJECTORS_STATUS);
            ToolStripItem refresh = UiHarness.Get<ToolStripMenuItem>(form, "mnuView").DropDownItems[(int)ViewMenuEnum.REFRESH_PROJECTORS_STATUS];
            Assert.True(UiHarness.WaitFor(() => refresh.Enabled));
            Assert.Equal("PJ-0001,PJ-0003,PJ-0002", UiHarness.Select(form));
            // The maximized state is not tested: without a window manager Mono cannot maximize.
            form.Close();
            UiHarness.DeleteSavedFiles();
        }

        [Fact]
        public void AColumnImageCanBeCleared()
        {
            TextAndImageColumn column = new TextAndImageColumn();
            // Both images are set first, so that null is assigned over a real image.
            column.Image1 = column.Image2 = new Bitmap(16, 16);
            column.Image1 = column.Image2 = null;
            Assert.Null(column.Image1);
            Assert.Null(column.Image2);
        }

        [Fact]
        public void HelpAndAboutShowTheirTexts()
        {
            frmMain form = UiHarness.Start();
            Func<string> shown = UiHarness.OnMessage();
            UiHarness.Click(form, (int)MainMenuEnum.HELP, (int)HelpEnum.HELP);
            Assert.Contains("Projector Manager finds the projectors", shown());
            shown = UiHarness.OnMessage();
            UiHarness.Click(form, (int)MainMenuEnum.HELP, (int)HelpEnum.ABOUT);
            // \S+ accepts any program version string.
            Assert.Matches(@"Projector Manager version \S+\s+Stand-in projectors version 1\.0", shown());
            form.Close();
        }
    }
}
