/*
 * xUnit tests that start the tray form in-process and reach its private fields and context menus
 * through reflection. They then check the registry and the XML files that the form leaves behind.
 * The constructor gives each test a fresh temporary working directory, and Dispose restores and
 * deletes it. The XML files a test writes with SerializationToolz before Start are therefore the
 * ones the form loads. A modal dialog is answered by calling Answer before the click that opens
 * it, because that click blocks until the dialog closes. Every test ends by clicking Exit.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DEVARK;
using EnvironmentVariable;
using Microsoft.Win32;
using MyRegistry;
using Xunit;

namespace DEVARK.Tests
{
    /// <summary>
    /// Drives DevarkFrm as Program starts it, from a temporary working directory that holds its XML files.
    /// The values land in the real registry (Mono's own on Linux) and are removed again by Exit.
    /// </summary>
    public class DevarkFrmTests : IDisposable
    {
        /// <summary>
        /// Binding that lets Field read the form's non-public instance fields.
        /// </summary>
        const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
        /// <summary>
        /// Key under the local machine hive where SystemVariable reads system-wide variables back.
        /// </summary>
        const String SystemEnvironment = @"SYSTEM\CurrentControlSet\Control\Session Manager\Environment";
        /// <summary>
        /// Field initializers run before the constructor body, so this holds the directory from
        /// before the switch, and Dispose can return to it.
        /// </summary>
        readonly String oldDirectory = Directory.GetCurrentDirectory();
        /// <summary>
        /// Random name under the temp path, so each test instance gets a directory of its own.
        /// </summary>
        readonly String directory = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public DevarkFrmTests()
        {
            Directory.CreateDirectory(directory);
            // The XML file names in the tests are relative, so they resolve here.
            Directory.SetCurrentDirectory(directory);
        }

        public void Dispose()
        {
            // Switched back before the recursive delete, so the process is not left in a directory
            // that no longer exists.
            Directory.SetCurrentDirectory(oldDirectory);
            Directory.Delete(directory, true);
        }

        static DevarkFrm Start()
        {
            // Show rather than Application.Run, so the test thread keeps control. The form then
            // handles messages only when the test pumps them or a modal loop runs.
            DevarkFrm frm = new DevarkFrm();
            frm.Show();
            return frm;
        }

        static T Field<T>(DevarkFrm frm, String name)
        {
            // An unknown name makes GetField return null, and GetValue then throws
            // NullReferenceException. A wrong T throws InvalidCastException.
            return (T)typeof(DevarkFrm).GetField(name, Private).GetValue(frm);
        }

        static void Click(DevarkFrm frm, String menu, String item)
        {
            // Matches items by their visible text and clicks every match. When nothing matches,
            // nothing happens, so a misspelt item shows up only as a later failed assertion.
            foreach (MenuItem menuItem in Field<ContextMenu>(frm, menu).MenuItems)
            {
                if (menuItem.Text == item)
                {
                    menuItem.PerformClick();
                }
            }
        }

        /// <summary>
        /// Answers the next modal dialog, once it is open, with the given step.
        /// </summary>
        static void Answer(Action<Form> step)
        {
            // A Forms timer, so Tick runs on the UI thread inside the modal loop that the
            // following click starts.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (sender, e) => {
                // The first open form that is not the tray form is taken as the dialog. Until one
                // opens, each tick finds none and the timer keeps firing.
                foreach (Form form in Application.OpenForms)
                {
                    if (!(form is DevarkFrm))
                    {
                        // Stopped before the step runs, so the same dialog is not answered a
                        // second time by a later tick.
                        timer.Stop();
                        step(form);
                        return;
                    }
                }
            };
            timer.Start();
        }

        static void Press(Form dialog, String button)
        {
            ((Button)dialog.Controls[button]).PerformClick();
        }

        static Object UserVariable(String name)
        {
            // CreateSubKey also works when the key is absent; GetValue returns null for a missing
            // variable.
            return Registry.CurrentUser.CreateSubKey("Environment").GetValue(name);
        }

        static Object SystemVariable(String name)
        {
            // Same check in the system-wide environment key.
            return Registry.LocalMachine.CreateSubKey(SystemEnvironment).GetValue(name);
        }

        [Fact]
        public void StartShowsTheWindowAndHidesItToTheTrayAfterOneSecond()
        {
            DevarkFrm frm = Start();
            // The window is expected to be visible right after Show.
            Assert.True(frm.Visible);
            DateTime end = DateTime.Now.AddSeconds(5);
            // Pumps messages so the form can hide itself. The 20 ms sleep keeps the loop from
            // spinning, and the five-second deadline stops a form that never hides from hanging
            // the test.
            while (frm.Visible && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.False(frm.Visible);
            // Once hidden, only the tray icon is expected to remain.
            Assert.True(Field<NotifyIcon>(frm, "notifyIcon1").Visible);
            Click(frm, "m_menu", "Exit");
            Assert.True(frm.IsDisposed);
        }

        [Fact]
        public void EnvironmentVariablesAreAppliedAtStartCommittedAndRemovedAtExit()
        {
            // One user and one system-wide variable, written before Start so that both are applied
            // on load.
            SerializationToolz.SerializationToolz.SerializeXML("EnvironmentVariables.xml", new List<myEnvironmentVariable> {
                new myEnvironmentVariable("DEVARK_TEST_REMOVED", "one", myEnvironmentVariable._VariableType.User),
                new myEnvironmentVariable("DEVARK_TEST_SYSTEM", "two", myEnvironmentVariable._VariableType.SystemWide) });
            DevarkFrm frm = Start();
            Assert.Equal("one", UserVariable("DEVARK_TEST_REMOVED"));
            Assert.Equal("two", SystemVariable("DEVARK_TEST_SYSTEM"));

            List<myEnvironmentVariable> variables = Field<List<myEnvironmentVariable>>(frm, "myEnvironmentVariables");
            // After RemoveAt(0), DEVARK_TEST_SYSTEM is the only entry, so index 0 on the next line
            // replaces it.
            variables.RemoveAt(0);
            variables[0] = new myEnvironmentVariable("DEVARK_TEST_SYSTEM", "updated", myEnvironmentVariable._VariableType.SystemWide);
            // Commit is expected to delete the removed variable, rewrite the changed one and save
            // the list.
            Click(frm, "l_menu", "Commit modifications");
            Assert.Null(UserVariable("DEVARK_TEST_REMOVED"));
            Assert.Equal("updated", SystemVariable("DEVARK_TEST_SYSTEM"));
            // The file read back must match the in-memory list item for item.
            Assert.Equal(variables, SerializationToolz.SerializationToolz.DeserializeXML<List<myEnvironmentVariable>>("EnvironmentVariables.xml"));

            Click(frm, "m_menu", "Exit");
            // Exit also removes the value that was committed.
            Assert.Null(SystemVariable("DEVARK_TEST_SYSTEM"));
        }

        [Fact]
        public void ExitWithUncommittedEditsSavesThemOnYesAndRemovesWhatWasApplied()
        {
            SerializationToolz.SerializationToolz.SerializeXML("EnvironmentVariables.xml", new List<myEnvironmentVariable> {
                new myEnvironmentVariable("DEVARK_TEST_APPLIED", "one", myEnvironmentVariable._VariableType.User) });
            DevarkFrm frm = Start();
            // Added only to the in-memory list, so at Exit the list differs from what was saved.
            Field<List<myEnvironmentVariable>>(frm, "myEnvironmentVariables").Add(
                new myEnvironmentVariable("DEVARK_TEST_UNCOMMITTED", "two", myEnvironmentVariable._VariableType.User));
            // Closes the save prompt with Yes by setting its DialogResult, which ends a modal
            // dialog.
            Answer(save => save.DialogResult = DialogResult.Yes);
            Click(frm, "m_menu", "Exit");
            Assert.True(frm.IsDisposed);
            // Two entries, the one loaded from the file and the one added, because Yes saved the
            // edits.
            Assert.Equal(2, SerializationToolz.SerializationToolz.DeserializeXML<List<myEnvironmentVariable>>("EnvironmentVariables.xml").Count);
            // Neither the applied nor the uncommitted variable remains in the user environment
            // after Exit.
            Assert.Null(UserVariable("DEVARK_TEST_APPLIED"));
            Assert.Null(UserVariable("DEVARK_TEST_UNCOMMITTED"));
        }

        [Fact]
        public void AddGivesANewVariableATypeAndACancelledUpdateKeepsTheRow()
        {
            SerializationToolz.SerializationToolz.SerializeXML("RegistryKeys.xml", new List<RegKey> {
                new RegKey(RegistryHive.CurrentUser, @"Software\DevarkTestCancel", "count", RegistryValueKind.DWord, "5") });
            DevarkFrm frm = Start();
            // Only name and value are typed, and the type combo is left as the dialog sets it. The
            // assertion below expects User.
            Answer(dialog => {
                dialog.Controls["tbVariableName"].Text = "DEVARK_TEST_ADDED";
                dialog.Controls["tbVariableValue"].Text = "one";
                Press(dialog, "btnOK");
            });
            Click(frm, "l_menu", "Add");
            List<myEnvironmentVariable> variables = Field<List<myEnvironmentVariable>>(frm, "myEnvironmentVariables");
            Assert.Equal(new[] { new myEnvironmentVariable("DEVARK_TEST_ADDED", "one", myEnvironmentVariable._VariableType.User) }, variables);

            // Update acts on the selected row, so row 0 is selected first.
            Field<ListView>(frm, "lvEnvironment").Items[0].Selected = true;
            Answer(dialog => Press(dialog, "btnCancel"));
            Click(frm, "l_menu", "Update");
            // Cancel must leave the row as it was.
            Assert.Equal("DEVARK_TEST_ADDED", variables[0].VariableName);

            // With the second tab selected, the same Add and Update items act on the registry
            // list.
            Field<TabControl>(frm, "tabCtrltype").SelectedIndex = 1;
            Field<ListView>(frm, "lvRegistry").Items[0].Selected = true;
            Answer(dialog => Press(dialog, "btnCancel"));
            Click(frm, "l_menu", "Update");
            List<RegKey> keys = Field<List<RegKey>>(frm, "myRegistryKeys");
            // The loaded key keeps its name after the cancelled Update.
            Assert.Equal("count", keys[0].KeyName);
            // Root and kind stay at the CurrentUser and String that the registry dialog's
            // constructor preselects.
            Answer(dialog => {
                dialog.Controls["tbKeyPath"].Text = @"Software\DevarkTestCancel";
                dialog.Controls["tbKeyName"].Text = "name";
                dialog.Controls["tbKeyValue"].Text = "two";
                Press(dialog, "btnOK");
            });
            Click(frm, "l_menu", "Add");
            // Index 1, because the new key is appended after the one loaded from the file.
            Assert.Equal(RegistryValueKind.String, keys[1].KeyType);

            // No discards the edits. Exit must still remove the applied value, and with it the
            // subkey that held only that value.
            Answer(save => save.DialogResult = DialogResult.No);
            Click(frm, "m_menu", "Exit");
            Assert.Null(Registry.CurrentUser.OpenSubKey(@"Software\DevarkTestCancel"));
        }

        [Fact]
        public void RegistryKeysAreAppliedWithTheirKindCommittedAndRemovedWithTheEmptiedSubkeyAtExit()
        {
            SerializationToolz.SerializationToolz.SerializeXML("RegistryKeys.xml", new List<RegKey> {
                new RegKey(RegistryHive.CurrentUser, @"Software\DevarkTest", "count", RegistryValueKind.DWord, "5") });
            DevarkFrm frm = Start();
            RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\DevarkTest");
            // The text "5" from the file is stored as the Int32 5 with kind DWord, so the RegKey's
            // kind decides the stored type.
            Assert.Equal(5, key.GetValue("count"));
            Assert.Equal(RegistryValueKind.DWord, key.GetValueKind("count"));

            List<RegKey> keys = Field<List<RegKey>>(frm, "myRegistryKeys");
            // 5000000000 exceeds Int32.MaxValue (2147483647), so only a QWord can hold it. It is
            // read back as the long 5000000000L.
            keys[0] = new RegKey(RegistryHive.CurrentUser, @"Software\DevarkTest", "big", RegistryValueKind.QWord, "5000000000");
            Click(frm, "l_menu", "Commit modifications");
            key = Registry.CurrentUser.OpenSubKey(@"Software\DevarkTest");
            // Committing the replaced entry removes the old value name.
            Assert.Null(key.GetValue("count"));
            Assert.Equal(5000000000L, key.GetValue("big"));
            // The saved file holds just the replacing entry.
            Assert.Single(SerializationToolz.SerializationToolz.DeserializeXML<List<RegKey>>("RegistryKeys.xml"));

            Click(frm, "m_menu", "Exit");
            // Exit removes the last value and then the emptied subkey.
            Assert.Null(Registry.CurrentUser.OpenSubKey(@"Software\DevarkTest"));
        }

        [Fact]
        public void ExitKeepsASubkeyThatStillHoldsOtherValues()
        {
            // A value that is not in the list, created before Start, keeps the subkey non-empty at
            // Exit.
            Registry.CurrentUser.CreateSubKey(@"Software\DevarkTestShared").SetValue("foreign", "kept");
            SerializationToolz.SerializationToolz.SerializeXML("RegistryKeys.xml", new List<RegKey> {
                new RegKey(RegistryHive.CurrentUser, @"Software\DevarkTestShared", "mine", RegistryValueKind.String, "x") });
            // The form applies "mine" on start and removes it again on Exit.
            Click(Start(), "m_menu", "Exit");

            RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\DevarkTestShared");
            // Only the foreign value is left, so Exit deleted its own value but kept the subkey.
            Assert.Equal(new[] { "foreign" }, key.GetValueNames());
            // The test removes the key itself, since Exit leaves it in place.
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\DevarkTestShared");
        }

        [Fact]
        public void ExitStoresTheWindowLayoutAndTheNextStartRestoresIt()
        {
            DevarkFrm frm = Start();
            // Size, location and a column width are changed on the live form before Exit stores
            // them.
            frm.Size = new Size(640, 480);
            frm.Location = new Point(12, 34);
            Field<ColumnHeader>(frm, "clnRegPath").Width = 222;
            Click(frm, "m_menu", "Exit");

            // A second form started afterwards has to come up with the stored layout.
            DevarkFrm next = Start();
            Assert.Equal(new Size(640, 480), next.Size);
            Assert.Equal(new Point(12, 34), next.Location);
            // The column width is restored as well, checked through the same reflected field.
            Assert.Equal(222, Field<ColumnHeader>(next, "clnRegPath").Width);
            Click(next, "m_menu", "Exit");
        }
    }
}
