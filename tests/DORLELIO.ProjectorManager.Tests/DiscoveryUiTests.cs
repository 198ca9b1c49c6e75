using System;
using System.IO;
using System.Windows.Forms;
using DORLELIO.ProjectorManagerCommon;
using DORLELIO.ProjectorManagerUI;
using Xunit;
using AutomaticProcess = DORLELIO.ProjectorManagerCommon.SuspendAutomaticProcessForm.AutomaticProcess;

namespace DORLELIO.ProjectorManager.Tests
{
    /// <summary>
    /// View > Discovery / Refresh / Cancel and Options > Polling intervals, through the main window,
    /// with the stand-in playing the projectors written by the test.
    /// </summary>
    [Collection("Engine")]
    public class DiscoveryUiTests : IDisposable
    {
        /// <summary>
        /// Data-file lines of Property=value pairs separated by ';': A is powered on with normal
        /// lamp and filter and no error, B is off.
        /// </summary>
        private const string A = "ProjectorID=A;ProjectorName=Hall A;IPAddress=192.0.2.11;Status=USE;Lamp1Status=NORMAL;Lamp1UseTimeTotal=1200;FilterStatus=NORMAL;FilterUseTime=300;ErrorType=NONE";
        private const string B = "ProjectorID=B;ProjectorName=Room 201;IPAddress=192.0.2.12;Status=NOUSE";

        /// <summary>
        /// A field initializer runs before the constructor body, so the file is read before the
        /// saved files are deleted.
        /// </summary>
        private readonly string m_SavedData = File.ReadAllText(UiHarness.ProjectorFile);
        private frmMain m_Form;
        private DataGridView m_Grid;

        public DiscoveryUiTests()
        {
            UiHarness.DeleteSavedFiles();
        }

        public void Dispose()
        {
            if (m_Form != null)
            {
                m_Form.Close();
            }
            File.WriteAllText(UiHarness.ProjectorFile, m_SavedData);
            UiHarness.DeleteSavedFiles();
        }

        private void Start(params string[] projectors)
        {
            // The file is written before the window starts, so these lines are the whole network
            // from the start.
            File.WriteAllLines(UiHarness.ProjectorFile, projectors);
            m_Form = UiHarness.Start();
            m_Grid = UiHarness.Get<DataGridView>(m_Form, "dgvProjector");
        }

        private ToolStripItem ViewItem(ViewMenuEnum item)
        {
            // Items are found by enum position, so the menu order must match MainMenuEnum and
            // ViewMenuEnum.
            return ((ToolStripMenuItem)UiHarness.Get<MenuStrip>(m_Form, "mnuMain").Items[(int)MainMenuEnum.VIEW]).DropDownItems[(int)item];
        }

        /// <summary>Runs View > Discovery or Refresh to its end (Cancel is offered until then).</summary>
        private void Run(ViewMenuEnum item)
        {
            UiHarness.Click(m_Form, (int)MainMenuEnum.VIEW, (int)item);
            Assert.True(ViewItem(ViewMenuEnum.CANCEL_DISCOVERING_AND_REFRESHING_PROJECTOR).Enabled);
            // Cancel turning disabled again marks the end of the request.
            Assert.True(UiHarness.WaitFor(() => !ViewItem(ViewMenuEnum.CANCEL_DISCOVERING_AND_REFRESHING_PROJECTOR).Enabled));
        }

        private void ChooseGroup(DefaultGroupID group)
        {
            // Groups are chosen by their DefaultGroupID position in the list, then 100 ms are
            // pumped before the grid is read.
            UiHarness.Get<ListView>(m_Form, "lvGroup").Items[(int)group].Selected = true;
            UiHarness.Pump(100);
        }

        private object Cell(ProjectorHeaderEnum column)
        {
            // Reads row 0; callers check or ensure that the grid has a row.
            return m_Grid.Rows[0].Cells[(int)column].Value;
        }

        [Fact]
        public void DiscoveryShowsANewProjectorInTheChosenDefaultGroup()
        {
            Start(A);
            // With only A, which is on, the NOUSE group stays empty after a discovery.
            ChooseGroup(DefaultGroupID.NOUSE);
            Run(ViewMenuEnum.DISCOVERY_PROJECTORS);
            Assert.Equal(0, m_Grid.Rows.Count);

            // B, which is off, is added to the network; the next discovery shows it alone in the
            // NOUSE group.
            File.WriteAllLines(UiHarness.ProjectorFile, new string[] { A, B });
            Run(ViewMenuEnum.DISCOVERY_PROJECTORS);
            Assert.Equal(1, m_Grid.Rows.Count);
            Assert.Equal("Room 201", Cell(ProjectorHeaderEnum.NAME));
        }

        [Fact]
        public void RefreshShowsAChangedStatusInTheGridAndTheDefaultGroups()
        {
            Start(A);
            Run(ViewMenuEnum.DISCOVERY_PROJECTORS);
            // A becomes off with 1300 lamp hours, filter REPLACE at 310 hours and a FANERR error.
            File.WriteAllText(UiHarness.ProjectorFile, A.Replace("Status=USE", "Status=NOUSE").Replace("1200", "1300")
                .Replace("FilterStatus=NORMAL;FilterUseTime=300", "FilterStatus=REPLACE;FilterUseTime=310").Replace("=NONE", "=FANERR"));
            Run(ViewMenuEnum.REFRESH_PROJECTORS_STATUS);

            // The grid shows the status as text and the hours with an "H" suffix: 1300 becomes
            // "1300H", 310 becomes "310H".
            Assert.Equal("Power off", Cell(ProjectorHeaderEnum.STATUS));
            Assert.Equal("1300H", ((TextAndImageCell)m_Grid.Rows[0].Cells[(int)ProjectorHeaderEnum.LAMP]).Value1);
            Assert.Equal("310H", ((TextAndImageCell)m_Grid.Rows[0].Cells[(int)ProjectorHeaderEnum.AIR_FILTER]).Value1);
            // After the change A appears in the WARNING group and no longer in the USE group.
            ChooseGroup(DefaultGroupID.WARNING);
            Assert.Equal(1, m_Grid.Rows.Count);
            ChooseGroup(DefaultGroupID.USE);
            Assert.Equal(0, m_Grid.Rows.Count);
        }

