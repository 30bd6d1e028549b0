/*
 * Tests the starter calculator dialog through the main window's menu, and tests the calculation
 * classes directly. OpenCalculator builds the main window from a generated database and clicks a
 * product entry. It hands the modal dialog to a callback through Ui.Drive, which returns the texts
 * of any message boxes raised meanwhile, so tests can check them after the dialog closes. Enter
 * imitates leaving a box, so each entry is validated and the results are recomputed at once. The
 * last tests build ModelFinder and MaxFlcCalculator with no window at all.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using StarterCalculations;
using WinStartLibrary;
using Xunit;

namespace WinStart.Tests
{
    public class CalculatorTests
    {
        /// <summary>
        /// Opens Starters > product in the main window, as a user does; strings, when given, is
        /// the language the dialog then shows.
        /// </summary>
        internal static List<string> OpenCalculator(string variant, string product, System.Action<CalcSelectDialog> inDialog, string strings = null)
        {
            // Disposing the main window when the dialog is done keeps one test's window from being
            // found among another test's open forms.
            using (Form1 form = Ui.ShowMainWindow(variant))
            {
                // ShowMainWindow has just saved English as the language, so a requested language
                // must be applied after it, not before.
                if (strings != null)
                {
                    FileManager.SetUICulture(new CultureInfo(strings));
                }
                // The second top-level menu holds one entry per product; First throws if no entry
                // has exactly the given text, ellipsis included.
                ToolStripMenuItem starters = (ToolStripMenuItem)form.MainMenuStrip.Items[1];
                ToolStripItem item = starters.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == product);
                // Clicking the entry opens the dialog modally, so the callback runs from Drive's
                // timer while the click is still in progress.
                return Ui.Drive<CalcSelectDialog>(() => item.PerformClick(), inDialog);
            }
        }

        /// <summary>
        /// Setting Text alone raises no Validating event, so the dialog's private ValidateTextBox
        /// is invoked directly. This refuses or accepts the entry and recomputes the results, as
        /// leaving the box would.
        /// </summary>
        internal static void Enter(CalcSelectDialog dialog, string box, string text)
        {
            TextBox textBox = Ui.Find<TextBox>(dialog, box);
            textBox.Text = text;
            Ui.Call(dialog, "ValidateTextBox", textBox);
        }

        static string Text(Control dialog, string name)
        {
            return Ui.Find<Control>(dialog, name).Text;
        }

        [Fact]
        public void MaxFLCTabRatesTheChosenModelAndRefusesOutOfRangeEntries()
        {
            var messages = OpenCalculator("plain", "MX Compact...", dialog =>
            {
                // These are the dialog's values for the default inputs and the first model in the
                // list.
                Assert.Equal("23.0", Text(dialog, "lblInlineFLCResult"));
                Assert.Equal("N/A", Text(dialog, "lblInsideDeltaFLC"));
                Assert.Equal("23 A: AC53b: 3.5-15: 345", Text(dialog, "lblIEC947Result"));
                Assert.Equal("50.0", Text(dialog, "lblPowerResult"));

                // Choosing another model recomputes every result at once. The category changes
                // from AC53b to AC53a, and the rating tail is checked only by its start.
                Ui.Find<ComboBox>(dialog, "cmbBxStarterModel").SelectedIndex = 3;
                Assert.Equal("105.0", Text(dialog, "lblInlineFLCResult"));
                Assert.StartsWith("105 A: AC53a: 3.5-15", Text(dialog, "lblIEC947Result"));

                // 61 is above the 1 to 60 range, so the box goes back to its previous value of 10
                // and one message box is raised.
                Enter(dialog, "txtBxStartsPerHr", "61");
                Assert.Equal("10", Text(dialog, "txtBxStartsPerHr"));
            });
            Assert.Equal(new[] { "Please enter a whole number from 1 to 60." }, messages);
        }

        [Fact]
        public void SelectModelTabRecommendsTheSmallestModelThatCarriesTheMotor()
        {
            OpenCalculator("plain", "MX Compact...", dialog =>
            {
                // The second tab page is where a model is chosen from the motor's FLC.
                dialog.Controls.OfType<TabControl>().First().SelectedIndex = 1;
                Assert.Equal("MXC-0043B", Text(dialog, "lblModelResult"));

                // A larger FLC moves the recommendation to a bigger model, and the power
                // dissipated at that FLC is then filled in.
                Enter(dialog, "txtBxModelFLC", "100.0");
                Assert.Equal("MXC-0105N", Text(dialog, "lblModelResult"));
                Assert.NotEqual("------", Text(dialog, "txtPowerDissipatedSetFLC"));

                // No model carries 150 A, so the result turns into a red warning and the
                // dissipated power falls back to the dashes.
                Enter(dialog, "txtBxModelFLC", "150.0");
                Label result = Ui.Find<Label>(dialog, "lblModelResult");
                Assert.Equal("No suitable model available!", result.Text);
                Assert.Equal(Color.Red, result.ForeColor);
                Assert.Equal("------", Text(dialog, "txtPowerDissipatedSetFLC"));
            });
        }

        [Fact]
        public void ResultsAreCappedAtTheSettableFLC()
        {
            OpenCalculator("plain", "MX Compact...", dialog =>
            {
                // One short start an hour lets the thyristors carry far more than the limits do.
                Enter(dialog, "txtBxStartsPerHr", "1");
                Enter(dialog, "txtBxStartTime", "2");
                // The expected value is the settable FLC limit, not the larger figure the thermal
                // calculation alone would give for such light duty.
                Assert.Equal("27.6", Text(dialog, "lblInlineFLCResult"));
            });
        }

        [Fact]
        public void StartsThatFillTheHourAreReduced()
        {
            var messages = OpenCalculator("plain", "MX Compact...", dialog =>
            {
                // 60 starts of 60 seconds each take 60 × 60 = 3600 s, the whole hour, leaving no
                // time between them.
                Enter(dialog, "txtBxStartsPerHr", "60");
                Enter(dialog, "txtBxStartTime", "60");
                Assert.Equal("59", Text(dialog, "txtBxStartsPerHr"));
                // The rest time comes from the reduced starts, as if 59 had been typed.
                string reduced = Text(dialog, "lblInlineFLCResult");
                // Entering 58 first makes the later 59 a real change, so 59 is computed afresh
                // rather than left as the reduced text.
                Enter(dialog, "txtBxStartsPerHr", "58");
                Enter(dialog, "txtBxStartsPerHr", "59");
                Assert.Equal(reduced, Text(dialog, "lblInlineFLCResult"));
            });
            // Carriage returns are removed so the comparison holds whichever line ending the
            // message box text uses.
            Assert.Equal(new[] { "Invalid parameters: the starts and stops fill the hour.\nThe starts per hour have been reduced." },
                         messages.Select(m => m.Replace("\r", "")).ToArray());
        }

        [Fact]
        public void EmptiedBoxesAreRefusedWhenLeftAndTheirLastValueReturns()
        {
            var messages = OpenCalculator("plain", "MX Compact...", dialog =>
            {
                // Tab page, box, the box focus moves to, the box's last value.
                foreach (string[] boxes in new[] { new[] { "0", "txtBxAmbTemp", "txtBxAltitude", "40" }, new[] { "0", "txtBxAltitude", "txtBxStartsPerHr", "1000" },
                                                   new[] { "1", "txtBxModelAltitude", "txtBxModelAmbientTemp", "1000" }, new[] { "1", "txtBxModelStartsPerHr", "txtBxModelStartCrrnt", "10" } })
                {
                    // The box's tab page is selected first so the box is visible and can take
                    // focus.
                    dialog.Controls.OfType<TabControl>().First().SelectedIndex = int.Parse(boxes[0]);
                    TextBox box = Ui.Find<TextBox>(dialog, boxes[1]);
                    // Focusing the box and then another box makes leaving the emptied box raise
                    // its validation, as a user's tab would.
                    box.Focus();
                    box.Text = "";
                    Ui.Find<TextBox>(dialog, boxes[2]).Focus();
                    Assert.Equal(boxes[3], box.Text);
                }
                // Each emptied box got back its last value, so the inline result is the same as at
                // the start.
                Assert.Equal("23.0", Text(dialog, "lblInlineFLCResult"));
            });
            // One message per box, in the order the boxes were emptied, each naming that box's
            // allowed range.
            Assert.Equal(new[] { "Please enter a whole number from 0 to 60.", "Please enter a whole number from 0 to 5000.",
                                 "Please enter a whole number from 0 to 5000.", "Please enter a whole number from 1 to 60." }, messages);
        }

        [Fact]
        public void SelectModelTabWorksInFrenchAndWhereTheCultureWritesADecimalComma()
        {
            // The current culture is saved here so the finally block can restore it for later
            // tests.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // German formatting writes a decimal comma, while the French strings passed to
            // OpenCalculator set only the UI language.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                OpenCalculator("plain", "MX Compact...", dialog =>
                {
                    dialog.Controls.OfType<TabControl>().First().SelectedIndex = 1;
                    // Typed with a dot, the FLC still picks the same model as in English, so the
                    // entry is not read as a thousands group.
                    Enter(dialog, "txtBxModelFLC", "100.0");
                    Assert.Equal("MXC-0105N", Text(dialog, "lblModelResult"));
                    Assert.Equal("100,4", Text(dialog, "txtPowerDissipatedSetFLC"));
                    // Recalculating by hand gives the same comma-formatted text as the automatic
                    // update.
                    Ui.Find<Button>(dialog, "btnCalculatePDSetFLC").PerformClick();
                    Assert.Equal("100,4", Text(dialog, "txtPowerDissipatedSetFLC"));

                    Enter(dialog, "txtBxModelFLC", "150.0");
                    // The warning comes from the French strings while numbers keep the German
                    // format.
                    Assert.Equal("Aucun modèle adapté disponible !", Text(dialog, "lblModelResult"));
                    Assert.Equal("------", Text(dialog, "txtPowerDissipatedSetFLC"));
                }, "fr-FR");
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void PrintingGoesOnToMorePagesUntilEveryLineIsPrinted()
        {
            PrintManager printer = new PrintManager();
            // 100 lines of text, each short enough to fit on one line of the page.
            printer.PrintText = string.Join("\n", Enumerable.Range(1, 100).Select(i => "line " + i));
            int pages = 0;
            // A bitmap stands in for the printer, so the page handler draws onto an ordinary
            // Graphics.
            using (Bitmap paper = new Bitmap(850, 1100))
            using (Graphics graphics = Graphics.FromImage(paper))
            {
                PrintPageEventArgs page;
                do
                {
                    // A fresh event argument object is made for each page, so HasMorePages is
                    // false unless the handler sets it again. The margin area is 650 × 900 within
                    // an 850 × 1100 page.
                    page = new PrintPageEventArgs(graphics, new Rectangle(100, 100, 650, 900), new Rectangle(0, 0, 850, 1100), null);
                    // The handler is called directly with each page, as PrintDocument would call
                    // it.
                    printer.PrintHandler(printer, page);
                    pages++;
                }
                while (page.HasMorePages && pages < 10);
            }
            // The 100 lines overflow the first page's 900-pixel margin height and finish on the
            // second.
            Assert.Equal(2, pages);
        }

        /// <summary>
        /// Fixes every input but the current and the two connection flags, so the chosen model
        /// depends only on those.
        /// </summary>
        static ModelFinder Finder(ProductRecord product, double flc, bool bypassed, bool sixWire)
        {
            ModelFinder finder = new ModelFinder(product);
            finder.Altitude = 1000;
            finder.AmbientTemp = 40;
            finder.DutyCycle = 50;
            finder.StartCurrent = 350;
            finder.StartTime = 15;
            finder.StartsPerHour = 10;
            finder.TimeBetweenEvents = 345;
            finder.FLC = flc;
            finder.Bypassed = bypassed;
            finder.SixWire = sixWire;
            return finder;
        }

        [Fact]
        public void FindModelKeepsInternalBypassModelsForBypassedUseAndSixWireModelsForInsideDelta()
        {
            // The sample database's first product group holds the compact range and its second the
            // heavy duty range.
            wsDataBase db = WdbMaker.Program.MakeDatabase("sample");
            ProductRecord compact = db.ProductDB[0].ProductList[0];
            ProductRecord heavy = db.ProductDB[1].ProductList[0];

            ModelFinder bypassed = Finder(compact, 20, true, false);
            Assert.Equal("MXC-0023B", bypassed.FindModel().ModelName);
            Assert.Contains("AC53b", bypassed.RatingText);
            // Without bypass, 20 A skips the internal-bypass models and lands on a larger model of
            // the other kind.
            Assert.Equal("MXC-0072N", Finder(compact, 20, false, false).FindModel().ModelName);

            Assert.Equal("MXH-0145N", Finder(heavy, 140, false, false).FindModel().ModelName);
            // Inside delta the starter sees 210 / 1.5 = 140 A, but only six-wire models qualify.
            Assert.Equal("MXH-0220N", Finder(heavy, 210, false, true).FindModel().ModelName);
            // At 130 A no bypassed model of this product is large enough, so FindModel returns
            // null rather than a model.
            Assert.Null(Finder(compact, 130, true, false).FindModel());
        }

        [Fact]
        public void IECRatingTextFollowsBypassAndConnection()
        {
            // Only the inputs that appear in the rating text are set.
            MaxFlcCalculator calc = new MaxFlcCalculator();
            calc.StartRatio = 3.5;
            calc.StartTime = 15;
            calc.StartFrequency = 10;
            calc.OffTime = 180;
            Assert.Equal("100 A: AC53a: 3.5-15: 50-10", calc.GetIECResult(100));
            // Six-wire raises 100 A to 150 A while unbypassed, a factor of 1.5.
            calc.SixWire = true;
            Assert.Equal("150 A: AC53a: 3.5-15: 50-10", calc.GetIECResult(100));
            // Once bypassed, the category becomes AC53b and the tail changes to the bypassed form.
            calc.Bypassed = true;
            calc.InsideDeltaChecked = true;
            Assert.Equal("150 A: AC53b: 3.5-15: 345", calc.GetIECResult(100));
            // When bypassed, the inside-delta check alone decides the factor: with it cleared, 100
            // A stays 100 A although SixWire is still set.
            calc.InsideDeltaChecked = false;
            Assert.Equal("100 A: AC53b: 3.5-15: 345", calc.GetIECResult(100));
        }
    }
}
