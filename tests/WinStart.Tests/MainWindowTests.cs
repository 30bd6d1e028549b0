/*
 * Tests the main window's options, language setting and help, and the about dialog's build date.
 * The language tests change a setting saved for the current user. Each restores English in a
 * finally block, so later tests start from English, as ShowMainWindow also assumes. Modal windows
 * are answered through Ui.Drive, and the help test swaps in a script as the help viewer so it can
 * see which file was opened.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace WinStart.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void OptionsDialogSavesTheLanguageAndTheMenusFollow()
        {
            try
            {
                using (Form1 form = Ui.ShowMainWindow("plain"))
                {
                    // The first top-level menu is File; its first entry opens the options dialog.
                    ToolStripMenuItem file = (ToolStripMenuItem)form.MainMenuStrip.Items[0];
                    Ui.Drive<OptionsDialog>(() => file.DropDownItems[0].PerformClick(), dialog =>
                    {
                        // The second language in the list is French, as the menu texts asserted
                        // below show.
                        Ui.Find<ComboBox>(dialog, "cmbLanguage").SelectedIndex = 1;
                        Ui.Find<Button>(dialog, "btnOk").PerformClick();
                    });
                    // The menus are relabelled while the window is still open, without a restart.
                    Assert.Equal("Fichier", file.Text);
                    Assert.Equal("Quitter", file.DropDownItems[1].Text);
                }
                // Read after the window is gone, so the choice was saved and not only applied.
                Assert.Equal("fr-FR", Options.GetSetting(WinStartSetting.CultureCode));
            }
            finally
            {
                Options.SetSetting(WinStartSetting.CultureCode, "en-GB");
            }
        }

        [Fact]
        public void LanguageSettingDefaultsToTheInstalledCultureAndKeepsWhatIsSaved()
        {
            try
            {
                // Removing the saved value makes GetSetting fall back to its default; false stops
                // DeleteValue throwing when the value is already absent.
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\WinStart\Settings"))
                {
                    key.DeleteValue("Language", false);
                }
                string installed = CultureInfo.InstalledUICulture.TwoLetterISOLanguageName;
                // French and Chinese installs default to their own culture, and every other
                // language to English.
                string expected = installed == "fr" ? "fr-FR" : installed == "zh" ? "zh-CN" : "en-GB";
                Assert.Equal(expected, Options.GetSetting(WinStartSetting.CultureCode));
                // The default is applied to the thread's UI culture as well as returned.
                Assert.Equal(expected, Thread.CurrentThread.CurrentUICulture.Name);

                Options.SetSetting(WinStartSetting.CultureCode, "fr-FR");
                Assert.Equal("fr-FR", Options.GetSetting(WinStartSetting.CultureCode));

                // An unknown culture is refused with a message but still stored, as the code says.
                var messages = Ui.Drive<Form>(() => Options.SetSetting(WinStartSetting.CultureCode, "xx-NOWHERE"), null);
                Assert.Equal(new[] { "Failed to set language" }, messages);
                Assert.Equal("xx-NOWHERE", Options.GetSetting(WinStartSetting.CultureCode));
            }
            finally
            {
                Options.SetSetting(WinStartSetting.CultureCode, "en-GB");
            }
        }

        [Fact]
        public void HelpTopicsOpenTheHelpFileOfTheCurrentLanguage()
        {
            string log = Path.Combine(Path.GetTempPath(), "winstart-help.log");
            string viewer = Path.Combine(Path.GetTempPath(), "winstart-help-viewer");
            // The script writes the arguments it gets into the log, so the test can see which help
            // file was asked for.
            File.WriteAllText(viewer, "#!/bin/sh\necho \"$@\" > " + log + "\n");
            System.Diagnostics.Process.Start("chmod", "+x " + viewer).WaitForExit();
            Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", viewer);

            try
            {
                using (Form1 form = Ui.ShowMainWindow("plain"))
                {
                    // German has no help file of its own, so it gets the English one.
                    foreach (var pair in new[] { new[] { "fr-FR", "winstart-fr.chm" }, new[] { "en-GB", "winstart-en.chm" }, new[] { "de-DE", "winstart-en.chm" } })
                    {
                        // The old log is deleted so that waiting for the file waits for this run's
                        // viewer only.
                        File.Delete(log);
                        Thread.CurrentThread.CurrentUICulture = new CultureInfo(pair[0]);
                        Ui.Call(form, "helpTopicsToolStripMenuItem_Click", form, EventArgs.Empty);
                        // The viewer runs as a separate process, so the test waits up to 50 × 100
                        // ms = 5 s for its log.
                        for (int i = 0; i < 50 && !File.Exists(log); i++)
                        {
                            Thread.Sleep(100);
                        }
                        // Trim removes the newline echo adds, leaving the path to end with the
                        // expected file name.
                        Assert.EndsWith("help/" + pair[1], File.ReadAllText(log).Trim());
                    }
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-GB");
            }
        }

        [Fact]
        public void BuildDateComesFromTheVersion()
        {
            // Pins the date AboutDialog.GetBuildDateTime derives from the build and revision parts
            // of a version.
            Assert.Equal(new DateTime(2026, 12, 14, 6, 39, 48), AboutDialog.GetBuildDateTime(new Version(1, 0, 9844, 11994)));
        }
    }
}
