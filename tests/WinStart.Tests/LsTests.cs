using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace WinStart.Tests
{
    public class LsTests
    {
        static Label MotorLabel(CalcSelectDialog dialog)
        {
            // The motor label is read from the dialog's private field by reflection rather than
            // looked up by control name.
            return (Label)typeof(CalcSelectDialog).GetField("lblMotor", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
        }

        static void WizardWrites(CalcSelectDialog dialog, string prm)
        {
            string folder = Path.Combine(Ui.ExeDir, "WizardMotor");
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "Wizard.prm"), prm);
            // Calls the handler the file change would raise, so the answer is read at once without
            // waiting on a watcher.
            Ui.Call(dialog, "WizardPrmChanged", null, null);
        }

        [Fact]
        public void LsLayoutHasTheMotorWizardButtonAndAMotorLineInTheCopyText()
        {
            CalculatorTests.OpenCalculator("ls", "MX Compact...", dialog =>
            {
                GroupBox parameters = Ui.Find<GroupBox>(dialog, "grpBxParameters");
                Assert.Contains(parameters.Controls.OfType<Button>(), b => b.Text == "Select Motor...");
                Assert.Equal("Not selected", MotorLabel(dialog).Text);
                Assert.Equal("Recommended Model and Motor", Ui.Find<GroupBox>(dialog, "grpBxModelResult").Text);

                // The current is written with a decimal comma and is still read as 37.5, as the
                // next test shows.
                WizardWrites(dialog, "Langue=EN\r\nValidation=1\r\nMotorRatedCurrent=37,5\r\nMotorType=4-pole 18.5 kW\r\nRatedVoltage=480\r\n");
                Assert.Contains("Selected motor: 4-pole 18.5 kW\n", (string)Ui.Call(dialog, "GetSelectModelCopyPrintText"));
            });
        }

        [Fact]
        public void SelectMotorStartsTheWizardAndItsAnswerIsTakenOnTheDialogsThread()
        {
            string folder = Path.Combine(Ui.ExeDir, "WizardMotor");
            Directory.CreateDirectory(folder);
            // The empty exe and the executable shell script give the button a program to start
            // beside the prm files.
            File.WriteAllText(Path.Combine(folder, "WizardMotor.exe"), "");
            File.WriteAllText(Path.Combine(folder, "WizardMotor"), "#!/bin/sh\n");
            Process.Start("chmod", "+x " + Path.Combine(folder, "WizardMotor")).WaitForExit();
            File.WriteAllText(Path.Combine(folder, "Wizard.prm"), "Langue=EN\r\nValidation=0\r\n");
            // Installed beside the wizard, so that its answer is a change of this file.
            File.WriteAllText(Path.Combine(folder, "Validation.prm"), "");
            // The file is set a minute old so that the write below is seen as a fresh change.
            File.SetLastWriteTime(Path.Combine(folder, "Validation.prm"), System.DateTime.Now.AddMinutes(-1));
            CalculatorTests.OpenCalculator("ls", "MX Compact...", dialog =>
            {
                TextBox flc = Ui.Find<TextBox>(dialog, "txtBxModelFLC");
                int seenOn = 0;
                // Records which thread raised TextChanged, so the test can tell whether the
                // wizard's answer was marshalled back to the dialog.
                flc.TextChanged += delegate { seenOn = Thread.CurrentThread.ManagedThreadId; };
                dialog.Controls.OfType<TabControl>().First().SelectedIndex = 1;
                Ui.Find<GroupBox>(dialog, "grpBxParameters").Controls.OfType<Button>().First(b => b.Text == "Select Motor...").PerformClick();

                // The answer is written after the click has started the wizard, so it counts as a
                // reply rather than a leftover file.
                File.WriteAllText(Path.Combine(folder, "Wizard.prm"), "Validation=1\r\nMotorRatedCurrent=37,5\r\nMotorType=4-pole\r\n");
                File.WriteAllText(Path.Combine(folder, "Validation.prm"), "1");
                // Pumps messages for up to 100 × 100 ms = 10 s, so an update posted to the
                // dialog's thread can run while the test waits here.
                for (int i = 0; i < 100 && seenOn == 0; i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(100);
                }
                Assert.Equal("37.5", flc.Text);
                // The test callback runs on the dialog's thread, so equal ids mean the update was
                // not made from the file watcher's thread.
                Assert.Equal(Thread.CurrentThread.ManagedThreadId, seenOn);
            });
        }

        [Fact]
        public void OnlyAValidatedWizardMotorIsTakenWithItsCurrentAndVoltageRange()
        {
            CalculatorTests.OpenCalculator("ls", "MX Compact...", dialog =>
            {
                // Validation=0 means the motor is ignored despite its current, so the FLC keeps
                // its default and no motor is shown.
                WizardWrites(dialog, "MotorRatedCurrent=90\r\nValidation=0\r\nMotorRatedCurrent=80\r\nMotorType=6-pole\r\nRatedVoltage=480\r\n");
                Assert.Equal("40.0", Ui.Find<TextBox>(dialog, "txtBxModelFLC").Text);
                Assert.Equal("Not selected", MotorLabel(dialog).Text);

                // A validated answer sets the FLC, the motor label and the voltage choice, and the
                // recommendation follows at once.
                WizardWrites(dialog, "Validation=1\r\nMotorRatedCurrent=37,5\r\nMotorType=4-pole\r\nRatedVoltage=480\r\n");
                Assert.Equal("37.5", Ui.Find<TextBox>(dialog, "txtBxModelFLC").Text);
                Assert.Equal("4-pole", MotorLabel(dialog).Text);
                Assert.Equal(1, Ui.Find<ComboBox>(dialog, "comboBoxVoltagesSelectModel").SelectedIndex);
                Assert.Equal("MXC-0043B", Ui.Find<Label>(dialog, "lblModelResult").Text);

                // A different voltage moves the voltage choice to the first entry, and 80 A moves
                // the model up. A missing MotorType does not stop the answer being taken.
                WizardWrites(dialog, "Validation=1\r\nMotorRatedCurrent=80\r\nRatedVoltage=400\r\n");
                Assert.Equal(0, Ui.Find<ComboBox>(dialog, "comboBoxVoltagesSelectModel").SelectedIndex);
                Assert.Equal("MXC-0105N", Ui.Find<Label>(dialog, "lblModelResult").Text);
            });
        }
    }
}
