/*
 * Drives the main window end to end: discovery, then Exit and a restart; no repainting while idle;
 * filtering by the In use group; a failed start when the plug-in DLL is gone; and the dialogs
 * behind Protocol Settings and Discovery Settings. As a member of the Engine collection, the class
 * runs its tests one at a time, never in parallel with the other window tests.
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
            // The six default groups are listed before any discovery.
            Assert.Equal(6, groups.Items.Count);

            UiHarness.Click(form, (int)MainMenuEnum.VIEW, (int)ViewMenuEnum.DISCOVERY_PROJECTORS);
            // Discovery fills the grid while it runs, so the test waits for the three rows.
            Assert.True(UiHarness.WaitFor(() => grid.Rows.Count == 3));
            UiHarness.Click(form, (int)MainMenuEnum.GROUP, (int)GroupMenuEnum.EXIT);
            Assert.True(UiHarness.WaitFor(() => form.IsDisposed));

            form = UiHarness.Start();
            grid = UiHarness.Get<DataGridView>(form, "dgvProjector");
            // The restart reads the saved list, so the rows are present without another discovery.
            Assert.Equal(3, grid.Rows.Count);
            form.Close();
        }

        [Fact]
        public void AListedGridIsNotRepaintedWhileNothingChanges()
        {
            frmMain form = UiHarness.StartDiscovered();
            int paints = 0;
            UiHarness.Get<DataGridView>(form, "dgvProjector").CellPainting += delegate { paints++; };
            // Lets the paints that follow the start finish before counting begins.
            UiHarness.Pump(500);
            paints = 0;
            UiHarness.Pump(1000);
            // A grid that repainted on a timer with nothing changed would fail here.
            Assert.Equal(0, paints);
            form.Close();
        }

        [Fact]
        public void ChoosingTheInUseGroupListsOnlyItsProjectors()
        {
            frmMain form = UiHarness.StartDiscovered();
            DataGridView grid = UiHarness.Get<DataGridView>(form, "dgvProjector");
            // The list items are indexed by DefaultGroupID, so USE picks the In use group.
            UiHarness.Get<ListView>(form, "lvGroup").Items[(int)DefaultGroupID.USE].Selected = true;
            UiHarness.Pump(100);
            Assert.Equal(2, grid.Rows.Count);
            Assert.Equal("Hall A", grid.Rows[0].Cells[(int)ProjectorHeaderEnum.NAME].Value);
            Assert.Equal("Room 305", grid.Rows[1].Cells[(int)ProjectorHeaderEnum.NAME].Value);
            form.Close();
        }

        [Fact]
        public void StartWithoutAPlugInShowsError1103AndEnds()
        {
            string dll = Path.Combine(Path.GetDirectoryName(UiHarness.ProjectorFile), "StandInProjectorPlugin.dll");
            // Renaming the DLL makes the plug-in load fail. The finally block puts it back even if
            // an assert fails.
            File.Move(dll, dll + ".away");
            try
            {
                string message = null;
                // The handler is armed before Start because the error box opens while the window
                // starts.
                UiHarness.OnDialog(box => { message = UiHarness.MessageOf(box); box.Close(); });
                frmMain form = UiHarness.Start();
                Assert.True(UiHarness.WaitFor(() => form.IsDisposed));
                Assert.Equal("An error occurred. Error code: 1103", message);
            }
            finally
            {
                File.Move(dll + ".away", dll);
                // The failed start leaves the engine counted once and uninitialized: start afresh.
                foreach (string name in new string[] { "m_proinfomanager", "singletonCnt" })
                {
                    FieldInfo field = typeof(ProjectorInfoManager).GetField(name, BindingFlags.Static | BindingFlags.NonPublic);
                    // singletonCnt gets a boxed 0 and the instance field gets null.
                    field.SetValue(null, name == "singletonCnt" ? (object)0 : null);
                }
            }
        }

        [Fact]
        public void ProtocolSettingsShowTheProjectorsPlugInAndItsControl()
        {
            frmMain form = UiHarness.StartDiscovered();
            DataGridView grid = UiHarness.Get<DataGridView>(form, "dgvProjector");
            grid.ClearSelection();
            grid.Rows[0].Selected = true;
            // Column 0 holds the selected projector's ID, which the dialog's text must contain.
            string id = (string)grid.Rows[0].Cells[0].Value;
            DialogResult result = DialogResult.None;
            Func<string> shown = UiHarness.OnDialog(dialog =>
            {
                ((Button)dialog.AcceptButton).PerformClick();
                result = dialog.DialogResult;
            });
            UiHarness.Click(form, (int)MainMenuEnum.PROJECTOR, (int)ProjectorMenuEnum.PROTOCOL_SETTINGS);
            // shown stays null until the dialog has opened, so waiting on it covers the delay
            // before the dialog appears.
            Assert.True(UiHarness.WaitFor(() => shown() != null));
            Assert.Contains("\nStand-in projectors\n", shown());
            Assert.Contains(id + " 192.0.2.", shown());
            Assert.Equal(DialogResult.OK, result);
            form.Close();
        }

        [Fact]
        public void DiscoverySettingsOpenThePlugInsForm()
        {
            UiHarness.DeleteSavedFiles();
            frmMain form = UiHarness.Start();
            Func<string> shown = UiHarness.OnDialog(dialog => dialog.Close());
            // The trailing 0 opens the first entry of the Discovery Settings submenu.
            UiHarness.Click(form, (int)MainMenuEnum.OPTIONS, (int)OptionsEnum.DISCOVERY_SETTINGS, 0);
            Assert.True(UiHarness.WaitFor(() => shown() != null));
            Assert.StartsWith("Stand-in projectors\n", shown());
            form.Close();
        }
    }
}
