using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DORLELIO.ProjectorManagerCommon;
using DORLELIO.ProjectorManagerUI;
using Xunit;

namespace DORLELIO.ProjectorManager.Tests
{
    /// <summary>
    /// Starts the main window as Program does and drives it as a user would.
    /// </summary>
    internal static class UiHarness
    {
        /// <summary>Starts with no saved lists and discovers the stand-in's three projectors.</summary>
        public static frmMain StartDiscovered()
        {
            // a failed test leaves its window open, holding the engine
            foreach (Form open in new List<Form>(Application.OpenForms.OfType<Form>()))
            {
                open.Close();
            }
            DeleteSavedFiles();
            frmMain form = Start();
            Click(form, (int)MainMenuEnum.VIEW, (int)ViewMenuEnum.DISCOVERY_PROJECTORS);
            // the grid fills while the discovery runs: wait for its end (the item enabled again)
            ToolStripItem discovery = Get<ToolStripMenuItem>(form, "mnuView").DropDownItems[(int)ViewMenuEnum.DISCOVERY_PROJECTORS];
            Assert.True(WaitFor(() => discovery.Enabled && Get<DataGridView>(form, "dgvProjector").Rows.Count == 3));
            return form;
        }

        /// <summary>Selects the group of that name in the group list (the list shows its projectors).</summary>
        public static void SelectGroup(frmMain form, string name)
        {
            foreach (ListViewItem item in Get<ListView>(form, "lvGroup").Items)
            {
                item.Selected = item.Text == name;
            }
            Pump(50);
        }

        /// <summary>Selects the grid rows of these projector IDs; returns the IDs listed, in grid order.</summary>
        public static string Select(frmMain form, params string[] ids)
        {
            string listed = "";
            foreach (DataGridViewRow row in Get<DataGridView>(form, "dgvProjector").Rows)
            {
                string id = (string)row.Cells[(int)ProjectorHeaderEnum.ID].Value;
                row.Selected = Array.IndexOf(ids, id) >= 0;
                listed += (listed.Length > 0 ? "," : "") + id;
            }
            return listed;
        }

        /// <summary>
        /// Closes the next dialog that opens over those open now (such as a message box over a dialog)
        /// and returns its caption and message (Mono's message box keeps it in msgbox_text).
        /// </summary>
        public static Func<string> OnMessage()
        {
            List<Form> open = new List<Form>();
            foreach (Form form in Application.OpenForms)
            {
                open.Add(form);
            }
            string shown = null;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form.Modal && form.Visible && !open.Contains(form))
                    {
                        timer.Stop();
                        FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                        shown = form.Text + "\n" + (text == null ? TextOf(form) : text.GetValue(form));
                        form.Close();
                        return;
                    }
                }
            };
            timer.Start();
            return delegate { return shown; };
        }

        /// <summary>The application settings Program.Main makes before the first window.</summary>
        static UiHarness()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
        }

        /// <summary>Folder of the saved lists (Application.CommonAppDataPath).</summary>
        public static string DataFolder
        {
            get { return Application.CommonAppDataPath; }
        }

        /// <summary>Plug-in folder data file that plays the projectors.</summary>
        public static string ProjectorFile
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "plugin", "StandInProjectors.txt"); }
        }

        /// <summary>Deletes the saved lists, so the program starts as on a new machine.</summary>
        public static void DeleteSavedFiles()
        {
            foreach (string file in Directory.GetFiles(DataFolder, "*.dat"))
            {
                File.Delete(file);
            }
        }

        /// <summary>
        /// Creates and shows the main window. The UI managers are per-process singletons holding
        /// the engine of the first window; a new window needs them afresh.
        /// </summary>
        public static frmMain Start()
        {
            foreach (Type type in new Type[] { typeof(UI_ProjectorManager), typeof(UI_GroupManager), typeof(UI_PluginManager), typeof(UI_ProjectorDiscovery), typeof(UI_HeaderListManager) })
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.NonPublic))
                {
                    if (field.FieldType == type)
                    {
                        field.SetValue(null, null);
                    }
                }
            }
            frmMain form = new frmMain();
            form.Show();
            Pump(200);
            return form;
        }

        /// <summary>A private field of the window (its controls).</summary>
        public static T Get<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>Runs the window's messages for a while.</summary>
        public static void Pump(int milliseconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>Runs the window's messages until the condition holds (false after the timeout).</summary>
        public static bool WaitFor(Func<bool> condition, int milliseconds = 30000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > milliseconds)
                {
                    return false;
                }
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }

        /// <summary>
        /// Handles the next dialog that opens (a modal form or a message box) with the given action.
        /// Returns the text the dialog showed, once it has been handled.
        /// </summary>
        public static Func<string> OnDialog(Action<Form> handle)
        {
            string shown = null;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form.Modal && form.Visible)
                    {
                        timer.Stop();
                        shown = form.Text + "\n" + TextOf(form);
                        handle(form);
                        return;
                    }
                }
            };
            timer.Start();
            return delegate { return shown; };
        }

        /// <summary>All texts of a form's controls.</summary>
        public static string TextOf(Control control)
        {
            string text = control.Text;
            foreach (Control child in control.Controls)
            {
                text += "\n" + TextOf(child);
            }
            return text;
        }

        /// <summary>Clicks a menu item given by its indexes (MainMenuEnum, then the item's).</summary>
        public static void Click(frmMain form, params int[] path)
        {
            MenuStrip menu = Get<MenuStrip>(form, "mnuMain");
            ToolStripMenuItem item = (ToolStripMenuItem)menu.Items[path[0]];
            for (int i = 1; i < path.Length; i++)
            {
                item.ShowDropDown();
                item = (ToolStripMenuItem)item.DropDownItems[path[i]];
            }
            item.PerformClick();
        }

        /// <summary>The message of a message box: Mono paints it, so no control holds it.</summary>
        public static string MessageOf(Form box)
        {
            FieldInfo field = box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            return field == null ? null : (string)field.GetValue(box);
        }
    }
}
