/*
 * Drives the main window's Group menu and group context menu to create, edit and delete groups,
 * and the Projector menu to copy and move projectors into user groups. Dialogs are answered
 * through UiHarness.OnDialog or OnMessage. Each is armed before the click that opens the modal
 * dialog, and its handler runs from a timer while the dialog runs its message loop. The group list
 * is read back with a star on the selected item. The last test exits through the menu and starts a
 * new window to check that the user groups were saved, then deletes the saved files.
 */
using System;
using System.Windows.Forms;
using DORLELIO.ProjectorManagerUI;
using Xunit;

namespace DORLELIO.ProjectorManager.Tests
{
    /// <summary>Group > New, Edit, Delete (frmGroupSetting) and Projector > Copy / Move, through the main window.</summary>
    [Collection("Engine")]
    public class GroupUiTests
    {
        private const int GROUP = (int)MainMenuEnum.GROUP;

        /// <summary>Group > New: a user group of that name, or a smart group with lamp status Replace.</summary>
        private static void NewGroup(frmMain form, string name, string lampStatus = null)
        {
            // The handler is armed before the click because the click opens a modal dialog and
            // returns only after that dialog closes.
            UiHarness.OnDialog(dialog =>
            {
                UiHarness.Get<TextBox>(dialog, "txtGroupName").Text = name;
                // A null lampStatus leaves the lamp condition off, which gives a user group. The
                // combo is still set, to Normal.
                UiHarness.Get<CheckBox>(dialog, "ckbLamp").Checked = lampStatus != null;
                UiHarness.Get<ComboBox>(dialog, "cmbLamp").SelectedItem = lampStatus ?? "Normal";
                UiHarness.Get<Button>(dialog, "btnOK").PerformClick();
            });
            UiHarness.Click(form, GROUP, (int)GroupMenuEnum.NEW);
        }

        private static string Groups(frmMain form)
        {
            string names = "";
            foreach (ListViewItem item in UiHarness.Get<ListView>(form, "lvGroup").Items)
            {
                // Selected items get a star, so "*Lamps," means the new group is the one shown.
                names += (item.Selected ? "*" : "") + item.Text + ",";
            }
            return names;
        }

        [Fact]
        public void NewSmartGroupListsTheProjectorsThatMeetItsConditions()
        {
            frmMain form = UiHarness.StartDiscovered();
            NewGroup(form, "Lamps", "Replace");
            // The new group comes after the default groups and is selected. Only PJ-0002 meets the
            // Replace condition, so the grid lists just that projector.
            Assert.EndsWith("Replace lamp,*Lamps,", Groups(form));
            Assert.Equal("PJ-0002", UiHarness.Select(form));
            form.Close();
        }

        [Fact]
        public void GroupSettingShowsItsMessagesForEmptyNameExistingNameAndEmptyConditionText()
        {
            frmMain form = UiHarness.StartDiscovered();
            string messages = "";
            UiHarness.OnDialog(dialog =>
            {
                TextBox name = UiHarness.Get<TextBox>(dialog, "txtGroupName");
                Button ok = UiHarness.Get<Button>(dialog, "btnOK");
                // A blank name, the default name All, and then a valid name with the location
                // condition on but no location text each bring one message. The messages are
                // collected in this order.
                foreach (string text in new[] { " ", "All", "Floor 2" })
                {
                    name.Text = text;
                    UiHarness.Get<CheckBox>(dialog, "ckbLocation").Checked = text == "Floor 2";
                    // Armed anew for each click, OnMessage ignores the group dialog already open
                    // and closes only the new message box.
                    Func<string> shown = UiHarness.OnMessage();
                    ok.PerformClick();
                    messages += shown() + "|";
                }
                // Once a location is given, the last click is accepted and the dialog closes.
                UiHarness.Get<TextBox>(dialog, "txtLocation").Text = "Second";
                ok.PerformClick();
            });
            UiHarness.Click(form, GROUP, (int)GroupMenuEnum.NEW);
            // Each entry is the caption, a newline, then the text. The newlines are turned into
            // spaces so that .* can match across entries.
            Assert.Matches("Enter a group name.*A group with this name already exists.*Enter a location.", messages.Replace("\n", " "));
            // The accepted location condition leaves PJ-0002 as the only projector listed.
            Assert.Equal("PJ-0002", UiHarness.Select(form));
            form.Close();
        }

