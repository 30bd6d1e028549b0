// Stand-in for the maker's motor wizard program, which can't be had here. WinStart starts it
// from the WizardMotor folder beside WinStart.exe and reads its answer back: the user enters
// the motor's rated current, type and rated voltage; Validate writes them with Validation=1
// into Wizard.prm (keeping the Langue line) and then writes Validation.prm, which WinStart
// watches.
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace WizardMotor
{
    public class WizardForm : Form
    {
        private readonly string folder = AppDomain.CurrentDomain.BaseDirectory;
        private readonly TextBox txtCurrent = new TextBox();
        private readonly TextBox txtType = new TextBox();
        private readonly TextBox txtVoltage = new TextBox();
        private string language = "Langue=EN";

        [STAThread]
        public static void Main()
        {
            Application.Run(new WizardForm());
        }

        public WizardForm()
        {
            string prm = Path.Combine(folder, "Wizard.prm");
            if (File.Exists(prm))
            {
                foreach (string line in File.ReadAllLines(prm, Encoding.Default))
                {
                    if (line.StartsWith("Langue"))
                    {
                        language = line;
                    }
                }
            }
            bool french = language == "Langue=FR";
            Text = "WizardMotor";
            ClientSize = new Size(330, 150);
            AddRow(french ? "Courant nominal (A)" : "Rated current (A)", txtCurrent, 12);
            AddRow(french ? "Type de moteur" : "Motor type", txtType, 40);
            AddRow(french ? "Tension nominale (V)" : "Rated voltage (V)", txtVoltage, 68);
            Button btnValidate = new Button();
            btnValidate.Name = "btnValidate";
            btnValidate.Text = french ? "Valider" : "Validate";
            btnValidate.SetBounds(230, 105, 90, 25);
            btnValidate.Click += delegate { Validate_Motor(); };
            Controls.Add(btnValidate);
        }

        private void AddRow(string caption, TextBox box, int y)
        {
            Label label = new Label();
            label.Text = caption;
            label.SetBounds(12, y + 3, 150, 20);
            box.SetBounds(170, y, 150, 20);
            Controls.Add(label);
            Controls.Add(box);
        }

        private void Validate_Motor()
        {
            string text = language + "\r\nValidation=1\r\nMotorRatedCurrent=" + txtCurrent.Text +
                          "\r\nMotorType=" + txtType.Text + "\r\nRatedVoltage=" + txtVoltage.Text + "\r\n";
            File.WriteAllText(Path.Combine(folder, "Wizard.prm"), text, Encoding.Default);
            File.WriteAllText(Path.Combine(folder, "Validation.prm"), DateTime.Now.ToString("o"));
            Close();
        }
    }
}
