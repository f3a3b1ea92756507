using Microsoft.Win32;
using System;
using System.Windows.Forms;

namespace MyRegistry
{
    public partial class frmAddRegistryKey : Form
    {
        public frmAddRegistryKey()
        {
            InitializeComponent();
            cbKeyRoot.Items.AddRange(new Object[] { RegistryHive.CurrentUser, RegistryHive.LocalMachine, RegistryHive.ClassesRoot, RegistryHive.Users, RegistryHive.CurrentConfig });
            // Only the kinds that one text box can hold.
            cbKeyType.Items.AddRange(new Object[] { RegistryValueKind.String, RegistryValueKind.ExpandString, RegistryValueKind.DWord, RegistryValueKind.QWord });
            // A new value starts as CurrentUser and String, so OK never leaves root or kind empty.
            cbKeyRoot.SelectedIndex = 0;
            cbKeyType.SelectedIndex = 0;
        }

        public frmAddRegistryKey(RegKey rKey) : this()
        {
            cbKeyRoot.SelectedItem = rKey.KeyRoot;
            tbKeyPath.Text = rKey.keyPath;
            tbKeyName.Text = rKey.KeyName;
            cbKeyType.SelectedItem = rKey.KeyType;
            tbKeyValue.Text = rKey.KeyValue.ToString();
        }

        public RegistryHive GetTheRoot()
        {
            return (RegistryHive)cbKeyRoot.SelectedItem;
        }

        public String GetThePath()
        {
            return tbKeyPath.Text;
        }

        public String GetTheName()
        {
            return tbKeyName.Text;
        }

        public RegistryValueKind GetTheType()
        {
            return (RegistryValueKind)cbKeyType.SelectedItem;
        }

        public String GetTheValue()
        {
            return tbKeyValue.Text;
        }

        /// <summary>
        /// Cancel clears the fields so callers that test for an empty path, name or value treat the
        /// dialog as abandoned; ShowDialog does not dispose the form, so the getters still work.
        /// </summary>
        void CancelClick(object sender, EventArgs e)
        {
            tbKeyPath.Text = "";
            tbKeyName.Text = "";
            tbKeyValue.Text = "";
            cbKeyRoot.SelectedItem = null;
            cbKeyType.SelectedItem = null;
            this.Hide();
        }
        void ValidateClick(object sender, EventArgs e)
        {
            this.Hide();
        }
    }
}