        [Fact]
        public void EditFromTheContextMenuShowsTheGroupAndAppliesTheChange()
        {
            frmMain form = UiHarness.StartDiscovered();
            NewGroup(form, "Lamps", "Replace");
            string shownStatus = null;
            UiHarness.OnDialog(dialog =>
            {
                ComboBox lamp = UiHarness.Get<ComboBox>(dialog, "cmbLamp");
                // Records what the dialog showed when it opened, before it is changed: name, lamp
                // checkbox and lamp status.
                shownStatus = UiHarness.Get<TextBox>(dialog, "txtGroupName").Text + " " + UiHarness.Get<CheckBox>(dialog, "ckbLamp").Checked + " " + lamp.SelectedItem;
                UiHarness.Get<TextBox>(dialog, "txtGroupName").Text = "Lamp errors";
                lamp.SelectedItem = "Error";
                UiHarness.Get<Button>(dialog, "btnOK").PerformClick();
            });
            // NewGroup left the new group selected, so Edit acts on it.
            UiHarness.Get<ContextMenuStrip>(form, "ctxGroup").Items[(int)GroupCtxMenuEnum.EDIT].PerformClick();
            Assert.Equal("Lamps True Replace", shownStatus);
            Assert.EndsWith("*Lamp errors,", Groups(form));
            // With the lamp status changed to Error, PJ-0003 is the only match.
            Assert.Equal("PJ-0003", UiHarness.Select(form));
            form.Close();
        }

        [Fact]
        public void OnlyUserAndSmartGroupsCanBeEditedOrDeleted()
        {
            frmMain form = UiHarness.StartDiscovered();
            NewGroup(form, "Team");
            ToolStripMenuItem menu = UiHarness.Get<ToolStripMenuItem>(form, "mnuGroup");
            ContextMenuStrip context = UiHarness.Get<ContextMenuStrip>(form, "ctxGroup");
            // "In use" is a default group, so Edit and Delete must both be disabled. "Team" is a
            // user group, so both must be enabled.
            foreach (string group in new[] { "In use", "Team" })
            {
                UiHarness.SelectGroup(form, group);
                // Both menus are opened as a user would open them and are closed again before the
                // next group.
                menu.ShowDropDown();
                context.Show(form, 0, 0);
                bool editable = group == "Team";
                Assert.Equal(editable, menu.DropDownItems[(int)GroupMenuEnum.EDIT].Enabled);
                Assert.Equal(editable, menu.DropDownItems[(int)GroupMenuEnum.DELETE].Enabled);
                Assert.Equal(editable, context.Items[(int)GroupCtxMenuEnum.EDIT].Enabled);
                Assert.Equal(editable, context.Items[(int)GroupCtxMenuEnum.DELETE].Enabled);
                context.Close();
                menu.HideDropDown();
            }
            // Team is still selected after the loop, so this deletes it. The list then falls back
            // to All selected.
            context.Items[(int)GroupCtxMenuEnum.DELETE].PerformClick();
            Assert.Equal("*All,In use,Not in use,Disconnected,Error,Replace lamp,", Groups(form));
            form.Close();
        }

        [Fact]
        public void CopyAndMoveFillUserGroupsWhichAreSavedAtExit()
        {
            frmMain form = UiHarness.StartDiscovered();
            NewGroup(form, "Team A");
            NewGroup(form, "Team B");
            UiHarness.SelectGroup(form, "All");
            UiHarness.Select(form, "PJ-0001", "PJ-0002");
            // The trailing 0 picks the first target in the Copy submenu, which is Team A here.
            UiHarness.Click(form, (int)MainMenuEnum.PROJECTOR, (int)ProjectorMenuEnum.COPY, 0);
            UiHarness.SelectGroup(form, "Team A");
            UiHarness.Select(form, "PJ-0001");
            // Move lists the user groups but the current one.
            UiHarness.Click(form, (int)MainMenuEnum.PROJECTOR, (int)ProjectorMenuEnum.MOVE, 0);
            // PJ-0001 went to Team B, the only entry in Move's list, which leaves Team A with
            // PJ-0002.
            Assert.Equal("PJ-0002", UiHarness.Select(form));

            // Exit saves the groups. The test waits until the window is disposed before a new one
            // is started.
            UiHarness.Click(form, GROUP, (int)GroupMenuEnum.EXIT);
            Assert.True(UiHarness.WaitFor(() => form.IsDisposed));
            form = UiHarness.Start();
            UiHarness.SelectGroup(form, "Team A");
            Assert.Equal("PJ-0002", UiHarness.Select(form));
            UiHarness.SelectGroup(form, "Team B");
            Assert.Equal("PJ-0001", UiHarness.Select(form));
            form.Close();
            // Removes the saved lists so that later tests start without these groups.
            UiHarness.DeleteSavedFiles();
        }
    }
}
