#region -- Imports --

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;

#endregion

namespace WinStart
{
	/// <summary>
	/// Summary description for AboutBox.
	/// </summary>
	public partial class AboutDialog : System.Windows.Forms.Form
	{
		
		
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.LinkLabel linkLblWeb;
		private System.Windows.Forms.Label lblBuild;
		private System.Windows.Forms.Label lblVersion;
		private System.Windows.Forms.Label lblCopyright;
        private PictureBox pictureBox1;
        private System.ComponentModel.Container components;

    public AboutDialog(string CompanyName)
        {
           
            // Must run before ShowAssemblyInfo, because it creates the labels that method fills.
            InitializeComponent();

            ShowAssemblyInfo(CompanyName);


            // Without a web address the link label is blanked, so only the assembly details show.
            linkLblWeb.Text = "";

        }

        public AboutDialog(string CompanyName, string WebAddress)
        {

            InitializeComponent();

            this.Text = "About " + FileManager.ApplicationName;


            // ShowAssemblyInfo, called next, replaces this text with the real version.
            lblVersion.Text = FileManager.ApplicationName + " Version x.x";
      

            //Read text from assembly info file
            ShowAssemblyInfo(CompanyName);

            linkLblWeb.Text = WebAddress;

        }

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		
        protected override void Dispose(bool disposing)
        {
            // Designer components are released first; the finally block ensures the base form is
            // still disposed if that throws.
            if (disposing)
            {
                try
                {
                    DisposeComponents();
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

        private void DisposeComponents()
        {

            if (components != null)
            {
                components.Dispose();
            }
            
        }

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutDialog));
            this.btnOk = new System.Windows.Forms.Button();
            this.linkLblWeb = new System.Windows.Forms.LinkLabel();
            this.lblBuild = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblCopyright = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(357, 119);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(88, 23);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // linkLblWeb
            // 
            this.linkLblWeb.AutoSize = true;
            this.linkLblWeb.BackColor = System.Drawing.SystemColors.Control;
            this.linkLblWeb.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLblWeb.Location = new System.Drawing.Point(107, 118);
            this.linkLblWeb.Name = "linkLblWeb";
            this.linkLblWeb.Size = new System.Drawing.Size(102, 15);
            this.linkLblWeb.TabIndex = 4;
            this.linkLblWeb.TabStop = true;
            this.linkLblWeb.Text = "www.zenledor.com";
            this.linkLblWeb.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLblWeb_LinkClicked);
            // 
            // lblBuild
            // 
            this.lblBuild.AutoSize = true;
            this.lblBuild.BackColor = System.Drawing.SystemColors.Control;
            this.lblBuild.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblBuild.Location = new System.Drawing.Point(107, 58);
            this.lblBuild.Name = "lblBuild";
            this.lblBuild.Size = new System.Drawing.Size(84, 13);
            this.lblBuild.TabIndex = 5;
            this.lblBuild.Text = "Build Date/Time";
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.BackColor = System.Drawing.SystemColors.Control;
            this.lblVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblVersion.Location = new System.Drawing.Point(107, 26);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(102, 13);
            this.lblVersion.TabIndex = 0;
            this.lblVersion.Text = "WinMaster Version x.x";
            // 
            // lblCopyright
            // 
            this.lblCopyright.AutoSize = true;
            this.lblCopyright.BackColor = System.Drawing.SystemColors.Control;
            this.lblCopyright.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblCopyright.Location = new System.Drawing.Point(107, 90);
            this.lblCopyright.Name = "lblCopyright";
            this.lblCopyright.Size = new System.Drawing.Size(51, 13);
            this.lblCopyright.TabIndex = 6;
            this.lblCopyright.Text = "Copyright";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(21, 27);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(48, 48);
            this.pictureBox1.TabIndex = 7;
            this.pictureBox1.TabStop = false;
            // 
            // AboutDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(457, 155);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lblCopyright);
            this.Controls.Add(this.lblBuild);
            this.Controls.Add(this.linkLblWeb);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.lblVersion);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About WinMaster";
            this.TopMost = true;
            this.TransparencyKey = System.Drawing.Color.White;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		#region -- OK button -> CLICK --

		private void btnOk_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		#endregion

		#region -- Web site -> CLICK --

		private void linkLblWeb_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
            string s = linkLblWeb.Text;

            // A bare host name is given an http scheme so the shell treats it as a web address
            // rather than a file name.
            if (!s.StartsWith("http://") && !s.StartsWith("https://"))
			{
				s = "http://" + s;
			}
			
			if (s.StartsWith("http://") || s.StartsWith("https://"))
			{
                System.Diagnostics.Process.Start(s);
			}
		}



		#endregion


        private void ShowAssemblyInfo(string CompanyName)
        {
            Version version;
            
            version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
            // Shows all four version parts followed by the word beta.
            lblVersion.Text = FileManager.ApplicationName + " " + version.ToString() + " beta";

            lblBuild.Text = "Build Date/Time: " + GetBuildDateTime(version);

            
            lblCopyright.Text = "Copyright © 2007 - " + CompanyName;
        }

        /// <summary>
        /// A 1.0.* version holds its build time: the build number counts the days since
        /// 1 January 2000 and the revision half the seconds since midnight, local time.
        /// </summary>
        public static DateTime GetBuildDateTime(Version version)
        {
            // For example, a revision of 1800 adds 3600 seconds, one hour past midnight of the
            // build day.
            return new DateTime(2000, 1, 1).AddDays(version.Build).AddSeconds(version.Revision * 2);
        }
    }
}
