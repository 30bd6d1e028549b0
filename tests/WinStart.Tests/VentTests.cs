/*
 * Tests the cabinet ventilation dialog in metric and imperial units. Open loads a generated
 * database and shows the dialog through Ui.Drive, which runs the callback on the open dialog and
 * collects message box texts. Enter raises a box's own Validating event, so the dialog checks the
 * entry and recomputes the three results the same way a user's leaving the box would.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WinStart.Tests
{
    public class VentTests
    {
        static void Enter(VentDialog dialog, string box, string text)
        {
            TextBox textBox = Ui.Find<TextBox>(dialog, box);
            textBox.Text = text;
            // OnValidating is protected, so it is invoked by reflection; it raises the Validating
            // event the dialog handles.
            Ui.Call(textBox, "OnValidating", new System.ComponentModel.CancelEventArgs());
        }

        static string[] Results(VentDialog dialog)
        {
            // Surface area, cabinet temperature rise and fan flow, in that order.
            return new[] { "lblSrfcAreaResult", "lblCbntTempRiseResult", "lblFanFlowResult" }
                .Select(n => Ui.Find<Label>(dialog, n).Text).ToArray();
        }

        static System.Collections.Generic.List<string> Open(bool imperial, System.Action<VentDialog> inDialog)
        {
            // The distributor data of the loaded database supplies the dialog's starting values.
            FileManager fm = Ui.LoadFileManager(WdbMaker.Program.MakeDatabase("plain"));
            FileManager.SetUICulture(new System.Globalization.CultureInfo("en-GB"));
            // ShowDialog blocks until Drive's timer closes the dialog after the callback.
            return Ui.Drive<VentDialog>(() => new CalculateVent().ShowDialog(imperial, fm.DistributorData), inDialog);
        }

        [Fact]
        public void MetricDialogOpensFilledInAndRecomputesAnEditedBox()
        {
            Open(false, dialog =>
            {
                Assert.Equal("600", Ui.Find<TextBox>(dialog, "txtBxCabinetW").Text);
                // The default entries give these results, including a fan flow because the rise
                // exceeds the limit.
                Assert.Equal(new[] { "1.22", "74.27", "5.00" }, Results(dialog));
                Enter(dialog, "txtBxPower", "50");
                Enter(dialog, "txtBxMaxTempRise", "20");
                // 50 W over 1.224 m² rises 7.43 K, under the 20 K allowed: no fan.
                Assert.Equal(new[] { "1.22", "7.43", "" }, Results(dialog));
            });
        }

        [Fact]
        public void ImperialDialogWorksInInchesAndCubicFeet()
        {
            Open(true, dialog =>
            {
                Assert.Equal(new[] { "13.60", "71.95", "176.58" }, Results(dialog));
                // A wider cabinet raises the surface area and lowers the temperature rise, while
                // the fan flow stays the same.
                Enter(dialog, "txtBxCabinetW", "36");
                Assert.Equal(new[] { "18.60", "52.61", "176.58" }, Results(dialog));
            });
        }

        [Fact]
        public void RefusedEntriesRestoreTheOldValueAndOnlyDigitsAreTyped()
        {
            var messages = Open(false, dialog =>
            {
                // 0 is below the allowed range, so the depth box goes back to its previous value
                // of 300.
                Enter(dialog, "txtBxCabinetD", "0");
                Assert.Equal("300", Ui.Find<TextBox>(dialog, "txtBxCabinetD").Text);
                Enter(dialog, "txtBxPower", "10000");
                Assert.Equal("500", Ui.Find<TextBox>(dialog, "txtBxPower").Text);
                // Both refused entries were restored, so the results are still the default ones.
                Assert.Equal(new[] { "1.22", "74.27", "5.00" }, Results(dialog));

                KeyEventArgs letter = new KeyEventArgs(Keys.A);
                // The handler is called directly with a key event; a letter is suppressed before
                // it reaches the box.
                Ui.Call(dialog, "TextBox_KeyDownValidation", dialog, letter);
                Assert.True(letter.SuppressKeyPress);
                KeyEventArgs digit = new KeyEventArgs(Keys.NumPad7);
                Ui.Call(dialog, "TextBox_KeyDownValidation", dialog, digit);
                Assert.False(digit.SuppressKeyPress);
            });
            // The ranges differ: 1 to 10000 for the depth and 1 to 9999 for the power, in the
            // order the entries were refused.
            Assert.Equal(new[] { "Please enter a whole number from 1 to 10000.", "Please enter a whole number from 1 to 9999." }, messages);
        }
    }
}
