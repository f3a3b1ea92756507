namespace MyRegistry
{
    partial class frmAddRegistryKey
    {
        private System.Windows.Forms.Label lblKeyRoot;
        private System.Windows.Forms.Label lblKeyPath;
        private System.Windows.Forms.Label lblKeyName;
        private System.Windows.Forms.Label lblKeyType;
        private System.Windows.Forms.Label lblKeyValue;
        private System.Windows.Forms.ComboBox cbKeyRoot;
        private System.Windows.Forms.TextBox tbKeyPath;
        private System.Windows.Forms.TextBox tbKeyName;
        private System.Windows.Forms.ComboBox cbKeyType;
        private System.Windows.Forms.TextBox tbKeyValue;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        private void InitializeComponent()
        {
            this.lblKeyRoot = new System.Windows.Forms.Label();
            this.lblKeyPath = new System.Windows.Forms.Label();
            this.lblKeyName = new System.Windows.Forms.Label();
            this.lblKeyType = new System.Windows.Forms.Label();
            this.lblKeyValue = new System.Windows.Forms.Label();
            this.cbKeyRoot = new System.Windows.Forms.ComboBox();
            this.tbKeyPath = new System.Windows.Forms.TextBox();
            this.tbKeyName = new System.Windows.Forms.TextBox();
            this.cbKeyType = new System.Windows.Forms.ComboBox();
            this.tbKeyValue = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblKeyRoot
            // 
            this.lblKeyRoot.Location = new System.Drawing.Point(12, 15);
            this.lblKeyRoot.Name = "lblKeyRoot";
            this.lblKeyRoot.Size = new System.Drawing.Size(60, 20);
            this.lblKeyRoot.Text = "Root";
            // 
            // lblKeyPath
            // 
            this.lblKeyPath.Location = new System.Drawing.Point(12, 41);
            this.lblKeyPath.Name = "lblKeyPath";
            this.lblKeyPath.Size = new System.Drawing.Size(60, 20);
            this.lblKeyPath.Text = "Path";
            // 
            // lblKeyName
            // 
            this.lblKeyName.Location = new System.Drawing.Point(12, 67);
            this.lblKeyName.Name = "lblKeyName";
            this.lblKeyName.Size = new System.Drawing.Size(60, 20);
            this.lblKeyName.Text = "Name";
            // 
            // lblKeyType
            // 
            this.lblKeyType.Location = new System.Drawing.Point(12, 93);
            this.lblKeyType.Name = "lblKeyType";
            this.lblKeyType.Size = new System.Drawing.Size(60, 20);
            this.lblKeyType.Text = "Type";
            // 
            // lblKeyValue
            // 
            this.lblKeyValue.Location = new System.Drawing.Point(12, 119);
            this.lblKeyValue.Name = "lblKeyValue";
            this.lblKeyValue.Size = new System.Drawing.Size(60, 20);
            this.lblKeyValue.Text = "Value";
            // 
            // cbKeyRoot
            // 
            this.cbKeyRoot.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbKeyRoot.Location = new System.Drawing.Point(78, 12);
            this.cbKeyRoot.Name = "cbKeyRoot";
            this.cbKeyRoot.Size = new System.Drawing.Size(121, 21);
            this.cbKeyRoot.TabIndex = 0;
            // 
            // tbKeyPath
            // 
            this.tbKeyPath.Location = new System.Drawing.Point(78, 38);
            this.tbKeyPath.Name = "tbKeyPath";
            this.tbKeyPath.Size = new System.Drawing.Size(234, 20);
            this.tbKeyPath.TabIndex = 1;
            // 
            // tbKeyName
            // 
            this.tbKeyName.Location = new System.Drawing.Point(78, 64);
            this.tbKeyName.Name = "tbKeyName";
            this.tbKeyName.Size = new System.Drawing.Size(234, 20);
            this.tbKeyName.TabIndex = 2;
            // 
            // cbKeyType
            // 
            this.cbKeyType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbKeyType.Location = new System.Drawing.Point(78, 90);
            this.cbKeyType.Name = "cbKeyType";
            this.cbKeyType.Size = new System.Drawing.Size(121, 21);
            this.cbKeyType.TabIndex = 3;
            // 
            // tbKeyValue
            // 
            this.tbKeyValue.Location = new System.Drawing.Point(78, 116);
            this.tbKeyValue.Name = "tbKeyValue";
            this.tbKeyValue.Size = new System.Drawing.Size(234, 20);
            this.tbKeyValue.TabIndex = 4;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(156, 149);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Click += new System.EventHandler(this.ValidateClick);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(237, 149);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Click += new System.EventHandler(this.CancelClick);
            // 
            // frmAddRegistryKey
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(324, 184);
            this.Controls.Add(this.lblKeyRoot);
            this.Controls.Add(this.lblKeyPath);
            this.Controls.Add(this.lblKeyName);
            this.Controls.Add(this.lblKeyType);
            this.Controls.Add(this.lblKeyValue);
            this.Controls.Add(this.cbKeyRoot);
            this.Controls.Add(this.tbKeyPath);
            this.Controls.Add(this.tbKeyName);
            this.Controls.Add(this.cbKeyType);
            this.Controls.Add(this.tbKeyValue);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAddRegistryKey";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Registry Key";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
