namespace vSphereNodeManager
{
    partial class Form_Main
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.labelTITLE = new System.Windows.Forms.Label();
            this.labelVMs = new System.Windows.Forms.Label();
            this.listVMs = new System.Windows.Forms.ListView();
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tabHost = new System.Windows.Forms.TabPage();
            this.textHost = new System.Windows.Forms.TextBox();
            this.tabVM = new System.Windows.Forms.TabPage();
            this.textVM = new System.Windows.Forms.TextBox();
            this.buttonPowerOn = new System.Windows.Forms.Button();
            this.buttonPowerOff = new System.Windows.Forms.Button();
            this.buttonSuspend = new System.Windows.Forms.Button();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.textName = new System.Windows.Forms.TextBox();
            this.buttonRename = new System.Windows.Forms.Button();
            this.comboReconfig = new System.Windows.Forms.ComboBox();
            this.textReconfig = new System.Windows.Forms.TextBox();
            this.buttonReconfig = new System.Windows.Forms.Button();
            this.tabNewVM = new System.Windows.Forms.TabPage();
            this.labelTextNewName = new System.Windows.Forms.Label();
            this.textNewName = new System.Windows.Forms.TextBox();
            this.labelTextAnnotation = new System.Windows.Forms.Label();
            this.textAnnotation = new System.Windows.Forms.TextBox();
            this.labelTextMemory = new System.Windows.Forms.Label();
            this.textMemory = new System.Windows.Forms.TextBox();
            this.labelTextCpus = new System.Windows.Forms.Label();
            this.textCpus = new System.Windows.Forms.TextBox();
            this.labelComboDatastore = new System.Windows.Forms.Label();
            this.comboDatastore = new System.Windows.Forms.ComboBox();
            this.labelTextDiskSize = new System.Windows.Forms.Label();
            this.textDiskSize = new System.Windows.Forms.TextBox();
            this.labelComboDiskMode = new System.Windows.Forms.Label();
            this.comboDiskMode = new System.Windows.Forms.ComboBox();
            this.labelComboNetwork = new System.Windows.Forms.Label();
            this.comboNetwork = new System.Windows.Forms.ComboBox();
            this.checkWakeOnLan = new System.Windows.Forms.CheckBox();
            this.buttonCreate = new System.Windows.Forms.Button();
            this.outputMain = new System.Windows.Forms.TextBox();
            this.columnName = new System.Windows.Forms.ColumnHeader();
            this.columnStatus = new System.Windows.Forms.ColumnHeader();
            this.tabMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelTITLE
            // 
            this.labelTITLE.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTITLE.AutoSize = true;
            this.labelTITLE.Location = new System.Drawing.Point(12, 9);
            this.labelTITLE.Name = "labelTITLE";
            this.labelTITLE.Size = new System.Drawing.Size(300, 23);
            this.labelTITLE.TabIndex = 0;
            this.labelTITLE.Text = "VSphere Node Manager";
            // 
            // labelVMs
            // 
            this.labelVMs.AutoSize = true;
            this.labelVMs.Location = new System.Drawing.Point(12, 48);
            this.labelVMs.Name = "labelVMs";
            this.labelVMs.Size = new System.Drawing.Size(120, 13);
            this.labelVMs.TabIndex = 1;
            this.labelVMs.Text = "Virtual Machines";
            // 
            // listVMs
            // 
            this.listVMs.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnName,
            this.columnStatus});
            this.listVMs.FullRowSelect = true;
            this.listVMs.HideSelection = false;
            this.listVMs.MultiSelect = false;
            this.listVMs.View = System.Windows.Forms.View.Details;
            this.listVMs.SelectedIndexChanged += new System.EventHandler(this.listVMs_SelectedIndexChanged);
            this.listVMs.Location = new System.Drawing.Point(12, 68);
            this.listVMs.Name = "listVMs";
            this.listVMs.Size = new System.Drawing.Size(300, 400);
            this.listVMs.TabIndex = 2;
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.tabHost);
            this.tabMain.Controls.Add(this.tabNewVM);
            this.tabMain.Location = new System.Drawing.Point(324, 48);
            this.tabMain.Name = "tabMain";
            this.tabMain.Size = new System.Drawing.Size(664, 420);
            this.tabMain.TabIndex = 3;
            // 
            // tabHost
            // 
            this.tabHost.Controls.Add(this.textHost);
            this.tabHost.Location = new System.Drawing.Point(4, 22);
            this.tabHost.Name = "tabHost";
            this.tabHost.Size = new System.Drawing.Size(656, 394);
            this.tabHost.TabIndex = 4;
            this.tabHost.Text = "Host";
            this.tabHost.UseVisualStyleBackColor = true;
            // 
            // textHost
            // 
            this.textHost.Multiline = true;
            this.textHost.ReadOnly = true;
            this.textHost.Location = new System.Drawing.Point(6, 6);
            this.textHost.Name = "textHost";
            this.textHost.Size = new System.Drawing.Size(644, 382);
            this.textHost.TabIndex = 5;
            // 
            // tabVM
            // 
            this.tabVM.Controls.Add(this.textVM);
            this.tabVM.Controls.Add(this.buttonPowerOn);
            this.tabVM.Controls.Add(this.buttonPowerOff);
            this.tabVM.Controls.Add(this.buttonSuspend);
            this.tabVM.Controls.Add(this.buttonDelete);
            this.tabVM.Controls.Add(this.textName);
            this.tabVM.Controls.Add(this.buttonRename);
            this.tabVM.Controls.Add(this.comboReconfig);
            this.tabVM.Controls.Add(this.textReconfig);
            this.tabVM.Controls.Add(this.buttonReconfig);
            this.tabVM.Location = new System.Drawing.Point(4, 22);
            this.tabVM.Name = "tabVM";
            this.tabVM.Size = new System.Drawing.Size(656, 394);
            this.tabVM.TabIndex = 6;
            this.tabVM.Text = "Virtual Machine";
            this.tabVM.UseVisualStyleBackColor = true;
            // 
            // textVM
            // 
            this.textVM.Multiline = true;
            this.textVM.ReadOnly = true;
            this.textVM.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textVM.Location = new System.Drawing.Point(6, 6);
            this.textVM.Name = "textVM";
            this.textVM.Size = new System.Drawing.Size(644, 250);
            this.textVM.TabIndex = 7;
            // 
            // buttonPowerOn
            // 
            this.buttonPowerOn.Click += new System.EventHandler(this.buttonPowerOn_Click);
            this.buttonPowerOn.Location = new System.Drawing.Point(6, 265);
            this.buttonPowerOn.Name = "buttonPowerOn";
            this.buttonPowerOn.Size = new System.Drawing.Size(100, 27);
            this.buttonPowerOn.TabIndex = 8;
            this.buttonPowerOn.Text = "Power on";
            this.buttonPowerOn.UseVisualStyleBackColor = true;
            // 
            // buttonPowerOff
            // 
            this.buttonPowerOff.Click += new System.EventHandler(this.buttonPowerOff_Click);
            this.buttonPowerOff.Location = new System.Drawing.Point(112, 265);
            this.buttonPowerOff.Name = "buttonPowerOff";
            this.buttonPowerOff.Size = new System.Drawing.Size(100, 27);
            this.buttonPowerOff.TabIndex = 9;
            this.buttonPowerOff.Text = "Power off";
            this.buttonPowerOff.UseVisualStyleBackColor = true;
            // 
            // buttonSuspend
            // 
            this.buttonSuspend.Click += new System.EventHandler(this.buttonSuspend_Click);
            this.buttonSuspend.Location = new System.Drawing.Point(218, 265);
            this.buttonSuspend.Name = "buttonSuspend";
            this.buttonSuspend.Size = new System.Drawing.Size(100, 27);
            this.buttonSuspend.TabIndex = 10;
            this.buttonSuspend.Text = "Suspend";
            this.buttonSuspend.UseVisualStyleBackColor = true;
            // 
            // buttonDelete
            // 
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            this.buttonDelete.Location = new System.Drawing.Point(324, 265);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(100, 27);
            this.buttonDelete.TabIndex = 11;
            this.buttonDelete.Text = "Delete";
            this.buttonDelete.UseVisualStyleBackColor = true;
            // 
            // textName
            // 
            this.textName.Location = new System.Drawing.Point(6, 303);
            this.textName.Name = "textName";
            this.textName.Size = new System.Drawing.Size(200, 21);
            this.textName.TabIndex = 12;
            // 
            // buttonRename
            // 
            this.buttonRename.Click += new System.EventHandler(this.buttonRename_Click);
            this.buttonRename.Location = new System.Drawing.Point(212, 300);
            this.buttonRename.Name = "buttonRename";
            this.buttonRename.Size = new System.Drawing.Size(100, 27);
            this.buttonRename.TabIndex = 13;
            this.buttonRename.Text = "Rename";
            this.buttonRename.UseVisualStyleBackColor = true;
            // 
            // comboReconfig
            // 
            this.comboReconfig.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboReconfig.Location = new System.Drawing.Point(6, 338);
            this.comboReconfig.Name = "comboReconfig";
            this.comboReconfig.Size = new System.Drawing.Size(200, 21);
            this.comboReconfig.TabIndex = 14;
            // 
            // textReconfig
            // 
            this.textReconfig.Location = new System.Drawing.Point(212, 338);
            this.textReconfig.Name = "textReconfig";
            this.textReconfig.Size = new System.Drawing.Size(100, 21);
            this.textReconfig.TabIndex = 15;
            // 
            // buttonReconfig
            // 
            this.buttonReconfig.Click += new System.EventHandler(this.buttonReconfig_Click);
            this.buttonReconfig.Location = new System.Drawing.Point(318, 335);
            this.buttonReconfig.Name = "buttonReconfig";
            this.buttonReconfig.Size = new System.Drawing.Size(100, 27);
            this.buttonReconfig.TabIndex = 16;
            this.buttonReconfig.Text = "Reconfigure";
            this.buttonReconfig.UseVisualStyleBackColor = true;
            // 
            // tabNewVM
            // 
            this.tabNewVM.Controls.Add(this.labelTextNewName);
            this.tabNewVM.Controls.Add(this.textNewName);
            this.tabNewVM.Controls.Add(this.labelTextAnnotation);
            this.tabNewVM.Controls.Add(this.textAnnotation);
            this.tabNewVM.Controls.Add(this.labelTextMemory);
            this.tabNewVM.Controls.Add(this.textMemory);
            this.tabNewVM.Controls.Add(this.labelTextCpus);
            this.tabNewVM.Controls.Add(this.textCpus);
            this.tabNewVM.Controls.Add(this.labelComboDatastore);
            this.tabNewVM.Controls.Add(this.comboDatastore);
            this.tabNewVM.Controls.Add(this.labelTextDiskSize);
            this.tabNewVM.Controls.Add(this.textDiskSize);
            this.tabNewVM.Controls.Add(this.labelComboDiskMode);
            this.tabNewVM.Controls.Add(this.comboDiskMode);
            this.tabNewVM.Controls.Add(this.labelComboNetwork);
            this.tabNewVM.Controls.Add(this.comboNetwork);
            this.tabNewVM.Controls.Add(this.checkWakeOnLan);
            this.tabNewVM.Controls.Add(this.buttonCreate);
            this.tabNewVM.Location = new System.Drawing.Point(4, 22);
            this.tabNewVM.Name = "tabNewVM";
            this.tabNewVM.Size = new System.Drawing.Size(656, 394);
            this.tabNewVM.TabIndex = 17;
            this.tabNewVM.Text = "New VM";
            this.tabNewVM.UseVisualStyleBackColor = true;
            // 
            // labelTextNewName
            // 
            this.labelTextNewName.AutoSize = true;
            this.labelTextNewName.Location = new System.Drawing.Point(6, 15);
            this.labelTextNewName.Name = "labelTextNewName";
            this.labelTextNewName.Size = new System.Drawing.Size(130, 13);
            this.labelTextNewName.TabIndex = 18;
            this.labelTextNewName.Text = "Name";
            // 
            // textNewName
            // 
            this.textNewName.Location = new System.Drawing.Point(150, 12);
            this.textNewName.Name = "textNewName";
            this.textNewName.Size = new System.Drawing.Size(200, 21);
            this.textNewName.TabIndex = 19;
            // 
            // labelTextAnnotation
            // 
            this.labelTextAnnotation.AutoSize = true;
            this.labelTextAnnotation.Location = new System.Drawing.Point(6, 45);
            this.labelTextAnnotation.Name = "labelTextAnnotation";
            this.labelTextAnnotation.Size = new System.Drawing.Size(130, 13);
            this.labelTextAnnotation.TabIndex = 20;
            this.labelTextAnnotation.Text = "Annotation";
            // 
            // textAnnotation
            // 
            this.textAnnotation.Location = new System.Drawing.Point(150, 42);
            this.textAnnotation.Name = "textAnnotation";
            this.textAnnotation.Size = new System.Drawing.Size(200, 21);
            this.textAnnotation.TabIndex = 21;
            // 
            // labelTextMemory
            // 
            this.labelTextMemory.AutoSize = true;
            this.labelTextMemory.Location = new System.Drawing.Point(6, 75);
            this.labelTextMemory.Name = "labelTextMemory";
            this.labelTextMemory.Size = new System.Drawing.Size(130, 13);
            this.labelTextMemory.TabIndex = 22;
            this.labelTextMemory.Text = "Memory (MB)";
            // 
            // textMemory
            // 
            this.textMemory.Location = new System.Drawing.Point(150, 72);
            this.textMemory.Name = "textMemory";
            this.textMemory.Size = new System.Drawing.Size(200, 21);
            this.textMemory.TabIndex = 23;
            // 
            // labelTextCpus
            // 
            this.labelTextCpus.AutoSize = true;
            this.labelTextCpus.Location = new System.Drawing.Point(6, 105);
            this.labelTextCpus.Name = "labelTextCpus";
            this.labelTextCpus.Size = new System.Drawing.Size(130, 13);
            this.labelTextCpus.TabIndex = 24;
            this.labelTextCpus.Text = "CPUs";
            // 
            // textCpus
            // 
            this.textCpus.Location = new System.Drawing.Point(150, 102);
            this.textCpus.Name = "textCpus";
            this.textCpus.Size = new System.Drawing.Size(200, 21);
            this.textCpus.TabIndex = 25;
            // 
            // labelComboDatastore
            // 
            this.labelComboDatastore.AutoSize = true;
            this.labelComboDatastore.Location = new System.Drawing.Point(6, 135);
            this.labelComboDatastore.Name = "labelComboDatastore";
            this.labelComboDatastore.Size = new System.Drawing.Size(130, 13);
            this.labelComboDatastore.TabIndex = 26;
            this.labelComboDatastore.Text = "Datastore";
            // 
            // comboDatastore
            // 
            this.comboDatastore.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDatastore.Location = new System.Drawing.Point(150, 132);
            this.comboDatastore.Name = "comboDatastore";
            this.comboDatastore.Size = new System.Drawing.Size(200, 21);
            this.comboDatastore.TabIndex = 27;
            // 
            // labelTextDiskSize
            // 
            this.labelTextDiskSize.AutoSize = true;
            this.labelTextDiskSize.Location = new System.Drawing.Point(6, 165);
            this.labelTextDiskSize.Name = "labelTextDiskSize";
            this.labelTextDiskSize.Size = new System.Drawing.Size(130, 13);
            this.labelTextDiskSize.TabIndex = 28;
            this.labelTextDiskSize.Text = "Disk size (MB)";
            // 
            // textDiskSize
            // 
            this.textDiskSize.Location = new System.Drawing.Point(150, 162);
            this.textDiskSize.Name = "textDiskSize";
            this.textDiskSize.Size = new System.Drawing.Size(200, 21);
            this.textDiskSize.TabIndex = 29;
            // 
            // labelComboDiskMode
            // 
            this.labelComboDiskMode.AutoSize = true;
            this.labelComboDiskMode.Location = new System.Drawing.Point(6, 195);
            this.labelComboDiskMode.Name = "labelComboDiskMode";
            this.labelComboDiskMode.Size = new System.Drawing.Size(130, 13);
            this.labelComboDiskMode.TabIndex = 30;
            this.labelComboDiskMode.Text = "Disk mode";
            // 
            // comboDiskMode
            // 
            this.comboDiskMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDiskMode.Location = new System.Drawing.Point(150, 192);
            this.comboDiskMode.Name = "comboDiskMode";
            this.comboDiskMode.Size = new System.Drawing.Size(200, 21);
            this.comboDiskMode.TabIndex = 31;
            // 
            // labelComboNetwork
            // 
            this.labelComboNetwork.AutoSize = true;
            this.labelComboNetwork.Location = new System.Drawing.Point(6, 225);
            this.labelComboNetwork.Name = "labelComboNetwork";
            this.labelComboNetwork.Size = new System.Drawing.Size(130, 13);
            this.labelComboNetwork.TabIndex = 32;
            this.labelComboNetwork.Text = "Network";
            // 
            // comboNetwork
            // 
            this.comboNetwork.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboNetwork.Location = new System.Drawing.Point(150, 222);
            this.comboNetwork.Name = "comboNetwork";
            this.comboNetwork.Size = new System.Drawing.Size(200, 21);
            this.comboNetwork.TabIndex = 33;
            // 
            // checkWakeOnLan
            // 
            this.checkWakeOnLan.AutoSize = true;
            this.checkWakeOnLan.Location = new System.Drawing.Point(150, 252);
            this.checkWakeOnLan.Name = "checkWakeOnLan";
            this.checkWakeOnLan.Size = new System.Drawing.Size(200, 17);
            this.checkWakeOnLan.TabIndex = 34;
            this.checkWakeOnLan.Text = "Wake on LAN";
            // 
            // buttonCreate
            // 
            this.buttonCreate.Click += new System.EventHandler(this.buttonCreate_Click);
            this.buttonCreate.Location = new System.Drawing.Point(150, 282);
            this.buttonCreate.Name = "buttonCreate";
            this.buttonCreate.Size = new System.Drawing.Size(100, 27);
            this.buttonCreate.TabIndex = 35;
            this.buttonCreate.Text = "Create";
            this.buttonCreate.UseVisualStyleBackColor = true;
            // 
            // outputMain
            // 
            this.outputMain.ForeColor = System.Drawing.Color.DarkRed;
            this.outputMain.Multiline = true;
            this.outputMain.ReadOnly = true;
            this.outputMain.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.outputMain.TabStop = false;
            this.outputMain.Location = new System.Drawing.Point(12, 480);
            this.outputMain.Name = "outputMain";
            this.outputMain.Size = new System.Drawing.Size(976, 228);
            this.outputMain.TabIndex = 36;
            // 
            // columnName
            // 
            this.columnName.Text = "Name";
            this.columnName.Width = 180;
            // 
            // columnStatus
            // 
            this.columnStatus.Text = "Status";
            this.columnStatus.Width = 100;
            // 
            // Form_Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Khaki;
            this.ClientSize = new System.Drawing.Size(1000, 720);
            this.Controls.Add(this.outputMain);
            this.Controls.Add(this.tabMain);
            this.Controls.Add(this.listVMs);
            this.Controls.Add(this.labelVMs);
            this.Controls.Add(this.labelTITLE);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "Form_Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "vSphere Node Manager";
            this.Load += new System.EventHandler(this.Form_Main_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form_Main_FormClosed);
            this.tabMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelTITLE;
        private System.Windows.Forms.Label labelVMs;
        private System.Windows.Forms.ListView listVMs;
        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage tabHost;
        private System.Windows.Forms.TextBox textHost;
        private System.Windows.Forms.TabPage tabVM;
        private System.Windows.Forms.TextBox textVM;
        private System.Windows.Forms.Button buttonPowerOn;
        private System.Windows.Forms.Button buttonPowerOff;
        private System.Windows.Forms.Button buttonSuspend;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.TextBox textName;
        private System.Windows.Forms.Button buttonRename;
        private System.Windows.Forms.ComboBox comboReconfig;
        private System.Windows.Forms.TextBox textReconfig;
        private System.Windows.Forms.Button buttonReconfig;
        private System.Windows.Forms.TabPage tabNewVM;
        private System.Windows.Forms.Label labelTextNewName;
        private System.Windows.Forms.TextBox textNewName;
        private System.Windows.Forms.Label labelTextAnnotation;
        private System.Windows.Forms.TextBox textAnnotation;
        private System.Windows.Forms.Label labelTextMemory;
        private System.Windows.Forms.TextBox textMemory;
        private System.Windows.Forms.Label labelTextCpus;
        private System.Windows.Forms.TextBox textCpus;
        private System.Windows.Forms.Label labelComboDatastore;
        private System.Windows.Forms.ComboBox comboDatastore;
        private System.Windows.Forms.Label labelTextDiskSize;
        private System.Windows.Forms.TextBox textDiskSize;
        private System.Windows.Forms.Label labelComboDiskMode;
        private System.Windows.Forms.ComboBox comboDiskMode;
        private System.Windows.Forms.Label labelComboNetwork;
        private System.Windows.Forms.ComboBox comboNetwork;
        private System.Windows.Forms.CheckBox checkWakeOnLan;
        private System.Windows.Forms.Button buttonCreate;
        private System.Windows.Forms.TextBox outputMain;
        private System.Windows.Forms.ColumnHeader columnName;
        private System.Windows.Forms.ColumnHeader columnStatus;
    }
}
