/*
 * Keeps two lists of environment variables and two of registry values: a saved list that matches
 * what is written to the system and stored in XML, and a working list that the tray window's list
 * views edit. At startup the XML files fill the saved lists, the working lists are copied from
 * them, and every saved entry is written to the registry or environment. Commit removes the old
 * saved entries, serializes the working list, copies it into the saved list and writes that back.
 * On exit the user may save pending edits. All saved entries are then removed from the system, and
 * the window size, position and column widths go to the configuration file. Row i of each list
 * view must stay at index i of its working list, because remove and update index both by the
 * selected row.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace DEVARK
{
    public class DevarkFrm : Form
    {
        #region init main

        /// <summary>
        /// Set only by the tray Exit item. While it is false, MainFormFormClosing turns a user
        /// close into hiding the window, so the form really closes only after Exit or a Windows
        /// shutdown.
        /// </summary>
        bool isClosing = false;                        /// TO CLOSE FROM CLOSING                
        /// <summary>
        /// Tracks whether the window is meant to be hidden, so a tray double-click knows which way
        /// to toggle. It starts true because Timer1Tick hides the form about a second after load.
        /// </summary>
        bool isHidden = true;                          /// BOOL QUI INDIQUE QUELLE ACTION ON DOIT FAIRE LORSQUON CLIQUE SUR LE LYSTRAY

        //System saved Environment variables
        private System.Collections.Generic.List<EnvironmentVariable.myEnvironmentVariable> myEnvironmentVariablesSave;
        /// <summary>
        /// The list above holds the variables last applied to the system and stored in XML; this
        /// working list holds the edits shown in lvEnvironment. The two are separate List objects
        /// that share the same element objects, so an edit must replace an element rather than
        /// change it in place, or the saved list would change too and no change would be detected.
        /// </summary>
        private System.Collections.Generic.List<EnvironmentVariable.myEnvironmentVariable> myEnvironmentVariables;

        //saved registry keys
        private System.Collections.Generic.List<MyRegistry.RegKey> myRegistryKeysSave;
        /// <summary>
        /// Same pairing for registry values: the saved list above is what is written to the
        /// registry, and this one follows lvRegistry row by row.
        /// </summary>
        private System.Collections.Generic.List<MyRegistry.RegKey> myRegistryKeys;

        //application stuff
        private String Version = "V1.0.0";
        /// <summary>
        /// Relative names, so both XML files are read and written in the process's current
        /// directory.
        /// </summary>
        private String EnvironmentSerializationFileName = "EnvironmentVariables.xml";
        private String RegistrySerializationFileName = "RegistryKeys.xml";

        /// <summary>
        /// Tray icon menu with Show, Hide, Commit, About and Exit, built in the constructor.
        /// </summary>
        private ContextMenu m_menu;
        /// <summary>
        /// Add, Remove, Update and Commit menu shared by both list views; each handler picks its
        /// list from the selected tab.
        /// </summary>
        private ContextMenu l_menu;
        #endregion init main

        /////////////////////////////////////////////////////
        /////----------------USER CODE--------------------///
        /////////////////////////////////////////////////////
        #region userland

        #region menu actions
        protected void AddRow_Click(Object sender , EventArgs e)
        {
            // Only the tab's list view and working list change here; nothing reaches the system or
            // the XML file until Commit or a save on exit.
            if (tabCtrltype.SelectedTab == tabEnvironment)
            {
                EnvironmentVariable.frmAddEnvironmentVariable frm = new EnvironmentVariable.frmAddEnvironmentVariable();
                frm.ShowDialog();
                // ShowDialog blocks until the dialog hides itself. Cancel empties the fields, so
                // an empty name or value means no row is added.
                if (frm.GetTheName() != "" && frm.GetTheValue() != "")
                {
                    ListViewItem item = new ListViewItem(frm.GetTheName());                    
                    item.SubItems.Add(frm.GetTheValue());
                    item.SubItems.Add(frm.GetTheType() + "");
                    // The row and the new entry are both appended at the end, keeping list view
                    // row i and list index i paired.
                    lvEnvironment.Items.Add(item);
                    myEnvironmentVariables.Add(new EnvironmentVariable.myEnvironmentVariable(frm.GetTheName(), frm.GetTheValue(), frm.GetTheType()));
                }
            }
            else if (tabCtrltype.SelectedTab == tabRegistry)
            {
                MyRegistry.frmAddRegistryKey frm = new MyRegistry.frmAddRegistryKey();
                frm.ShowDialog();
                // A registry entry also needs a path. Any of the three being empty skips the add,
                // which is also how a cancelled dialog is detected.
                if ((frm.GetTheName() != "") && (frm.GetTheValue() != "") && (frm.GetThePath() != ""))
                {
                    MyRegistry.RegKey rKey = new MyRegistry.RegKey(frm.GetTheRoot(), frm.GetThePath(), frm.GetTheName(), frm.GetTheType(), frm.GetTheValue());

                    // Sub-items follow the column order Root, Path, Name, Type, Value set in
                    // InitializeComponent.
                    ListViewItem item = new ListViewItem(rKey.KeyRoot + "");
                    item.SubItems.Add(rKey.keyPath);
                    item.SubItems.Add(rKey.KeyName);
                    item.SubItems.Add(rKey.KeyType + "");
                    item.SubItems.Add(rKey.KeyValue.ToString());
                    lvRegistry.Items.Add(item);
                    myRegistryKeys.Add(rKey);
                }
            }           

        }

        /// <summary>
        /// Deletes the selected row of the current tab from both the list view and the working
        /// list; with nothing selected it does nothing.
        /// </summary>
        protected void RemoveRow_Click(Object sender, EventArgs e)
        {
            if (tabCtrltype.SelectedTab == tabEnvironment)
            {
                int index = 0;
                if (lvEnvironment.SelectedItems.Count > 0)
                {
                    // MultiSelect is off, so the first selected index is the only one. The same
                    // index removes the row and its list entry, so the pairing holds for the rows
                    // after it.
                    index = lvEnvironment.SelectedIndices[0];
                    lvEnvironment.Items.RemoveAt(index);
                    myEnvironmentVariables.RemoveAt(index);
                }
            }
            else if (tabCtrltype.SelectedTab == tabRegistry)
            {
                int index = 0;
                if (lvRegistry.SelectedItems.Count > 0)
                {
                    index = lvRegistry.SelectedIndices[0];
                    lvRegistry.Items.RemoveAt(index);
                    myRegistryKeys.RemoveAt(index);
                }
            }
        }

        /// <summary>
        /// Opens the edit dialog on the selected row and, unless it is cancelled, swaps in the
        /// edited entry at the same index in both the view and the working list.
        /// </summary>
        protected void UpdateRow_Click(Object sender, EventArgs e)
        {
            if (tabCtrltype.SelectedTab == tabEnvironment)
            {
                int index = 0;
                if (lvEnvironment.SelectedItems.Count > 0)
                {
                    index = lvEnvironment.SelectedIndices[0];
                    // The dialog is prefilled from the working entry at the same index as the
                    // selected row.
                    EnvironmentVariable.frmAddEnvironmentVariable frm = new EnvironmentVariable.frmAddEnvironmentVariable(myEnvironmentVariables[index]);
                    frm.ShowDialog();
                    // Cancel clears the fields, as in Add, and then the row is left as it was.
                    if (frm.GetTheName() == "" || frm.GetTheValue() == "")
                        return;
                    ListViewItem item = new ListViewItem(frm.GetTheName());                    
                    item.SubItems.Add(frm.GetTheValue());
                    item.SubItems.Add(frm.GetTheType() + "");
                    // The row and the list entry are both replaced by new objects. Replacing
                    // rather than editing the shared element leaves the saved list's object
                    // untouched, so isEnvironmentListChanged sees the difference.
                    lvEnvironment.Items[index] = item;
                    lvEnvironment.Refresh();
                    myEnvironmentVariables[index] = new EnvironmentVariable.myEnvironmentVariable(frm.GetTheName(), frm.GetTheValue(), frm.GetTheType());
                    
                }
            }
            else if (tabCtrltype.SelectedTab == tabRegistry)
            {
                int index = 0;
                if (lvRegistry.SelectedItems.Count > 0)
                {
                    index = lvRegistry.SelectedIndices[0];
                    MyRegistry.frmAddRegistryKey frm = new MyRegistry.frmAddRegistryKey(myRegistryKeys[index]);
                    frm.ShowDialog();
                    if ((frm.GetTheName() == "") || (frm.GetTheValue() == "") || (frm.GetThePath() == ""))
                        return;
                    MyRegistry.RegKey rKey = new MyRegistry.RegKey(frm.GetTheRoot(), frm.GetThePath(), frm.GetTheName(), frm.GetTheType(), frm.GetTheValue());

                    ListViewItem item = new ListViewItem(rKey.KeyRoot + "");
                    item.SubItems.Add(rKey.keyPath);
                    item.SubItems.Add(rKey.KeyName);
                    item.SubItems.Add(rKey.KeyType + "");
                    item.SubItems.Add(rKey.KeyValue.ToString());
                    lvRegistry.Items[index] = item;
                    lvRegistry.Refresh();
                    // A new RegKey takes the old one's place for the same reason as on the
                    // environment tab: the saved list still refers to the old object.
                    myRegistryKeys[index] = rKey;
                }
            }           

        }
        /// <summary>
        /// Applies the working list of whichever list has pending changes, with the environment
        /// list checked first.
        /// </summary>
        protected void Commit_Click(Object sender, EventArgs e)
        {
            // vérifie si il y a eu des changements dans la liste de variables d'environnements , si oui , maj du registre
            if (isEnvironmentListChanged())            
            {
                // The previously applied entries are removed first, read from the saved list, so a
                // deleted or renamed variable does not stay in the registry.
                UnloadEnvironmentVariables();
                SerializationToolz.SerializationToolz.SerializeXML<List<EnvironmentVariable.myEnvironmentVariable>>(EnvironmentSerializationFileName, myEnvironmentVariables);
                // The saved list must take the new contents before LoadEnvironmentVariables runs,
                // because that method writes and redisplays whatever the saved list holds.
                myEnvironmentVariablesSave = new List<EnvironmentVariable.myEnvironmentVariable>(myEnvironmentVariables);

                LoadEnvironmentVariables();
            }
            else if (isRegistryListChanged())
            {
                // Registry values follow the same order: remove the old ones, write the XML, copy
                // the working list into the saved one, then apply it.
                UnloadRegistryKeys();
                SerializationToolz.SerializationToolz.SerializeXML<List<MyRegistry.RegKey>>(RegistrySerializationFileName, myRegistryKeys);
                myRegistryKeysSave = new List<MyRegistry.RegKey>(myRegistryKeys);
                LoadRegistryKeys();
            }
        }
        protected void About_Click(Object sender, EventArgs e)
        {
            // The About dialog receives the Version string from the field above.
            frmAbout frm = new frmAbout(Version);
            frm.ShowDialog();
        }
        #endregion menu actions

        #region tray actions 
        private void Exit_Click(Object sender, EventArgs e)
        {
            // This must be set before Close, or MainFormFormClosing would cancel the close and
            // only hide the window.
            isClosing = true;
            this.Close();  
        }
        private void Hide_Click(Object sender, EventArgs e)
        {
            this.isHidden = true;
            HideWindow();
        }
        private void Show_Click(Object sender, EventArgs e)
        {
            this.isHidden = false;
            ShowWindow();
        }
        private void NotifyIcon1DoubleClick(object sender, EventArgs e)
        {
            // Flips the stored state and acts on the new value: a hidden window is shown and a
            // shown one is hidden.
            this.isHidden = !this.isHidden;
            if (this.isHidden)
            {
                HideWindow();
            }
            else
            {
                ShowWindow();
            }
        }
        private void HideWindow()
        {
            // Pending edits only produce a reminder. The window hides either way, and the edits
            // stay in the working lists.
            if (isEnvironmentListChanged() || isRegistryListChanged())
            {
                System.Windows.Forms.MessageBox.Show("You did changes, please commit.");
                this.Hide();
            }
            else
            {
                this.Hide();
            }
        }
        private void ShowWindow()
        {
            this.Show();
        }
        #endregion tray action

        #region load / unload functions
        //event de fermeture
        private void MainFormFormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // On Windows shutdown the close is never cancelled and no save prompt appears. The
            // applied entries are still removed and the layout is still stored below.
            if (e.CloseReason != CloseReason.WindowsShutDown)
            {
                // A close that did not come from Exit, such as the title bar button, becomes a
                // hide.
                if (!isClosing)
                {
                    //annule la fermeture et minimise l'application
                    this.isHidden = true;                
                    HideWindow();
                    e.Cancel = true;
                    return;
                }

                // vérifie si il y a eu des changements dans la liste de variables d'environnements , si oui , maj du registre
                if (isEnvironmentListChanged() || isRegistryListChanged())
                {
                    // Yes writes both working lists to XML even if only one changed; No leaves the
                    // files as they were. In both cases the saved entries are removed from the
                    // system next.
                    DialogResult res = System.Windows.Forms.MessageBox.Show("Do you want to save the variables ?", "Save", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
                    if (res == DialogResult.Yes)
                    {
                        SerializationToolz.SerializationToolz.SerializeXML<List<EnvironmentVariable.myEnvironmentVariable>>(EnvironmentSerializationFileName, myEnvironmentVariables);
                        SerializationToolz.SerializationToolz.SerializeXML<List<MyRegistry.RegKey>>(RegistrySerializationFileName, myRegistryKeys);
                    }
                }
            }
            // Every entry in the saved lists is taken off the system when the form closes, so the
            // entries stay applied only while the application runs.
            UnloadEnvironmentVariables();
            UnloadRegistryKeys();

            Point p = this.Location ;
            Size s = this.Size ;

            // When the window is minimized or maximized, RestoreBounds gives its normal size and
            // position, so the next start uses those rather than the maximized or minimized
            // bounds.
            if ( this.WindowState != FormWindowState.Normal )
            {
                p = this.RestoreBounds.Location ;
                s = this.RestoreBounds.Size ;
            }

            // The values are stored as strings; MainFormLoad reads them back as int, passing 500,
            // 400, 0 and 0 as the last argument.
            ConfigurationFile.ConfigFileoperations.SetConfig("WinWidth", s.Width.ToString());
            ConfigurationFile.ConfigFileoperations.SetConfig("WinHeight", s.Height.ToString());
            ConfigurationFile.ConfigFileoperations.SetConfig("WinPosX", p.X.ToString());
            ConfigurationFile.ConfigFileoperations.SetConfig("WinPosY", p.Y.ToString());

            // Each column's Tag string is its configuration key, so every column needs a Tag or
            // ToString throws here.
            foreach (ColumnHeader h in lvEnvironment.Columns)
            {
                ConfigurationFile.ConfigFileoperations.SetConfig(h.Tag.ToString(), h.Width.ToString());
            }
            foreach (ColumnHeader h in lvRegistry.Columns)
            {
                ConfigurationFile.ConfigFileoperations.SetConfig(h.Tag.ToString(), h.Width.ToString());
            }
        }
        private void Timer1Tick(object sender, EventArgs e)
        {
            // This runs once, because the timer is started in MainFormLoad and disabled here.
            // About a second after loading, the form leaves the taskbar and hides, so only the
            // tray icon remains.
            ShowInTaskbar = false;
            Hide();
            timer1.Enabled = false;
        }
        private void MainFormLoad(object sender, EventArgs e)
        {
            // The Windows Forms timer ticks on the UI thread, so the hide can only happen after
            // this handler and its loading dialogs have finished.
            timer1.Enabled = true;
            notifyIcon1.Text = "Loading";

            #region EnvironmentVariable
            // With no XML file, the saved and working lists stay the empty lists from the
            // constructor and nothing is applied.
            if (File.Exists(EnvironmentSerializationFileName))
            {
                myEnvironmentVariablesSave = SerializationToolz.SerializationToolz.DeserializeXML<List<EnvironmentVariable.myEnvironmentVariable>>(EnvironmentSerializationFileName);
                // The working list starts as a copy of the saved one, so no change is reported
                // until the user edits.
                myEnvironmentVariables = new List<EnvironmentVariable.myEnvironmentVariable>(myEnvironmentVariablesSave);
                LoadEnvironmentVariables();
            }
            #endregion EnvironmentVariable

            #region RegistryKeys
            if (File.Exists(RegistrySerializationFileName))
            {
                myRegistryKeysSave = SerializationToolz.SerializationToolz.DeserializeXML<List<MyRegistry.RegKey>>(RegistrySerializationFileName);
                myRegistryKeys = new List<MyRegistry.RegKey>(myRegistryKeysSave);
                LoadRegistryKeys();
            }
            #endregion RegistryKeys
            notifyIcon1.Text = "Dynamic Environment Variable And Registry Keys";


            this.Width = (int)ConfigurationFile.ConfigFileoperations.GetConfig("WinWidth", this.Width.GetType(), "500");
            this.Height = (int)ConfigurationFile.ConfigFileoperations.GetConfig("WinHeight", this.Width.GetType(), "400");
            int x = (int)ConfigurationFile.ConfigFileoperations.GetConfig("WinPosX", this.Width.GetType(), "0");
            int y = (int)ConfigurationFile.ConfigFileoperations.GetConfig("WinPosY", this.Width.GetType(), "0");
            // StartPosition is Manual, so this location, read back from the values stored at
            // close, is used as given.
            this.Location = new Point(x, y);
            foreach (ColumnHeader h in lvEnvironment.Columns)
            {
                // A result of -1, the value passed as the last argument, leaves the designer width
                // in place.
                int newSize = (int)ConfigurationFile.ConfigFileoperations.GetConfig(h.Tag.ToString(), h.Width.GetType(), "-1");
                if ( newSize != -1 )
                     h.Width  = newSize;
            }
            foreach (ColumnHeader h in lvRegistry.Columns)
            {
                int newSize = (int)ConfigurationFile.ConfigFileoperations.GetConfig(h.Tag.ToString(), h.Width.GetType(), "-1");
                if (newSize != -1)
                    h.Width = newSize;
            }
        }
        
        #endregion load / unload functions
        
        #region environment functions

        private void LoadEnvironmentVariables()
        {
            //Environment stuff
            MyDialogBox msgbox = new MyDialogBox("Environment variable Loading");
            msgbox.Show();
            msgbox.Refresh();
            // The view is rebuilt from the saved list, which at startup and after Commit has the
            // same contents as the working list, so row indexes line up again.
            lvEnvironment.Items.Clear();
            foreach (EnvironmentVariable.myEnvironmentVariable envVar in myEnvironmentVariablesSave)
            {
                ListViewItem item = new ListViewItem(envVar.VariableName);                
                item.SubItems.Add(envVar.VariableValue);
                item.SubItems.Add(envVar.VariableType + "");
                lvEnvironment.Items.Add(item);
                // Each variable is written to the registry as it is listed.
                EnvironmentVariable.EnvironmentOperations.AddEnvironmentVariable(envVar);
            }
            // One broadcast after all the writes tells running programs that the environment
            // changed.
            EnvironmentVariable.EnvironmentOperations.broadcastmessage();
            msgbox.Close();
        }

        private void UnloadEnvironmentVariables()
        {
            //Environment stuff
            MyDialogBox msgbox = new MyDialogBox("Environment variable Unloading");
            msgbox.Show();
            msgbox.Refresh();
            // This removes what the saved list says was applied, not the working list, which may
            // hold edits that were never applied.
            foreach (EnvironmentVariable.myEnvironmentVariable envVar in myEnvironmentVariablesSave)
            {
                EnvironmentVariable.EnvironmentOperations.RemoveEnvironmentVariable(envVar);
            }
            EnvironmentVariable.EnvironmentOperations.broadcastmessage();
            msgbox.Close();
        }

        /// <summary>
        /// Reports a change when the counts differ or any position holds an unequal entry, so the
        /// order matters and swapping two rows counts as a change. For example, saved [A, B] and
        /// working [A, B2], where B2 has a different value, have equal counts and then differ at i
        /// = 1, so the result is true.
        /// </summary>
        private bool isEnvironmentListChanged()
        {
            if (myEnvironmentVariablesSave.Count != myEnvironmentVariables.Count)
            {
                return true;
            }
            for (int i = 0; i < myEnvironmentVariablesSave.Count; i++)
            {
                if (!myEnvironmentVariablesSave[i].Equals(myEnvironmentVariables[i]))
                {
                    return true;
                }
            }
            return false;
        }

        private void RefreshEnvironmentListViewFromVariables()
        {
            lvEnvironment.Items.Clear();
            foreach (EnvironmentVariable.myEnvironmentVariable envVar in myEnvironmentVariablesSave)
            {
                ListViewItem item = new ListViewItem(envVar.VariableName);                
                item.SubItems.Add(envVar.VariableValue);
                item.SubItems.Add(envVar.VariableType + "");
                lvEnvironment.Items.Add(item);
            }
        }
        #endregion

        #region registry functions
        private void LoadRegistryKeys()
        {
            MyDialogBox msgbox = new MyDialogBox("Registry Keys Loading");
            msgbox.Show();
            msgbox.Refresh();
            lvRegistry.Items.Clear();
            // Like the environment load, this rebuilds the view from the saved list and writes
            // each entry to the system.
            foreach (MyRegistry.RegKey rKey in myRegistryKeysSave)
            {
                rKey.UpdateValue ( ) ;
                ListViewItem item = new ListViewItem(rKey.KeyRoot + "");
                item.SubItems.Add(rKey.keyPath);
                item.SubItems.Add(rKey.KeyName);
                item.SubItems.Add(rKey.KeyType + "");
                item.SubItems.Add(rKey.KeyValue.ToString());
                lvRegistry.Items.Add(item);
                // The value is written after its row is added, and the row shows KeyValue as it
                // stands after UpdateValue.
                MyRegistry.RegistryOperations.AddValue ( rKey ) ;
            }
            // Blocks the UI thread for one second, which keeps the progress dialog on screen at
            // least that long.
            Thread.Sleep(1000);
            msgbox.Close();
        }

        private void UnloadRegistryKeys()
        {
            MyDialogBox msgbox = new MyDialogBox("Registry Keys Unloading");
            msgbox.Show();
            msgbox.Refresh();
            foreach (MyRegistry.RegKey rKey in myRegistryKeysSave)
            {
                MyRegistry.RegistryOperations.RemoveValue(rKey);
                // After its value is removed, a subkey left with no values is deleted too, so an
                // emptied subkey does not remain.
                if (MyRegistry.RegistryOperations.CountValues(rKey) == 0)
                {
                    MyRegistry.RegistryOperations.RemoveSubKey(rKey);
                }
            }
            Thread.Sleep(1000);
            msgbox.Close();
        }

        private bool isRegistryListChanged()
        {
            // Same rule as isEnvironmentListChanged; whether two entries are equal is decided by
            // RegKey.Equals.
            if (myRegistryKeysSave.Count != myRegistryKeys.Count)
            {
                return true;
            }
            for (int i = 0; i < myRegistryKeysSave.Count; i++)
            {
                if (!myRegistryKeysSave[i].Equals(myRegistryKeys[i]))
                {
                    return true;
                }
            }
            return false;
        }

        private void RefreshRegistryListViewFromVariables()
        {
            lvRegistry.Items.Clear();
            foreach (MyRegistry.RegKey rKey in myRegistryKeysSave)
            {
                ListViewItem item = new ListViewItem(rKey.KeyRoot + "");
                item.SubItems.Add(rKey.keyPath);
                item.SubItems.Add(rKey.KeyName);
                item.SubItems.Add(rKey.KeyType + "");
                item.SubItems.Add(rKey.KeyValue.ToString());
                lvRegistry.Items.Add(item);
            }
        }
        #endregion

        /////////////////////////////////////////////////////            END OF THE USER CODE             ///
        /////////////////////////////////////////////////////
        #endregion userland

        #region ctor / dtor

        public DevarkFrm()
        {
            // The controls must exist before the menus are attached to notifyIcon1 and to the list
            // views below.
            InitializeComponent();            
            m_menu = new ContextMenu();
            m_menu.MenuItems.Add(0, new MenuItem("Show", new System.EventHandler(Show_Click)));
            m_menu.MenuItems.Add(1, new MenuItem("Hide", new System.EventHandler(Hide_Click)));
            m_menu.MenuItems.Add(2, new MenuItem("-"));
            m_menu.MenuItems.Add(3, new MenuItem("Commit modifications", new System.EventHandler(Commit_Click)));
            m_menu.MenuItems.Add(4, new MenuItem("-"));
            m_menu.MenuItems.Add(5, new MenuItem("About", new System.EventHandler(About_Click)));
            m_menu.MenuItems.Add(6, new MenuItem("-"));
            m_menu.MenuItems.Add(7, new MenuItem("Exit", new System.EventHandler(Exit_Click)));

            notifyIcon1.ContextMenu = m_menu;


            l_menu = new ContextMenu();
            l_menu.MenuItems.Add(0, new MenuItem("Add", new System.EventHandler(AddRow_Click)));
            l_menu.MenuItems.Add(1, new MenuItem("Remove", new System.EventHandler(RemoveRow_Click)));
            l_menu.MenuItems.Add(2, new MenuItem("Update", new System.EventHandler(UpdateRow_Click)));
            l_menu.MenuItems.Add(3, new MenuItem("-"));
            l_menu.MenuItems.Add(4, new MenuItem("Commit modifications", new System.EventHandler(Commit_Click)));
            notifyIcon1.ContextMenu = m_menu;

            // These empty lists keep the change checks, Commit and the unloads on close working
            // when MainFormLoad finds no XML file.
            myEnvironmentVariablesSave = new List<EnvironmentVariable.myEnvironmentVariable>();
            myEnvironmentVariables = new List<EnvironmentVariable.myEnvironmentVariable>();
            lvEnvironment.ContextMenu = l_menu;

            myRegistryKeysSave = new List<MyRegistry.RegKey>();
            myRegistryKeys = new List<MyRegistry.RegKey>();
            lvRegistry.ContextMenu = l_menu;
        }


        protected override void Dispose ( bool disposing )
        {
            if ( disposing )
            {
                if ( components != null )
                {
                    components.Dispose ( ) ;
                }
                // notifyIcon1 is disposed explicitly as well as through components, so the tray
                // icon goes away with the form.
                notifyIcon1.Dispose ( ) ;
            }
            base.Dispose ( disposing ) ;
        }
        #endregion ctor / dtor

        #region Windows Forms Designer generated code

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ColumnHeader clnRegValue;
        private System.Windows.Forms.ColumnHeader clnRegType;
        private System.Windows.Forms.ColumnHeader clnRegName;
        private System.Windows.Forms.ColumnHeader clnRegPath;
        private System.Windows.Forms.ColumnHeader clnRegRoot;
        private System.Windows.Forms.ListView lvRegistry;
        private System.Windows.Forms.TabPage tabRegistry;
        private System.Windows.Forms.TabPage tabEnvironment;
        private System.Windows.Forms.TabControl tabCtrltype;
        private System.Windows.Forms.ColumnHeader clnEnvType;
        private System.Windows.Forms.ColumnHeader clnEnvValue;
        private System.Windows.Forms.ColumnHeader clnEnvName;
        private System.Windows.Forms.ListView lvEnvironment;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.NotifyIcon notifyIcon1;

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent ( )
        {
            this.components = new System.ComponentModel.Container ( ) ;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DevarkFrm));
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tabCtrltype = new System.Windows.Forms.TabControl();
            this.tabEnvironment = new System.Windows.Forms.TabPage();
            this.lvEnvironment = new System.Windows.Forms.ListView();
            this.clnEnvName = new System.Windows.Forms.ColumnHeader();
            this.clnEnvValue = new System.Windows.Forms.ColumnHeader();
            this.clnEnvType = new System.Windows.Forms.ColumnHeader();
            this.tabRegistry = new System.Windows.Forms.TabPage();
            this.lvRegistry = new System.Windows.Forms.ListView();
            this.clnRegRoot = new System.Windows.Forms.ColumnHeader();
            this.clnRegPath = new System.Windows.Forms.ColumnHeader();
            this.clnRegName = new System.Windows.Forms.ColumnHeader();
            this.clnRegType = new System.Windows.Forms.ColumnHeader();
            this.clnRegValue = new System.Windows.Forms.ColumnHeader();
            this.tabCtrltype.SuspendLayout();
            this.tabEnvironment.SuspendLayout();
            this.tabRegistry.SuspendLayout();
            this.SuspendLayout();
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.BalloonTipText = "coucou";
            this.notifyIcon1.BalloonTipTitle = "Title";
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "Dynamic Environment Variable And Registry Keys";
            // The icon is visible from the start, because the form itself is hidden shortly after
            // load.
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.DoubleClick += new System.EventHandler(this.NotifyIcon1DoubleClick);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            // The interval set above is 1000 ms, and Timer1Tick hides the form on the first tick.
            this.timer1.Tick += new System.EventHandler(this.Timer1Tick);
            // 
            // tabCtrltype
            // 
            this.tabCtrltype.Controls.Add(this.tabEnvironment);
            this.tabCtrltype.Controls.Add(this.tabRegistry);
            this.tabCtrltype.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabCtrltype.Location = new System.Drawing.Point(0, 0);
            this.tabCtrltype.Name = "tabCtrltype";
            this.tabCtrltype.SelectedIndex = 0;
            this.tabCtrltype.Size = new System.Drawing.Size(392, 166);
            this.tabCtrltype.TabIndex = 2;
            // 
            // tabEnvironment
            // 
            this.tabEnvironment.Controls.Add(this.lvEnvironment);
            this.tabEnvironment.Location = new System.Drawing.Point(4, 22);
            this.tabEnvironment.Name = "tabEnvironment";
            this.tabEnvironment.Padding = new System.Windows.Forms.Padding(3);
            this.tabEnvironment.Size = new System.Drawing.Size(384, 140);
            this.tabEnvironment.TabIndex = 0;
            this.tabEnvironment.Text = "Environment Variables";
            this.tabEnvironment.UseVisualStyleBackColor = true;
            // 
            // lvEnvironment
            // 
            this.lvEnvironment.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clnEnvName,
            this.clnEnvValue,
            this.clnEnvType});
            this.lvEnvironment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvEnvironment.FullRowSelect = true;
            this.lvEnvironment.GridLines = true;
            this.lvEnvironment.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvEnvironment.Location = new System.Drawing.Point(3, 3);
            // Single selection only, which RemoveRow_Click and UpdateRow_Click rely on when they
            // read SelectedIndices[0].
            this.lvEnvironment.MultiSelect = false;
            this.lvEnvironment.Name = "lvEnvironment";
            this.lvEnvironment.Size = new System.Drawing.Size(378, 134);
            this.lvEnvironment.TabIndex = 2;
            this.lvEnvironment.UseCompatibleStateImageBehavior = false;
            this.lvEnvironment.View = System.Windows.Forms.View.Details;
            // 
            // clnEnvName
            // 
            this.clnEnvName.Tag = "clnEnvName";
            // The Tag set just above is the configuration key under which this column's width is
            // stored and restored.
            this.clnEnvName.Text = "Name";
            this.clnEnvName.Width = 121;
            // 
            // clnEnvValue
            // 
            this.clnEnvValue.Tag = "clnEnvValue";
            this.clnEnvValue.Text = "Value";
            this.clnEnvValue.Width = 180;
            // 
            // clnEnvType
            // 
            this.clnEnvType.Tag = "clnEnvType";
            this.clnEnvType.Text = "Type";
            this.clnEnvType.Width = 72;
            // 
            // tabRegistry
            // 
            this.tabRegistry.Controls.Add(this.lvRegistry);
            this.tabRegistry.Location = new System.Drawing.Point(4, 22);
            this.tabRegistry.Name = "tabRegistry";
            this.tabRegistry.Padding = new System.Windows.Forms.Padding(3);
            this.tabRegistry.Size = new System.Drawing.Size(384, 140);
            this.tabRegistry.TabIndex = 1;
            this.tabRegistry.Text = "Registry Keys";
            this.tabRegistry.UseVisualStyleBackColor = true;
            // 
            // lvRegistry
            // 
            this.lvRegistry.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clnRegRoot,
            this.clnRegPath,
            this.clnRegName,
            this.clnRegType,
            this.clnRegValue});
            this.lvRegistry.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvRegistry.FullRowSelect = true;
            this.lvRegistry.GridLines = true;
            this.lvRegistry.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvRegistry.Location = new System.Drawing.Point(3, 3);
            this.lvRegistry.MultiSelect = false;
            this.lvRegistry.Name = "lvRegistry";
            this.lvRegistry.Size = new System.Drawing.Size(378, 134);
            this.lvRegistry.TabIndex = 3;
            this.lvRegistry.UseCompatibleStateImageBehavior = false;
            this.lvRegistry.View = System.Windows.Forms.View.Details;
            // 
            // clnRegRoot
            // 
            this.clnRegRoot.Tag = "clnRegRoot";
            this.clnRegRoot.Text = "Root";
            this.clnRegRoot.Width = 71;
            // 
            // clnRegPath
            // 
            this.clnRegPath.Tag = "clnRegPath";
            this.clnRegPath.Text = "Path";
            this.clnRegPath.Width = 93;
            // 
            // clnRegName
            // 
            this.clnRegName.Tag = "clnRegName";
            this.clnRegName.Text = "Name";
            this.clnRegName.Width = 55;
            // 
            // clnRegType
            // 
            this.clnRegType.Tag = "clnRegType";
            this.clnRegType.Text = "type";
            this.clnRegType.Width = 54;
            // 
            // clnRegValue
            // 
            this.clnRegValue.Tag = "clnRegValue";
            this.clnRegValue.Text = "Value";
            this.clnRegValue.Width = 101;
            // 
            // DevarkFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(392, 166);
            this.Controls.Add(this.tabCtrltype);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            // This minimum also limits any smaller stored width or height applied in MainFormLoad.
            this.MinimumSize = new System.Drawing.Size(400, 200);
            this.Name = "DevarkFrm";
            this.Opacity = 0.8D;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            // A manual start position lets the Location read from the configuration file take
            // effect.
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Dynamic Environment Variables And Registry Keys";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.MainFormLoad);
            // MainFormFormClosing decides between hiding the window and really closing.
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainFormFormClosing);
            this.tabCtrltype.ResumeLayout(false);
            this.tabEnvironment.ResumeLayout(false);
            this.tabRegistry.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
    #endregion

}
