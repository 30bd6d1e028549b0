/*
 * Builds a fixed-size dialog in code whose drop-down lists the native names of the given cultures
 * in list order and preselects the one matching the current thread's UI culture. Because items are
 * added in the same order as the list, a combo index maps straight back to the culture at that
 * index, which the OK handler stores before closing.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace WinStart
{
    /// <summary>
    /// File > Options: picks one of the distributor's languages. OK saves it as the culture
    /// setting, which also applies it at once; Cancel changes nothing.
    /// </summary>
    public class OptionsDialog : Form
    {
        private Label lblLanguage;
        private ComboBox cmbLanguage;
        private Button btnOk;
        private Button btnCancel;
        /// <summary>
        /// The caller's list itself; item i of cmbLanguage always stands for entry i here.
        /// </summary>
        private List<CultureInfo> cultures;

        public OptionsDialog(List<CultureInfo> languageCultures)
        {
            cultures = languageCultures;

            Text = FileManager.GetString("dlg_options");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(320, 110);

            lblLanguage = new Label();
            lblLanguage.Name = "lblLanguage";
            lblLanguage.Text = FileManager.GetString("dlg_language");
            lblLanguage.SetBounds(12, 18, 90, 20);
            cmbLanguage = new ComboBox();
            cmbLanguage.Name = "cmbLanguage";
            cmbLanguage.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbLanguage.SetBounds(105, 15, 200, 21);
            foreach (CultureInfo culture in cultures)
            {
                cmbLanguage.Items.Add(culture.NativeName);
                // Matched by culture name. If no entry matches, nothing is selected and
                // SelectedIndex stays -1. If two entries share the name, the later one wins.
                if (culture.Name == Thread.CurrentThread.CurrentUICulture.Name)
                {
                    cmbLanguage.SelectedIndex = cmbLanguage.Items.Count - 1;
                }
            }

            btnOk = new Button();
            btnOk.Name = "btnOk";
            btnOk.Text = FileManager.GetString("dlg_ok");
            btnOk.SetBounds(144, 70, 75, 25);
            btnOk.Click += new EventHandler(btnOk_Click);
            btnCancel = new Button();
            btnCancel.Name = "btnCancel";
            btnCancel.Text = FileManager.GetString("dlg_cancel");
            btnCancel.SetBounds(230, 70, 75, 25);
            // Clicking this button closes the modal form with Cancel without any handler. As
            // CancelButton it also answers the Escape key.
            btnCancel.DialogResult = DialogResult.Cancel;

            Controls.Add(lblLanguage);
            Controls.Add(cmbLanguage);
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            // Enter runs btnOk_Click through AcceptButton.
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // With no selection the setting is left as it was, yet the dialog still ends with OK.
            if (cmbLanguage.SelectedIndex >= 0)
            {
                Options.SetSetting(WinStartSetting.CultureCode, cultures[cmbLanguage.SelectedIndex].Name);
            }
            // Setting DialogResult closes a dialog shown modally.
            DialogResult = DialogResult.OK;
        }
    }
}
