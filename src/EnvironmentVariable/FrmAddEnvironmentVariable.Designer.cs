namespace EnvironmentVariable
{
    partial class frmAddEnvironmentVariable
    {
        private System.Windows.Forms.Label lblVariableName;
        private System.Windows.Forms.Label lblVariableValue;
        private System.Windows.Forms.Label lblVariableType;
        private System.Windows.Forms.TextBox tbVariableName;
        private System.Windows.Forms.TextBox tbVariableValue;
        private System.Windows.Forms.ComboBox cbVariableType;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        private void InitializeComponent()
        {
            this.lblVariableName = new System.Windows.Forms.Label();
            this.lblVariableValue = new System.Windows.Forms.Label();
            this.lblVariableType = new System.Windows.Forms.Label();
            this.tbVariableName = new System.Windows.Forms.TextBox();
            this.tbVariableValue = new System.Windows.Forms.TextBox();
            this.cbVariableType = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblVariableName
            // 
            this.lblVariableName.Location = new System.Drawing.Point(12, 15);
            this.lblVariableName.Name = "lblVariableName";
            this.lblVariableName.Size = new System.Drawing.Size(60, 20);
            this.lblVariableName.Text = "Name";
            // 
            // lblVariableValue
            // 
            this.lblVariableValue.Location = new System.Drawing.Point(12, 41);
            this.lblVariableValue.Name = "lblVariableValue";
            this.lblVariableValue.Size = new System.Drawing.Size(60, 20);
            this.lblVariableValue.Text = "Value";
            // 
            // lblVariableType
            // 
            this.lblVariableType.Location = new System.Drawing.Point(12, 67);
            this.lblVariableType.Name = "lblVariableType";
            this.lblVariableType.Size = new System.Drawing.Size(60, 20);
            this.lblVariableType.Text = "Type";
            // 
            // tbVariableName
            // 
            this.tbVariableName.Location = new System.Drawing.Point(78, 12);
            this.tbVariableName.Name = "tbVariableName";
            this.tbVariableName.Size = new System.Drawing.Size(234, 20);
            this.tbVariableName.TabIndex = 0;
            // 
            // tbVariableValue
            // 
            this.tbVariableValue.Location = new System.Drawing.Point(78, 38);
            this.tbVariableValue.Name = "tbVariableValue";
            this.tbVariableValue.Size = new System.Drawing.Size(234, 20);
            this.tbVariableValue.TabIndex = 1;
            // 
            // cbVariableType
            // 
            this.cbVariableType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVariableType.Location = new System.Drawing.Point(78, 64);
            this.cbVariableType.Name = "cbVariableType";
            this.cbVariableType.Size = new System.Drawing.Size(121, 21);
            this.cbVariableType.TabIndex = 2;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(156, 97);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Click += new System.EventHandler(this.ValidateClick);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(237, 97);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Click += new System.EventHandler(this.CancelClick);
            // 
            // frmAddEnvironmentVariable
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(324, 132);
            this.Controls.Add(this.lblVariableName);
            this.Controls.Add(this.lblVariableValue);
            this.Controls.Add(this.lblVariableType);
            this.Controls.Add(this.tbVariableName);
            this.Controls.Add(this.tbVariableValue);
            this.Controls.Add(this.cbVariableType);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAddEnvironmentVariable";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Environment Variable";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
