namespace WinStart
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.languageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ventilationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.calculateEnclosureVentilationMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.calculateEnclosureVentilationImperialToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpTopicsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.linkLabelWeb = new System.Windows.Forms.LinkLabel();
            this.lblWinStart = new System.Windows.Forms.Label();
            this.lblCompany = new System.Windows.Forms.Label();
            this.panelBackground = new System.Windows.Forms.Panel();
            this.menuStrip1.SuspendLayout();
            this.panelBackground.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.startersToolStripMenuItem,
            this.ventilationToolStripMenuItem,
            this.helpToolStripMenuItem});
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Name = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.languageToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
            this.fileToolStripMenuItem.DropDownOpening += new System.EventHandler(this.fileToolStripMenuItem_DropDownOpening);
            // 
            // languageToolStripMenuItem
            // 
            this.languageToolStripMenuItem.Name = "languageToolStripMenuItem";
            resources.ApplyResources(this.languageToolStripMenuItem, "languageToolStripMenuItem");
            this.languageToolStripMenuItem.Click += new System.EventHandler(this.languageToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            resources.ApplyResources(this.exitToolStripMenuItem, "exitToolStripMenuItem");
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // startersToolStripMenuItem
            // 
            this.startersToolStripMenuItem.Name = "startersToolStripMenuItem";
            resources.ApplyResources(this.startersToolStripMenuItem, "startersToolStripMenuItem");
            this.startersToolStripMenuItem.Click += new System.EventHandler(this.startersToolStripMenuItem_Click);
            // 
            // ventilationToolStripMenuItem
            // 
            this.ventilationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.calculateEnclosureVentilationMToolStripMenuItem,
            this.calculateEnclosureVentilationImperialToolStripMenuItem});
            this.ventilationToolStripMenuItem.Name = "ventilationToolStripMenuItem";
            resources.ApplyResources(this.ventilationToolStripMenuItem, "ventilationToolStripMenuItem");
            // 
            // calculateEnclosureVentilationMToolStripMenuItem
            // 
            this.calculateEnclosureVentilationMToolStripMenuItem.Name = "calculateEnclosureVentilationMToolStripMenuItem";
            resources.ApplyResources(this.calculateEnclosureVentilationMToolStripMenuItem, "calculateEnclosureVentilationMToolStripMenuItem");
            this.calculateEnclosureVentilationMToolStripMenuItem.Click += new System.EventHandler(this.calcEnclosureVentToolStripMenuItem_Click);
            // 
            // calculateEnclosureVentilationImperialToolStripMenuItem
            // 
            this.calculateEnclosureVentilationImperialToolStripMenuItem.Name = "calculateEnclosureVentilationImperialToolStripMenuItem";
            resources.ApplyResources(this.calculateEnclosureVentilationImperialToolStripMenuItem, "calculateEnclosureVentilationImperialToolStripMenuItem");
            this.calculateEnclosureVentilationImperialToolStripMenuItem.Click += new System.EventHandler(this.calcEnclosureVentImperialToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpTopicsToolStripMenuItem,
            this.toolStripSeparator1,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
            // 
            // helpTopicsToolStripMenuItem
            // 
            this.helpTopicsToolStripMenuItem.Name = "helpTopicsToolStripMenuItem";
            resources.ApplyResources(this.helpTopicsToolStripMenuItem, "helpTopicsToolStripMenuItem");
            this.helpTopicsToolStripMenuItem.Click += new System.EventHandler(this.helpTopicsToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            resources.ApplyResources(this.aboutToolStripMenuItem, "aboutToolStripMenuItem");
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.AboutToolStripMenuItem_Click);
            // 
            // linkLabelWeb
            // 
            resources.ApplyResources(this.linkLabelWeb, "linkLabelWeb");
            this.linkLabelWeb.BackColor = System.Drawing.Color.White;
            this.linkLabelWeb.Name = "linkLabelWeb";
            this.linkLabelWeb.TabStop = true;
            this.linkLabelWeb.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelWeb_LinkClicked);
            // 
            // lblWinStart
            // 
            resources.ApplyResources(this.lblWinStart, "lblWinStart");
            this.lblWinStart.Name = "lblWinStart";
            // 
            // lblCompany
            // 
            resources.ApplyResources(this.lblCompany, "lblCompany");
            this.lblCompany.Name = "lblCompany";
            // 
            // panelBackground
            // 
            this.panelBackground.Controls.Add(this.lblCompany);
            this.panelBackground.Controls.Add(this.linkLabelWeb);
            this.panelBackground.Controls.Add(this.lblWinStart);
            resources.ApplyResources(this.panelBackground, "panelBackground");
            this.panelBackground.Name = "panelBackground";
            this.panelBackground.Paint += new System.Windows.Forms.PaintEventHandler(this.panelBackground_Paint);
            // 
            // Form1
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.panelBackground);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panelBackground.ResumeLayout(false);
            this.panelBackground.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.LinkLabel linkLabelWeb;
        private System.Windows.Forms.Label lblWinStart;
        private System.Windows.Forms.Label lblCompany;
        private System.Windows.Forms.ToolStripMenuItem startersToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ventilationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpTopicsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem calculateEnclosureVentilationMToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem calculateEnclosureVentilationImperialToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.Panel panelBackground;
        private System.Windows.Forms.ToolStripMenuItem languageToolStripMenuItem;
    }
}
