using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace WinStart.Tests
{
    public class LsTests
    {
        static Label MotorLabel(CalcSelectDialog dialog)
        {
            return (Label)typeof(CalcSelectDialog).GetField("lblMotor", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
        }

        static void WizardWrites(CalcSelectDialog dialog, string prm)
        {
            string folder = Path.Combine(Ui.ExeDir, "WizardMotor");
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "Wizard.prm"), prm);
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

                WizardWrites(dialog, "Langue=EN\r\nValidation=1\r\nMotorRatedCurrent=37,5\r\nMotorType=4-pole 18.5 kW\r\nRatedVoltage=480\r\n");
                Assert.Contains("Selected motor: 4-pole 18.5 kW\n", (string)Ui.Call(dialog, "GetSelectModelCopyPrintText"));
            });
        }

        [Fact]
        public void OnlyAValidatedWizardMotorIsTakenWithItsCurrentAndVoltageRange()
        {
            CalculatorTests.OpenCalculator("ls", "MX Compact...", dialog =>
            {
                WizardWrites(dialog, "MotorRatedCurrent=90\r\nValidation=0\r\nMotorRatedCurrent=80\r\nMotorType=6-pole\r\nRatedVoltage=480\r\n");
                Assert.Equal("40.0", Ui.Find<TextBox>(dialog, "txtBxModelFLC").Text);
                Assert.Equal("Not selected", MotorLabel(dialog).Text);

                WizardWrites(dialog, "Validation=1\r\nMotorRatedCurrent=37,5\r\nMotorType=4-pole\r\nRatedVoltage=480\r\n");
                Assert.Equal("37.5", Ui.Find<TextBox>(dialog, "txtBxModelFLC").Text);
                Assert.Equal("4-pole", MotorLabel(dialog).Text);
                Assert.Equal(1, Ui.Find<ComboBox>(dialog, "comboBoxVoltagesSelectModel").SelectedIndex);
                Assert.Equal("MXC-0043B", Ui.Find<Label>(dialog, "lblModelResult").Text);

                WizardWrites(dialog, "Validation=1\r\nMotorRatedCurrent=80\r\nRatedVoltage=400\r\n");
                Assert.Equal(0, Ui.Find<ComboBox>(dialog, "comboBoxVoltagesSelectModel").SelectedIndex);
                Assert.Equal("MXC-0105N", Ui.Find<Label>(dialog, "lblModelResult").Text);
            });
        }
    }
}
