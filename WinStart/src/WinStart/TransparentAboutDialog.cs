/*
 * Shows a borderless form the size of the splash image, with transparent labels at x = 20 and y =
 * 20, 40, 60 and 80, so their text sits on the picture. It must only be used when
 * distributor.SplashImage is set, since both the background and the size are read from it. A click
 * on the form or on any of the three text labels closes it, while the web link opens the
 * distributor's address.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using WinStartLibrary;

namespace WinStart
{
    /// <summary>
    /// About box for distributors with a splash image: the image itself with the version, build
    /// date, copyright and web address written on it. A click on the picture closes it.
    /// </summary>
    public class TransparentAboutDialog : Form
    {
        private LinkLabel linkLblWeb;

        public TransparentAboutDialog(DistributorRecord distributor)
        {
            Version version = Assembly.GetExecutingAssembly().GetName().Version;

            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            BackgroundImage = distributor.SplashImage;
            ClientSize = distributor.SplashImage.Size;
            Text = "About " + FileManager.ApplicationName;

            AddLine("lblVersion", FileManager.ApplicationName + " " + version.ToString() + " beta", 20);
            AddLine("lblBuild", "Build Date/Time: " + AboutDialog.GetBuildDateTime(version), 40);
            AddLine("lblCopyright", "Copyright © 2007 - " + distributor.DistributorName, 60);

            linkLblWeb = new LinkLabel();
            linkLblWeb.Name = "linkLblWeb";
            linkLblWeb.AutoSize = true;
            linkLblWeb.BackColor = Color.Transparent;
            linkLblWeb.Location = new Point(20, 80);
            linkLblWeb.Text = distributor.Web;
            linkLblWeb.LinkClicked += new LinkLabelLinkClickedEventHandler(linkLblWeb_LinkClicked);
            Controls.Add(linkLblWeb);

            Click += new EventHandler(TransparentAboutDialog_Click);
        }

        private void AddLine(string name, string text, int y)
        {
            Label label = new Label();
            label.Name = name;
            label.AutoSize = true;
            label.BackColor = Color.Transparent;
            label.Location = new Point(20, y);
            label.Text = text;
            // A click on a label goes to the label, not to the form, so each label is wired to
            // close as well. The link label is not, so clicking it does not close the box.
            label.Click += new EventHandler(TransparentAboutDialog_Click);
            Controls.Add(label);
        }

        private void TransparentAboutDialog_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void linkLblWeb_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string s = linkLblWeb.Text;

            if (!s.StartsWith("http://") && !s.StartsWith("https://"))
            {
                s = "http://" + s;
            }
            System.Diagnostics.Process.Start(s);
        }
    }
}