        [Fact]
        public void CancelStopsARunningDiscoveryAndIsOfferedOnlyMeanwhile()
        {
            Start(A);
            // No request runs yet, so Cancel is disabled.
            Assert.False(ViewItem(ViewMenuEnum.CANCEL_DISCOVERING_AND_REFRESHING_PROJECTOR).Enabled);
            UiHarness.Click(m_Form, (int)MainMenuEnum.VIEW, (int)ViewMenuEnum.DISCOVERY_PROJECTORS);
            // Refresh is disabled while the discovery runs.
            Assert.False(ViewItem(ViewMenuEnum.REFRESH_PROJECTORS_STATUS).Enabled);
            UiHarness.Click(m_Form, (int)MainMenuEnum.VIEW, (int)ViewMenuEnum.CANCEL_DISCOVERING_AND_REFRESHING_PROJECTOR);
            Assert.False(ViewItem(ViewMenuEnum.CANCEL_DISCOVERING_AND_REFRESHING_PROJECTOR).Enabled);
            // After the cancel, 1500 ms are pumped and the grid must still be empty: the cancelled
            // result is never merged.
            UiHarness.Pump(1500);
            Assert.Equal(0, m_Grid.Rows.Count);

            // The cancelled request is gone: the next one completes.
            Run(ViewMenuEnum.DISCOVERY_PROJECTORS);
            Assert.Equal(1, m_Grid.Rows.Count);
        }

        [Fact]
        public void PollingIntervalsAreSavedRunTheTimersAndAreReadBackAtTheNextStart()
        {
            Start(A);
            UiHarness.OnDialog(dialog =>
            {
                // Index 1 of each combo box; the timers below expect 10 minutes for status and 60
                // for discovery.
                UiHarness.Get<ComboBox>(dialog, "cmbGetProjectorStatusEvery").SelectedIndex = 1;
                UiHarness.Get<ComboBox>(dialog, "cmbGetProjectorEvery").SelectedIndex = 1;
                UiHarness.Get<Button>(dialog, "btnOK").PerformClick();
            });
            UiHarness.Click(m_Form, (int)MainMenuEnum.OPTIONS, (int)OptionsEnum.POLLING_INTERVALS);
            AssertTimersRunEvery(10, 60);

            // Exit and a new start check that the intervals are read back from what was saved.
            UiHarness.Click(m_Form, (int)MainMenuEnum.GROUP, (int)GroupMenuEnum.EXIT);
            Assert.True(UiHarness.WaitFor(() => m_Form.IsDisposed));
            Start(A);
            AssertTimersRunEvery(10, 60);
        }

        private void AssertTimersRunEvery(int updateMinutes, int discoveryMinutes)
        {
            Timer update = UiHarness.Get<Timer>(m_Form, "tmrUpdate");
            Timer discovery = UiHarness.Get<Timer>(m_Form, "tmrDiscovery");
            Assert.True(update.Enabled && discovery.Enabled);
            // Timer.Interval is in milliseconds: 10 minutes is 10 × 60000 = 600000.
            Assert.Equal(updateMinutes * 60000, update.Interval);
            Assert.Equal(discoveryMinutes * 60000, discovery.Interval);
        }

        [Fact]
        public void ATickWhileTheIntervalDialogIsOpenRefreshesAfterItCloses()
        {
            Start(A);
            Run(ViewMenuEnum.DISCOVERY_PROJECTORS);
            // A is rewritten as off, so a later refresh shows "Power off".
            File.WriteAllText(UiHarness.ProjectorFile, A.Replace("Status=USE", "Status=NOUSE"));
            Timer update = UiHarness.Get<Timer>(m_Form, "tmrUpdate");
            bool ranMeanwhile = true;
            UiHarness.OnDialog(dialog =>
            {
                // While the dialog is open the update timer is set to 50 ms so it ticks; the
                // dialog's SuspendProcess turning UPDATE shows the tick was held, then the timer
                // is stopped and Cancel's state records whether a refresh started meanwhile.
                update.Interval = 50;
                UiHarness.WaitFor(() => ((SuspendAutomaticProcessForm)dialog).SuspendProcess == AutomaticProcess.UPDATE);
                update.Stop();
                ranMeanwhile = ViewItem(ViewMenuEnum.CANCEL_DISCOVERING_AND_REFRESHING_PROJECTOR).Enabled;
                dialog.Close();
            });
            UiHarness.Click(m_Form, (int)MainMenuEnum.OPTIONS, (int)OptionsEnum.POLLING_INTERVALS);
            // No refresh ran while the dialog was open.
            Assert.False(ranMeanwhile);
            // Closing the dialog starts the held refresh at once.
            Assert.True(ViewItem(ViewMenuEnum.CANCEL_DISCOVERING_AND_REFRESHING_PROJECTOR).Enabled);
            Assert.True(UiHarness.WaitFor(() => "Power off".Equals(Cell(ProjectorHeaderEnum.STATUS))));
        }
    }
}
