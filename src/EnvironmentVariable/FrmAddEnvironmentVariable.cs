using System;
using System.Windows.Forms;

namespace EnvironmentVariable
{
    public partial class frmAddEnvironmentVariable : Form
    {
        public frmAddEnvironmentVariable()
        {
            InitializeComponent();
            cbVariableType.Items.Clear();
            // The combo box holds the enum values in declaration order, so index 0 is SystemWide
            // and index 1 is User; both constructors rely on that order.
            foreach (myEnvironmentVariable._VariableType var in Enum.GetValues(typeof(myEnvironmentVariable._VariableType)))
            {
                cbVariableType.Items.Add(var);
            }
            // A new variable starts as User, so OK never leaves the type empty.
            cbVariableType.SelectedIndex = 1;
        }

        public frmAddEnvironmentVariable(myEnvironmentVariable env)
        {
            InitializeComponent();
            cbVariableType.Items.Clear();
            foreach (myEnvironmentVariable._VariableType var in Enum.GetValues(typeof(myEnvironmentVariable._VariableType)))
            {
                cbVariableType.Items.Add(var);
            }
            tbVariableName.Text = env.VariableName;
            tbVariableValue.Text = env.VariableValue;
            if (env.VariableType == myEnvironmentVariable._VariableType.SystemWide)
            {
                // Index 0 matches SystemWide only while it stays first in _VariableType.
                cbVariableType.SelectedIndex =  0;
            }
            else
            {
                cbVariableType.SelectedIndex = 1;
            }
        }

        public String GetTheName()
        {
            return tbVariableName.Text;
        }

        public String GetTheValue()
        {
            return tbVariableValue.Text;
        }

        public myEnvironmentVariable._VariableType GetTheType()
        {
            // SelectedItem is null only after Cancel, and unboxing null to the enum throws; callers
            // skip a cancelled dialog by its empty name before asking for the type.
            return (myEnvironmentVariable._VariableType)cbVariableType.SelectedItem;
        }

        /// <summary>
        /// Cancel clears the fields so callers that test for an empty name or value treat the
        /// dialog as abandoned; the form is hidden, not closed, so the getters still work after
        /// ShowDialog returns.
        /// </summary>
        void CancelClick(object sender, EventArgs e)
        {
            tbVariableName.Text = "";
            tbVariableValue.Text = "";
            cbVariableType.SelectedItem = null;
            this.Hide();
        }
        void ValidateClick(object sender, EventArgs e)
        {
            this.Hide();
        }

    }
}
