namespace vSphereNodeManager
{
    partial class Form_Login
    {
        /// <summary>
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione Windows Form

        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Login));
            this.labelIP = new System.Windows.Forms.Label();
            this.comboIP = new System.Windows.Forms.ComboBox();
            this.textUser = new System.Windows.Forms.TextBox();
            this.textPswd = new System.Windows.Forms.TextBox();
            this.labelUser = new System.Windows.Forms.Label();
            this.labelPswd = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.StatusBarName = new System.Windows.Forms.ToolStripStatusLabel();
            this.buttonLogin = new System.Windows.Forms.Button();
            this.labelTITLE = new System.Windows.Forms.Label();
            this.labelAbout = new System.Windows.Forms.Label();
            this.labelBM = new System.Windows.Forms.Label();
            this.labelLD = new System.Windows.Forms.Label();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.outputLogin = new System.Windows.Forms.TextBox();
            this.loading = new System.Windows.Forms.PictureBox();
            this.logoVMWare = new System.Windows.Forms.PictureBox();
            this.buttonExit = new System.Windows.Forms.Button();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.loading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.logoVMWare)).BeginInit();
            this.SuspendLayout();
            // 
            // labelIP
            // 
            this.labelIP.AutoSize = true;
            this.labelIP.Enabled = false;
            this.labelIP.Font = new System.Drawing.Font("Verdana", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelIP.Location = new System.Drawing.Point(221, 65);
            this.labelIP.Name = "labelIP";
            this.labelIP.Size = new System.Drawing.Size(144, 16);
            this.labelIP.TabIndex = 1;
            this.labelIP.Text = "IP Address / Name";
            // 
            // comboIP
            // 
            this.comboIP.FormattingEnabled = true;
            this.comboIP.Location = new System.Drawing.Point(14, 64);
            this.comboIP.Name = "comboIP";
            this.comboIP.Size = new System.Drawing.Size(201, 21);
            this.comboIP.TabIndex = 1;
            // 
            // textUser
            // 
            this.textUser.Location = new System.Drawing.Point(14, 116);
            this.textUser.Name = "textUser";
            this.textUser.Size = new System.Drawing.Size(201, 21);
            this.textUser.TabIndex = 2;
            // 
            // textPswd
            // 
            this.textPswd.Location = new System.Drawing.Point(14, 172);
            this.textPswd.Name = "textPswd";
            this.textPswd.Size = new System.Drawing.Size(201, 21);
            this.textPswd.TabIndex = 3;
            this.textPswd.UseSystemPasswordChar = true;
            // 
            // labelUser
            // 
            this.labelUser.AutoSize = true;
            this.labelUser.Enabled = false;
            this.labelUser.Font = new System.Drawing.Font("Verdana", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelUser.Location = new System.Drawing.Point(221, 117);
            this.labelUser.Name = "labelUser";
            this.labelUser.Size = new System.Drawing.Size(82, 16);
            this.labelUser.TabIndex = 5;
            this.labelUser.Text = "Username";
            // 
            // labelPswd
            // 
            this.labelPswd.AutoSize = true;
            this.labelPswd.Enabled = false;
            this.labelPswd.Font = new System.Drawing.Font("Verdana", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPswd.Location = new System.Drawing.Point(221, 173);
            this.labelPswd.Name = "labelPswd";
            this.labelPswd.Size = new System.Drawing.Size(78, 16);
            this.labelPswd.TabIndex = 6;
            this.labelPswd.Text = "Password";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StatusBarName});
            this.statusStrip1.Location = new System.Drawing.Point(0, 449);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 16, 0);
            this.statusStrip1.Size = new System.Drawing.Size(734, 22);
            this.statusStrip1.TabIndex = 8;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // StatusBarName
            // 
            this.StatusBarName.BackColor = System.Drawing.SystemColors.Control;
            this.StatusBarName.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StatusBarName.Name = "StatusBarName";
            this.StatusBarName.Size = new System.Drawing.Size(241, 17);
            this.StatusBarName.Text = "vSphere Node Manager - Bridenia Weldatra";
            // 
            // buttonLogin
            // 
            this.buttonLogin.Location = new System.Drawing.Point(14, 223);
            this.buttonLogin.Name = "buttonLogin";
            this.buttonLogin.Size = new System.Drawing.Size(143, 33);
            this.buttonLogin.TabIndex = 4;
            this.buttonLogin.Text = "Login";
            this.buttonLogin.UseVisualStyleBackColor = true;
            this.buttonLogin.Click += new System.EventHandler(this.buttonLogin_Click);
            // 
            // labelTITLE
            // 
            this.labelTITLE.AutoSize = true;
            this.labelTITLE.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTITLE.Location = new System.Drawing.Point(11, 13);
            this.labelTITLE.Name = "labelTITLE";
            this.labelTITLE.Size = new System.Drawing.Size(524, 23);
            this.labelTITLE.TabIndex = 11;
            this.labelTITLE.Text = "VSphere Node Manager for VmWare ESX Server";
            // 
            // labelAbout
            // 
            this.labelAbout.AutoSize = true;
            this.labelAbout.Location = new System.Drawing.Point(397, 154);
            this.labelAbout.Name = "labelAbout";
            this.labelAbout.Size = new System.Drawing.Size(114, 13);
            this.labelAbout.TabIndex = 12;
            this.labelAbout.Text = "Progetto a cura di:";
            // 
            // labelBM
            // 
            this.labelBM.AutoSize = true;
            this.labelBM.Location = new System.Drawing.Point(397, 178);
            this.labelBM.Name = "labelBM";
            this.labelBM.Size = new System.Drawing.Size(143, 13);
            this.labelBM.TabIndex = 13;
            this.labelBM.Text = "Bridenia Mario - 246642";
            // 
            // labelLD
            // 
            this.labelLD.AutoSize = true;
            this.labelLD.Location = new System.Drawing.Point(397, 195);
            this.labelLD.Name = "labelLD";
            this.labelLD.Size = new System.Drawing.Size(146, 13);
            this.labelLD.TabIndex = 14;
            this.labelLD.Text = "Weldatra Daniele - 228566";
            // 
            // outputLogin
            // 
            this.outputLogin.ForeColor = System.Drawing.Color.DarkRed;
            this.outputLogin.Location = new System.Drawing.Point(14, 309);
            this.outputLogin.Multiline = true;
            this.outputLogin.Name = "outputLogin";
            this.outputLogin.ReadOnly = true;
            this.outputLogin.Size = new System.Drawing.Size(708, 131);
            this.outputLogin.TabIndex = 16;
            this.outputLogin.TabStop = false;
            // 
            // loading
            // 
            this.loading.Image = global::vSphereNodeManager.Properties.Resources.loading;
            this.loading.Location = new System.Drawing.Point(524, 310);
            this.loading.Name = "loading";
            this.loading.Size = new System.Drawing.Size(208, 136);
            this.loading.TabIndex = 17;
            this.loading.TabStop = false;
            // 
            // logoVMWare
            // 
            this.logoVMWare.Image = global::vSphereNodeManager.Properties.Resources.vmware;
            this.logoVMWare.Location = new System.Drawing.Point(400, 59);
            this.logoVMWare.Name = "logoVMWare";
            this.logoVMWare.Size = new System.Drawing.Size(244, 73);
            this.logoVMWare.TabIndex = 7;
            this.logoVMWare.TabStop = false;
            // 
            // buttonExit
            // 
            this.buttonExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonExit.Location = new System.Drawing.Point(184, 223);
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.Size = new System.Drawing.Size(87, 35);
            this.buttonExit.TabIndex = 5;
            this.buttonExit.Text = "Exit";
            this.buttonExit.UseVisualStyleBackColor = true;
            this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
            // 
            // Form_Login
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Khaki;
            this.CancelButton = this.buttonExit;
            this.ClientSize = new System.Drawing.Size(734, 471);
            this.Controls.Add(this.buttonExit);
            this.Controls.Add(this.loading);
            this.Controls.Add(this.outputLogin);
            this.Controls.Add(this.labelLD);
            this.Controls.Add(this.labelBM);
            this.Controls.Add(this.labelAbout);
            this.Controls.Add(this.labelTITLE);
            this.Controls.Add(this.buttonLogin);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.logoVMWare);
            this.Controls.Add(this.labelPswd);
            this.Controls.Add(this.labelUser);
            this.Controls.Add(this.textPswd);
            this.Controls.Add(this.textUser);
            this.Controls.Add(this.comboIP);
            this.Controls.Add(this.labelIP);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form_Login";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Login";
            this.Load += new System.EventHandler(this.Form_Login_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.loading)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.logoVMWare)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelIP;
        private System.Windows.Forms.ComboBox comboIP;
        private System.Windows.Forms.TextBox textUser;
        private System.Windows.Forms.TextBox textPswd;
        private System.Windows.Forms.Label labelUser;
        private System.Windows.Forms.Label labelPswd;
        private System.Windows.Forms.PictureBox logoVMWare;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.Button buttonLogin;
        private System.Windows.Forms.Label labelTITLE;
        private System.Windows.Forms.Label labelAbout;
        private System.Windows.Forms.Label labelBM;
        private System.Windows.Forms.Label labelLD;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.ToolStripStatusLabel StatusBarName;
        private System.Windows.Forms.TextBox outputLogin;
        private System.Windows.Forms.PictureBox loading;
        private System.Windows.Forms.Button buttonExit;
    }
}
