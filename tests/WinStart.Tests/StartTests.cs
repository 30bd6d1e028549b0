/*
 * Tests start-up: loading the database file found beside the exe, and the products, languages,
 * strings and checks drawn from it. The loader must refuse a missing file and one holding other
 * serialized types, which it reports through message boxes. Ui.Drive collects those messages.
 * Ui.LoadFileManager writes a generated database and loads it, so each test sees only the data it
 * wrote.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using WinStartLibrary;
using Xunit;

namespace WinStart.Tests
{
    public class StartTests
    {
        [Fact]
        public void PlainStartShowsTheDistributorsProductsAsMenuEntriesAndButtons()
        {
            // The "plain" variant shows the window with a product menu and background buttons,
            // without the wizard layout.
            using (Form1 form = Ui.ShowMainWindow("plain"))
            {
                ToolStripMenuItem starters = (ToolStripMenuItem)form.MainMenuStrip.Items[1];
                Assert.Equal(new[] { "MX Compact...", "MX Heavy Duty..." },
                             starters.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text).ToArray());
                Panel panel = Ui.Find<Panel>(form, "panelBackground");
                // One picture button per product, matching the two menu entries.
                Assert.Equal(2, panel.Controls.OfType<PictureButton>().Count());
                Assert.Equal("Northwind Drives Ltd", Ui.Find<Label>(form, "lblCompany").Text);
                Assert.Equal(new System.Drawing.Size(600, 530), form.Size);
            }
        }

        [Fact]
        public void MissingDatabaseIsReported()
        {
            // Deleting every wdb file leaves the loader nothing to open.
            Ui.WriteDatabase(null);
            var messages = Ui.Drive<Form>(() => Assert.False(new FileManager().LoadDatabase()), null);
            Assert.Contains(messages, m => m.StartsWith("Application error! - the wdb file is missing."));
        }

        [Serializable]
        public class NotADatabase
        {
            /// <summary>
            /// Static so it can be read after loading fails, since no instance is ever returned.
            /// </summary>
            public static bool Made;

            /// <summary>
            /// Runs only if an instance is built from the stream, so Made shows whether the loader
            /// deserialized the object before refusing it.
            /// </summary>
            [OnDeserialized]
            private void Deserialized(StreamingContext context)
            {
                Made = true;
            }
        }

        [Fact]
        public void AFileOfOtherTypesIsRefusedBeforeAnyOfThemIsMade()
        {
            Ui.WriteDatabase(null);
            // Any name ending in .wdb is picked up, so this file of another type takes the
            // database's place.
            using (FileStream fs = File.Create(Path.Combine(Ui.ExeDir, "Other.wdb")))
            {
                new BinaryFormatter().Serialize(fs, new NotADatabase());
            }
            bool loaded = true;
            var messages = Ui.Drive<Form>(() => loaded = new FileManager().LoadDatabase(), null);
            Assert.False(loaded);
            // The type is refused from its name in the stream, before any object of it is built.
            Assert.False(NotADatabase.Made);
            Assert.Equal(new[] { "Database exception - unexpected type WinStart.Tests.StartTests+NotADatabase" }, messages);
        }

        [Fact]
        public void ProductsAndLanguagesAreFilteredByDistributorCode()
        {
            // The sample database holds products and languages for several distributor codes; only
            // those for this distributor come back.
            FileManager fm = Ui.LoadFileManager(WdbMaker.Program.MakeDatabase("sample"));
            ProductRecord[] products = fm.LoadProducts();
            Assert.Equal(new[] { "MX Compact [1]", "MX Heavy Duty [2]" }, products.Select(p => p.ProductName).ToArray());
            Assert.Equal(new[] { "en-GB", "fr-FR" }, fm.GetLanguageCultureList().Select(c => c.Name).ToArray());
            // The product manager and the file manager share one distributor object rather than
            // each holding its own.
            Assert.Same(fm.DistributorData, new ProductManager(products).DistributorData);
        }

        [Fact]
        public void StringsComeBackPerCultureWithTheApplicationName()
        {
            wsDataBase db = WdbMaker.Program.MakeDatabase("sample");
            // The application name set here appears inside the translated strings.
            db.Distributor.ApplicationName = "SoftPro";
            // One French key is removed to check the fallback below.
            db.Distributor.LanguageStrings["fr-FR"].Remove("dlg_no_model");
            Ui.LoadFileManager(db);
            FileManager.SetUICulture(new CultureInfo("fr-FR"));
            Assert.Equal("À propos de SoftPro...", FileManager.GetString("dlg_about"));
            // A key without a French text falls back to the neutral English one.
            Assert.Equal("No suitable model available!", FileManager.GetString("dlg_no_model"));
            FileManager.SetUICulture(new CultureInfo("en-GB"));
            Assert.Equal("About SoftPro...", FileManager.GetString("dlg_about"));
            // An unknown key gives null rather than the key or an empty string.
            Assert.Null(FileManager.GetString("no_such_key"));
        }

        [Fact]
        public void InvalidProductDataIsRefused()
        {
            Ui.LoadFileManager(WdbMaker.Program.MakeDatabase("sample"));
            // A second, separate copy, so changing it leaves the loaded database untouched.
            ProductRecord[] products = WdbMaker.Program.MakeDatabase("sample").ProductDB[0].ProductList;
            Assert.True(new ProductManager(products).ValidateProductData());

            // The tj value of the second model of the first product is set to 250, which
            // validation refuses.
            products[0].ModelList[1].tj = 250;
            bool valid = true;
            // The message names the product and the refused value; Drive collects it from the
            // message box.
            var messages = Ui.Drive<Form>(() => valid = new ProductManager(products).ValidateProductData(), null);
            Assert.False(valid);
            Assert.Equal(new[] { "Invalid tj value in MX Compact [1] product data! \ntj = 250" }, messages);
        }
    }
}
